/*
 * Tests the configuration window end to end: settings are saved with clsMain, the window is
 * opened, filled and clicked through the Pencere helper, and the messages it shows are compared.
 * All four tests share one settings file beside the test assembly, so tests that need a known
 * start delete or replace it first. Saving uses a refused loopback port, so the settings write
 * succeeds while table creation fails.
 */
using System.IO;
using System.Windows.Forms;
using RalriNix.Controller;
using RalriNix.View;
using Xunit;

namespace RalriNix.Tests
{
    public class frmConfigTests
    {
        // A loopback port that nothing listens on: the connection is refused at once.
        const string BosServer = "127.0.0.1,1";
        // Where clsMain keeps the settings: beside the program, here the test assembly.
        static readonly string AyarDosyasi = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Ayarlar.xml");

        [Fact]
        public void Pencere_KayitliAyarlarlaAcilir()
        {
            // With no settings file, the window should open with empty fields.
            File.Delete(AyarDosyasi);
            frmConfig frm = Pencere.Ac();
            Assert.Equal("", frm.txtServerAdi.Text);
            Assert.Equal("", frm.txtSifre.Text);
            Assert.Equal("RalriNix Config", frm.Controls["lblTitle"].Text);
            frm.Close();

            // Saving through clsMain and reopening checks that the window reads back what was
            // written.
            new clsMain().SaveSettings("SRV", "ERPDB", "sa", "Gizli1");
            frm = Pencere.Ac();
            Assert.Equal("SRV", frm.txtServerAdi.Text);
            Assert.Equal("ERPDB", frm.txtVeritabani.Text);
            Assert.Equal("sa", frm.txtKullaniciAdi.Text);
            Assert.Equal("Gizli1", frm.txtSifre.Text);
            frm.Close();
        }

        [Fact]
        public void Ayarla_YazilanlariKaydeder_SunucuYokkenDe()
        {
            frmConfig frm = Pencere.Ac();
            Pencere.Doldur(frm, BosServer, "YENIDB", "kullanici", "p@ss;1");
            var mesajlar = Pencere.Tikla(frm, "btnAyarla");
            frm.Close();

            // The refused connection must give exactly one message: the warning that settings were
            // saved but tables were not.
            Assert.Equal(new[] { "Uyarı: Config Ayarları Kaydedildi Fakat Tablolar Oluşturulamadı." }, mesajlar);
            frm = Pencere.Ac();
            Assert.Equal(BosServer, frm.txtServerAdi.Text);
            Assert.Equal("YENIDB", frm.txtVeritabani.Text);
            Assert.Equal("kullanici", frm.txtKullaniciAdi.Text);
            // The @ and ; in the password must come back unchanged.
            Assert.Equal("p@ss;1", frm.txtSifre.Text);
            frm.Close();
        }

        [Fact]
        public void Ayarla_KaydedemezseHatayiGosterir()
        {
            File.Delete(AyarDosyasi);
            // A directory at the settings path makes writing the file fail, which leads to the
            // unknown-error message.
            Directory.CreateDirectory(AyarDosyasi);
            try
            {
                frmConfig frm = Pencere.Ac();
                Pencere.Doldur(frm, BosServer, "YENIDB", "sa", "x");
                var mesajlar = Pencere.Tikla(frm, "btnAyarla");
                frm.Close();
                Assert.Single(mesajlar);
                Assert.StartsWith("Uyarı: Config Ayarları Sırasında Bilinmeyen Bir Hata Oluştu.Detay:", mesajlar[0]);
            }
            finally
            {
                // Deleting the directory in finally frees the path for other tests even when an
                // assertion fails.
                Directory.Delete(AyarDosyasi);
            }
        }

        [Fact]
        public void Iptal_PencereyiKapatirVeProgramBiter()
        {
            frmConfig frm = new frmConfig(new clsMain());
            // The click runs once the window is shown, inside the message loop.
            frm.Shown += (s, e) => Pencere.Dugme(frm, "btnIptal").PerformClick();
            // Ends the loop itself if the button leaves the window open.
            bool zamanAsimi = false;
            // After ten seconds the timer sets zamanAsimi and ends the loop, which fails the test.
            Timer timer = new Timer { Interval = 10000 };
            timer.Tick += (s, e) => { zamanAsimi = true; timer.Stop(); Application.ExitThread(); };
            timer.Start();
            // Returns only when the window closes, as Program.Main does.
            Application.Run(frm);
            timer.Dispose();
            Assert.False(zamanAsimi);
            Assert.True(frm.IsDisposed);
        }
    }
}
