/*
 * Drives the setup window's two buttons through Pencere, each test against its own in-process
 * TdsSunucu that its using block stops on exit. Each test then checks four results: the message
 * boxes shown, the batches the server printed, the private blSave flag, and what a newly opened
 * window reads back from the settings file. That file sits in the program folder and is shared by
 * every test and by clsMain, so test parallelization is turned off for the assembly. Batches print
 * as "database: first line", so the assertions match first lines only.
 */
using System.Linq;
using System.Reflection;
using RalriNix.View;
using Xunit;

namespace RalriNix.Tests
{
    /// <summary>The two buttons and the methods behind them, against the SQL Server stand-in.</summary>
    public class VeritabaniTests
    {
        /// <summary>
        /// Pencere.Tikla returns each box as caption, colon, text. Basarili is the last box after a
        /// full success; Basarisiz is the box the tests expect when the table step returns false.
        /// </summary>
        const string Basarili = "Başarılı: Config Ayarları Başarıyla Sağlandı";
        const string Basarisiz = "Uyarı: Config Ayarları Kaydedildi Fakat Tablolar Oluşturulamadı.";
        // The first lines of TablolariOlustur's three batches: tables, defaults, descriptions.
        static readonly string[] EksikleriEkle =
        {
            "IF((SELECT COUNT(*) FROM sys.objects WHERE name = 'N_AYARLAR')=0)",
            "IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_DOVIZ') AND name = 'ALIS' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_DOVIZ] ADD  CONSTRAINT [DF_N_DOVIZ_ALIS]  DEFAULT ((0)) FOR [ALIS]",
            "IF((SELECT COUNT(*) FROM sys.extended_properties WHERE major_id = OBJECT_ID('N_SPECODE') AND minor_id = COLUMNPROPERTY(OBJECT_ID('N_SPECODE'), 'FORM', 'ColumnId') AND name = 'MS_Description')=0)",
        };

