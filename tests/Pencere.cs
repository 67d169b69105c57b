using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalriNix.Controller;
using RalriNix.View;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalriNix.Tests
{
    /// <summary>
    /// Opens the setup window as Program does and clicks its buttons. Every message box that a
    /// click brings up is closed by a timer, which keeps its caption and text.
    /// </summary>
    static class Pencere
    {
        public static frmConfig Ac()
        {
            frmConfig frm = new frmConfig(new clsMain());
            bool gosterildi = false;
            frm.Shown += (s, e) => gosterildi = true;
            frm.Show();
            DateTime son = DateTime.Now.AddSeconds(10);
            while (!gosterildi && DateTime.Now < son)
                Application.DoEvents();
            Assert.True(gosterildi, "Shown did not fire");
            return frm;
        }

        public static void Doldur(frmConfig frm, string server, string database, string user, string password)
        {
            frm.txtServerAdi.Text = server;
            frm.txtVeritabani.Text = database;
            frm.txtKullaniciAdi.Text = user;
            frm.txtSifre.Text = password;
        }

        public static Button Dugme(frmConfig frm, string ad)
        {
            return (Button)frm.Controls.Find(ad, false).Single();
        }

        /// <summary>Clicks the button and returns the message boxes it showed, as "caption: text".</summary>
        public static List<string> Tikla(frmConfig frm, string ad)
        {
            List<string> mesajlar = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form kutu in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    string metin = (string)kutu.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(kutu);
                    mesajlar.Add(kutu.Text + ": " + metin);
                    kutu.Close();
                }
            };
            timer.Start();
            try
            {
                Dugme(frm, ad).PerformClick();
            }
            finally
            {
                timer.Dispose();
            }
            return mesajlar;
        }
    }
}
