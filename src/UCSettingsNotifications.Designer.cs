namespace IxdeRia
{
    partial class UCSettingsNotifications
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelTargets = new System.Windows.Forms.Panel();
            this.panelNotifications = new System.Windows.Forms.Panel();
            this.dgvNotifications = new System.Windows.Forms.DataGridView();
            this.panelNotButtons = new System.Windows.Forms.Panel();
            this.iconButtonDeleteNot = new FontAwesome.Sharp.IconButton();
            this.iconButtonAddNot = new FontAwesome.Sharp.IconButton();
            this.iconButtonEditNot = new FontAwesome.Sharp.IconButton();
            this.tableLayoutPanel.SuspendLayout();
            this.panelTargets.SuspendLayout();
            this.panelNotifications.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotifications)).BeginInit();
            this.panelNotButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.panelTargets, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(829, 739);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // panelTargets
            // 
            this.panelTargets.Controls.Add(this.panelNotifications);
            this.panelTargets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTargets.Location = new System.Drawing.Point(3, 3);
            this.panelTargets.Name = "panelTargets";
            this.panelTargets.Size = new System.Drawing.Size(823, 733);
            this.panelTargets.TabIndex = 2;
            // 
            // panelNotifications
            // 
            this.panelNotifications.Controls.Add(this.dgvNotifications);
            this.panelNotifications.Controls.Add(this.panelNotButtons);
            this.panelNotifications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelNotifications.Location = new System.Drawing.Point(0, 0);
            this.panelNotifications.Name = "panelNotifications";
            this.panelNotifications.Size = new System.Drawing.Size(823, 733);
            this.panelNotifications.TabIndex = 3;
            // 
            // dgvNotifications
            // 
            this.dgvNotifications.AllowUserToAddRows = false;
            this.dgvNotifications.AllowUserToResizeRows = false;
            this.dgvNotifications.BackgroundColor = System.Drawing.Color.White;
            this.dgvNotifications.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvNotifications.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNotifications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNotifications.Location = new System.Drawing.Point(0, 0);
            this.dgvNotifications.MultiSelect = false;
            this.dgvNotifications.Name = "dgvNotifications";
            this.dgvNotifications.RowHeadersVisible = false;
            this.dgvNotifications.RowHeadersWidth = 51;
            this.dgvNotifications.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNotifications.Size = new System.Drawing.Size(823, 664);
            this.dgvNotifications.TabIndex = 5;
            this.dgvNotifications.DoubleClick += new System.EventHandler(this.dgvNotifications_DoubleClick);
            this.dgvNotifications.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvNotifications_MouseDown);
            // 
            // panelNotButtons
            // 
            this.panelNotButtons.BackColor = System.Drawing.SystemColors.GrayText;
            this.panelNotButtons.Controls.Add(this.iconButtonDeleteNot);
            this.panelNotButtons.Controls.Add(this.iconButtonAddNot);
            this.panelNotButtons.Controls.Add(this.iconButtonEditNot);
            this.panelNotButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNotButtons.Location = new System.Drawing.Point(0, 664);
            this.panelNotButtons.Name = "panelNotButtons";
            this.panelNotButtons.Size = new System.Drawing.Size(823, 69);
            this.panelNotButtons.TabIndex = 6;
            // 
            // iconButtonDeleteNot
            // 
            this.iconButtonDeleteNot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonDeleteNot.BackColor = System.Drawing.Color.FromArgb(43, 43, 43);
            this.iconButtonDeleteNot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonDeleteNot.IconChar = FontAwesome.Sharp.IconChar.Minus;
            this.iconButtonDeleteNot.IconColor = System.Drawing.Color.White;
            this.iconButtonDeleteNot.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonDeleteNot.IconSize = 18;
            this.iconButtonDeleteNot.Location = new System.Drawing.Point(738, 6);
            this.iconButtonDeleteNot.Name = "iconButtonDeleteNot";
            this.iconButtonDeleteNot.Size = new System.Drawing.Size(38, 34);
            this.iconButtonDeleteNot.TabIndex = 10;
            this.iconButtonDeleteNot.UseMnemonic = false;
            this.iconButtonDeleteNot.UseVisualStyleBackColor = false;
            this.iconButtonDeleteNot.Click += new System.EventHandler(this.iconButtonDeleteNot_Click);
            // 
            // iconButtonAddNot
            // 
            this.iconButtonAddNot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonAddNot.BackColor = System.Drawing.Color.FromArgb(43, 43, 43);
            this.iconButtonAddNot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonAddNot.IconChar = FontAwesome.Sharp.IconChar.Plus;
            this.iconButtonAddNot.IconColor = System.Drawing.Color.White;
            this.iconButtonAddNot.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonAddNot.IconSize = 18;
            this.iconButtonAddNot.Location = new System.Drawing.Point(694, 6);
            this.iconButtonAddNot.Name = "iconButtonAddNot";
            this.iconButtonAddNot.Size = new System.Drawing.Size(38, 34);
            this.iconButtonAddNot.TabIndex = 9;
            this.iconButtonAddNot.UseMnemonic = false;
            this.iconButtonAddNot.UseVisualStyleBackColor = false;
            this.iconButtonAddNot.Click += new System.EventHandler(this.iconButtonAddNot_Click);
            // 
            // iconButtonEditNot
            // 
            this.iconButtonEditNot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonEditNot.BackColor = System.Drawing.Color.FromArgb(43, 43, 43);
            this.iconButtonEditNot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonEditNot.IconChar = FontAwesome.Sharp.IconChar.Edit;
            this.iconButtonEditNot.IconColor = System.Drawing.Color.White;
            this.iconButtonEditNot.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonEditNot.IconSize = 24;
            this.iconButtonEditNot.Location = new System.Drawing.Point(782, 6);
            this.iconButtonEditNot.Name = "iconButtonEditNot";
            this.iconButtonEditNot.Size = new System.Drawing.Size(38, 34);
            this.iconButtonEditNot.TabIndex = 2;
            this.iconButtonEditNot.UseMnemonic = false;
            this.iconButtonEditNot.UseVisualStyleBackColor = false;
            this.iconButtonEditNot.Click += new System.EventHandler(this.iconButtonEditNot_Click);
            // 
            // UCSettingsNotifications
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "UCSettingsNotifications";
            this.Size = new System.Drawing.Size(829, 739);
            this.Load += new System.EventHandler(this.UCSettingsNotifications_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelTargets.ResumeLayout(false);
            this.panelNotifications.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotifications)).EndInit();
            this.panelNotButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panelTargets;
        private System.Windows.Forms.Panel panelNotifications;
        private System.Windows.Forms.DataGridView dgvNotifications;
        private System.Windows.Forms.Panel panelNotButtons;
        private FontAwesome.Sharp.IconButton iconButtonDeleteNot;
        private FontAwesome.Sharp.IconButton iconButtonAddNot;
        private FontAwesome.Sharp.IconButton iconButtonEditNot;
    }
}
