/*
 * Sets up the application's SQL Server connection from four typed values: server, database name,
 * login and password. When the form is first shown, the controller fills the fields. After that,
 * one of two paths runs. The first saves the settings and brings the named, existing database up
 * to the expected schema. The second runs only when master lists no database of that name: it
 * creates the database files and script, saves the settings, then runs the same schema step. Every
 * method reads the text boxes afresh and builds its own connection string, so the values in the
 * fields at click time are used throughout.
 */
using System;
using System.Windows.Forms;
using System.Data;
using RalriNix.Controller;
using System.Data.SqlClient;
using System.Threading;

namespace RalriNix.View
{
    public partial class frmConfig : Form
    {
        /// <summary>
        /// Controller passed in by whoever creates the form. It loads stored settings into the
        /// fields when the form appears and persists the four values on either button. It is
        /// assigned once, in the constructor, and not replaced afterwards.
        /// </summary>
        clsMain cMain;
        /// <summary>
        /// Result of the most recent schema step from either button: true when TablolariOlustur ran
        /// all three of its batches. It starts false and is overwritten only by a run that gets as
        /// far as that step; a run that stops earlier leaves the previous value untouched.
        /// </summary>
        private bool blSave = false;
        /// <summary>
        /// Takes the controller the form will use. InitializeComponent has to come first because it
        /// creates the buttons and text boxes and attaches the Click and Shown handlers, all of
        /// which later use cMain.
        /// </summary>
        public frmConfig(clsMain newMain)
        {
            // Creates the controls and hooks btnAyarla_Click, btnDbAyarla_Click, btnIptal_Click
            // and AnaForm_Shown. None of these can fire until the form is displayed, and by then
            // cMain has been set on the next line.
            InitializeComponent();
            // Stored for the handlers. If null were passed here, the first use in AnaForm_Shown
            // would throw a NullReferenceException as soon as the form appears.
            cMain = newMain;
        }