        /// <summary>
        /// The field name must match frmConfig's private field exactly, or GetField gives null and
        /// the GetValue call fails.
        /// </summary>
        static bool BlSave(frmConfig frm)
        {
            return (bool)typeof(frmConfig).GetField("blSave", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
        }

        [Fact]
        public void DbOlustur_YeniVeritabaniniKurar_IkinciTiklamaBirSeyYapmaz()
        {
            using (Sunucu sunucu = new Sunucu())
            {
                frmConfig frm = Pencere.Ac();
                Pencere.Doldur(frm, sunucu.Server, "YENIDB", Sunucu.Kullanici, Sunucu.Sifre);
                // Tikla returns only when the click handler does, with every box its 50 ms timer
                // closed in the meantime.
                var mesajlar = Pencere.Tikla(frm, "btnDbAyarla");

                Assert.Equal(new[] { "Veritabanı İşlemi: Veritabanı Başarılı Şekilde Oluşturulmuştur.", Basarili }, mesajlar);
                string[] satirlar = sunucu.Satirlar;
                // The first line is on master because the login asks for a database that does not
                // exist yet; the file paths inside the text are not pinned, hence StartsWith and
                // Contains.
                Assert.StartsWith("master: CREATE DATABASE [YENIDB] ON PRIMARY (NAME = [YENIDB_Data], FILENAME = '", satirlar[0]);
                Assert.Contains("YENIDB.mdf') LOG ON (NAME =[YENIDB_Log], FILENAME = '", satirlar[0]);
                Assert.Equal("YENIDB: USE [YENIDB]", satirlar[1]);
                // The last three printed lines must be the three EksikleriEkle batches, run on
                // YENIDB after the script.
                Assert.Equal(EksikleriEkle.Select(s => "YENIDB: " + s), satirlar.Skip(satirlar.Length - 3));
                Assert.True(BlSave(frm));

                // Kontrol now finds the database: no batch, no message.
                Assert.Empty(Pencere.Tikla(frm, "btnDbAyarla"));
                Assert.Equal(satirlar, sunucu.Satirlar);
                frm.Close();

                // A new window reads the settings file, so these checks show that the click saved
                // the server and the database.
                frm = Pencere.Ac();
                Assert.Equal(sunucu.Server, frm.txtServerAdi.Text);
                Assert.Equal("YENIDB", frm.txtVeritabani.Text);
                frm.Close();
            }
        }

        [Fact]
        public void Kontrol_VeritabaniAc_BetikGoSatirlarindaBolunupYeniVeritabanindaSirayla()
        {
            using (Sunucu sunucu = new Sunucu())
            {
                frmConfig frm = Pencere.Ac();
                Pencere.Doldur(frm, sunucu.Server, "Bol]um", Sunucu.Kullanici, Sunucu.Sifre);
                Assert.Equal(0, frm.Kontrol());

                var mesajlar = Pencere.Tikla(frm, "btnDbAyarla");
                Assert.Equal(1, frm.Kontrol());
                frm.Close();

                // The script's pieces: each GO line cut out, no blank piece sent, all on the new
                // database, in script order.
                string[] satirlar = sunucu.Satirlar;
                // Drops the CREATE line and the last three EksikleriEkle lines; with 69 lines,
                // Skip(1).Take(65) keeps indices 1 to 65.
                string[] parcalar = satirlar.Skip(1).Take(satirlar.Length - 4).ToArray();
                Assert.StartsWith("master: CREATE DATABASE [Bol]]um] ON PRIMARY (NAME = [Bol]]um_Data]", satirlar[0]);
                Assert.Equal(65, parcalar.Length);
                Assert.All(parcalar, p => Assert.StartsWith("Bol]um: ", p));
                string[] ilkSatirlar = parcalar.Select(p => p.Substring("Bol]um: ".Length)).ToArray();
                Assert.DoesNotContain("", ilkSatirlar);
                Assert.DoesNotContain(ilkSatirlar, s => s.ToUpperInvariant() == "GO");
                Assert.Equal(new[] { "USE [Bol]]um]", "SET ANSI_NULLS ON", "SET QUOTED_IDENTIFIER ON", "CREATE TABLE [dbo].[N_AYARLAR](" }, ilkSatirlar.Take(4));
                // The N_DOVIZ table must be created before its unique index.
                Assert.True(System.Array.IndexOf(ilkSatirlar, "CREATE TABLE [dbo].[N_DOVIZ](") < System.Array.IndexOf(ilkSatirlar, "CREATE UNIQUE NONCLUSTERED INDEX [DOVIZ_INDEX] ON [dbo].[N_DOVIZ]"));
                Assert.Equal(Basarili, mesajlar.Last());
            }
        }

        [Fact]
        public void Ayarla_VarOlanVeritabaninaEksikleriEkler()
        {
            using (Sunucu sunucu = new Sunucu())
            {
                sunucu.VeritabaniEkle("MEVCUT");
                frmConfig frm = Pencere.Ac();
                Pencere.Doldur(frm, sunucu.Server, "mevcut", Sunucu.Kullanici, Sunucu.Sifre);
                var mesajlar = Pencere.Tikla(frm, "btnAyarla");

                Assert.Equal(new[] { Basarili }, mesajlar);
                Assert.True(BlSave(frm));
                Assert.Equal(EksikleriEkle.Select(s => "MEVCUT: " + s), sunucu.Satirlar.Skip(1));
                frm.Close();
                Assert.Equal("mevcut", Pencere.Ac().txtVeritabani.Text);
            }
        }

        [Fact]
        public void Ayarla_OlmayanVeritabani_AyarlariKaydederHicbirSeyCalistirmaz()
        {
            using (Sunucu sunucu = new Sunucu())
            {
                frmConfig frm = Pencere.Ac();
                Pencere.Doldur(frm, sunucu.Server, "YOKDB", Sunucu.Kullanici, Sunucu.Sifre);
                var mesajlar = Pencere.Tikla(frm, "btnAyarla");

                // TablolariOlustur is refused at login and returns false, which the message tells.
                Assert.Equal(new[] { Basarisiz }, mesajlar);
                Assert.False(BlSave(frm));
                Assert.Empty(sunucu.Satirlar);
                frm.Close();
                // The settings are saved even though blSave stays false.
                Assert.Equal("YOKDB", Pencere.Ac().txtVeritabani.Text);
            }
        }

        [Fact]
        public void DbOlustur_YanlisSifreVeOlusturulamayanVeritabani_HataGosterir_AyarlarKaydedilmez()
        {
            using (Sunucu sunucu = new Sunucu())
            {
                // Stores earlier settings first, so the last check shows that neither failed click
                // overwrote them.
                new RalriNix.Controller.clsMain().SaveSettings("ONCEKI", "DB", "sa", "x");
                frmConfig frm = Pencere.Ac();
                Pencere.Doldur(frm, sunucu.Server, "YENIDB", Sunucu.Kullanici, "yanlis");

                // Kontrol's failed login is shown by the handler instead of ending the program.
                var mesajlar = Pencere.Tikla(frm, "btnDbAyarla");
                Assert.Single(mesajlar);
                Assert.StartsWith("Uyarı: Config Ayarları Sırasında Bilinmeyen Bir Hata Oluştu.Detay:\n", mesajlar[0]);
                Assert.Contains("Login failed for user 'sa'.", mesajlar[0]);
                Assert.Empty(sunucu.Satirlar);

                // An empty name: CREATE DATABASE [] is refused, and nothing runs after it.
                Pencere.Doldur(frm, sunucu.Server, "", Sunucu.Kullanici, Sunucu.Sifre);
                mesajlar = Pencere.Tikla(frm, "btnDbAyarla");
                Assert.Single(mesajlar);
                Assert.StartsWith("Veritabanı İşlemi: System.Data.SqlClient.SqlException", mesajlar[0]);
                // Single also proves that no script batch followed the refused CREATE.
                Assert.StartsWith("master: CREATE DATABASE []", Assert.Single(sunucu.Satirlar));
                frm.Close();
                Assert.Equal("ONCEKI", Pencere.Ac().txtServerAdi.Text);
            }
        }
    }
}
