using System;
using System.Data;
using System.IO;
using RalriNix.View;

namespace RalriNix.Controller
{
    public class clsMain
    {
        /// <summary>
        /// The connection settings are kept in one row of a table, written as XML in the
        /// program's folder.
        /// </summary>
        static readonly string AyarDosyasi = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ayarlar.xml");

        ///<summary>
        /// Kayıtlı ayarları formun alanlarına yazar; kayıt yoksa alanlar boş kalır
        ///</summary>
        public void ReadSettings(frmConfig frm)
        {
            if (!File.Exists(AyarDosyasi))
                return;
            DataTable dtAyarlar = new DataTable();
            dtAyarlar.ReadXml(AyarDosyasi);
            if (dtAyarlar.Rows.Count == 0)
                return;
            DataRow dr = dtAyarlar.Rows[0];
            frm.txtServerAdi.Text = dr["ServerAdi"].ToString();
            frm.txtVeritabani.Text = dr["Veritabani"].ToString();
            frm.txtKullaniciAdi.Text = dr["KullaniciAdi"].ToString();
            frm.txtSifre.Text = dr["Sifre"].ToString();
        }

        ///<summary>
        /// Verilen bağlantı ayarlarını kaydeder; yazılamazsa hata fırlatır
        ///</summary>
        public bool SaveSettings(string server, string database, string user, string password)
        {
            DataTable dtAyarlar = new DataTable("Ayarlar");
            dtAyarlar.Columns.Add("ServerAdi");
            dtAyarlar.Columns.Add("Veritabani");
            dtAyarlar.Columns.Add("KullaniciAdi");
            dtAyarlar.Columns.Add("Sifre");
            dtAyarlar.Rows.Add(server, database, user, password);
            dtAyarlar.WriteXml(AyarDosyasi, XmlWriteMode.WriteSchema);
            return true;
        }
    }
}