        /// <summary>
        /// Handles the Shown event, which is raised once, the first time the form is displayed. The
        /// controls therefore exist and are laid out before the fields are filled, and the title is
        /// replaced before any button can be clicked.
        /// </summary>
        private void AnaForm_Shown(object sender, EventArgs e)
        {
            // The assembly title replaces the designer's fixed caption. When the assembly carries
            // no AssemblyTitleAttribute, GetAppTitle returns null and the label ends up with no
            // text.
            lblTitle.Text = GetAppTitle();
            // The whole form is handed to the controller. The four text boxes are public fields in
            // the designer part, so code holding the form can fill them with stored values, and
            // whatever it puts there is what both buttons later read.
            cMain.ReadSettings(this);
        }
        //Ayarla
        private void btnAyarla_Click(object sender, EventArgs e)
        {
            // Covers saving, the schema step and the result message. TablolariOlustur catches
            // exceptions inside its own try, so what reaches the catch below comes mainly from
            // SaveSettings.
            try
            {
                // The raw field texts go to the controller with no trimming or empty check here,
                // and the schema step runs only when SaveSettings returns true. When it returns
                // false this handler shows nothing, so any message for that case has to come from
                // the controller.
                if (cMain.SaveSettings(txtServerAdi.Text, txtVeritabani.Text, txtKullaniciAdi.Text, txtSifre.Text))
                {
                    // TablolariOlustur does not read the saved settings; it rebuilds its
                    // connection string from the same text boxes, and nothing changes them between
                    // these two calls. Against a database that does not exist it fails to connect
                    // and returns false, which leads to the second message below while the
                    // settings stay saved.
                    blSave = TablolariOlustur();
                    // Information box on success. The else branch uses an Error icon because the
                    // settings were kept even though the schema step failed; the detail of that
                    // failure is in the log entry written by TablolariOlustur, not in this box.
                    if (blSave) { MessageBox.Show("Config Ayarları Başarıyla Sağlandı", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                    else { MessageBox.Show("Config Ayarları Kaydedildi Fakat Tablolar Oluşturulamadı.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                }
            }
            catch (Exception Ex)
            {
                // Only Ex.Message is shown, without the exception type or stack. The box is modal,
                // so the log entry below is written only after the user dismisses it.
                MessageBox.Show("Config Ayarları Sırasında Bilinmeyen Bir Hata Oluştu." +
                    "Detay:\n" + Ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The entry carries the message text only, not the exception object, so the log
                // records no stack trace for this failure.
                Serilog.Log.Error("Config Ayarları Sırasında Bilinmeyen Bir Hata Oluştu." +
                "Detay:\n" + Ex.Message);
            }

        }
        //Db Ayarla
        private void btnDbAyarla_Click(object sender, EventArgs e)
        {
            // Creation runs only when the server has no database with this name. If one exists,
            // the click does nothing and shows no message; the other button covers that case.
            // Kontrol is called inside the try, so a failed connection there is shown and logged
            // like any other error of this handler.
            try
            {
                // A COUNT of one name in sysdatabases is 0 or 1, because database names are unique
                // on a server, and whether case matters in the match follows the server's
                // collation. A result of 1 skips the whole block.
                if (Kontrol() == 0)
                {
                    // VeritabaniAc reports its own errors and then returns false, so the settings
                    // are saved and TablolariOlustur runs only after a full creation.
                    if (VeritabaniAc() && cMain.SaveSettings(txtServerAdi.Text, txtVeritabani.Text, txtKullaniciAdi.Text, txtSifre.Text))
                    {
                        // Runs on the newly created database. VeritabaniAc's script has made most
                        // objects by now, so this call mainly adds what that script lacks:
                        // N_KALITE_HATALARI with its unique index, the two tolerance defaults on
                        // N_AYARLAR and the description of N_REPORT.TYPE. Existing tables are left
                        // as they are, so N_AYARLAR keeps VeritabaniAc's column set, without the
                        // *_UZUNLUK columns.
                        blSave = TablolariOlustur();
                        // Same outcome messages as the other button. This point is reached only
                        // after the database was created and the settings saved, so an Error-icon
                        // box here means the schema step failed on a database that now exists.
                        if (blSave) { MessageBox.Show("Config Ayarları Başarıyla Sağlandı", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                        else { MessageBox.Show("Config Ayarları Kaydedildi Fakat Tablolar Oluşturulamadı.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Receives what Kontrol and SaveSettings throw. VeritabaniAc and TablolariOlustur
                // catch their own exceptions, so theirs never arrive here, and as in the other
                // handler the log line follows the dismissed box.
                MessageBox.Show("Config Ayarları Sırasında Bilinmeyen Bir Hata Oluştu." +
                    "Detay:\n" + Ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The text is identical to the other handler's log line, so the log alone does not
                // show which button failed.
                Serilog.Log.Error("Config Ayarları Sırasında Bilinmeyen Bir Hata Oluştu." +
                "Detay:\n" + Ex.Message);
            }
        }
        /// <summary>
        /// The designer gives the form no border and no control box, so this button is its visible
        /// way to close.
        /// </summary>
        private void btnIptal_Click(object sender, EventArgs e)
        {
            // Close on a form shown with ShowDialog ends the dialog with DialogResult Cancel; on a
            // modeless form it disposes the form. Nothing is saved or undone here, so whatever the
            // other buttons already did stays in place.
            Close();
        }
        ///<summary>
        /// Verilen değerlere göre Database varmı diye kontrol eder
        ///</summary>
        ///<returns>1-Eğer varsa 0-Yoksa</returns>
        public int Kontrol()
        {
            // Default result. It is overwritten whenever the query returns, and an exception
            // leaves the method before it is read.
            int Durum = 0;
            // The name is sent only as a query parameter, so quotes or brackets in it need no
            // escaping here, unlike in VeritabaniAc.
            string Veritabani = this.txtVeritabani.Text;
            // Connects to master rather than the target database, because the target may not exist
            // yet and a connection naming a missing database fails to open. User Id and Password
            // select SQL Server authentication.
            string ConnString = "Server=" + this.txtServerAdi.Text + ";Database=master;User Id=" + this.txtKullaniciAdi.Text + ";Password = " + this.txtSifre.Text + ";";
            // A malformed connection string throws ArgumentException from this constructor.
            // Kontrol has no catch, so that exception reaches the caller like any other failure
            // here.
            SqlConnection conn = new SqlConnection(ConnString);
            // sysdatabases in master has one row per database on the server, so the count answers
            // whether the name exists without opening that database.
            SqlCommand comm = new SqlCommand("SELECT Count(name) FROM master.dbo.sysdatabases WHERE name=@prmVeritabani", conn);
            // AddWithValue infers nvarchar from the .NET string, so the name is compared as
            // Unicode text.
            comm.Parameters.AddWithValue("@prmVeriTabani", Veritabani);

            // A wrong server name, login or password raises SqlException here, before any query is
            // sent.
            conn.Open();
            // ExecuteScalar returns the single COUNT value as a boxed int, so the cast matches.
            // COUNT never yields NULL, so the unboxing cannot meet DBNull.
            Durum = (int)comm.ExecuteScalar();
            // Hands the connection back before the count is returned.
            conn.Close();
            // The caller in this form compares the result with 0. Only 0 lets database creation go
            // ahead.
            return Durum;
        }
        ///<summary>
        /// Verilen değerlere göre Database oluşturur
        ///</summary>
        ///<returns>true-Database ve tabloları oluştuysa false-Hata olduysa</returns>
        public bool VeritabaniAc()
        {
            // This folder next to the executable receives the .mdf and .ldf files. SQL Server
            // resolves FILENAME on its own machine, so the files land here when the server runs on
            // this same computer.
            string Yol = Application.StartupPath + @"\Data";
            // CreateDirectory is called only when the folder is missing. If the path cannot be
            // created it throws, and because this runs before the try, that exception goes to the
            // caller's handler.
            if (!System.IO.Directory.Exists(Yol))
                System.IO.Directory.CreateDirectory(Yol);
            // Connects to master, because CREATE DATABASE has to run somewhere while the target
            // does not exist yet. The connection is built before the try, so a malformed string
            // throws ArgumentException to the caller instead of into the catch below.
            SqlConnection conn = new SqlConnection(@"Data Source=" + this.txtServerAdi.Text + ";Initial Catalog=Master;User ID=" + this.txtKullaniciAdi.Text
                       + ";Password=" + this.txtSifre.Text ?? "");
            // Opened for the script once the database exists; closed in finally as conn is.
            SqlConnection connVeri = null;
            // SQLCommand holds the CREATE DATABASE statement sent to master. SQLCommand2 holds the
            // object script for the new database, which is split on GO lines further down.
            string SQLCommand, SQLCommand2;
            // Closing brackets are doubled so the name stays inside its [ ] quoting. A field value
            // of a]b becomes [a]]b] in the script, and the logical file names become [a]]b_Data]
            // and [a]]b_Log].
            string DbAdi = this.txtVeritabani.Text.Replace("]", "]]");
            // Single quotes are doubled because the path sits inside a T-SQL string literal. With
            // a startup path of C:\App and a name O'Neil, the text is C:\App\Data\O''Neil, and the
            // statement appends .mdf and .ldf to it. The raw name is used here rather than DbAdi,
            // since bracket escaping does not apply inside a quoted path.
            string DosyaAdi = (Yol + @"\" + this.txtVeritabani.Text).Replace("'", "''");
            // Veritabanı oluşturmak için scriptimiz
            SQLCommand = "CREATE DATABASE [" + DbAdi + "] ON PRIMARY (NAME = [" + DbAdi + "_Data], FILENAME = '" + DosyaAdi + ".mdf') LOG ON (NAME =[" + DbAdi + "_Log], FILENAME = '" + DosyaAdi + ".ldf')";

            #region Veritabanı Tabloları
            //Veritabanı içeriselinde bulunan tablolarımız
            SQLCommand2 = @"USE [" + DbAdi + @"]
GO
SET ANSI_NULLS ON
GO
SET QUOTED_IDENTIFIER ON
GO
CREATE TABLE [dbo].[N_AYARLAR](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[FIRM_NO] [int] NULL,
	[DOVIZ_ADRES] [nvarchar](250) NULL,
	[SATISIRSALIYE_SIP_K] [bit] NULL,
	[SATINALMAIRSALIYE_SIP_K] [bit] NULL,
	[F_KONTROL] [bit] NULL,
	[F_SERI] [nvarchar](50) NULL,
	[F_NO] [nvarchar](50) NULL,
	[I_KONTROL] [bit] NULL,
	[I_SERI] [nvarchar](50) NULL,
	[I_NO] [nvarchar](50) NULL,
	[S_KONTROL] [bit] NULL,
	[S_SERI] [nvarchar](50) NULL,
	[S_NO] [nvarchar](50) NULL,
	[SI_KONTROL] [bit] NULL,
	[SI_SERI] [nvarchar](50) NULL,
	[SI_NO] [nvarchar](50) NULL,
	[SS_KONTROL] [bit] NULL,
	[SS_SERI] [nvarchar](50) NULL,
	[SS_NO] [nvarchar](50) NULL,
	[UE_KONTROL] [bit] NULL,
	[UE_SERI] [nvarchar](50) NULL,
	[UE_NO] [nvarchar](50) NULL,
	[UF_KONTROL] [bit] NULL,
	[UF_SERI] [nvarchar](50) NULL,
	[UF_NO] [nvarchar](50) NULL,
	[SF_KONTROL] [bit] NULL,
	[SF_SERI] [nvarchar](50) NULL,
	[SF_NO] [nvarchar](50) NULL,
	[FF_KONTROL] [bit] NULL,
	[FF_SERI] [nvarchar](50) NULL,
	[FF_NO] [nvarchar](50) NULL,
	[SK_KONTROL] [bit] NULL,
	[SK_SERI] [nvarchar](50) NULL,
	[SK_NO] [nvarchar](50) NULL,
	[KOSTING_KONTROL] [bit] NULL,
    [VARYANTSISTEMI] [bit] NULL,
    [SATISSIPARISTOLERANS] [int] NULL,
    [SATINALMASIPARISTOLERANS] [int] NULL,
 CONSTRAINT [PK_N_AYARLAR] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]

GO

SET ANSI_NULLS ON
GO

SET QUOTED_IDENTIFIER ON
GO

CREATE TABLE [dbo].[N_LOGIN](
	[REFERANSID] [INT] IDENTITY(1,1) NOT NULL,
	[FIRM_NO] [NVARCHAR](50) NOT NULL,
	[BEGDATE] [DATETIME] NULL,
	[ENDDATE] [DATETIME] NULL,
	[USERREF] [INT] NULL,
	[CLIENT] [NVARCHAR](150) NULL,
    [VERSION] NVARCHAR(150) NULL,
 CONSTRAINT [PK_N_LOGIN] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]

GO

SET ANSI_NULLS ON
GO
SET QUOTED_IDENTIFIER ON
GO
CREATE TABLE [dbo].[N_DOVIZ](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[FIRM_NO] [nvarchar](50) NOT NULL,
	[CODE] [nvarchar](50) NOT NULL,
	[ALIS] [float] NULL,
	[SATIS] [float] NULL,
	[EFEKTIF_ALIS] [float] NULL,
	[EFEKTIF_SATIS] [float] NULL,
	[DATE] [date] NOT NULL,
 CONSTRAINT [PK_N_DOVIZ] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]

GO

SET ANSI_NULLS ON
GO
SET QUOTED_IDENTIFIER ON
GO
CREATE TABLE [dbo].[N_TABLE](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[FIRM_NO] [int] NULL,
	[FORM] [int] NULL,
	[LABEL_NAME] [nvarchar](250) NULL,
	[LABEL_TEXT] [nvarchar](250) NULL,
	[VISIBLE] [bit] NULL,
 CONSTRAINT [PK_N_TABLE] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]

GO

SET ANSI_NULLS ON
GO
SET QUOTED_IDENTIFIER ON
GO
CREATE TABLE [dbo].[N_DOVIZ_TANIMLARI](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[FIRM_NO] [int] NULL,
	[CODE] [nvarchar](50) NULL,
	[NAME] [nvarchar](50) NULL,
	[EXPLAIN] [nvarchar](250) NULL,
	[KULLANIM] [nvarchar](50) NULL,
 CONSTRAINT [PK_N_DOVIZ_TANIMLARI] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]

GO

SET ANSI_NULLS ON
GO
SET QUOTED_IDENTIFIER ON
GO
CREATE TABLE [dbo].[N_EMAIL](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[FIRM_NO] [int] NOT NULL,
	[SUNUCU] [nvarchar](250) NOT NULL,
	[PORT] [int] NOT NULL,
	[EPOSTA] [nvarchar](250) NOT NULL,
	[USERNAME] [nvarchar](250) NOT NULL,
	[PASSWORD] [nvarchar](250) NOT NULL,
	[SSL] [bit] NOT NULL,
 CONSTRAINT [PK_N_EMAIL] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]

GO

SET ANSI_NULLS ON
GO
SET QUOTED_IDENTIFIER ON
GO
SET ANSI_PADDING ON
GO
CREATE TABLE [dbo].[N_FIRM](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[NR] [smallint] NULL,
	[NAME] [varchar](61) NULL,
	[UNVAN] [nvarchar](255) NULL,
	[TICARI_UNVAN] [nvarchar](255) NULL,
	[CADDE] [nvarchar](255) NULL,
	[SOKAK] [nvarchar](255) NULL,
	[KAPI_NO] [nvarchar](255) NULL,
	[ILCE] [nvarchar](255) NULL,
	[ZIPCODE] [nvarchar](255) NULL,
	[CITY] [nvarchar](255) NULL,
	[TEL1] [nvarchar](50) NULL,
	[TEL2] [nvarchar](50) NULL,
	[FAX] [nvarchar](50) NULL,
	[VDA] [nvarchar](255) NULL,
	[VCODE] [nvarchar](50) NULL,
	[VNO] [nvarchar](50) NULL,
	[SSKNO] [nvarchar](255) NULL,
 CONSTRAINT [PK_N_FIRM] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]

GO
SET ANSI_PADDING OFF
GO

SET ANSI_NULLS ON
GO
SET QUOTED_IDENTIFIER ON
GO
CREATE TABLE [dbo].[N_KDV](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[FIRM_NO] [int] NULL,
	[KDV] [float] NULL,
 CONSTRAINT [PK_N_KDV] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]

GO

SET ANSI_NULLS ON
GO
SET QUOTED_IDENTIFIER ON
GO
CREATE TABLE [dbo].[N_REPORT](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[FIRM_NO] [int] NULL,
	[TYPE] [int] NULL,
	[REPORT_NAME] [nvarchar](150) NULL,
	[REPORT_TITLE] [nvarchar](255) NULL,
	[REPORT_SQL] [nvarchar](max) NULL,
	[REPORT_WHERE] [nvarchar](max) NULL,
    [REPORT_COLUMNS] [nvarchar](max) NULL,
	[CREATE_DATE] [date] NOT NULL,
	[CREATE_USER] [int] NOT NULL,
	[CREATE_HOUR] [time](7) NOT NULL,
	[CREATE_CLIENT] [nvarchar](50) NOT NULL,
	[MODIFY_DATE] [date] NULL,
	[MODIFY_USER] [int] NULL,
	[MODIFIY_HOUR] [time](7) NULL,
	[MODIFIY_CLIENT] [nvarchar](50) NULL,
 CONSTRAINT [PK_N_REPORT] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]

GO

SET ANSI_NULLS ON
GO
SET QUOTED_IDENTIFIER ON
GO
CREATE TABLE [dbo].[N_ROL](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[NAME] [nvarchar](250) NULL,
	[TANIM] [bit] NOT NULL CONSTRAINT [DF_N_ROL_TANIM]  DEFAULT ((0)),
	[CARI_YONETIM] [bit] NULL CONSTRAINT [DF_N_ROL_CARI_YONETIM]  DEFAULT ((0)),
	[CARI_HESAP_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_CARI_HESAP_MENU]  DEFAULT ((0)),
	[CARI_HESAP_KARTI] [bit] NULL CONSTRAINT [DF_N_ROL_CARI_HESAP_KARTI]  DEFAULT ((0)),
	[CARI_HESAP_RAPORLARI] [bit] NULL CONSTRAINT [DF_N_ROL_CARI_HESAP_RAPORLARI]  DEFAULT ((0)),
	[SATIS_YONETIM] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_YONETIM]  DEFAULT ((0)),
	[SATIS_FATURALARI_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_FATURALARI_MENU]  DEFAULT ((0)),
	[SATIS_FATURALARI] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_FATURALARI]  DEFAULT ((0)),
	[SATIS_IADE_FATURALARI] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_IADE_FATURALARI]  DEFAULT ((0)),
	[SATIS_IRSALIYE_SIPARISLER_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_IRSALIYE_SIPARISLER_MENU]  DEFAULT ((0)),
	[SATIS_IRSALIYELERI] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_IRSALIYELERI]  DEFAULT ((0)),
	[SATIS_SIPARISLERI] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_SIPARISLERI]  DEFAULT ((0)),
	[SATIS_IADE_IRSALIYELERI] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_IADE_IRSALIYELERI]  DEFAULT ((0)),
	[SATIS_TEKLIFLERI_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_TEKLIFLERI_MENU]  DEFAULT ((0)),
	[SATIS_TEKLIFLERI] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_TEKLIFLERI]  DEFAULT ((0)),
	[SATIS_RAPORLARI] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_RAPORLARI]  DEFAULT ((0)),
	[SATINALMA_YONETIM] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_YONETIM]  DEFAULT ((0)),
	[SATINALMA_FATURA_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_FATURA_MENU]  DEFAULT ((0)),
	[SATINALMA_FATURALARI] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_FATURALARI]  DEFAULT ((0)),
	[SATINALMA_IADE_FATURALARI] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_IADE_FATURALARI]  DEFAULT ((0)),
	[SATINALMA_IRSALIYE_SIPARISLER_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_IRSALIYE_SIPARISLER_MENU]  DEFAULT ((0)),
	[SATINALMA_IRSALIYELERI] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_IRSALIYELERI]  DEFAULT ((0)),
	[SATINALMA_SIPARISLERI] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_SIPARISLERI]  DEFAULT ((0)),
	[SATINALMA_IADE_IRSALIYELERI] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_IADE_IRSALIYELERI]  DEFAULT ((0)),
	[TEDARIKCI_DEGERLENDIRME_ANALIZI] [bit] NULL CONSTRAINT [DF_N_ROL_TEDARIKCI_DEGERLENDIRME_ANALIZI]  DEFAULT ((0)),
	[SATINALMA_TEKLIF_TALEPLER_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_TEKLIF_TALEPLER_MENU]  DEFAULT ((0)),
	[SATINALMA_TEKLIFLERI] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_TEKLIFLERI]  DEFAULT ((0)),
	[TALEP_FISLERI] [bit] NULL CONSTRAINT [DF_N_ROL_TALEP_FISLERI]  DEFAULT ((0)),
	[KOSTIK_SIPARISLERI] [bit] NULL CONSTRAINT [DF_N_ROL_KOSTIK_SIPARISLERI]  DEFAULT ((0)),
	[SATINALMA_RAPORLARI] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_RAPORLARI]  DEFAULT ((0)),
	[URETIM_YONETIM] [bit] NULL CONSTRAINT [DF_N_ROL_URETIM_YONETIM]  DEFAULT ((0)),
	[URETIM_ISLEMLERI_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_URETIM_ISLEMLERI_MENU]  DEFAULT ((0)),
	[URETIM_TANIMLARI] [bit] NULL CONSTRAINT [DF_N_ROL_URETIM_TANIMLARI]  DEFAULT ((0)),
	[URETIM_KONTROL] [bit] NULL CONSTRAINT [DF_N_ROL_URETIM_KONTROL]  DEFAULT ((0)),
	[GENEL_ISLEMLER_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_GENEL_ISLEMLER_MENU]  DEFAULT ((0)),
	[HAMMADE_IHTIYAC_ISLEMLERI] [bit] NULL CONSTRAINT [DF_N_ROL_HAMMADE_IHTIYAC_ISLEMLERI]  DEFAULT ((0)),
	[MAKINE_PLANLAMA] [bit] NULL CONSTRAINT [DF_N_ROL_MAKINE_PLANLAMA]  DEFAULT ((0)),
	[URETIM_LOT_ISLEMLERI_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_URETIM_LOT_ISLEMLERI_MENU]  DEFAULT ((0)),
	[URETIM_RAPORLARI] [bit] NULL CONSTRAINT [DF_N_ROL_URETIM_RAPORLARI]  DEFAULT ((0)),
	[KAYNAK_YONETIM] [bit] NULL CONSTRAINT [DF_N_ROL_KAYNAK_YONETIM]  DEFAULT ((0)),
	[KAYNAK_YONETIM_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_KAYNAK_YONETIM_MENU]  DEFAULT ((0)),
	[IS_ISTASYONLARI] [bit] NULL CONSTRAINT [DF_N_ROL_IS_ISTASYONLARI]  DEFAULT ((0)),
	[IS_ISTASYON_GRUPLARI] [bit] NULL CONSTRAINT [DF_N_ROL_IS_ISTASYON_GRUPLARI]  DEFAULT ((0)),
	[VARDIYALAR] [bit] NULL CONSTRAINT [DF_N_ROL_VARDIYALAR]  DEFAULT ((0)),
	[MAKINE_KAYNAK_KULLANIM_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_MAKINE_KAYNAK_KULLANIM_MENU]  DEFAULT ((0)),
	[MAKINE_CALISMA_SURELERI] [bit] NULL CONSTRAINT [DF_N_ROL_MAKINE_CALISMA_SURELERI]  DEFAULT ((0)),
	[MAKINE_DURUS_SURELERI] [bit] NULL CONSTRAINT [DF_N_ROL_MAKINE_DURUS_SURELERI]  DEFAULT ((0)),
	[PERSONEL_KAYNAK_KULLANIM_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_PERSONEL_KAYNAK_KULLANIM_MENU]  DEFAULT ((0)),
	[PERSONEL_CALISMA_SURELERI] [bit] NULL CONSTRAINT [DF_N_ROL_PERSONEL_CALISMA_SURELERI]  DEFAULT ((0)),
	[PERSONEL_DURUS_SURELERI] [bit] NULL CONSTRAINT [DF_N_ROL_PERSONEL_DURUS_SURELERI]  DEFAULT ((0)),
	[STOK_YONETIM] [bit] NULL CONSTRAINT [DF_N_ROL_STOK_YONETIM]  DEFAULT ((0)),
	[STOK_KARTLARI_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_STOK_KARTLARI_MENU]  DEFAULT ((0)),
	[STOK_KARTLARI] [bit] NULL CONSTRAINT [DF_N_ROL_STOK_KARTLARI]  DEFAULT ((0)),
	[STOK_TIPLERI] [bit] NULL CONSTRAINT [DF_N_ROL_STOK_TIPLERI]  DEFAULT ((0)),
	[BIRIM_SETLERI] [bit] NULL CONSTRAINT [DF_N_ROL_BIRIM_SETLERI]  DEFAULT ((0)),
	[STOK_FISLERI_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_STOK_FISLERI_MENU]  DEFAULT ((0)),
	[MALZEME_FISLERI] [bit] NULL CONSTRAINT [DF_N_ROL_MALZEME_FISLERI]  DEFAULT ((0)),
	[STOK_GIRIS_FISLERI] [bit] NULL CONSTRAINT [DF_N_ROL_STOK_GIRIS_FISLERI]  DEFAULT ((0)),
	[STOK_CIKIS_FISLERI] [bit] NULL CONSTRAINT [DF_N_ROL_STOK_CIKIS_FISLERI]  DEFAULT ((0)),
	[DEPOLAR_ARASI_TRANSFER_FISLERI] [bit] NULL CONSTRAINT [DF_N_ROL_DEPOLAR_ARASI_TRANSFER_FISLERI]  DEFAULT ((0)),
	[BARKOT_ETIKET_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_BARKOT_ETIKET_MENU]  DEFAULT ((0)),
	[BARKOT_ETIKETI_HAZIRLAMA] [bit] NULL CONSTRAINT [DF_N_ROL_BARKOT_ETIKETI_HAZIRLAMA]  DEFAULT ((0)),
	[BARKOT_ETIKET_TASARIMI] [bit] NULL CONSTRAINT [DF_N_ROL_BARKOT_ETIKET_TASARIMI]  DEFAULT ((0)),
	[VARYANT_SISTEMI] [bit] NULL CONSTRAINT [DF_N_ROL_VARYANT_SISTEMI]  DEFAULT ((0)),
	[STOK_RAPORLARI] [bit] NULL CONSTRAINT [DF_N_ROL_STOK_RAPORLARI]  DEFAULT ((0)),
	[MUHASEBE_AKTARIM_YONETIMI] [bit] NULL CONSTRAINT [DF_N_ROL_MUHASEBE_AKTARIM_YONETIMI]  DEFAULT ((0)),
 CONSTRAINT [PK_N_ROL] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]

GO

SET ANSI_NULLS ON
GO
SET QUOTED_IDENTIFIER ON
GO
CREATE TABLE [dbo].[N_SPECODE](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[FIRM_NO] [nvarchar](50) NOT NULL,
	[FORM] [int] NOT NULL,
	[VALUE] [int] NOT NULL,
	[CODE] [nvarchar](50) NOT NULL,
	[DESCRIPTION] [nvarchar](150) NOT NULL,
 CONSTRAINT [PK_N_SPECODE] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]

GO

SET ANSI_NULLS ON
GO
SET QUOTED_IDENTIFIER ON
GO
CREATE TABLE [dbo].[N_USERS](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[USERNAME] [nvarchar](50) NOT NULL,
	[PASS] [nvarchar](50) NOT NULL,
	[NAME] [nvarchar](255) NOT NULL,
	[FIRM_NO] [nvarchar](50) NOT NULL,
	[ROL] [int] NOT NULL,
	[DEPARTMAN] [int] NULL,
	[STATU] [int] NULL,
	[TALEPONAY] [int] NULL,
	[ACTIVE] [bit] NOT NULL,
 CONSTRAINT [PK_N_MEMBERS] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]

GO

SET ANSI_NULLS ON
GO
SET QUOTED_IDENTIFIER ON
GO
CREATE TABLE [dbo].[N_DEPARTMAN](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[DEPARTMAN] [nvarchar](250) NULL,
 CONSTRAINT [PK_N_DEPARTMAN] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]
GO

SET ANSI_NULLS ON
GO
SET QUOTED_IDENTIFIER ON
GO
SET ANSI_PADDING ON
GO
CREATE TABLE [dbo].[N_WHOUSE](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[FIRMNR] [smallint] NOT NULL,
	[NR] [smallint] NOT NULL,
	[NAME] [varchar](51) NOT NULL,
 CONSTRAINT [PK_N_WHOUSE] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]

GO
SET ANSI_PADDING OFF
GO
SET ANSI_PADDING ON

GO

CREATE UNIQUE NONCLUSTERED INDEX [DOVIZ_INDEX] ON [dbo].[N_DOVIZ]
(
	[CODE] ASC,
	[FIRM_NO] ASC,
	[DATE] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
GO
SET ANSI_PADDING ON

CREATE UNIQUE NONCLUSTERED INDEX [DOVIZ_INDEX] ON [dbo].[N_DOVIZ_TANIMLARI]
(
	[CODE] ASC,
	[FIRM_NO] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
GO

CREATE UNIQUE NONCLUSTERED INDEX [FIRM_INDEX] ON [dbo].[N_FIRM]
(
	[NR] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
GO
SET ANSI_PADDING ON

GO

CREATE UNIQUE NONCLUSTERED INDEX [USERNAME_INDEX] ON [dbo].[N_USERS]
(
	[USERNAME] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
GO
SET ANSI_PADDING ON

GO

CREATE UNIQUE NONCLUSTERED INDEX [WHOUSE_INDEX] ON [dbo].[N_WHOUSE]
(
	[FIRMNR] ASC,
	[NR] ASC,
	[NAME] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
GO
--Split Fonksiyonumuz--
EXEC('CREATE FUNCTION F_SPLIT
(
			@Metin NVARCHAR(MAX),
			@Ayrac1 NVARCHAR(MAX)
)
RETURNS NVARCHAR(MAX)
AS
BEGIN
 
  DECLARE	@Sonuc NVARCHAR(MAX),
			@Metin2 NVARCHAR(MAX)
 
			SELECT @Metin=RIGHT(RIGHT(@Metin,LEN(@Metin)-CHARINDEX(@Ayrac1,@Metin)+1),
			LEN(RIGHT(@Metin,LEN(@Metin)-CHARINDEX(@Ayrac1,@Metin)+1))-CHARINDEX(''|'',RIGHT(@Metin,LEN(@Metin)-CHARINDEX(@Ayrac1,@Metin)+1))+1)
			IF CHARINDEX(''lbf'',@Metin,3) =0  
			BEGIN				
				SELECT @Sonuc= @Metin --
			END
			ELSE BEGIN 
				SELECT @Metin2=LEFT(@Metin,CHARINDEX(''lbf'',@Metin,3)-1) 
				SELECT @Sonuc=@Metin2 
			END
   
RETURN(@Sonuc)
END')

--Split Fonksiyonu Tablo Döndürüyor--
EXEC('
CREATE FUNCTION dbo.MetinParcala
    ( 
       @Metin NVARCHAR(MAX),
       @Ayrac NVARCHAR(MAX)
    )
    RETURNS @AyrismisTablo TABLE 
    (
       ID INT IDENTITY(1,1),
       AyrilmisMetin NVARCHAR(MAX)
    ) 
    AS
    BEGIN 
       DECLARE @Sayac INT
      SET @Sayac = 1 
     DECLARE @Index INT
      SET @Index = CHARINDEX(@Ayrac,@Metin) 
     WHILE (@Index>0)
       BEGIN
          INSERT INTO @AyrismisTablo (AyrilmisMetin)
          SELECT 
          AyrilmisMetin = LTRIM(RTRIM(SUBSTRING(@Metin, 1, @Index - 1)))
        SET @Metin = SUBSTRING(@Metin,
          @Index + DATALENGTH(@Ayrac) / 2,
          LEN(@Metin))
         SET @Sayac = @Sayac + 1
          SET @Index = CHARINDEX(@Ayrac, @Metin)
       END
       INSERT INTO @AyrismisTablo (AyrilmisMetin)
       SELECT AyrilmisMetin = LTRIM(RTRIM(@Metin))
      RETURN
    END')

ALTER TABLE [dbo].[N_DOVIZ] ADD  CONSTRAINT [DF_N_DOVIZ_ALIS]  DEFAULT ((0)) FOR [ALIS]
GO
ALTER TABLE [dbo].[N_DOVIZ] ADD  CONSTRAINT [DF_N_DOVIZ_SATIS]  DEFAULT ((0)) FOR [SATIS]
GO
ALTER TABLE [dbo].[N_DOVIZ] ADD  CONSTRAINT [DF_N_DOVIZ_EFEKTIF_ALIS]  DEFAULT ((0)) FOR [EFEKTIF_ALIS]
GO
ALTER TABLE [dbo].[N_DOVIZ] ADD  CONSTRAINT [DF_N_DOVIZ_EFEKTIF_SATIS]  DEFAULT ((0)) FOR [EFEKTIF_SATIS]
GO



ALTER TABLE [dbo].[N_USERS] ADD  CONSTRAINT [DF_N_USERS_DEPARTMAN] DEFAULT ((0)) FOR [DEPARTMAN]
GO
ALTER TABLE [dbo].[N_USERS] ADD  CONSTRAINT [DF_N_USERS_STATU] DEFAULT ((0)) FOR [STATU]
GO
ALTER TABLE [dbo].[N_USERS] ADD  CONSTRAINT [DF_N_USERS_TALEPONAY] DEFAULT ((0)) FOR [TALEPONAY]
GO
ALTER TABLE [dbo].[N_USERS] ADD  CONSTRAINT [DF_N_USERS_ACTIVE] DEFAULT ((0)) FOR [ACTIVE]
GO

EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'Hangi form olduğunu belirtir.1-Stok,2-Satış Faturası,3-Alım Faturası,
4-Satış Faturası İade,5-Alım Faturası iade,6-Satış İrsaliye,7-Alım İrsaliye,8-Satış İrsaliye İade,9-Alım İrsaliye İade,10-Satış Siparişi,
11-Alım Siparişi,12-Cari Hesaplar,13-Masraf Merkezi,14-Cari kart,15-Satın Alma Fiyat Listesi,16-Satış Fiyat Listesi,17-Sayım Fazlasi Fişi,
18-Sayım Eksiği Fişi,19-Üretim Fişi,20-Sarf Fişi,21-Stok Çıkış Fişi,22-Stok Giriş Fişi,23-Ambar Transfer Fişi,24-Rota,25-Is Istasyonlari,
26-Operasyonlar,27-Reçeteler,28-Durma Nedenleri,29-Personel Bilgileri,30-Üretim Emirleri,31-İş Emirleri,32-Sipariş Kostigleri' , 
@level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'N_SPECODE', @level2type=N'COLUMN',@level2name=N'FORM'
GO

EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'1 - Satış İrsaliye Browser 
2 - Satış İade İrsaliye Browser
3 - Satış Faturaları
4 - Satış İade Faturaları
5 - Satış Teklifleri
6 - Satış Sipariş Browser 
7 - Satınalma İrsaliye Browser
8 - Satınalma İade İrsaliye Browser
9 - Satınalma Faturaları Browser
10 - Satınalma İade Faturaları Browser
11 - Satınalma Siparişleri Browser
12 - Satınalma Teklifleri Browser
13 - Talep Fişleri Browser
14 - Kostig Browser
15 - Stok Kartı 
16 - Stok Giriş Fişi Browser 
17 - Stok Çıkış Fişi Browser 
18 - Üretim Fişi Browser
19 - Sarf Fişi  Browser
20 - Sayım Fazlası Fişi Browser  
21 - Sayım Eksiği Fişi Browser  
22 - Transfer Fişleri Browser 
23 - Stok Browser 
24 - Satış Faturaları 
25 - Satış İade Faturaları 
26 - Satınalma Faturaları 
27 - Satınalma İade Faturaları 
28 - Satış İrsaliyeleri 
29 - Satış İade İrsaliyeleri 
30 - Satınalma İrsaliyeleri 
31 - Satınalma İade İrsaliyeleri 
32 - Satış Siparişleri 
33 - Satınalma Siparişleri 
34 - Satış Teklifleri 
35 - Satınalma Teklifleri 
36 - Talep Fişleri 
37 - Kostig Siparişleri 
38 - Stok Giriş Fişleri 
39 - Stok Çıkış Fişleri 
40 - Üretim Fişleri 
41 - Sarf Fişleri 
42 - Sayım Fazlası Fişler 
43 - Sayım Eksiği Fişler 
44 - Transfer Fişleri ' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'N_TABLE', @level2type=N'COLUMN',@level2name=N'FORM'
GO

";
            #endregion
            // GO is a batch separator for client tools, not a T-SQL statement, so the script is
            // cut at lines that hold only GO, in any case and with optional spaces. Multiline
            // makes ^ and $ match at each line. For ...ON [PRIMARY]\r\nGO\r\nSET ANSI_NULLS ON the
            // pieces are ...ON [PRIMARY]\r\n and \nSET ANSI_NULLS ON, because the trailing \s*
            // takes the \r. GO inside a longer line, such as GOTO, is not a split point.
            string[] SplitArrayGO = System.Text.RegularExpressions.Regex.Split(SQLCommand2, "^\\s*GO\\s*$",
                            System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
            // SQLCommand has no GO line, so this split returns a single piece: the whole CREATE
            // DATABASE statement.
            string[] SplitArray = System.Text.RegularExpressions.Regex.Split(SQLCommand, "^\\s*GO\\s*$",
                          System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
            // Everything that talks to the server is inside this try. The folder work and both
            // connection objects above are outside it.
            try
            {
                // Opening master is the first network step. A wrong server, login or password
                // fails here and goes straight to the catch.
                conn.Open();
                // Runs once, for the single piece produced by the split.
                foreach (string SplitArrayCommand in SplitArray)
                {
                    // Blank pieces are skipped because ExecuteNonQuery rejects an empty
                    // CommandText with InvalidOperationException.
                    if (SplitArrayCommand.Trim() != "")
                    {
                        // Executes the CREATE DATABASE text on master, creating the files at the
                        // paths built above. The server raises an error when a database of that
                        // name or a file at either path already exists.
                        SqlCommand Command = new SqlCommand(SQLCommand, conn);
                        // For DDL, ExecuteNonQuery returns -1, and the value is not kept.
                        Command.ExecuteNonQuery();
                    }
                }
                // Blocks the calling thread for 5000 ms, 5 seconds, before the new database is
                // opened. When reached from a button click this is the UI thread, so the form
                // neither repaints nor responds during the wait.
                Thread.Sleep(5000);
                // Second connection, pointed at the new database by its raw field name so the
                // script runs there. The USE line in the first piece names the same database.
                connVeri = new SqlConnection(@"Data Source=" + this.txtServerAdi.Text + ";Initial Catalog=" + this.txtVeritabani.Text + ";User ID=" + this.txtKullaniciAdi.Text
                        + ";Password=" + this.txtSifre.Text ?? "");
                // If the new database cannot be opened, the catch runs, and the database already
                // created on master stays in place.
                connVeri.Open();
                // Each piece runs as its own batch, in script order. The order matters because
                // tables must exist before their indexes, defaults and descriptions. Statements
                // between two GO lines share a batch: for example, the two EXEC-wrapped CREATE
                // FUNCTION calls and the first N_DOVIZ default run together. EXEC gives each
                // CREATE FUNCTION a batch of its own, since that statement must stand alone.
                foreach (string CommandText in SplitArrayGO)
                {
                    // The piece after the last GO holds only line breaks and would be rejected as
                    // an empty command, so it is skipped.
                    if (CommandText.Trim() != "")
                    {
                        // A new SqlCommand is made for each piece on the one open connection.
                        // Settings applied by SET lines in earlier pieces, such as ANSI_NULLS and
                        // QUOTED_IDENTIFIER, stay in effect for the session and so apply to later
                        // pieces.
                        SqlCommand veriCommand = new SqlCommand(CommandText, connVeri);
                        // The first piece that fails throws. Earlier pieces stay applied, because
                        // no transaction wraps the loop, and later pieces never run.
                        veriCommand.ExecuteNonQuery();
                    }
                }
                // Closed here on success. finally calls Close again, which a closed SqlConnection
                // accepts without error.
                connVeri.Close();
                // Shown while conn to master is still open. finally closes it only after the user
                // dismisses this modal box.
                MessageBox.Show("Veritabanı Başarılı Şekilde Oluşturulmuştur.", "Veritabanı İşlemi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // true means both the CREATE DATABASE and every script piece ran. The caller saves
                // the settings only in that case.
                return true;
            }
            catch (Exception ex)
            {
                // ex.ToString() shows type, message and stack trace under an Information icon.
                // Nothing is logged or rethrown; the caller learns of the failure from false.
                MessageBox.Show(ex.ToString(), "Veritabanı İşlemi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // A database created before the failure is not dropped here. From then on Kontrol
                // reports it as existing.
                return false;
            }
            finally
            {
                // conn and connVeri are closed on every path, including after a failed
                // CREATE DATABASE or script batch.
                if (conn.State == ConnectionState.Open) conn.Close();
                // connVeri is still null when the failure came before it was built, for example in
                // CREATE DATABASE. The null check covers that case.
                if (connVeri != null) connVeri.Close();
            }
        }
        /// <summary>
        /// Adds whatever is missing from the schema of the database named in the fields, in three
        /// batches: tables, indexes and functions; then default constraints; then column
        /// descriptions. Returns true only when all three run without error. Any exception,
        /// including a failed connection when the database does not exist, gives false and is
        /// logged.
        /// </summary>
        public bool TablolariOlustur()
        {
            // Stays false unless the last batch finishes, and the catch sets it to false again, so
            // the method returns true only on the full success path.
            bool Donus = false;
            // Unlike Kontrol, this string names the target database itself, so Open fails when
            // that database does not exist.
            string ConnString = "Server=" + this.txtServerAdi.Text + ";Database=" + this.txtVeritabani.Text + ";User Id=" + this.txtKullaniciAdi.Text + ";Password = " + this.txtSifre.Text + ";";
            // The connection of the batch that runs; finally closes it when that batch throws.
            SqlConnection connection = null;
            // One try spans all three batches, so the first failure skips the rest. For example, a
            // failure in the defaults batch leaves the tables created but adds no descriptions.
            try
            {
                // A table is created only when sys.objects holds no object of that name. The check
                // ignores type and schema, so any object with that name, such as a view, also
                // skips the table. Index checks pair the name with OBJECT_ID of the table because
                // index names are unique only per table: DOVIZ_INDEX exists on both N_DOVIZ and
                // N_DOVIZ_TANIMLARI. The string has no GO lines and runs as one batch, so each
                // CREATE FUNCTION is again wrapped in EXEC to get its own batch. Like the tables,
                // the two functions are created only when sys.objects holds no object of that name.
                string strsql = @"
IF((SELECT COUNT(*) FROM sys.objects WHERE name = 'N_AYARLAR')=0) 
BEGIN 
CREATE TABLE [dbo].[N_AYARLAR](
[REFERANSID] [INT] IDENTITY(1,1) NOT NULL,
	[FIRM_NO] [INT] NULL,
	[DOVIZ_ADRES] [NVARCHAR](250) NULL,
	[SATISIRSALIYE_SIP_K] [BIT] NULL,
	[SATINALMAIRSALIYE_SIP_K] [BIT] NULL,
	[F_KONTROL] [BIT] NULL,
	[F_SERI] [NVARCHAR](50) NULL,
	[F_NO] [NVARCHAR](50) NULL,
	[F_UZUNLUK] [INT] NULL,
	[I_KONTROL] [BIT] NULL,
	[I_SERI] [NVARCHAR](50) NULL,
	[I_NO] [NVARCHAR](50) NULL,
	[I_UZUNLUK] [INT] NULL,
	[S_KONTROL] [BIT] NULL,
	[S_SERI] [NVARCHAR](50) NULL,
	[S_NO] [NVARCHAR](50) NULL,
	[S_UZUNLUK] [INT] NULL,
	[SI_KONTROL] [BIT] NULL,
	[SI_SERI] [NVARCHAR](50) NULL,
	[SI_NO] [NVARCHAR](50) NULL,
	[SI_UZUNLUK] [INT] NULL,
	[SS_KONTROL] [BIT] NULL,
	[SS_SERI] [NVARCHAR](50) NULL,
	[SS_NO] [NVARCHAR](50) NULL,
	[SS_UZUNLUK] [INT] NULL,
	[UE_KONTROL] [BIT] NULL,
	[UE_SERI] [NVARCHAR](50) NULL,
	[UE_NO] [NVARCHAR](50) NULL,
	[UE_UZUNLUK] [INT] NULL,
	[UF_KONTROL] [BIT] NULL,
	[UF_SERI] [NVARCHAR](50) NULL,
	[UF_NO] [NVARCHAR](50) NULL,
	[UF_UZUNLUK] [INT] NULL,
	[SF_KONTROL] [BIT] NULL,
	[SF_SERI] [NVARCHAR](50) NULL,
	[SF_NO] [NVARCHAR](50) NULL,
	[SF_UZUNLUK] [INT] NULL,
	[SK_KONTROL] [BIT] NULL,
	[SK_SERI] [NVARCHAR](50) NULL,
	[SK_NO] [NVARCHAR](50) NULL,
	[SK_UZUNLUK] [INT] NULL,
	[FF_KONTROL] [BIT] NULL,
	[FF_SERI] [NVARCHAR](50) NULL,
	[FF_NO] [NVARCHAR](50) NULL,
	[FF_UZUNLUK] [INT] NULL,
	[KOSTING_KONTROL] [BIT] NULL,
	[VARYANTSISTEMI] [BIT] NULL,
	[SATISSIPARISTOLERANS] [INT] NULL CONSTRAINT [DF_N_AYARLAR_SATISSIPARISTOLERANS]  DEFAULT ((0)),
	[SATINALMASIPARISTOLERANS] [INT] NULL CONSTRAINT [DF_N_AYARLAR_SATINALMASIPARISTOLERANS]  DEFAULT ((0)),
	[DIGER_FIS_UZUNLUK] [INT] NULL,
 CONSTRAINT [PK_N_AYARLAR] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]
END

IF((SELECT COUNT(*) FROM sys.objects WHERE name = 'N_LOGIN') = 0) 
BEGIN 
CREATE TABLE [dbo].[N_LOGIN](
	[REFERANSID] [INT] IDENTITY(1,1) NOT NULL,
	[FIRM_NO] [NVARCHAR](50) NOT NULL,
	[BEGDATE] [DATETIME] NULL,
	[ENDDATE] [DATETIME] NULL,
	[USERREF] [INT] NULL,
	[CLIENT] [NVARCHAR](150) NULL,
    [VERSION] NVARCHAR(150) NULL,
 CONSTRAINT [PK_N_LOGIN] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]
END

IF((SELECT COUNT(*) FROM sys.objects WHERE name = 'N_KALITE_HATALARI') = 0) 
BEGIN 
CREATE TABLE [dbo].[N_KALITE_HATALARI](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[FIRM_NO] [int] NOT NULL,
	[CODE] [nvarchar](50) NOT NULL,
	[EXP_] [nvarchar](255) NOT NULL,
 CONSTRAINT [PK_N_KALITE_HATALARI] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]
END

IF((SELECT COUNT(*) FROM sys.objects WHERE name = 'N_DEPARTMAN')=0) 
BEGIN 
CREATE TABLE [dbo].[N_DEPARTMAN](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[DEPARTMAN] [nvarchar](250) NULL,
 CONSTRAINT [PK_N_DEPARTMAN] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]
END

IF((SELECT COUNT(*) FROM sys.objects WHERE name = 'N_DOVIZ')=0) 
BEGIN 
CREATE TABLE [dbo].[N_DOVIZ](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[FIRM_NO] [nvarchar](50) NOT NULL,
	[CODE] [nvarchar](50) NOT NULL,
	[ALIS] [float] NULL,
	[SATIS] [float] NULL,
	[EFEKTIF_ALIS] [float] NULL,
	[EFEKTIF_SATIS] [float] NULL,
	[DATE] [date] NOT NULL,
 CONSTRAINT [PK_N_DOVIZ] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]
END

IF((SELECT COUNT(*) FROM sys.objects WHERE name = 'N_DOVIZ_TANIMLARI')=0) 
BEGIN 
CREATE TABLE [dbo].[N_DOVIZ_TANIMLARI](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[FIRM_NO] [int] NULL,
	[CODE] [nvarchar](50) NULL,
	[NAME] [nvarchar](50) NULL,
	[EXPLAIN] [nvarchar](250) NULL,
	[KULLANIM] [nvarchar](50) NULL,
 CONSTRAINT [PK_N_DOVIZ_TANIMLARI] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]
END

IF((SELECT COUNT(*) FROM sys.objects WHERE name = 'N_EMAIL')=0) 
BEGIN 
CREATE TABLE [dbo].[N_EMAIL](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[FIRM_NO] [int] NOT NULL,
	[SUNUCU] [nvarchar](250) NOT NULL,
	[PORT] [int] NOT NULL,
	[EPOSTA] [nvarchar](250) NOT NULL,
	[USERNAME] [nvarchar](250) NOT NULL,
	[PASSWORD] [nvarchar](250) NOT NULL,
	[SSL] [bit] NOT NULL,
 CONSTRAINT [PK_N_EMAIL] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]
END

IF((SELECT COUNT(*) FROM sys.objects WHERE name = 'N_FIRM')=0) 
BEGIN 
CREATE TABLE [dbo].[N_FIRM](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[NR] [smallint] NULL,
	[NAME] [varchar](61) NULL,
	[UNVAN] [nvarchar](255) NULL,
	[TICARI_UNVAN] [nvarchar](255) NULL,
	[CADDE] [nvarchar](255) NULL,
	[SOKAK] [nvarchar](255) NULL,
	[KAPI_NO] [nvarchar](255) NULL,
	[ILCE] [nvarchar](255) NULL,
	[ZIPCODE] [nvarchar](255) NULL,
	[CITY] [nvarchar](255) NULL,
	[TEL1] [nvarchar](50) NULL,
	[TEL2] [nvarchar](50) NULL,
	[FAX] [nvarchar](50) NULL,
	[VDA] [nvarchar](255) NULL,
	[VCODE] [nvarchar](50) NULL,
	[VNO] [nvarchar](50) NULL,
	[SSKNO] [nvarchar](255) NULL,
 CONSTRAINT [PK_N_FIRM] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]
END

IF((SELECT COUNT(*) FROM sys.objects WHERE name = 'N_KDV')=0) 
BEGIN 
CREATE TABLE [dbo].[N_KDV](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[FIRM_NO] [int] NULL,
	[KDV] [float] NULL,
 CONSTRAINT [PK_N_KDV] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]
END

IF((SELECT COUNT(*) FROM sys.objects WHERE name = 'N_REPORT')=0) 
BEGIN 
CREATE TABLE [dbo].[N_REPORT](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[FIRM_NO] [int] NULL,
	[TYPE] [int] NULL,
	[REPORT_NAME] [nvarchar](150) NULL,
	[REPORT_TITLE] [nvarchar](255) NULL,
	[REPORT_SQL] [nvarchar](max) NULL,
	[REPORT_WHERE] [nvarchar](max) NULL,
    [REPORT_COLUMNS] [nvarchar](max) NULL,
	[CREATE_DATE] [date] NOT NULL,
	[CREATE_USER] [int] NOT NULL,
	[CREATE_HOUR] [time](7) NOT NULL,
	[CREATE_CLIENT] [nvarchar](50) NOT NULL,
	[MODIFY_DATE] [date] NULL,
	[MODIFY_USER] [int] NULL,
	[MODIFIY_HOUR] [time](7) NULL,
	[MODIFIY_CLIENT] [nvarchar](50) NULL,
 CONSTRAINT [PK_N_REPORT] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]
END

IF((SELECT COUNT(*) FROM sys.objects WHERE name = 'N_ROL')=0) 
BEGIN 
CREATE TABLE [dbo].[N_ROL](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[NAME] [nvarchar](250) NULL,
	[TANIM] [bit] NOT NULL CONSTRAINT [DF_N_ROL_TANIM]  DEFAULT ((0)),
	[CARI_YONETIM] [bit] NULL CONSTRAINT [DF_N_ROL_CARI_YONETIM]  DEFAULT ((0)),
	[CARI_HESAP_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_CARI_HESAP_MENU]  DEFAULT ((0)),
	[CARI_HESAP_KARTI] [bit] NULL CONSTRAINT [DF_N_ROL_CARI_HESAP_KARTI]  DEFAULT ((0)),
	[CARI_HESAP_RAPORLARI] [bit] NULL CONSTRAINT [DF_N_ROL_CARI_HESAP_RAPORLARI]  DEFAULT ((0)),
	[SATIS_YONETIM] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_YONETIM]  DEFAULT ((0)),
	[SATIS_FATURALARI_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_FATURALARI_MENU]  DEFAULT ((0)),
	[SATIS_FATURALARI] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_FATURALARI]  DEFAULT ((0)),
	[SATIS_IADE_FATURALARI] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_IADE_FATURALARI]  DEFAULT ((0)),
	[SATIS_IRSALIYE_SIPARISLER_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_IRSALIYE_SIPARISLER_MENU]  DEFAULT ((0)),
	[SATIS_IRSALIYELERI] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_IRSALIYELERI]  DEFAULT ((0)),
	[SATIS_SIPARISLERI] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_SIPARISLERI]  DEFAULT ((0)),
	[SATIS_IADE_IRSALIYELERI] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_IADE_IRSALIYELERI]  DEFAULT ((0)),
	[SATIS_TEKLIFLERI_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_TEKLIFLERI_MENU]  DEFAULT ((0)),
	[SATIS_TEKLIFLERI] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_TEKLIFLERI]  DEFAULT ((0)),
	[SATIS_RAPORLARI] [bit] NULL CONSTRAINT [DF_N_ROL_SATIS_RAPORLARI]  DEFAULT ((0)),
	[SATINALMA_YONETIM] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_YONETIM]  DEFAULT ((0)),
	[SATINALMA_FATURA_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_FATURA_MENU]  DEFAULT ((0)),
	[SATINALMA_FATURALARI] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_FATURALARI]  DEFAULT ((0)),
	[SATINALMA_IADE_FATURALARI] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_IADE_FATURALARI]  DEFAULT ((0)),
	[SATINALMA_IRSALIYE_SIPARISLER_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_IRSALIYE_SIPARISLER_MENU]  DEFAULT ((0)),
	[SATINALMA_IRSALIYELERI] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_IRSALIYELERI]  DEFAULT ((0)),
	[SATINALMA_SIPARISLERI] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_SIPARISLERI]  DEFAULT ((0)),
	[SATINALMA_IADE_IRSALIYELERI] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_IADE_IRSALIYELERI]  DEFAULT ((0)),
	[TEDARIKCI_DEGERLENDIRME_ANALIZI] [bit] NULL CONSTRAINT [DF_N_ROL_TEDARIKCI_DEGERLENDIRME_ANALIZI]  DEFAULT ((0)),
	[SATINALMA_TEKLIF_TALEPLER_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_TEKLIF_TALEPLER_MENU]  DEFAULT ((0)),
	[SATINALMA_TEKLIFLERI] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_TEKLIFLERI]  DEFAULT ((0)),
	[TALEP_FISLERI] [bit] NULL CONSTRAINT [DF_N_ROL_TALEP_FISLERI]  DEFAULT ((0)),
	[KOSTIK_SIPARISLERI] [bit] NULL CONSTRAINT [DF_N_ROL_KOSTIK_SIPARISLERI]  DEFAULT ((0)),
	[SATINALMA_RAPORLARI] [bit] NULL CONSTRAINT [DF_N_ROL_SATINALMA_RAPORLARI]  DEFAULT ((0)),
	[URETIM_YONETIM] [bit] NULL CONSTRAINT [DF_N_ROL_URETIM_YONETIM]  DEFAULT ((0)),
	[URETIM_ISLEMLERI_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_URETIM_ISLEMLERI_MENU]  DEFAULT ((0)),
	[URETIM_TANIMLARI] [bit] NULL CONSTRAINT [DF_N_ROL_URETIM_TANIMLARI]  DEFAULT ((0)),
	[URETIM_KONTROL] [bit] NULL CONSTRAINT [DF_N_ROL_URETIM_KONTROL]  DEFAULT ((0)),
	[GENEL_ISLEMLER_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_GENEL_ISLEMLER_MENU]  DEFAULT ((0)),
	[HAMMADE_IHTIYAC_ISLEMLERI] [bit] NULL CONSTRAINT [DF_N_ROL_HAMMADE_IHTIYAC_ISLEMLERI]  DEFAULT ((0)),
	[MAKINE_PLANLAMA] [bit] NULL CONSTRAINT [DF_N_ROL_MAKINE_PLANLAMA]  DEFAULT ((0)),
	[URETIM_LOT_ISLEMLERI_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_URETIM_LOT_ISLEMLERI_MENU]  DEFAULT ((0)),
	[URETIM_RAPORLARI] [bit] NULL CONSTRAINT [DF_N_ROL_URETIM_RAPORLARI]  DEFAULT ((0)),
	[KAYNAK_YONETIM] [bit] NULL CONSTRAINT [DF_N_ROL_KAYNAK_YONETIM]  DEFAULT ((0)),
	[KAYNAK_YONETIM_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_KAYNAK_YONETIM_MENU]  DEFAULT ((0)),
	[IS_ISTASYONLARI] [bit] NULL CONSTRAINT [DF_N_ROL_IS_ISTASYONLARI]  DEFAULT ((0)),
	[IS_ISTASYON_GRUPLARI] [bit] NULL CONSTRAINT [DF_N_ROL_IS_ISTASYON_GRUPLARI]  DEFAULT ((0)),
	[VARDIYALAR] [bit] NULL CONSTRAINT [DF_N_ROL_VARDIYALAR]  DEFAULT ((0)),
	[MAKINE_KAYNAK_KULLANIM_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_MAKINE_KAYNAK_KULLANIM_MENU]  DEFAULT ((0)),
	[MAKINE_CALISMA_SURELERI] [bit] NULL CONSTRAINT [DF_N_ROL_MAKINE_CALISMA_SURELERI]  DEFAULT ((0)),
	[MAKINE_DURUS_SURELERI] [bit] NULL CONSTRAINT [DF_N_ROL_MAKINE_DURUS_SURELERI]  DEFAULT ((0)),
	[PERSONEL_KAYNAK_KULLANIM_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_PERSONEL_KAYNAK_KULLANIM_MENU]  DEFAULT ((0)),
	[PERSONEL_CALISMA_SURELERI] [bit] NULL CONSTRAINT [DF_N_ROL_PERSONEL_CALISMA_SURELERI]  DEFAULT ((0)),
	[PERSONEL_DURUS_SURELERI] [bit] NULL CONSTRAINT [DF_N_ROL_PERSONEL_DURUS_SURELERI]  DEFAULT ((0)),
	[STOK_YONETIM] [bit] NULL CONSTRAINT [DF_N_ROL_STOK_YONETIM]  DEFAULT ((0)),
	[STOK_KARTLARI_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_STOK_KARTLARI_MENU]  DEFAULT ((0)),
	[STOK_KARTLARI] [bit] NULL CONSTRAINT [DF_N_ROL_STOK_KARTLARI]  DEFAULT ((0)),
	[STOK_TIPLERI] [bit] NULL CONSTRAINT [DF_N_ROL_STOK_TIPLERI]  DEFAULT ((0)),
	[BIRIM_SETLERI] [bit] NULL CONSTRAINT [DF_N_ROL_BIRIM_SETLERI]  DEFAULT ((0)),
	[STOK_FISLERI_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_STOK_FISLERI_MENU]  DEFAULT ((0)),
	[MALZEME_FISLERI] [bit] NULL CONSTRAINT [DF_N_ROL_MALZEME_FISLERI]  DEFAULT ((0)),
	[STOK_GIRIS_FISLERI] [bit] NULL CONSTRAINT [DF_N_ROL_STOK_GIRIS_FISLERI]  DEFAULT ((0)),
	[STOK_CIKIS_FISLERI] [bit] NULL CONSTRAINT [DF_N_ROL_STOK_CIKIS_FISLERI]  DEFAULT ((0)),
	[DEPOLAR_ARASI_TRANSFER_FISLERI] [bit] NULL CONSTRAINT [DF_N_ROL_DEPOLAR_ARASI_TRANSFER_FISLERI]  DEFAULT ((0)),
	[BARKOT_ETIKET_MENU] [bit] NULL CONSTRAINT [DF_N_ROL_BARKOT_ETIKET_MENU]  DEFAULT ((0)),
	[BARKOT_ETIKETI_HAZIRLAMA] [bit] NULL CONSTRAINT [DF_N_ROL_BARKOT_ETIKETI_HAZIRLAMA]  DEFAULT ((0)),
	[BARKOT_ETIKET_TASARIMI] [bit] NULL CONSTRAINT [DF_N_ROL_BARKOT_ETIKET_TASARIMI]  DEFAULT ((0)),
	[VARYANT_SISTEMI] [bit] NULL CONSTRAINT [DF_N_ROL_VARYANT_SISTEMI]  DEFAULT ((0)),
	[STOK_RAPORLARI] [bit] NULL CONSTRAINT [DF_N_ROL_STOK_RAPORLARI]  DEFAULT ((0)),
	[MUHASEBE_AKTARIM_YONETIMI] [bit] NULL CONSTRAINT [DF_N_ROL_MUHASEBE_AKTARIM_YONETIMI]  DEFAULT ((0)),
 CONSTRAINT [PK_N_ROL] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]
