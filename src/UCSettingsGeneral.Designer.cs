namespace IxdeRia
{
    partial class UCSettingsGeneral
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbAboutTitle = new System.Windows.Forms.Label();
            this.lbVersionTitle = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lbReleaseDate = new System.Windows.Forms.Label();
            this.lbDateTitle = new System.Windows.Forms.Label();
            this.lbCopyright = new System.Windows.Forms.Label();
            this.btUpdate = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbLicenceTo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbAppId = new System.Windows.Forms.TextBox();
            this.tbNumPanels = new System.Windows.Forms.TextBox();
            this.lbNumPanels = new System.Windows.Forms.Label();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelGeralConfig = new System.Windows.Forms.Panel();
            this.btFactoryReset = new System.Windows.Forms.Button();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.btSMS = new System.Windows.Forms.Button();
            this.btRestore = new System.Windows.Forms.Button();
            this.btSMTP = new System.Windows.Forms.Button();
            this.btBackup = new System.Windows.Forms.Button();
            this.labelGeneralConfig = new System.Windows.Forms.Label();
            this.panelLicence = new System.Windows.Forms.Panel();
            this.tbLicenseDate = new System.Windows.Forms.TextBox();
            this.lbLicenseDate = new System.Windows.Forms.Label();
            this.labelLicense = new System.Windows.Forms.Label();
            this.panelAbout = new System.Windows.Forms.Panel();
            this.labelAbout = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            this.panelGeralConfig.SuspendLayout();
            this.panelLicence.SuspendLayout();
            this.panelAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbAboutTitle
            // 
            this.lbAboutTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbAboutTitle.AutoSize = true;
            this.lbAboutTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAboutTitle.Location = new System.Drawing.Point(322, 73);
            this.lbAboutTitle.Name = "lbAboutTitle";
            this.lbAboutTitle.Size = new System.Drawing.Size(159, 24);
            this.lbAboutTitle.TabIndex = 0;
            this.lbAboutTitle.Text = "OWL Fire Monitor";
            // 
            // lbVersionTitle
            // 
            this.lbVersionTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbVersionTitle.Location = new System.Drawing.Point(231, 110);
            this.lbVersionTitle.Name = "lbVersionTitle";
            this.lbVersionTitle.Size = new System.Drawing.Size(160, 13);
            this.lbVersionTitle.TabIndex = 1;
            this.lbVersionTitle.Text = "Software version:";
            this.lbVersionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbVersion
            // 
            this.lbVersion.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbVersion.Location = new System.Drawing.Point(397, 110);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(87, 13);
            this.lbVersion.TabIndex = 2;
            this.lbVersion.Text = "Software version:";
            this.lbVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbReleaseDate
            // 
            this.lbReleaseDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbReleaseDate.Location = new System.Drawing.Point(397, 135);
            this.lbReleaseDate.Name = "lbReleaseDate";
            this.lbReleaseDate.Size = new System.Drawing.Size(87, 13);
            this.lbReleaseDate.TabIndex = 4;
            this.lbReleaseDate.Text = "1/05/2021";
            this.lbReleaseDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDateTitle
            // 
            this.lbDateTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbDateTitle.Location = new System.Drawing.Point(234, 135);
            this.lbDateTitle.Name = "lbDateTitle";
            this.lbDateTitle.Size = new System.Drawing.Size(157, 13);
            this.lbDateTitle.TabIndex = 3;
            this.lbDateTitle.Text = "Release date:";
            this.lbDateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCopyright
            // 
            this.lbCopyright.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbCopyright.AutoSize = true;
            this.lbCopyright.Location = new System.Drawing.Point(298, 164);
            this.lbCopyright.Name = "lbCopyright";
            this.lbCopyright.Size = new System.Drawing.Size(207, 13);
            this.lbCopyright.TabIndex = 5;
            this.lbCopyright.Text = "Copyright XXXX Contoso Safety Systems S.A.";
            this.lbCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btUpdate
            // 
            this.btUpdate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btUpdate.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.btUpdate.Location = new System.Drawing.Point(397, 93);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(105, 23);
            this.btUpdate.TabIndex = 5;
            this.btUpdate.Text = "Upgrade licence...";
            this.btUpdate.UseVisualStyleBackColor = true;
            this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Location = new System.Drawing.Point(17, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Licence to:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLicenceTo
            // 
            this.tbLicenceTo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbLicenceTo.Location = new System.Drawing.Point(192, 60);
            this.tbLicenceTo.Name = "tbLicenceTo";
            this.tbLicenceTo.ReadOnly = true;
            this.tbLicenceTo.Size = new System.Drawing.Size(310, 20);
            this.tbLicenceTo.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.Location = new System.Drawing.Point(17, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(169, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Application ID:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAppId
            // 
            this.tbAppId.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbAppId.Location = new System.Drawing.Point(192, 96);
            this.tbAppId.Name = "tbAppId";
            this.tbAppId.ReadOnly = true;
            this.tbAppId.Size = new System.Drawing.Size(199, 20);
            this.tbAppId.TabIndex = 4;
            // 
            // tbNumPanels
            // 
            this.tbNumPanels.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbNumPanels.Location = new System.Drawing.Point(192, 132);
            this.tbNumPanels.Name = "tbNumPanels";
            this.tbNumPanels.ReadOnly = true;
            this.tbNumPanels.Size = new System.Drawing.Size(94, 20);
            this.tbNumPanels.TabIndex = 7;
            // 
            // lbNumPanels
            // 
            this.lbNumPanels.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbNumPanels.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbNumPanels.Location = new System.Drawing.Point(21, 135);
            this.lbNumPanels.Name = "lbNumPanels";
            this.lbNumPanels.Size = new System.Drawing.Size(165, 13);
            this.lbNumPanels.TabIndex = 6;
            this.lbNumPanels.Text = "Allowed panels:";
            this.lbNumPanels.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoScroll = true;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.0399F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65.9601F));
            this.tableLayoutPanel.Controls.Add(this.panelGeralConfig, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panelLicence, 1, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(802, 331);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // panelGeralConfig
            // 
            this.panelGeralConfig.Controls.Add(this.btFactoryReset);
            this.panelGeralConfig.Controls.Add(this.cbLanguage);
            this.panelGeralConfig.Controls.Add(this.btSMS);
            this.panelGeralConfig.Controls.Add(this.btRestore);
            this.panelGeralConfig.Controls.Add(this.btSMTP);
            this.panelGeralConfig.Controls.Add(this.btBackup);
            this.panelGeralConfig.Controls.Add(this.labelGeneralConfig);
            this.panelGeralConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGeralConfig.Location = new System.Drawing.Point(3, 3);
            this.panelGeralConfig.Name = "panelGeralConfig";
            this.panelGeralConfig.Size = new System.Drawing.Size(267, 325);
            this.panelGeralConfig.TabIndex = 2;
            // 
            // btFactoryReset
            // 
            this.btFactoryReset.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btFactoryReset.Location = new System.Drawing.Point(46, 253);
            this.btFactoryReset.Name = "btFactoryReset";
            this.btFactoryReset.Size = new System.Drawing.Size(174, 23);
            this.btFactoryReset.TabIndex = 6;
            this.btFactoryReset.Text = "Factory reset";
            this.btFactoryReset.UseVisualStyleBackColor = true;
            this.btFactoryReset.Click += new System.EventHandler(this.btFactoryReset_Click);
            // 
            // cbLanguage
            // 
            this.cbLanguage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Location = new System.Drawing.Point(46, 60);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(174, 21);
            this.cbLanguage.TabIndex = 1;
            this.cbLanguage.SelectedIndexChanged += new System.EventHandler(this.cbLanguage_SelectedIndexChanged);
            // 
            // btSMS
            // 
            this.btSMS.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btSMS.Location = new System.Drawing.Point(46, 214);
            this.btSMS.Name = "btSMS";
            this.btSMS.Size = new System.Drawing.Size(174, 23);
            this.btSMS.TabIndex = 5;
            this.btSMS.Text = "SMS for notifications...";
            this.btSMS.UseVisualStyleBackColor = true;
            this.btSMS.Click += new System.EventHandler(this.btSMS_Click);
            // 
            // btRestore
            // 
            this.btRestore.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btRestore.Location = new System.Drawing.Point(46, 136);
            this.btRestore.Name = "btRestore";
            this.btRestore.Size = new System.Drawing.Size(174, 23);
            this.btRestore.TabIndex = 3;
            this.btRestore.Text = "Restore...";
            this.btRestore.UseVisualStyleBackColor = true;
            this.btRestore.Click += new System.EventHandler(this.btRestore_Click);
            // 
            // btSMTP
            // 
            this.btSMTP.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btSMTP.Location = new System.Drawing.Point(46, 175);
            this.btSMTP.Name = "btSMTP";
            this.btSMTP.Size = new System.Drawing.Size(174, 23);
            this.btSMTP.TabIndex = 4;
            this.btSMTP.Text = "SMTP for notifications...";
            this.btSMTP.UseVisualStyleBackColor = true;
            this.btSMTP.Click += new System.EventHandler(this.btSMTP_Click);
            // 
            // btBackup
            // 
            this.btBackup.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btBackup.Location = new System.Drawing.Point(46, 97);
            this.btBackup.Name = "btBackup";
            this.btBackup.Size = new System.Drawing.Size(174, 23);
            this.btBackup.TabIndex = 2;
            this.btBackup.Text = "Backup...";
            this.btBackup.UseVisualStyleBackColor = true;
            this.btBackup.Click += new System.EventHandler(this.btBackup_Click);
            // 
            // labelGeneralConfig
            // 
            this.labelGeneralConfig.BackColor = System.Drawing.SystemColors.GrayText;
            this.labelGeneralConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelGeneralConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGeneralConfig.ForeColor = System.Drawing.Color.Gold;
            this.labelGeneralConfig.Location = new System.Drawing.Point(0, 0);
            this.labelGeneralConfig.Name = "labelGeneralConfig";
            this.labelGeneralConfig.Size = new System.Drawing.Size(267, 30);
            this.labelGeneralConfig.TabIndex = 4;
            this.labelGeneralConfig.Text = "Configuration";
            this.labelGeneralConfig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelLicence
            // 
            this.panelLicence.Controls.Add(this.tbLicenseDate);
            this.panelLicence.Controls.Add(this.lbLicenseDate);
            this.panelLicence.Controls.Add(this.labelLicense);
            this.panelLicence.Controls.Add(this.btUpdate);
            this.panelLicence.Controls.Add(this.label1);
            this.panelLicence.Controls.Add(this.tbNumPanels);
            this.panelLicence.Controls.Add(this.lbNumPanels);
            this.panelLicence.Controls.Add(this.tbLicenceTo);
            this.panelLicence.Controls.Add(this.tbAppId);
            this.panelLicence.Controls.Add(this.label2);
            this.panelLicence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLicence.Location = new System.Drawing.Point(276, 3);
            this.panelLicence.Name = "panelLicence";
            this.panelLicence.Size = new System.Drawing.Size(523, 325);
            this.panelLicence.TabIndex = 1;
            // 
            // tbLicenseDate
            // 
            this.tbLicenseDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbLicenseDate.Location = new System.Drawing.Point(192, 168);
            this.tbLicenseDate.Name = "tbLicenseDate";
            this.tbLicenseDate.ReadOnly = true;
            this.tbLicenseDate.Size = new System.Drawing.Size(94, 20);
            this.tbLicenseDate.TabIndex = 9;
            // 
            // lbLicenseDate
            // 
            this.lbLicenseDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbLicenseDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbLicenseDate.Location = new System.Drawing.Point(21, 171);
            this.lbLicenseDate.Name = "lbLicenseDate";
            this.lbLicenseDate.Size = new System.Drawing.Size(165, 13);
            this.lbLicenseDate.TabIndex = 8;
            this.lbLicenseDate.Text = "License valid until:";
            this.lbLicenseDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelLicense
            // 
            this.labelLicense.BackColor = System.Drawing.SystemColors.GrayText;
            this.labelLicense.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLicense.ForeColor = System.Drawing.Color.Gold;
            this.labelLicense.Location = new System.Drawing.Point(0, 0);
            this.labelLicense.Name = "labelLicense";
            this.labelLicense.Size = new System.Drawing.Size(523, 30);
            this.labelLicense.TabIndex = 2;
            this.labelLicense.Text = "License information";
            this.labelLicense.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelAbout
            // 
            this.panelAbout.Controls.Add(this.labelAbout);
            this.panelAbout.Controls.Add(this.lbCopyright);
            this.panelAbout.Controls.Add(this.lbReleaseDate);
            this.panelAbout.Controls.Add(this.lbAboutTitle);
            this.panelAbout.Controls.Add(this.lbDateTitle);
            this.panelAbout.Controls.Add(this.lbVersionTitle);
            this.panelAbout.Controls.Add(this.lbVersion);
            this.panelAbout.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelAbout.Location = new System.Drawing.Point(0, 331);
            this.panelAbout.Name = "panelAbout";
            this.panelAbout.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panelAbout.Size = new System.Drawing.Size(802, 238);
            this.panelAbout.TabIndex = 0;
            // 
            // labelAbout
            // 
            this.labelAbout.BackColor = System.Drawing.SystemColors.GrayText;
            this.labelAbout.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAbout.ForeColor = System.Drawing.Color.Gold;
            this.labelAbout.Location = new System.Drawing.Point(3, 0);
            this.labelAbout.Name = "labelAbout";
            this.labelAbout.Size = new System.Drawing.Size(796, 30);
            this.labelAbout.TabIndex = 1;
            this.labelAbout.Text = "About";
            this.labelAbout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UCSettingsGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.panelAbout);
            this.Name = "UCSettingsGeneral";
            this.Size = new System.Drawing.Size(802, 569);
            this.Load += new System.EventHandler(this.UCSettingsGeneral_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelGeralConfig.ResumeLayout(false);
            this.panelLicence.ResumeLayout(false);
            this.panelLicence.PerformLayout();
            this.panelAbout.ResumeLayout(false);
            this.panelAbout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbAboutTitle;
        private System.Windows.Forms.Label lbCopyright;
        private System.Windows.Forms.Label lbReleaseDate;
        private System.Windows.Forms.Label lbDateTitle;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.Label lbVersionTitle;
        private System.Windows.Forms.Button btUpdate;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox tbLicenceTo;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox tbAppId;
        internal System.Windows.Forms.TextBox tbNumPanels;
        private System.Windows.Forms.Label lbNumPanels;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panelAbout;
        private System.Windows.Forms.Label labelAbout;
        private System.Windows.Forms.Panel panelLicence;
        private System.Windows.Forms.Label labelLicense;
        private System.Windows.Forms.Panel panelGeralConfig;
        private System.Windows.Forms.Label labelGeneralConfig;
        private System.Windows.Forms.Button btRestore;
        private System.Windows.Forms.Button btBackup;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.Button btSMS;
        private System.Windows.Forms.Button btSMTP;
        internal System.Windows.Forms.TextBox tbLicenseDate;
        private System.Windows.Forms.Label lbLicenseDate;
        private System.Windows.Forms.Button btFactoryReset;
    }
}
