namespace IxdeRia
{
    partial class FormMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.panelTop = new System.Windows.Forms.Panel();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.iconButtonMapView = new FontAwesome.Sharp.IconButton();
            this.iconButtonSystemView = new FontAwesome.Sharp.IconButton();
            this.iconButtonLog = new FontAwesome.Sharp.IconButton();
            this.iconButtonSettings = new FontAwesome.Sharp.IconButton();
            this.iconButtonAlarm = new FontAwesome.Sharp.IconButton();
            this.iconButtonWarning = new FontAwesome.Sharp.IconButton();
            this.iconButtonDisabled = new FontAwesome.Sharp.IconButton();
            this.iconButtonMessages = new FontAwesome.Sharp.IconButton();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.iconButtonChangePassword = new FontAwesome.Sharp.IconButton();
            this.iconButtonLogin = new FontAwesome.Sharp.IconButton();
            this.iconButtonLogout = new FontAwesome.Sharp.IconButton();
            this.panelTopHorizontalBar = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.licenceToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.endToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerCheckLicenceStatus = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelTop.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.panelTopHorizontalBar.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panelTop.Controls.Add(this.flowLayoutPanel);
            this.panelTop.Controls.Add(this.pictureBoxLogo);
            this.panelTop.Controls.Add(this.iconButtonChangePassword);
            this.panelTop.Controls.Add(this.iconButtonLogin);
            this.panelTop.Controls.Add(this.iconButtonLogout);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(964, 68);
            this.panelTop.TabIndex = 0;
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel.Controls.Add(this.iconButtonMapView);
            this.flowLayoutPanel.Controls.Add(this.iconButtonSystemView);
            this.flowLayoutPanel.Controls.Add(this.iconButtonLog);
            this.flowLayoutPanel.Controls.Add(this.iconButtonSettings);
            this.flowLayoutPanel.Controls.Add(this.iconButtonAlarm);
            this.flowLayoutPanel.Controls.Add(this.iconButtonWarning);
            this.flowLayoutPanel.Controls.Add(this.iconButtonDisabled);
            this.flowLayoutPanel.Controls.Add(this.iconButtonMessages);
            this.flowLayoutPanel.Location = new System.Drawing.Point(187, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(622, 68);
            this.flowLayoutPanel.TabIndex = 20;
            // 
            // iconButtonMapView
            // 
            this.iconButtonMapView.FlatAppearance.BorderSize = 0;
            this.iconButtonMapView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonMapView.IconChar = FontAwesome.Sharp.IconChar.MapMarker;
            this.iconButtonMapView.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.iconButtonMapView.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonMapView.IconSize = 36;
            this.iconButtonMapView.Location = new System.Drawing.Point(0, 0);
            this.iconButtonMapView.Margin = new System.Windows.Forms.Padding(0);
            this.iconButtonMapView.Name = "iconButtonMapView";
            this.iconButtonMapView.Size = new System.Drawing.Size(68, 68);
            this.iconButtonMapView.TabIndex = 0;
            this.iconButtonMapView.UseVisualStyleBackColor = true;
            this.iconButtonMapView.Click += new System.EventHandler(this.iconButtonMapView_Click);
            // 
            // iconButtonSystemView
            // 
            this.iconButtonSystemView.FlatAppearance.BorderSize = 0;
            this.iconButtonSystemView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonSystemView.IconChar = FontAwesome.Sharp.IconChar.Sitemap;
            this.iconButtonSystemView.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.iconButtonSystemView.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonSystemView.IconSize = 36;
            this.iconButtonSystemView.Location = new System.Drawing.Point(68, 0);
            this.iconButtonSystemView.Margin = new System.Windows.Forms.Padding(0);
            this.iconButtonSystemView.Name = "iconButtonSystemView";
            this.iconButtonSystemView.Size = new System.Drawing.Size(68, 68);
            this.iconButtonSystemView.TabIndex = 1;
            this.iconButtonSystemView.UseVisualStyleBackColor = true;
            this.iconButtonSystemView.Click += new System.EventHandler(this.iconButtonSystemView_Click);
            // 
            // iconButtonLog
            // 
            this.iconButtonLog.FlatAppearance.BorderSize = 0;
            this.iconButtonLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconButtonLog.ForeColor = System.Drawing.Color.Gold;
            this.iconButtonLog.IconChar = FontAwesome.Sharp.IconChar.ListAlt;
            this.iconButtonLog.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.iconButtonLog.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonLog.IconSize = 36;
            this.iconButtonLog.Location = new System.Drawing.Point(136, 0);
            this.iconButtonLog.Margin = new System.Windows.Forms.Padding(0);
            this.iconButtonLog.Name = "iconButtonLog";
            this.iconButtonLog.Size = new System.Drawing.Size(68, 68);
            this.iconButtonLog.TabIndex = 2;
            this.iconButtonLog.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.iconButtonLog.UseVisualStyleBackColor = true;
            this.iconButtonLog.Click += new System.EventHandler(this.iconButtonLog_Click);
            // 
            // iconButtonSettings
            // 
            this.iconButtonSettings.FlatAppearance.BorderSize = 0;
            this.iconButtonSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconButtonSettings.ForeColor = System.Drawing.Color.DarkOrange;
            this.iconButtonSettings.IconChar = FontAwesome.Sharp.IconChar.Tools;
            this.iconButtonSettings.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.iconButtonSettings.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonSettings.IconSize = 36;
            this.iconButtonSettings.Location = new System.Drawing.Point(204, 0);
            this.iconButtonSettings.Margin = new System.Windows.Forms.Padding(0);
            this.iconButtonSettings.Name = "iconButtonSettings";
            this.iconButtonSettings.Size = new System.Drawing.Size(68, 68);
            this.iconButtonSettings.TabIndex = 3;
            this.iconButtonSettings.UseVisualStyleBackColor = true;
            this.iconButtonSettings.Visible = false;
            this.iconButtonSettings.Click += new System.EventHandler(this.iconButtonSettings_Click);
            // 
            // iconButtonAlarm
            // 
            this.iconButtonAlarm.FlatAppearance.BorderSize = 0;
            this.iconButtonAlarm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconButtonAlarm.ForeColor = System.Drawing.Color.Red;
            this.iconButtonAlarm.IconChar = FontAwesome.Sharp.IconChar.Fire;
            this.iconButtonAlarm.IconColor = System.Drawing.Color.Red;
            this.iconButtonAlarm.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonAlarm.IconSize = 36;
            this.iconButtonAlarm.Location = new System.Drawing.Point(272, 0);
            this.iconButtonAlarm.Margin = new System.Windows.Forms.Padding(0);
            this.iconButtonAlarm.Name = "iconButtonAlarm";
            this.iconButtonAlarm.Size = new System.Drawing.Size(68, 68);
            this.iconButtonAlarm.TabIndex = 4;
            this.iconButtonAlarm.Text = "9";
            this.iconButtonAlarm.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.iconButtonAlarm.UseVisualStyleBackColor = true;
            this.iconButtonAlarm.Click += new System.EventHandler(this.iconButtonAlarm_Click);
            // 
            // iconButtonWarning
            // 
            this.iconButtonWarning.FlatAppearance.BorderSize = 0;
            this.iconButtonWarning.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconButtonWarning.ForeColor = System.Drawing.Color.Orange;
            this.iconButtonWarning.IconChar = FontAwesome.Sharp.IconChar.ExclamationTriangle;
            this.iconButtonWarning.IconColor = System.Drawing.Color.Orange;
            this.iconButtonWarning.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonWarning.IconSize = 36;
            this.iconButtonWarning.Location = new System.Drawing.Point(340, 0);
            this.iconButtonWarning.Margin = new System.Windows.Forms.Padding(0);
            this.iconButtonWarning.Name = "iconButtonWarning";
            this.iconButtonWarning.Size = new System.Drawing.Size(68, 68);
            this.iconButtonWarning.TabIndex = 5;
            this.iconButtonWarning.Text = "2";
            this.iconButtonWarning.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.iconButtonWarning.UseVisualStyleBackColor = true;
            this.iconButtonWarning.Click += new System.EventHandler(this.iconButtonWarning_Click);
            // 
            // iconButtonDisabled
            // 
            this.iconButtonDisabled.FlatAppearance.BorderSize = 0;
            this.iconButtonDisabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonDisabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconButtonDisabled.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.iconButtonDisabled.IconChar = FontAwesome.Sharp.IconChar.ToggleOff;
            this.iconButtonDisabled.IconColor = System.Drawing.Color.CornflowerBlue;
            this.iconButtonDisabled.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonDisabled.IconSize = 36;
            this.iconButtonDisabled.Location = new System.Drawing.Point(408, 0);
            this.iconButtonDisabled.Margin = new System.Windows.Forms.Padding(0);
            this.iconButtonDisabled.Name = "iconButtonDisabled";
            this.iconButtonDisabled.Size = new System.Drawing.Size(68, 68);
            this.iconButtonDisabled.TabIndex = 6;
            this.iconButtonDisabled.Text = "12";
            this.iconButtonDisabled.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.iconButtonDisabled.UseVisualStyleBackColor = true;
            this.iconButtonDisabled.Click += new System.EventHandler(this.iconButtonDisabled_Click);
            // 
            // iconButtonMessages
            // 
            this.iconButtonMessages.FlatAppearance.BorderSize = 0;
            this.iconButtonMessages.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconButtonMessages.ForeColor = System.Drawing.Color.Gold;
            this.iconButtonMessages.IconChar = FontAwesome.Sharp.IconChar.EnvelopeOpenText;
            this.iconButtonMessages.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.iconButtonMessages.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonMessages.IconSize = 36;
            this.iconButtonMessages.Location = new System.Drawing.Point(476, 0);
            this.iconButtonMessages.Margin = new System.Windows.Forms.Padding(0);
            this.iconButtonMessages.Name = "iconButtonMessages";
            this.iconButtonMessages.Size = new System.Drawing.Size(68, 68);
            this.iconButtonMessages.TabIndex = 7;
            this.iconButtonMessages.UseVisualStyleBackColor = true;
            this.iconButtonMessages.Visible = false;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pictureBoxLogo.BackgroundImage = global::IxdeRia.Properties.Resources.LogoOWL;
            this.pictureBoxLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxLogo.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(181, 68);
            this.pictureBoxLogo.TabIndex = 17;
            this.pictureBoxLogo.TabStop = false;
            // 
            // iconButtonChangePassword
            // 
            this.iconButtonChangePassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonChangePassword.FlatAppearance.BorderSize = 0;
            this.iconButtonChangePassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonChangePassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconButtonChangePassword.IconChar = FontAwesome.Sharp.IconChar.Key;
            this.iconButtonChangePassword.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.iconButtonChangePassword.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonChangePassword.IconSize = 24;
            this.iconButtonChangePassword.Location = new System.Drawing.Point(828, 0);
            this.iconButtonChangePassword.Margin = new System.Windows.Forms.Padding(0);
            this.iconButtonChangePassword.Name = "iconButtonChangePassword";
            this.iconButtonChangePassword.Size = new System.Drawing.Size(68, 68);
            this.iconButtonChangePassword.TabIndex = 0;
            this.iconButtonChangePassword.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.iconButtonChangePassword.UseVisualStyleBackColor = true;
            this.iconButtonChangePassword.Click += new System.EventHandler(this.iconButtonChangePassword_Click);
            // 
            // iconButtonLogin
            // 
            this.iconButtonLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonLogin.BackColor = System.Drawing.Color.Gold;
            this.iconButtonLogin.FlatAppearance.BorderSize = 0;
            this.iconButtonLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconButtonLogin.IconChar = FontAwesome.Sharp.IconChar.SignInAlt;
            this.iconButtonLogin.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.iconButtonLogin.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonLogin.IconSize = 36;
            this.iconButtonLogin.Location = new System.Drawing.Point(896, 0);
            this.iconButtonLogin.Margin = new System.Windows.Forms.Padding(0);
            this.iconButtonLogin.Name = "iconButtonLogin";
            this.iconButtonLogin.Size = new System.Drawing.Size(68, 68);
            this.iconButtonLogin.TabIndex = 1;
            this.iconButtonLogin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.iconButtonLogin.UseVisualStyleBackColor = false;
            this.iconButtonLogin.Click += new System.EventHandler(this.iconButtonLogin_Click);
            // 
            // iconButtonLogout
            // 
            this.iconButtonLogout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonLogout.FlatAppearance.BorderSize = 0;
            this.iconButtonLogout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonLogout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconButtonLogout.IconChar = FontAwesome.Sharp.IconChar.SignOutAlt;
            this.iconButtonLogout.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.iconButtonLogout.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonLogout.IconSize = 32;
            this.iconButtonLogout.Location = new System.Drawing.Point(896, 0);
            this.iconButtonLogout.Margin = new System.Windows.Forms.Padding(0);
            this.iconButtonLogout.Name = "iconButtonLogout";
            this.iconButtonLogout.Size = new System.Drawing.Size(68, 68);
            this.iconButtonLogout.TabIndex = 2;
            this.iconButtonLogout.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.iconButtonLogout.UseVisualStyleBackColor = true;
            this.iconButtonLogout.Click += new System.EventHandler(this.iconButtonLogout_Click);
            // 
            // panelTopHorizontalBar
            // 
            this.panelTopHorizontalBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.panelTopHorizontalBar.Controls.Add(this.labelTitle);
            this.panelTopHorizontalBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopHorizontalBar.Location = new System.Drawing.Point(0, 68);
            this.panelTopHorizontalBar.Name = "panelTopHorizontalBar";
            this.panelTopHorizontalBar.Size = new System.Drawing.Size(964, 32);
            this.panelTopHorizontalBar.TabIndex = 1;
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(964, 32);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Map view";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panelMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelMain.Controls.Add(this.statusStrip);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelMain.Location = new System.Drawing.Point(0, 100);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(964, 511);
            this.panelMain.TabIndex = 1;
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.licenceToolStripStatusLabel,
            this.endToolStripStatusLabel,
            this.toolStripStatusLabel3});
            this.statusStrip.Location = new System.Drawing.Point(0, 489);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(964, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "User: ";
            // 
            // licenceToolStripStatusLabel
            // 
            this.licenceToolStripStatusLabel.Name = "licenceToolStripStatusLabel";
            this.licenceToolStripStatusLabel.Size = new System.Drawing.Size(117, 17);
            this.licenceToolStripStatusLabel.Text = "Product not licenced";
            // 
            // endToolStripStatusLabel
            // 
            this.endToolStripStatusLabel.Name = "endToolStripStatusLabel";
            this.endToolStripStatusLabel.Size = new System.Drawing.Size(832, 17);
            this.endToolStripStatusLabel.Spring = true;
            this.endToolStripStatusLabel.Text = "User: jdoe";
            this.endToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(0, 17);
            // 
            // timerCheckLicenceStatus
            // 
            this.timerCheckLicenceStatus.Enabled = true;
            this.timerCheckLicenceStatus.Interval = 15000;
            this.timerCheckLicenceStatus.Tick += new System.EventHandler(this.timerCheckLicenceStatus_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(964, 611);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelTopHorizontalBar);
            this.Controls.Add(this.panelTop);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 650);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fire Monitor - 1.0.1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.VisibleChanged += new System.EventHandler(this.FormMain_VisibleChanged);
            this.panelTop.ResumeLayout(false);
            this.flowLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.panelTopHorizontalBar.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        private FontAwesome.Sharp.IconButton iconButtonLogin;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private FontAwesome.Sharp.IconButton iconButtonMapView;
        private System.Windows.Forms.Panel panelTopHorizontalBar;
        private FontAwesome.Sharp.IconButton iconButtonSettings;
        private FontAwesome.Sharp.IconButton iconButtonLog;
        private FontAwesome.Sharp.IconButton iconButtonSystemView;
        private FontAwesome.Sharp.IconButton iconButtonMessages;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel panelMain;
        private FontAwesome.Sharp.IconButton iconButtonLogout;
        private FontAwesome.Sharp.IconButton iconButtonChangePassword;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel endToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.Timer timerCheckLicenceStatus;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