END

IF((SELECT COUNT(*) FROM sys.objects WHERE name = 'N_SPECODE')=0) 
BEGIN 
CREATE TABLE [dbo].[N_SPECODE](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[FIRM_NO] [nvarchar](50) NOT NULL,
	[FORM] [int] NOT NULL,
	[VALUE] [int] NOT NULL,
	[CODE] [nvarchar](50) NOT NULL,
	[DESCRIPTION] [nvarchar](150) NOT NULL,
 CONSTRAINT [PK_N_SPECODE] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]
END

IF((SELECT COUNT(*) FROM sys.objects WHERE name = 'N_USERS')=0) 
BEGIN 
CREATE TABLE [dbo].[N_USERS](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[USERNAME] [nvarchar](50) NOT NULL,
	[PASS] [nvarchar](50) NOT NULL,
	[NAME] [nvarchar](255) NOT NULL,
	[FIRM_NO] [nvarchar](50) NOT NULL,
	[ROL] [int] NOT NULL,
	[DEPARTMAN] [int] NULL,
	[STATU] [int] NULL,
	[TALEPONAY] [int] NULL,
	[ACTIVE] [bit] NOT NULL,
 CONSTRAINT [PK_N_MEMBERS] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]
END

IF((SELECT COUNT(*) FROM sys.objects WHERE name = 'N_WHOUSE')=0) 
BEGIN 
CREATE TABLE [dbo].[N_WHOUSE](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[FIRMNR] [smallint] NOT NULL,
	[NR] [smallint] NOT NULL,
	[NAME] [varchar](51) NOT NULL,
 CONSTRAINT [PK_N_WHOUSE] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]
