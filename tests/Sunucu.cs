using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using SqlServerStub;

namespace RalriNix.Tests
{
    /// <summary>The SQL Server stand-in, started in-process on a free loopback port.</summary>
    sealed class Sunucu : IDisposable
    {
        public const string Kullanici = "sa", Sifre = "Test.123";
        readonly StringWriter cikti = new StringWriter();
        readonly TdsSunucu sunucu;

        public Sunucu()
        {
            sunucu = new TdsSunucu(0, Kullanici, Sifre, cikti);
            sunucu.Baslat();
        }

        public string Server => "127.0.0.1," + sunucu.Port;

        /// <summary>What reached the stand-in, one "database: first line" a batch.</summary>
        public string[] Satirlar
        {
            get { return cikti.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries); }
        }

        /// <summary>Creates a database as an administrator would, outside the window.</summary>
        public void VeritabaniEkle(string ad)
        {
            using (SqlConnection conn = new SqlConnection("Server=" + Server + ";User Id=" + Kullanici + ";Password=" + Sifre))
            {
                conn.Open();
                new SqlCommand("CREATE DATABASE [" + ad + "]", conn).ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            sunucu.Durdur();
        }
    }
}
