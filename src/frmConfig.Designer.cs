using DevExpress.XtraEditors;

namespace RalriNix.View
{
    partial class frmConfig
    {

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnAyarla = new DevExpress.XtraEditors.SimpleButton();
            this.btnDbAyarla = new DevExpress.XtraEditors.SimpleButton();
            this.btnIptal = new DevExpress.XtraEditors.SimpleButton();
            this.txtServerAdi = new DevExpress.XtraEditors.TextEdit();
            this.txtVeritabani = new DevExpress.XtraEditors.TextEdit();
            this.txtKullaniciAdi = new DevExpress.XtraEditors.TextEdit();
            this.txtSifre = new DevExpress.XtraEditors.TextEdit();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerAdi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVeritabani.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKullaniciAdi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSifre.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAyarla
            // 
            this.btnAyarla.Appearance.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.btnAyarla.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnAyarla.Appearance.Options.UseBackColor = true;
            this.btnAyarla.Appearance.Options.UseFont = true;
            this.btnAyarla.Appearance.Options.UseForeColor = true;
            this.btnAyarla.BackgroundImage = global::RalriNix.Properties.Resources.button;
            this.btnAyarla.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnAyarla.Location = new System.Drawing.Point(197, 323);
            this.btnAyarla.Name = "btnAyarla";
            this.btnAyarla.Size = new System.Drawing.Size(90, 36);
            this.btnAyarla.TabIndex = 4;
            this.btnAyarla.Text = "Ayarla";
            this.btnAyarla.Click += new System.EventHandler(this.btnAyarla_Click);
            // 
            // btnDbAyarla
            // 
            this.btnDbAyarla.Appearance.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.btnDbAyarla.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnDbAyarla.Appearance.Options.UseBackColor = true;
            this.btnDbAyarla.Appearance.Options.UseFont = true;
            this.btnDbAyarla.Appearance.Options.UseForeColor = true;
            this.btnDbAyarla.BackgroundImage = global::RalriNix.Properties.Resources.button;
            this.btnDbAyarla.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnDbAyarla.Location = new System.Drawing.Point(303, 323);
            this.btnDbAyarla.Name = "btnDbAyarla";
            this.btnDbAyarla.Size = new System.Drawing.Size(90, 36);
            this.btnDbAyarla.TabIndex = 5;
            this.btnDbAyarla.Text = "DB Olustur";
            this.btnDbAyarla.Click += new System.EventHandler(this.btnDbAyarla_Click);
            // 
            // btnIptal
            // 
            this.btnIptal.Appearance.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.btnIptal.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnIptal.Appearance.Options.UseBackColor = true;
            this.btnIptal.Appearance.Options.UseFont = true;
            this.btnIptal.Appearance.Options.UseForeColor = true;
            this.btnIptal.BackgroundImage = global::RalriNix.Properties.Resources.button;
            this.btnIptal.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnIptal.Location = new System.Drawing.Point(409, 323);
            this.btnIptal.Name = "btnIptal";
            this.btnIptal.Size = new System.Drawing.Size(90, 36);
            this.btnIptal.TabIndex = 6;
            this.btnIptal.Text = "İptal";
            this.btnIptal.Click += new System.EventHandler(this.btnIptal_Click);
            // 
            // txtServerAdi
            // 
            this.txtServerAdi.Location = new System.Drawing.Point(237, 82);
            this.txtServerAdi.Name = "txtServerAdi";
            this.txtServerAdi.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtServerAdi.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServerAdi.Properties.Appearance.Options.UseBackColor = true;
            this.txtServerAdi.Properties.Appearance.Options.UseFont = true;
            this.txtServerAdi.Properties.Appearance.Options.UseImage = true;
            this.txtServerAdi.Properties.AutoHeight = false;
            this.txtServerAdi.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtServerAdi.Size = new System.Drawing.Size(262, 43);
            this.txtServerAdi.TabIndex = 0;
            // 
            // txtVeritabani
            // 
            this.txtVeritabani.Location = new System.Drawing.Point(237, 133);
            this.txtVeritabani.Name = "txtVeritabani";
            this.txtVeritabani.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtVeritabani.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVeritabani.Properties.Appearance.Options.UseBackColor = true;
            this.txtVeritabani.Properties.Appearance.Options.UseFont = true;
            this.txtVeritabani.Properties.Appearance.Options.UseImage = true;
            this.txtVeritabani.Properties.AutoHeight = false;
            this.txtVeritabani.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtVeritabani.Size = new System.Drawing.Size(262, 43);
            this.txtVeritabani.TabIndex = 1;
            // 
            // txtKullaniciAdi
            // 
            this.txtKullaniciAdi.Location = new System.Drawing.Point(237, 185);
            this.txtKullaniciAdi.Name = "txtKullaniciAdi";
            this.txtKullaniciAdi.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtKullaniciAdi.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKullaniciAdi.Properties.Appearance.Options.UseBackColor = true;
            this.txtKullaniciAdi.Properties.Appearance.Options.UseFont = true;
            this.txtKullaniciAdi.Properties.Appearance.Options.UseImage = true;
            this.txtKullaniciAdi.Properties.AutoHeight = false;
            this.txtKullaniciAdi.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtKullaniciAdi.Size = new System.Drawing.Size(262, 43);
            this.txtKullaniciAdi.TabIndex = 2;
            // 
            // txtSifre
            // 
            this.txtSifre.Location = new System.Drawing.Point(237, 237);
            this.txtSifre.Name = "txtSifre";
            this.txtSifre.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtSifre.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSifre.Properties.Appearance.Options.UseBackColor = true;
            this.txtSifre.Properties.Appearance.Options.UseFont = true;
            this.txtSifre.Properties.Appearance.Options.UseImage = true;
            this.txtSifre.Properties.AutoHeight = false;
            this.txtSifre.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtSifre.Properties.PasswordChar = '*';
            this.txtSifre.Size = new System.Drawing.Size(262, 43);
            this.txtSifre.TabIndex = 3;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(193, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(308, 33);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = "MidaVik ERP Solution Config";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackgroundImage = global::RalriNix.Properties.Resources.config;
            this.ClientSize = new System.Drawing.Size(690, 388);
            this.ControlBox = false;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtSifre);
            this.Controls.Add(this.txtKullaniciAdi);
            this.Controls.Add(this.txtVeritabani);
            this.Controls.Add(this.txtServerAdi);
            this.Controls.Add(this.btnIptal);
            this.Controls.Add(this.btnDbAyarla);
            this.Controls.Add(this.btnAyarla);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Config";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MidaVik ERP Solution Config Ayarları";
            this.Shown += new System.EventHandler(this.AnaForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.txtServerAdi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVeritabani.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKullaniciAdi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSifre.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private SimpleButton btnAyarla;
        private SimpleButton btnDbAyarla;
        private SimpleButton btnIptal;
        public TextEdit txtServerAdi;
        public TextEdit txtVeritabani;
        public TextEdit txtKullaniciAdi;
        public TextEdit txtSifre;
        private System.Windows.Forms.Label lblTitle;

    }
}