END

IF((SELECT COUNT(*) FROM sys.objects WHERE name = 'N_TABLE')=0) 
BEGIN CREATE TABLE [dbo].[N_TABLE](
	[REFERANSID] [int] IDENTITY(1,1) NOT NULL,
	[FIRM_NO] [int] NULL,
	[FORM] [int] NULL,
	[LABEL_NAME] [nvarchar](250) NULL,
	[LABEL_TEXT] [nvarchar](250) NULL,
	[VISIBLE] [bit] NULL,
 CONSTRAINT [PK_N_TABLE] PRIMARY KEY CLUSTERED 
(
	[REFERANSID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]
END

IF((SELECT COUNT([object_id]) FROM sys.indexes WHERE name='DOVIZ_INDEX' AND  object_id = OBJECT_ID('N_DOVIZ'))=0) 
BEGIN 
CREATE UNIQUE NONCLUSTERED INDEX DOVIZ_INDEX ON dbo.N_DOVIZ
	(
	[CODE] ASC,
	[FIRM_NO] ASC,
	[DATE] ASC
)
WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
END

IF((SELECT COUNT([object_id]) FROM sys.indexes WHERE name='DOVIZ_INDEX' AND  object_id = OBJECT_ID('N_DOVIZ_TANIMLARI'))=0) 
BEGIN 
CREATE UNIQUE NONCLUSTERED INDEX DOVIZ_INDEX ON dbo.N_DOVIZ_TANIMLARI
(
	[CODE] ASC,
	[FIRM_NO] ASC
)
WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
END

IF((SELECT COUNT([object_id]) FROM sys.indexes WHERE name='FIRM_INDEX' AND  object_id = OBJECT_ID('N_FIRM'))=0) 
BEGIN 
CREATE UNIQUE NONCLUSTERED INDEX FIRM_INDEX ON dbo.N_FIRM
(
	[NR] ASC
)
WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
END

IF((SELECT COUNT([object_id]) FROM sys.indexes WHERE name='N_KALITE_HATALARI_INDEX' AND  object_id = OBJECT_ID('N_KALITE_HATALARI'))=0) 
BEGIN 
CREATE UNIQUE NONCLUSTERED INDEX N_KALITE_HATALARI_INDEX ON dbo.N_KALITE_HATALARI
(
	[FIRM_NO] ASC,
	[CODE] ASC
)
WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
END

IF((SELECT COUNT([object_id]) FROM sys.indexes WHERE name='USERNAME_INDEX' AND  object_id = OBJECT_ID('N_USERS'))=0) 
BEGIN 
CREATE UNIQUE NONCLUSTERED INDEX USERNAME_INDEX ON dbo.N_USERS
(
	[USERNAME] ASC
)
WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
END

IF((SELECT COUNT([object_id]) FROM sys.indexes WHERE name='WHOUSE_INDEX' AND  object_id = OBJECT_ID('N_WHOUSE'))=0) 
BEGIN 
CREATE UNIQUE NONCLUSTERED INDEX WHOUSE_INDEX ON dbo.N_WHOUSE
(
	[FIRMNR] ASC,
	[NR] ASC,
	[NAME] ASC
)
WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
END

--Split Fonksiyonumuz--
IF((SELECT COUNT(*) FROM sys.objects WHERE name = 'F_SPLIT')=0)
EXEC('CREATE FUNCTION F_SPLIT
(
			@Metin NVARCHAR(MAX),
			@Ayrac1 NVARCHAR(MAX)
)
RETURNS NVARCHAR(MAX)
AS
BEGIN
 
  DECLARE	@Sonuc NVARCHAR(MAX),
			@Metin2 NVARCHAR(MAX)
 
			SELECT @Metin=RIGHT(RIGHT(@Metin,LEN(@Metin)-CHARINDEX(@Ayrac1,@Metin)+1),
			LEN(RIGHT(@Metin,LEN(@Metin)-CHARINDEX(@Ayrac1,@Metin)+1))-CHARINDEX(''|'',RIGHT(@Metin,LEN(@Metin)-CHARINDEX(@Ayrac1,@Metin)+1))+1)
			IF CHARINDEX(''lbf'',@Metin,3) =0  
			BEGIN				
				SELECT @Sonuc= @Metin --
			END
			ELSE BEGIN 
				SELECT @Metin2=LEFT(@Metin,CHARINDEX(''lbf'',@Metin,3)-1) 
				SELECT @Sonuc=@Metin2 
			END
   
RETURN(@Sonuc)
END')

--Split Fonksiyonu Tablo Döndürüyor--
IF((SELECT COUNT(*) FROM sys.objects WHERE name = 'MetinParcala')=0)
EXEC('
CREATE FUNCTION dbo.MetinParcala
    ( 
       @Metin NVARCHAR(MAX),
       @Ayrac NVARCHAR(MAX)
    )
    RETURNS @AyrismisTablo TABLE 
    (
       ID INT IDENTITY(1,1),
       AyrilmisMetin NVARCHAR(MAX)
    ) 
    AS
    BEGIN 
       DECLARE @Sayac INT
      SET @Sayac = 1 
     DECLARE @Index INT
      SET @Index = CHARINDEX(@Ayrac,@Metin) 
     WHILE (@Index>0)
       BEGIN
          INSERT INTO @AyrismisTablo (AyrilmisMetin)
          SELECT 
          AyrilmisMetin = LTRIM(RTRIM(SUBSTRING(@Metin, 1, @Index - 1)))
        SET @Metin = SUBSTRING(@Metin,
          @Index + DATALENGTH(@Ayrac) / 2,
          LEN(@Metin))
         SET @Sayac = @Sayac + 1
          SET @Index = CHARINDEX(@Ayrac, @Metin)
       END
       INSERT INTO @AyrismisTablo (AyrilmisMetin)
       SELECT AyrilmisMetin = LTRIM(RTRIM(@Metin))
      RETURN
    END')

";

                // Each batch gets a fresh SqlConnection on the same string. Each is closed before
                // the variable moves on, so at most one is open at a time.
                connection = new SqlConnection(ConnString);
                // The whole string is sent as one command with ADO.NET's default CommandTimeout of
                // 30 seconds.
                SqlCommand command = new SqlCommand(strsql, connection);
                // Opening names the target database, so a missing database or a bad login raises
                // here and nothing below runs.
                connection.Open();
                // ExecuteScalar executes every statement of the batch, and its return value is
                // discarded.
                command.ExecuteScalar();
                // Reaching this line means every table, index and function check in the first
                // batch ran without error.
                connection.Close();

                // Runs after the first batch so the tables it names exist. Each ALTER runs only
                // when its column exists and has no default yet, so a default made with the table,
                // or by an earlier run, and a column that this schema no longer has are skipped.
                strsql = @"
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_DOVIZ') AND name = 'ALIS' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_DOVIZ] ADD  CONSTRAINT [DF_N_DOVIZ_ALIS]  DEFAULT ((0)) FOR [ALIS]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_DOVIZ') AND name = 'SATIS' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_DOVIZ] ADD  CONSTRAINT [DF_N_DOVIZ_SATIS]  DEFAULT ((0)) FOR [SATIS]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_DOVIZ') AND name = 'EFEKTIF_ALIS' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_DOVIZ] ADD  CONSTRAINT [DF_N_DOVIZ_EFEKTIF_ALIS]  DEFAULT ((0)) FOR [EFEKTIF_ALIS]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_DOVIZ') AND name = 'EFEKTIF_SATIS' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_DOVIZ] ADD  CONSTRAINT [DF_N_DOVIZ_EFEKTIF_SATIS]  DEFAULT ((0)) FOR [EFEKTIF_SATIS]

IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'TANIM' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_TANIM]  DEFAULT ((0)) FOR [TANIM]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'CARIHESAPMENU' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_CARIHESAPMENU]  DEFAULT ((0)) FOR [CARIHESAPMENU]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'CARIHESAPKART' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_CARIHESAPKART]  DEFAULT ((0)) FOR [CARIHESAPKART]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'CARIRAPORLAR' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_CARIRAPORLAR]  DEFAULT ((0)) FOR [CARIRAPORLAR]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'SATISYONETIMMENU' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_SATISYONETIMMENU]  DEFAULT ((0)) FOR [SATISYONETIMMENU]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'SATISFATURALARI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_SATISFATURALARI]  DEFAULT ((0)) FOR [SATISFATURALARI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'SATISIADEFATURALARI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_SATISIADEFATURALARI]  DEFAULT ((0)) FOR [SATISIADEFATURALARI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'SATISIRSALIYELERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_SATISIRSALIYELERI]  DEFAULT ((0)) FOR [SATISIRSALIYELERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'SATISSIPARISLERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_SATISSIPARISLERI]  DEFAULT ((0)) FOR [SATISSIPARISLERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'SATISIADEIRSALIYELERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_SATISIADEIRSALIYELERI]  DEFAULT ((0)) FOR [SATISIADEIRSALIYELERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'SATISTEKLIFLERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_SATISTEKLIFLERI]  DEFAULT ((0)) FOR [SATISTEKLIFLERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'SATISRAPORLARI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_SATISRAPORLARI]  DEFAULT ((0)) FOR [SATISRAPORLARI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'SATINALMAYONETIMMENU' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_SATINALMAYONETIMMENU]  DEFAULT ((0)) FOR [SATINALMAYONETIMMENU]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'SATINALMAFATURALARI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_SATINALMAFATURALARI]  DEFAULT ((0)) FOR [SATINALMAFATURALARI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'SATINALMAIADEFATURALARI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_SATINALMAIADEFATURALARI]  DEFAULT ((0)) FOR [SATINALMAIADEFATURALARI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'SATINALMAIRSALIYELERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_SATINALMAIRSALIYELERI]  DEFAULT ((0)) FOR [SATINALMAIRSALIYELERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'SATINALMASIPARISLERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_SATINALMASIPARISLERI]  DEFAULT ((0)) FOR [SATINALMASIPARISLERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'SATINALMAIADEIRSALIYELERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_SATINALMAIADEIRSALIYELERI]  DEFAULT ((0)) FOR [SATINALMAIADEIRSALIYELERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'SATINALMATEKLIFLERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_SATINALMATEKLIFLERI]  DEFAULT ((0)) FOR [SATINALMATEKLIFLERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'TALEPFISLERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_TALEPFISLERI]  DEFAULT ((0)) FOR [TALEPFISLERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'SATINALMARAPORLARI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_SATINALMARAPORLARI]  DEFAULT ((0)) FOR [SATINALMARAPORLARI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'URETIMISLEMLERMENU' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_URETIMISLEMLERMENU]  DEFAULT ((0)) FOR [URETIMISLEMLERMENU]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'URETIMEMIRLERIMENU' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_URETIMEMIRLERIMENU]  DEFAULT ((0)) FOR [URETIMEMIRLERIMENU]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'ROTATANIMLARI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_ROTATANIMLARI]  DEFAULT ((0)) FOR [ROTATANIMLARI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'OPERASYONTANIMLARI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_OPERASYONTANIMLARI]  DEFAULT ((0)) FOR [OPERASYONTANIMLARI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'URUNRECETETANIMLARI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_URUNRECETETANIMLARI]  DEFAULT ((0)) FOR [URUNRECETETANIMLARI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'HAMMADDEPLANLAMA' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_HAMMADDEPLANLAMA]  DEFAULT ((0)) FOR [HAMMADDEPLANLAMA]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'MAKINEPLANLAMA' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_MAKINEPLANLAMA]  DEFAULT ((0)) FOR [MAKINEPLANLAMA]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'URETIMKONTROLMENU' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_URETIMKONTROLMENU]  DEFAULT ((0)) FOR [URETIMKONTROLMENU]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'URETIMEMIRLERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_URETIMEMIRLERI]  DEFAULT ((0)) FOR [URETIMEMIRLERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'ISEMIRLERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_ISEMIRLERI]  DEFAULT ((0)) FOR [ISEMIRLERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'DURMANEDENLERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_DURMANEDENLERI]  DEFAULT ((0)) FOR [DURMANEDENLERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'KAYNAKKULLANIMMENU' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_KAYNAKKULLANIMMENU]  DEFAULT ((0)) FOR [KAYNAKKULLANIMMENU]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'ISISTASYONLARI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_ISISTASYONLARI]  DEFAULT ((0)) FOR [ISISTASYONLARI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'ISTASYONGRUPLARI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_ISTASYONGRUPLARI]  DEFAULT ((0)) FOR [ISTASYONGRUPLARI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'VARDIYALAR' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_VARDIYALAR]  DEFAULT ((0)) FOR [VARDIYALAR]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'MAKINECALISMASURELERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_MAKINECALISMASURELERI]  DEFAULT ((0)) FOR [MAKINECALISMASURELERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'MAKINEDURUSSURELERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_MAKINEDURUSSURELERI]  DEFAULT ((0)) FOR [MAKINEDURUSSURELERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'PERSONELCALISMASURELERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_PERSONELCALISMASURELERI]  DEFAULT ((0)) FOR [PERSONELCALISMASURELERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'PERSONELDURUSSURELERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_PERSONELDURUSSURELERI]  DEFAULT ((0)) FOR [PERSONELDURUSSURELERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'STOKKONTROLMENU' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_STOKKONTROLMENU]  DEFAULT ((0)) FOR [STOKKONTROLMENU]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'STOKKARTLARI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_STOKKARTLARI]  DEFAULT ((0)) FOR [STOKKARTLARI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'STOKTIPLERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_STOKTIPLERI]  DEFAULT ((0)) FOR [STOKTIPLERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'BIRIMSETLERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_BIRIMSETLERI]  DEFAULT ((0)) FOR [BIRIMSETLERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'MALZEMEFISLERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_MALZEMEFISLERI]  DEFAULT ((0)) FOR [MALZEMEFISLERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'STOKGIRISFISLERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_STOKGIRISFISLERI]  DEFAULT ((0)) FOR [STOKGIRISFISLERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'STOKCIKISFISLERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_STOKCIKISFISLERI]  DEFAULT ((0)) FOR [STOKCIKISFISLERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'AMBARTRANSFERFISLERI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_AMBARTRANSFERFISLERI]  DEFAULT ((0)) FOR [AMBARTRANSFERFISLERI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'STOKRAPORLARI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_STOKRAPORLARI]  DEFAULT ((0)) FOR [STOKRAPORLARI]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'BARKODETIKETMENU' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_BARKODETIKETMENU]  DEFAULT ((0)) FOR [BARKODETIKETMENU]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'BARKODETIKET' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_BARKODETIKET]  DEFAULT ((0)) FOR [BARKODETIKET]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'BARKODETIKETTASARIM' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_BARKODETIKETTASARIM]  DEFAULT ((0)) FOR [BARKODETIKETTASARIM]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'SIPARISKOSTING' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_SIPARISKOSTING] DEFAULT ((1)) FOR [SIPARISKOSTING]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'URETIMRAPORLARI' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_URETIMRAPORLARI] DEFAULT ((0)) FOR [URETIMRAPORLARI]

IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_ROL') AND name = 'MUHASEBEAKTARIMMENU' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_ROL] ADD  CONSTRAINT [DF_N_ROL_MUHASEBEAKTARIMMENU] DEFAULT ((0)) FOR [MUHASEBEAKTARIMMENU]

IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_USERS') AND name = 'DEPARTMAN' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_USERS] ADD  CONSTRAINT [DF_N_USERS_DEPARTMAN] DEFAULT ((0)) FOR [DEPARTMAN]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_USERS') AND name = 'STATU' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_USERS] ADD  CONSTRAINT [DF_N_USERS_STATU] DEFAULT ((0)) FOR [STATU]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_USERS') AND name = 'TALEPONAY' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_USERS] ADD  CONSTRAINT [DF_N_USERS_TALEPONAY] DEFAULT ((0)) FOR [TALEPONAY]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_USERS') AND name = 'ACTIVE' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_USERS] ADD  CONSTRAINT [DF_N_USERS_ACTIVE] DEFAULT ((0)) FOR [ACTIVE]

IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_AYARLAR') AND name = 'SATISSIPARISTOLERANS' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_AYARLAR] ADD  CONSTRAINT [DF_N_AYARLAR_SATISSIPARISTOLERANS] DEFAULT ((0)) FOR [SATISSIPARISTOLERANS]
IF((SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('N_AYARLAR') AND name = 'SATINALMASIPARISTOLERANS' AND default_object_id = 0)=1) ALTER TABLE [dbo].[N_AYARLAR] ADD  CONSTRAINT [DF_N_AYARLAR_SATINALMASIPARISTOLERANS] DEFAULT ((0)) FOR [SATINALMASIPARISTOLERANS]
";
                // Same string, new connection. The first batch's objects are committed by now,
                // since each DDL statement outside an explicit transaction commits on its own.
                connection = new SqlConnection(ConnString);
                // SIPARISKOSTING is the one column here that gets a default of 1; every other
                // default this batch adds is 0.
                command = new SqlCommand(strsql, connection);
                // As with the first batch, a missing database or bad login would fail here. Having
                // passed the first batch, it usually does not.
                connection.Open();
                // A failure in any ALTER ends this batch and sends control to the catch, and the
                // descriptions batch then never runs. One example is a constraint name already
                // used by another object in the schema.
                command.ExecuteScalar();
                // Reaching here means every guarded default is in place.
                connection.Close();

                // Runs last. The descriptions attach to N_SPECODE.FORM, N_TABLE.FORM and
                // N_REPORT.TYPE, all made by the first batch. sp_addextendedproperty adds a
                // property and fails on one of the same name, so each runs only when its column
                // has no description yet.
                strsql = @"
