namespace ValdeZo
{
    partial class SettingsForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.backgroundColorLbl = new System.Windows.Forms.Label();
            this.backgroundColor = new System.Windows.Forms.TextBox();
            this.foregroundColor = new System.Windows.Forms.TextBox();
            this.foregroundColorLbl = new System.Windows.Forms.Label();
            this.token = new System.Windows.Forms.TextBox();
            this.tokenLbl = new System.Windows.Forms.Label();
            this.save = new System.Windows.Forms.Button();
            this.siteUrl = new System.Windows.Forms.TextBox();
            this.siteUrlLbl = new System.Windows.Forms.Label();
            this.logoName = new System.Windows.Forms.TextBox();
            this.logoLbl = new System.Windows.Forms.Label();
            this.selectLogo = new System.Windows.Forms.Button();
            this.close = new System.Windows.Forms.Button();
            this.currentLogoLbl = new System.Windows.Forms.Label();
            this.printerSelect = new System.Windows.Forms.ComboBox();
            this.printerLbl = new System.Windows.Forms.Label();
            this.currentPrintLogoLbl = new System.Windows.Forms.Label();
            this.selectPrintLogo = new System.Windows.Forms.Button();
            this.printLogoName = new System.Windows.Forms.TextBox();
            this.printLogoLbl = new System.Windows.Forms.Label();
            this.printTitle = new System.Windows.Forms.TextBox();
            this.printTitleLbl = new System.Windows.Forms.Label();
            this.printLogoPicture = new System.Windows.Forms.PictureBox();
            this.logoPicture = new System.Windows.Forms.PictureBox();
            this.endpoint = new System.Windows.Forms.TextBox();
            this.endpointLbl = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.printLogoPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // backgroundColorLbl
            // 
            resources.ApplyResources(this.backgroundColorLbl, "backgroundColorLbl");
            this.backgroundColorLbl.Name = "backgroundColorLbl";
            // 
            // backgroundColor
            // 
            resources.ApplyResources(this.backgroundColor, "backgroundColor");
            this.backgroundColor.Name = "backgroundColor";
            // 
            // foregroundColor
            // 
            resources.ApplyResources(this.foregroundColor, "foregroundColor");
            this.foregroundColor.Name = "foregroundColor";
            // 
            // foregroundColorLbl
            // 
            resources.ApplyResources(this.foregroundColorLbl, "foregroundColorLbl");
            this.foregroundColorLbl.Name = "foregroundColorLbl";
            // 
            // token
            // 
            resources.ApplyResources(this.token, "token");
            this.token.Name = "token";
            // 
            // tokenLbl
            // 
            resources.ApplyResources(this.tokenLbl, "tokenLbl");
            this.tokenLbl.Name = "tokenLbl";
            // 
            // save
            // 
            this.save.BackColor = System.Drawing.Color.DarkGreen;
            resources.ApplyResources(this.save, "save");
            this.save.ForeColor = System.Drawing.Color.White;
            this.save.Name = "save";
            this.save.UseVisualStyleBackColor = false;
            this.save.Click += new System.EventHandler(this.save_Click);
            // 
            // siteUrl
            // 
            resources.ApplyResources(this.siteUrl, "siteUrl");
            this.siteUrl.Name = "siteUrl";
            // 
            // siteUrlLbl
            // 
            resources.ApplyResources(this.siteUrlLbl, "siteUrlLbl");
            this.siteUrlLbl.Name = "siteUrlLbl";
            // 
            // logoName
            // 
            resources.ApplyResources(this.logoName, "logoName");
            this.logoName.Name = "logoName";
            this.logoName.ReadOnly = true;
            this.logoName.TabStop = false;
            // 
            // logoLbl
            // 
            resources.ApplyResources(this.logoLbl, "logoLbl");
            this.logoLbl.Name = "logoLbl";
            // 
            // selectLogo
            // 
            this.selectLogo.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.selectLogo, "selectLogo");
            this.selectLogo.ForeColor = System.Drawing.Color.Black;
            this.selectLogo.Name = "selectLogo";
            this.selectLogo.UseVisualStyleBackColor = false;
            this.selectLogo.Click += new System.EventHandler(this.selectLogo_Click);
            // 
            // close
            // 
            this.close.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.close, "close");
            this.close.ForeColor = System.Drawing.Color.Black;
            this.close.Name = "close";
            this.close.UseVisualStyleBackColor = false;
            this.close.Click += new System.EventHandler(this.close_Click);
            // 
            // currentLogoLbl
            // 
            resources.ApplyResources(this.currentLogoLbl, "currentLogoLbl");
            this.currentLogoLbl.Name = "currentLogoLbl";
            // 
            // printerSelect
            // 
            this.printerSelect.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.printerSelect.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            resources.ApplyResources(this.printerSelect, "printerSelect");
            this.printerSelect.Name = "printerSelect";
            this.printerSelect.Sorted = true;
            // 
            // printerLbl
            // 
            resources.ApplyResources(this.printerLbl, "printerLbl");
            this.printerLbl.Name = "printerLbl";
            // 
            // currentPrintLogoLbl
            // 
            resources.ApplyResources(this.currentPrintLogoLbl, "currentPrintLogoLbl");
            this.currentPrintLogoLbl.Name = "currentPrintLogoLbl";
            // 
            // selectPrintLogo
            // 
            this.selectPrintLogo.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.selectPrintLogo, "selectPrintLogo");
            this.selectPrintLogo.ForeColor = System.Drawing.Color.Black;
            this.selectPrintLogo.Name = "selectPrintLogo";
            this.selectPrintLogo.UseVisualStyleBackColor = false;
            this.selectPrintLogo.Click += new System.EventHandler(this.selectPrintLogo_Click);
            // 
            // printLogoName
            // 
            resources.ApplyResources(this.printLogoName, "printLogoName");
            this.printLogoName.Name = "printLogoName";
            this.printLogoName.ReadOnly = true;
            this.printLogoName.TabStop = false;
            // 
            // printLogoLbl
            // 
            resources.ApplyResources(this.printLogoLbl, "printLogoLbl");
            this.printLogoLbl.Name = "printLogoLbl";
            // 
            // printTitle
            // 
            resources.ApplyResources(this.printTitle, "printTitle");
            this.printTitle.Name = "printTitle";
            // 
            // printTitleLbl
            // 
            resources.ApplyResources(this.printTitleLbl, "printTitleLbl");
            this.printTitleLbl.Name = "printTitleLbl";
            // 
            // printLogoPicture
            // 
            resources.ApplyResources(this.printLogoPicture, "printLogoPicture");
            this.printLogoPicture.Name = "printLogoPicture";
            this.printLogoPicture.TabStop = false;
            // 
            // logoPicture
            // 
            resources.ApplyResources(this.logoPicture, "logoPicture");
            this.logoPicture.Name = "logoPicture";
            this.logoPicture.TabStop = false;
            // 
            // endpoint
            // 
            resources.ApplyResources(this.endpoint, "endpoint");
            this.endpoint.Name = "endpoint";
            // 
            // endpointLbl
            // 
            resources.ApplyResources(this.endpointLbl, "endpointLbl");
            this.endpointLbl.Name = "endpointLbl";
            // 
            // SettingsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.endpoint);
            this.Controls.Add(this.endpointLbl);
            this.Controls.Add(this.currentPrintLogoLbl);
            this.Controls.Add(this.printLogoPicture);
            this.Controls.Add(this.selectPrintLogo);
            this.Controls.Add(this.printLogoName);
            this.Controls.Add(this.printLogoLbl);
            this.Controls.Add(this.printTitle);
            this.Controls.Add(this.printTitleLbl);
            this.Controls.Add(this.printerLbl);
            this.Controls.Add(this.printerSelect);
            this.Controls.Add(this.currentLogoLbl);
            this.Controls.Add(this.logoPicture);
            this.Controls.Add(this.close);
            this.Controls.Add(this.selectLogo);
            this.Controls.Add(this.logoName);
            this.Controls.Add(this.logoLbl);
            this.Controls.Add(this.siteUrl);
            this.Controls.Add(this.siteUrlLbl);
            this.Controls.Add(this.save);
            this.Controls.Add(this.token);
            this.Controls.Add(this.tokenLbl);
            this.Controls.Add(this.foregroundColor);
            this.Controls.Add(this.foregroundColorLbl);
            this.Controls.Add(this.backgroundColor);
            this.Controls.Add(this.backgroundColorLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SettingsForm";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.printLogoPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label backgroundColorLbl;
        private System.Windows.Forms.TextBox foregroundColor;
        private System.Windows.Forms.Label foregroundColorLbl;
        private System.Windows.Forms.TextBox token;
        private System.Windows.Forms.Label tokenLbl;
        private System.Windows.Forms.Button save;
        private System.Windows.Forms.TextBox backgroundColor;
        private System.Windows.Forms.TextBox siteUrl;
        private System.Windows.Forms.Label siteUrlLbl;
        private System.Windows.Forms.TextBox logoName;
        private System.Windows.Forms.Label logoLbl;
        private System.Windows.Forms.Button selectLogo;
        private System.Windows.Forms.Button close;
        private System.Windows.Forms.PictureBox logoPicture;
        private System.Windows.Forms.Label currentLogoLbl;
        private System.Windows.Forms.ComboBox printerSelect;
        private System.Windows.Forms.Label printerLbl;
        private System.Windows.Forms.Label currentPrintLogoLbl;
        private System.Windows.Forms.PictureBox printLogoPicture;
        private System.Windows.Forms.Button selectPrintLogo;
        private System.Windows.Forms.TextBox printLogoName;
        private System.Windows.Forms.Label printLogoLbl;
        private System.Windows.Forms.TextBox printTitle;
        private System.Windows.Forms.Label printTitleLbl;
        private System.Windows.Forms.TextBox endpoint;
        private System.Windows.Forms.Label endpointLbl;
    }
}
