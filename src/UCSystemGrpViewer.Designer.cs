using System.Drawing;
using System.Windows.Forms;
using FontAwesome.Sharp;

namespace IxdeRia
{
    partial class UCSystemGrpViewer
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTop = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.iconPictureBoxFire = new FontAwesome.Sharp.IconPictureBox();
            this.labelFire = new System.Windows.Forms.Label();
            this.iconPictureBoxWarning = new FontAwesome.Sharp.IconPictureBox();
            this.labelWarning = new System.Windows.Forms.Label();
            this.iconPictureBoxDisabled = new FontAwesome.Sharp.IconPictureBox();
            this.labelDisabled = new System.Windows.Forms.Label();
            this.iconButtonToggle = new FontAwesome.Sharp.IconButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelTop.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBoxFire)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBoxWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBoxDisabled)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.SystemColors.GrayText;
            this.panelTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTop.Controls.Add(this.flowLayoutPanel1);
            this.panelTop.Controls.Add(this.iconButtonToggle);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(570, 34);
            this.panelTop.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.labelTitle);
            this.flowLayoutPanel1.Controls.Add(this.iconPictureBoxFire);
            this.flowLayoutPanel1.Controls.Add(this.labelFire);
            this.flowLayoutPanel1.Controls.Add(this.iconPictureBoxWarning);
            this.flowLayoutPanel1.Controls.Add(this.labelWarning);
            this.flowLayoutPanel1.Controls.Add(this.iconPictureBoxDisabled);
            this.flowLayoutPanel1.Controls.Add(this.labelDisabled);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(524, 34);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.Gold;
            this.labelTitle.Location = new System.Drawing.Point(3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(71, 30);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "System 1";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // iconPictureBoxFire
            // 
            this.iconPictureBoxFire.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.iconPictureBoxFire.BackColor = System.Drawing.SystemColors.GrayText;
            this.iconPictureBoxFire.ForeColor = System.Drawing.Color.Red;
            this.iconPictureBoxFire.IconChar = FontAwesome.Sharp.IconChar.Fire;
            this.iconPictureBoxFire.IconColor = System.Drawing.Color.Red;
            this.iconPictureBoxFire.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconPictureBoxFire.IconSize = 24;
            this.iconPictureBoxFire.Location = new System.Drawing.Point(80, 3);
            this.iconPictureBoxFire.Name = "iconPictureBoxFire";
            this.iconPictureBoxFire.Size = new System.Drawing.Size(24, 24);
            this.iconPictureBoxFire.TabIndex = 5;
            this.iconPictureBoxFire.TabStop = false;
            this.iconPictureBoxFire.Visible = false;
            // 
            // labelFire
            // 
            this.labelFire.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelFire.AutoSize = true;
            this.labelFire.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFire.ForeColor = System.Drawing.Color.Red;
            this.labelFire.Location = new System.Drawing.Point(110, 7);
            this.labelFire.Name = "labelFire";
            this.labelFire.Size = new System.Drawing.Size(32, 16);
            this.labelFire.TabIndex = 6;
            this.labelFire.Text = "125";
            this.labelFire.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFire.Visible = false;
            // 
            // iconPictureBoxWarning
            // 
            this.iconPictureBoxWarning.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.iconPictureBoxWarning.BackColor = System.Drawing.SystemColors.GrayText;
            this.iconPictureBoxWarning.ForeColor = System.Drawing.Color.Orange;
            this.iconPictureBoxWarning.IconChar = FontAwesome.Sharp.IconChar.ExclamationTriangle;
            this.iconPictureBoxWarning.IconColor = System.Drawing.Color.Orange;
            this.iconPictureBoxWarning.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconPictureBoxWarning.IconSize = 24;
            this.iconPictureBoxWarning.Location = new System.Drawing.Point(148, 3);
            this.iconPictureBoxWarning.Name = "iconPictureBoxWarning";
            this.iconPictureBoxWarning.Size = new System.Drawing.Size(24, 24);
            this.iconPictureBoxWarning.TabIndex = 9;
            this.iconPictureBoxWarning.TabStop = false;
            this.iconPictureBoxWarning.Visible = false;
            // 
            // labelWarning
            // 
            this.labelWarning.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWarning.ForeColor = System.Drawing.Color.Orange;
            this.labelWarning.Location = new System.Drawing.Point(178, 3);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(50, 24);
            this.labelWarning.TabIndex = 10;
            this.labelWarning.Text = "125";
            this.labelWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelWarning.Visible = false;
            // 
            // iconPictureBoxDisabled
            // 
            this.iconPictureBoxDisabled.BackColor = System.Drawing.SystemColors.GrayText;
            this.iconPictureBoxDisabled.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.iconPictureBoxDisabled.IconChar = FontAwesome.Sharp.IconChar.ToggleOff;
            this.iconPictureBoxDisabled.IconColor = System.Drawing.Color.CornflowerBlue;
            this.iconPictureBoxDisabled.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconPictureBoxDisabled.IconSize = 24;
            this.iconPictureBoxDisabled.Location = new System.Drawing.Point(234, 3);
            this.iconPictureBoxDisabled.Name = "iconPictureBoxDisabled";
            this.iconPictureBoxDisabled.Size = new System.Drawing.Size(24, 24);
            this.iconPictureBoxDisabled.TabIndex = 7;
            this.iconPictureBoxDisabled.TabStop = false;
            this.iconPictureBoxDisabled.Visible = false;
            // 
            // labelDisabled
            // 
            this.labelDisabled.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelDisabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDisabled.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelDisabled.Location = new System.Drawing.Point(264, 3);
            this.labelDisabled.Name = "labelDisabled";
            this.labelDisabled.Size = new System.Drawing.Size(50, 24);
            this.labelDisabled.TabIndex = 8;
            this.labelDisabled.Text = "125";
            this.labelDisabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDisabled.Visible = false;
            // 
            // iconButtonToggle
            // 
            this.iconButtonToggle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonToggle.BackColor = System.Drawing.Color.Transparent;
            this.iconButtonToggle.FlatAppearance.BorderSize = 0;
            this.iconButtonToggle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonToggle.ForeColor = System.Drawing.Color.Transparent;
            this.iconButtonToggle.IconChar = FontAwesome.Sharp.IconChar.AngleUp;
            this.iconButtonToggle.IconColor = System.Drawing.Color.White;
            this.iconButtonToggle.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonToggle.IconSize = 24;
            this.iconButtonToggle.Location = new System.Drawing.Point(533, 2);
            this.iconButtonToggle.Name = "iconButtonToggle";
            this.iconButtonToggle.Size = new System.Drawing.Size(32, 32);
            this.iconButtonToggle.TabIndex = 4;
            this.iconButtonToggle.UseMnemonic = false;
            this.iconButtonToggle.UseVisualStyleBackColor = false;
            this.iconButtonToggle.Click += new System.EventHandler(this.iconButtonToggle_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 15;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelBottom
            // 
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(0, 34);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(570, 216);
            this.panelBottom.TabIndex = 1;
            // 
            // UCSystemGrpViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.MinimumSize = new System.Drawing.Size(50, 0);
            this.Name = "UCSystemGrpViewer";
            this.Size = new System.Drawing.Size(570, 250);
            this.SizeChanged += new System.EventHandler(this.UCSystemGrpViewer_SizeChanged);
            this.panelTop.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBoxFire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBoxWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBoxDisabled)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Panel panelTop;
        private Label labelTitle;
        private Timer timer1;
        private Panel panelBottom;
        private IconButton iconButtonToggle;
        private Label labelFire;
        private IconPictureBox iconPictureBoxFire;
        private Label labelDisabled;
        private IconPictureBox iconPictureBoxDisabled;
        private Label labelWarning;
        private IconPictureBox iconPictureBoxWarning;
        private FlowLayoutPanel flowLayoutPanel1;
    }
}