IF((SELECT COUNT(*) FROM sys.extended_properties WHERE major_id = OBJECT_ID('N_SPECODE') AND minor_id = COLUMNPROPERTY(OBJECT_ID('N_SPECODE'), 'FORM', 'ColumnId') AND name = 'MS_Description')=0)
EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'Hangi form olduğunu belirtir.1-Stok,2-Satış Faturası,3-Alım Faturası,
4-Satış Faturası İade,5-Alım Faturası iade,6-Satış İrsaliye,7-Alım İrsaliye,8-Satış İrsaliye İade,9-Alım İrsaliye İade,10-Satış Siparişi,
11-Alım Siparişi,12-Cari Hesaplar,13-Masraf Merkezi,14-Cari kart,15-Satın Alma Fiyat Listesi,16-Satış Fiyat Listesi,17-Sayım Fazlasi Fişi,
18-Sayım Eksiği Fişi,19-Üretim Fişi,20-Sarf Fişi,21-Stok Çıkış Fişi,22-Stok Giriş Fişi,23-Ambar Transfer Fişi,24-Rota,25-Is Istasyonlari,
26-Operasyonlar,27-Reçeteler,28-Durma Nedenleri,29-Personel Bilgileri,30-Üretim Emirleri,31-İş Emirleri,32-Sipariş Kostigleri,33-Is Istasyon Gruplari' , 
@level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'N_SPECODE', @level2type=N'COLUMN',@level2name=N'FORM'

