// Stand-in for SQL Server: a TDS listener on loopback that takes one login, keeps a set of
// databases, and answers the few requests that the setup window makes. It runs no T-SQL:
// CREATE DATABASE adds a name, the sysdatabases count reads the set, and every other batch is
// accepted and printed as "<database>: <first line>".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStub
{
    public class TdsSunucu
    {
        static readonly byte[] Surum = { 15, 0, 0x07, 0xD0 };
        // SQL_Latin1_General_CP1_CI_AS
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        readonly string kullanici, sifre;
        readonly TextWriter cikti;
        readonly TcpListener dinleyici;
        /// <summary>
        /// Only master exists at start, unlike SQL Server, which also has tempdb, model and msdb;
        /// the set is kept in memory only.
        /// </summary>
        readonly HashSet<string> veritabanlari = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "master" };
        readonly List<TcpClient> istemciler = new List<TcpClient>();

        class Baglanti
        {
            public Stream Ag;
            public int PaketBoyu = 4096;
            public string Veritabani;
        }

        public TdsSunucu(int port, string kullanici, string sifre, TextWriter cikti)
        {
            this.kullanici = kullanici;
            this.sifre = sifre;
            this.cikti = TextWriter.Synchronized(cikti);
            dinleyici = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port => ((IPEndPoint)dinleyici.LocalEndpoint).Port;

        public void Baslat()
        {
            dinleyici.Start();
            new Thread(Kabul) { IsBackground = true }.Start();
        }

        public void Durdur()
        {
            dinleyici.Stop();
            lock (istemciler)
                foreach (TcpClient istemci in istemciler)
                    istemci.Close();
        }

        void Kabul()
        {
            while (true)
            {
                TcpClient istemci;
                try { istemci = dinleyici.AcceptTcpClient(); }
                catch (Exception) { return; }
                lock (istemciler) istemciler.Add(istemci);
                // SqlClient pools connections and keeps them open: each one gets its own thread.
                new Thread(() => Hizmet(istemci)) { IsBackground = true }.Start();
            }
        }

        void Hizmet(TcpClient istemci)
        {
            Baglanti b = new Baglanti { Ag = istemci.GetStream() };
            try
            {
                while (true)
                {
                    byte tip;
                    byte[] mesaj = Oku(b.Ag, out tip);
                    if (mesaj == null) return;
                    // Any other message type, such as an attention to cancel a request, ends the
                    // connection without a reply, where SQL Server answers it.
                    if (tip == 0x12) Gonder(b, PreLogin());
                    else if (tip == 0x10) { if (!Login(b, mesaj)) return; }
                    else if (tip == 0x01) Batch(b, mesaj);
                    else if (tip == 0x03) Rpc(b, mesaj);
                    else return;
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is NotSupportedException)
            {
            }
            finally
            {
                lock (istemciler) istemciler.Remove(istemci);
                istemci.Close();
            }
        }

        /// <summary>Reads one message, putting together the packets up to the one marked last.</summary>
        static byte[] Oku(Stream ag, out byte tip)
        {
            MemoryStream mesaj = new MemoryStream();
            tip = 0;
            while (true)
            {
                byte[] baslik = Tam(ag, 8);
                if (baslik == null) return null;
                tip = baslik[0];
                byte[] govde = Tam(ag, ((baslik[2] << 8) | baslik[3]) - 8);
                if (govde == null) return null;
                mesaj.Write(govde, 0, govde.Length);
                if ((baslik[1] & 0x01) != 0) return mesaj.ToArray();
            }
        }

        static byte[] Tam(Stream ag, int n)
        {
            byte[] tampon = new byte[n];
            for (int okunan = 0, k; okunan < n; okunan += k)
                if ((k = ag.Read(tampon, okunan, n - okunan)) == 0) return null;
            return tampon;
        }

        /// <summary>Sends a reply (packet type 0x04), cut into packets of the agreed size.</summary>
        static void Gonder(Baglanti b, MemoryStream cevap)
        {
            byte[] veri = cevap.ToArray();
            int parca = b.PaketBoyu - 8, sira = 1;
            for (int i = 0; i == 0 || i < veri.Length; i += parca, sira++)
            {
                int n = Math.Min(parca, veri.Length - i);
                bool son = i + n >= veri.Length;
                byte[] paket = new byte[8 + n];
                paket[0] = 0x04;
                paket[1] = (byte)(son ? 0x01 : 0x00);
                paket[2] = (byte)(paket.Length >> 8);
                paket[3] = (byte)paket.Length;
                paket[6] = (byte)sira;
                Array.Copy(veri, i, paket, 8, n);
                b.Ag.Write(paket, 0, paket.Length);
            }
        }

        static MemoryStream PreLogin()
        {
            // VERSION, ENCRYPTION = not supported, INSTOPT, THREADID, MARS
            byte[][] secenekler = { Surum.Concat(new byte[2]).ToArray(), new byte[] { 0x02 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            MemoryStream ms = new MemoryStream();
            int ofset = secenekler.Length * 5 + 1;
            for (int i = 0; i < secenekler.Length; i++)
            {
                ms.Write(new byte[] { (byte)i, (byte)(ofset >> 8), (byte)ofset, 0, (byte)secenekler[i].Length }, 0, 5);
                ofset += secenekler[i].Length;
            }
            ms.WriteByte(0xFF);
            foreach (byte[] s in secenekler) ms.Write(s, 0, s.Length);
            return ms;
        }

        /// <summary>LOGIN7 field n: from byte 36 on, an offset and a length in UCS-2 characters.</summary>
        static byte[] Alan(byte[] m, int n)
        {
            int ofset = BitConverter.ToUInt16(m, 36 + 4 * n), uzunluk = BitConverter.ToUInt16(m, 38 + 4 * n) * 2;
            byte[] alan = new byte[uzunluk];
            Array.Copy(m, ofset, alan, 0, uzunluk);
            return alan;
        }

        bool Login(Baglanti b, byte[] m)
        {
            int istenen = BitConverter.ToInt32(m, 8);
            // A requested size of 512 or more is kept as it is, with no upper limit such as SQL
            // Server's 32767; a smaller request leaves 4096.
            if (istenen >= 512) b.PaketBoyu = istenen;
            string kullaniciAdi = Encoding.Unicode.GetString(Alan(m, 1));
            // The password travels with each byte's nibbles swapped and XORed with 0xA5.
            byte[] sifreBaytlari = Alan(m, 2).Select(x => (byte)(((x ^ 0xA5) << 4 | (x ^ 0xA5) >> 4) & 0xFF)).ToArray();
            string veritabani = Encoding.Unicode.GetString(Alan(m, 8));
            if (veritabani == "") veritabani = "master";

            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            string kayitli = null;
            if (!string.Equals(kullaniciAdi, kullanici, StringComparison.OrdinalIgnoreCase) || Encoding.Unicode.GetString(sifreBaytlari) != sifre)
                Hata(w, 18456, 14, "Login failed for user '" + kullaniciAdi + "'.");
            else
                lock (veritabanlari)
                    if (!veritabanlari.TryGetValue(veritabani, out kayitli))
                        Hata(w, 4060, 11, "Cannot open database \"" + veritabani + "\" requested by the login. The login failed.");
            if (kayitli == null)
            {
                Done(w, 0xFD, 0x0002, 0, 0);
                Gonder(b, ms);
                return false;
            }
            b.Veritabani = kayitli;
            EnvChange(w, 1, kayitli, "master");
            Uzunluklu(w, 0xE3, g => { g.Write((byte)7); g.Write((byte)Collation.Length); g.Write(Collation); g.Write((byte)0); });
            Uzunluklu(w, 0xAD, g => { g.Write((byte)1); g.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); BVarchar(g, "SQL Server stand-in"); g.Write(Surum); });
            EnvChange(w, 4, b.PaketBoyu.ToString(), b.PaketBoyu.ToString());
            Done(w, 0xFD, 0, 0, 0);
            Gonder(b, ms);
            return true;
        }

        void Batch(Baglanti b, byte[] m)
        {
            // ALL_HEADERS opens with its own total length; the text follows in UCS-2.
            int basla = BitConverter.ToInt32(m, 0);
            string sql = Encoding.Unicode.GetString(m, basla, m.Length - basla);
            // A USE batch is only printed and does not change Veritabani, unlike SQL Server; the
            // database named at login stays the connection's database for its whole life.
            Yaz(b, sql);
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            bool hata = false;
            // An unbracketed name, as in CREATE DATABASE X, does not match and is accepted without
            // adding X, where SQL Server would create it.
            Match yeni = Regex.Match(sql, @"^\s*CREATE\s+DATABASE\s+\[((?:[^\]]|\]\])*)\]", RegexOptions.IgnoreCase);
            if (yeni.Success)
            {
                string ad = yeni.Groups[1].Value.Replace("]]", "]");
                lock (veritabanlari)
                {
                    if (ad == "")
                        hata = Hata(w, 1038, 15, "An object or column name is missing or empty.");
                    else if (!veritabanlari.Add(ad))
                        hata = Hata(w, 1801, 16, "Database '" + ad + "' already exists. Choose a different database name.");
                }
            }
            Done(w, 0xFD, (ushort)(hata ? 0x0002 : 0), 0, 0);
            Gonder(b, ms);
        }

        void Rpc(Baglanti b, byte[] m)
        {
            int i = BitConverter.ToInt32(m, 0);
            // A procedure named by number (FF FF and its id, 10 for sp_executesql) or by name.
            int adUzunlugu = BitConverter.ToUInt16(m, i);
            i += adUzunlugu == 0xFFFF ? 4 : 2 + adUzunlugu * 2;
            i += 2;
            List<KeyValuePair<string, string>> parametreler = new List<KeyValuePair<string, string>>();
            while (i < m.Length)
            {
                string ad = Encoding.Unicode.GetString(m, i + 1, m[i] * 2);
                i += 1 + m[i] * 2 + 1;
                parametreler.Add(new KeyValuePair<string, string>(ad, NVarchar(m, ref i)));
            }
            string sql = parametreler.Count > 0 ? parametreler[0].Value : "";

            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            // Only this exact text, with its parameter declared, gets a result set; any other RPC
            // is printed and answered with return status 0 and no rows, whatever SQL Server would
            // return.
            Match say = Regex.Match(sql, @"^\s*SELECT\s+Count\(name\)\s+FROM\s+master\.dbo\.sysdatabases\s+WHERE\s+name\s*=\s*(@\w+)\s*$", RegexOptions.IgnoreCase);
            // Parameter names match without case, as under the default collation.
            KeyValuePair<string, string> parametre = say.Success
                ? parametreler.Skip(2).FirstOrDefault(p => string.Equals(p.Key, say.Groups[1].Value, StringComparison.OrdinalIgnoreCase))
                : default(KeyValuePair<string, string>);
            if (!say.Success)
            {
                Yaz(b, sql);
                ReturnStatus(w, 0xFE, 0);
            }
            else if (parametre.Key == null)
            {
                Hata(w, 137, 15, "Must declare the scalar variable \"" + say.Groups[1].Value + "\".");
                ReturnStatus(w, 0xFE, 0x0002);
            }
            else
            {
                int adet;
                lock (veritabanlari) adet = parametre.Value != null && veritabanlari.Contains(parametre.Value) ? 1 : 0;
                // COLMETADATA: one unnamed INT column; then its ROW.
                w.Write((byte)0x81); w.Write((ushort)1); w.Write(0); w.Write((ushort)0); w.Write((byte)0x38); BVarchar(w, "");
                w.Write((byte)0xD1); w.Write(adet);
                Done(w, 0xFF, 0x0010, 0xC1, 1);
                ReturnStatus(w, 0xFE, 0);
            }
            Gonder(b, ms);
        }

        /// <summary>An NVARCHAR parameter value: max length, collation, then the text (PLP chunks for max).</summary>
        static string NVarchar(byte[] m, ref int i)
        {
            // Only NVARCHAR values are read; any other parameter type throws
            // NotSupportedException, which Hizmet catches and then drops the connection, where SQL
            // Server accepts every type.
            if (m[i] != 0xE7 && m[i] != 0xEF) throw new NotSupportedException("parameter type 0x" + m[i].ToString("X2"));
            int enCok = BitConverter.ToUInt16(m, i + 1);
            i += 1 + 2 + 5;
            if (enCok != 0xFFFF)
            {
                int n = BitConverter.ToUInt16(m, i);
                i += 2;
                if (n == 0xFFFF) return null;
                i += n;
                return Encoding.Unicode.GetString(m, i - n, n);
            }
            long toplam = BitConverter.ToInt64(m, i);
            i += 8;
            if (toplam == -1) return null;
            MemoryStream metin = new MemoryStream();
            for (int n; (n = BitConverter.ToInt32(m, i)) != 0; i += n)
            {
                i += 4;
                metin.Write(m, i, n);
            }
            i += 4;
            return Encoding.Unicode.GetString(metin.ToArray());
        }

        void Yaz(Baglanti b, string sql)
        {
            string satir = sql.Split('\n').Select(s => s.Trim()).FirstOrDefault(s => s != "") ?? "";
            cikti.WriteLine(b.Veritabani + ": " + satir);
        }

        static void Uzunluklu(BinaryWriter w, byte token, Action<BinaryWriter> govde)
        {
            MemoryStream ms = new MemoryStream();
            govde(new BinaryWriter(ms));
            w.Write(token);
            w.Write((ushort)ms.Length);
            w.Write(ms.ToArray());
        }

        static void BVarchar(BinaryWriter w, string s)
        {
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        static void EnvChange(BinaryWriter w, byte tip, string yeni, string eski)
        {
            Uzunluklu(w, 0xE3, g => { g.Write(tip); BVarchar(g, yeni); BVarchar(g, eski); });
        }

        static bool Hata(BinaryWriter w, int numara, byte sinif, string mesaj)
        {
            Uzunluklu(w, 0xAA, g =>
            {
                g.Write(numara); g.Write((byte)1); g.Write(sinif);
                g.Write((ushort)mesaj.Length); g.Write(Encoding.Unicode.GetBytes(mesaj));
                BVarchar(g, "STANDIN"); BVarchar(g, ""); g.Write(1);
            });
            return true;
        }

        static void Done(BinaryWriter w, byte token, ushort durum, ushort komut, long satir)
        {
            w.Write(token); w.Write(durum); w.Write(komut); w.Write(satir);
        }

        static void ReturnStatus(BinaryWriter w, byte token, ushort durum)
        {
            w.Write((byte)0x79); w.Write(0);
            Done(w, token, durum, 0, 0);
        }
    }
}
