using System.Windows.Forms;
using FontAwesome.Sharp;

namespace IxdeRia
{
    partial class FormLog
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
            this.panelLeft = new System.Windows.Forms.Panel();
            this.checkBoxInfo = new System.Windows.Forms.CheckBox();
            this.checkBoxWarning = new System.Windows.Forms.CheckBox();
            this.iconButtonQuery = new FontAwesome.Sharp.IconButton();
            this.iconButtonSave = new FontAwesome.Sharp.IconButton();
            this.checkBoxAlarm = new System.Windows.Forms.CheckBox();
            this.lbTo = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.lbFrom = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.panelLeft.Controls.Add(this.checkBoxInfo);
            this.panelLeft.Controls.Add(this.checkBoxWarning);
            this.panelLeft.Controls.Add(this.iconButtonQuery);
            this.panelLeft.Controls.Add(this.iconButtonSave);
            this.panelLeft.Controls.Add(this.checkBoxAlarm);
            this.panelLeft.Controls.Add(this.lbTo);
            this.panelLeft.Controls.Add(this.dtpEnd);
            this.panelLeft.Controls.Add(this.lbFrom);
            this.panelLeft.Controls.Add(this.dtpStart);
            this.panelLeft.Controls.Add(this.pictureBoxLogo);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(180, 740);
            this.panelLeft.TabIndex = 0;
            // 
            // checkBoxInfo
            // 
            this.checkBoxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.checkBoxInfo.ForeColor = System.Drawing.Color.White;
            this.checkBoxInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxInfo.Location = new System.Drawing.Point(16, 190);
            this.checkBoxInfo.Name = "checkBoxInfo";
            this.checkBoxInfo.Size = new System.Drawing.Size(152, 34);
            this.checkBoxInfo.TabIndex = 7;
            this.checkBoxInfo.Text = "Information";
            this.checkBoxInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.checkBoxInfo.UseVisualStyleBackColor = true;
            // 
            // checkBoxWarning
            // 
            this.checkBoxWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.checkBoxWarning.ForeColor = System.Drawing.Color.White;
            this.checkBoxWarning.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxWarning.Location = new System.Drawing.Point(16, 150);
            this.checkBoxWarning.Name = "checkBoxWarning";
            this.checkBoxWarning.Size = new System.Drawing.Size(153, 34);
            this.checkBoxWarning.TabIndex = 6;
            this.checkBoxWarning.Text = "Fault";
            this.checkBoxWarning.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxWarning.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.checkBoxWarning.UseVisualStyleBackColor = true;
            // 
            // iconButtonQuery
            // 
            this.iconButtonQuery.BackColor = System.Drawing.SystemColors.Control;
            this.iconButtonQuery.FlatAppearance.BorderSize = 0;
            this.iconButtonQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonQuery.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.iconButtonQuery.ForeColor = System.Drawing.Color.White;
            this.iconButtonQuery.IconChar = FontAwesome.Sharp.IconChar.SyncAlt;
            this.iconButtonQuery.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.iconButtonQuery.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonQuery.IconSize = 24;
            this.iconButtonQuery.Location = new System.Drawing.Point(12, 230);
            this.iconButtonQuery.Name = "iconButtonQuery";
            this.iconButtonQuery.Size = new System.Drawing.Size(87, 44);
            this.iconButtonQuery.TabIndex = 8;
            this.iconButtonQuery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.iconButtonQuery.UseVisualStyleBackColor = false;
            this.iconButtonQuery.Click += new System.EventHandler(this.iconButtonQuery_Click);
            // 
            // iconButtonSave
            // 
            this.iconButtonSave.BackColor = System.Drawing.SystemColors.Control;
            this.iconButtonSave.FlatAppearance.BorderSize = 0;
            this.iconButtonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.iconButtonSave.ForeColor = System.Drawing.SystemColors.Menu;
            this.iconButtonSave.IconChar = FontAwesome.Sharp.IconChar.Save;
            this.iconButtonSave.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.iconButtonSave.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonSave.IconSize = 24;
            this.iconButtonSave.Location = new System.Drawing.Point(107, 230);
            this.iconButtonSave.Name = "iconButtonSave";
            this.iconButtonSave.Size = new System.Drawing.Size(62, 44);
            this.iconButtonSave.TabIndex = 0;
            this.iconButtonSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.iconButtonSave.UseVisualStyleBackColor = false;
            this.iconButtonSave.Click += new System.EventHandler(this.iconButtonSave_Click);
            // 
            // checkBoxAlarm
            // 
            this.checkBoxAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.checkBoxAlarm.ForeColor = System.Drawing.Color.White;
            this.checkBoxAlarm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxAlarm.Location = new System.Drawing.Point(16, 110);
            this.checkBoxAlarm.Name = "checkBoxAlarm";
            this.checkBoxAlarm.Size = new System.Drawing.Size(152, 34);
            this.checkBoxAlarm.TabIndex = 5;
            this.checkBoxAlarm.Text = "Alarm";
            this.checkBoxAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxAlarm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.checkBoxAlarm.UseVisualStyleBackColor = true;
            // 
            // lbTo
            // 
            this.lbTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lbTo.ForeColor = System.Drawing.Color.White;
            this.lbTo.Location = new System.Drawing.Point(13, 62);
            this.lbTo.Name = "lbTo";
            this.lbTo.Size = new System.Drawing.Size(155, 17);
            this.lbTo.TabIndex = 3;
            this.lbTo.Text = "To:";
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(16, 80);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(152, 20);
            this.dtpEnd.TabIndex = 4;
            this.dtpEnd.ValueChanged += new System.EventHandler(this.dtpEnd_ValueChanged);
            // 
            // lbFrom
            // 
            this.lbFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lbFrom.ForeColor = System.Drawing.Color.White;
            this.lbFrom.Location = new System.Drawing.Point(13, 16);
            this.lbFrom.Name = "lbFrom";
            this.lbFrom.Size = new System.Drawing.Size(155, 17);
            this.lbFrom.TabIndex = 0;
            this.lbFrom.Text = "From:";
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(16, 34);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(152, 20);
            this.dtpStart.TabIndex = 1;
            this.dtpStart.ValueChanged += new System.EventHandler(this.dtpStart_ValueChanged);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxLogo.BackgroundImage = global::IxdeRia.Properties.Resources.OWLBanner;
            this.pictureBoxLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBoxLogo.Location = new System.Drawing.Point(0, 419);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(180, 321);
            this.pictureBoxLogo.TabIndex = 7;
            this.pictureBoxLogo.TabStop = false;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowHeadersWidth = 51;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(940, 718);
            this.dgv.TabIndex = 1;
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.SystemColors.Control;
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 718);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 15, 0);
            this.statusStrip.Size = new System.Drawing.Size(940, 22);
            this.statusStrip.TabIndex = 2;
            // 
            // toolStripLabel
            // 
            this.toolStripLabel.Name = "toolStripLabel";
            this.toolStripLabel.Size = new System.Drawing.Size(50, 17);
            this.toolStripLabel.Text = "0 events";
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.dgv);
            this.panelMain.Controls.Add(this.statusStrip);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(180, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(940, 740);
            this.panelMain.TabIndex = 3;
            // 
            // FormLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.GrayText;
            this.ClientSize = new System.Drawing.Size(1120, 740);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelLeft);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormLog";
            this.Text = "FormLog";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormLog_FormClosed);
            this.Load += new System.EventHandler(this.FormLog_Load);
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Label lbFrom;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label lbTo;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.CheckBox checkBoxAlarm;
        private FontAwesome.Sharp.IconButton iconButtonSave;
        private System.Windows.Forms.DataGridView dgv;
        private FontAwesome.Sharp.IconButton iconButtonQuery;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripLabel;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.CheckBox checkBoxInfo;
        private System.Windows.Forms.CheckBox checkBoxWarning;
        private Panel panelMain;
    }
}