IF((SELECT COUNT(*) FROM sys.extended_properties WHERE major_id = OBJECT_ID('N_TABLE') AND minor_id = COLUMNPROPERTY(OBJECT_ID('N_TABLE'), 'FORM', 'ColumnId') AND name = 'MS_Description')=0)
EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'1 - Satış İrsaliye Browser 
2 - Satış İade İrsaliye Browser
3 - Satış Faturaları
4 - Satış İade Faturaları
5 - Satış Teklifleri
6 - Satış Sipariş Browser 
7 - Satınalma İrsaliye Browser
8 - Satınalma İade İrsaliye Browser
9 - Satınalma Faturaları Browser
10 - Satınalma İade Faturaları Browser
11 - Satınalma Siparişleri Browser
12 - Satınalma Teklifleri Browser
13 - Talep Fişleri Browser
14 - Kostig Browser
15 - Stok Kartı 
16 - Stok Giriş Fişi Browser 
17 - Stok Çıkış Fişi Browser 
18 - Üretim Fişi Browser
19 - Sarf Fişi  Browser
20 - Sayım Fazlası Fişi Browser  
21 - Sayım Eksiği Fişi Browser  
22 - Transfer Fişleri Browser 
23 - Stok Browser 
24 - Satış Faturaları 
25 - Satış İade Faturaları 
26 - Satınalma Faturaları 
27 - Satınalma İade Faturaları 
28 - Satış İrsaliyeleri 
29 - Satış İade İrsaliyeleri 
30 - Satınalma İrsaliyeleri 
31 - Satınalma İade İrsaliyeleri 
32 - Satış Siparişleri 
33 - Satınalma Siparişleri 
34 - Satış Teklifleri 
35 - Satınalma Teklifleri 
36 - Talep Fişleri 
37 - Kostig Siparişleri 
38 - Stok Giriş Fişleri 
39 - Stok Çıkış Fişleri 
40 - Üretim Fişleri 
41 - Sarf Fişleri 
42 - Sayım Fazlası Fişler 
43 - Sayım Eksiği Fişler 
44 - Transfer Fişleri ' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'N_TABLE', @level2type=N'COLUMN',@level2name=N'FORM'


IF((SELECT COUNT(*) FROM sys.extended_properties WHERE major_id = OBJECT_ID('N_REPORT') AND minor_id = COLUMNPROPERTY(OBJECT_ID('N_REPORT'), 'TYPE', 'ColumnId') AND name = 'MS_Description')=0)
EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'1 Cari Hesap Browser
2 Cari Hesaplar	
3 Satış Faturaları Browser
4 Satış İade Faturaları Browser
5 Satınalma Faturaları Browser
6 Satınalma İade Faturaları Browser
7 Satış Faturaları
8 Satış İade Faturalar
9 Satınalma Faturaları
10 Satınalma İade Faturaları	
11 Satış İrsaliyeleri Browser
12 Satış İade İrsaliyeleri Browser
13 Satınalma İrsaliyeleri Browser
14 Satınalma İade İrsaliyeleri Browser
15 Satış İrsaliyeleri
16 Satış İade İrsaliyeleri
17 Satınalma İrsaliyeleri
18 Satınalma İade İrsaliyeleri	
19 Satış Siparişleri Browser
20 Satış Teklifleri Browser
21 Satınalma Siparişleri Browser
22 Satınalma Teklifleri Browser
23 Talep Fişleri Browser
24 Sipariş Kostingleri Browser
25 Satış Siparişleri
26 Satış Teklifleri
27 Satınalma Siparişleri
28 Satınalma Teklifleri
29 Talep Fişleri
30 Sipariş Kostingleri
31 Üretim Emirleri Browser
32 İş Emirleri Browser
33 Üretim Lot İşlemleri Browser
34 Stok Browser
35 Stok Kartı
36 Malzeme Fişleri Browser
37 Stok Giriş Fişleri Browser
38 Stok Çıkış Fişleri Browser
39 Depolar Arası Transfer Fişleri Browser
40 Üretime Stok Çıkış Raporları
41 Tedarikçi Değerlendirme Analiz Browser ' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'N_REPORT', @level2type=N'COLUMN',@level2name=N'TYPE'

";
                // In the guards, COLUMNPROPERTY returns NULL when the table or column is missing.
                // The count is then 0, so sp_addextendedproperty runs, raises an error on the
                // missing column and ends in the catch.
                connection = new SqlConnection(ConnString);
                // The N_SPECODE.FORM text here lists one more numbered entry than VeritabaniAc's.
                // An existing description is never replaced, so a database made by VeritabaniAc
                // keeps the shorter text.
                command = new SqlCommand(strsql, connection);
                // Third and last open of the target database in this method.
                connection.Open();
                // Adds at most three descriptions, one per column whose guard finds none yet.
                command.ExecuteScalar();
                // Closed before success is recorded, so a failure while closing still counts as a
                // failure.
                connection.Close();
                // This is the only line that sets the result to true, and it is reached only after
                // the third batch closes.
                Donus = true;
            }
            catch (Exception Ex)
            {
                // Catches every failure above, from Open to any batch, and logs its message.
                Serilog.Log.Error("Tablolar Oluşturulurken Bir Hata Oluştu." +
                "Detay:\n" + Ex.Message);
                // Keeps the result false for every exception caught above, whichever batch raised
                // it.
                Donus = false;
            }
            finally
            {
                // connection holds the last connection assigned. Earlier ones were closed before
                // reassignment, and Close on a connection that is already closed does nothing.
                if (connection != null) connection.Close();
            }

            // The caller uses this value only to choose between its success and partial-success
            // messages; no other detail of a failure reaches it.
            return Donus;
        }
        /// <summary>
        /// Static and independent of form state, so it can be called without an instance.
        /// </summary>
        public static string GetAppTitle()
        {
            // Looks up AssemblyTitleAttribute on the assembly that holds this code, not on the
            // entry assembly, ignoring inherited attributes. GetCustomAttribute returns null when
            // the attribute is absent, and the cast passes that null through.
            var titleAttribute = (System.Reflection.AssemblyTitleAttribute)Attribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyTitleAttribute), inherit: false);
            // The null-conditional operator keeps a missing attribute from throwing; the caller
            // then gets null instead of a title.
            return titleAttribute?.Title;
        }
    }
}
