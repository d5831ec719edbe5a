namespace IxdeRia
{
    partial class UCSystemView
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
            this.components = new System.ComponentModel.Container();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.panelGroup = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.btZonesView = new System.Windows.Forms.Button();
            this.btPanelsView = new System.Windows.Forms.Button();
            this.panelDevices = new System.Windows.Forms.Panel();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.labelNoSystems = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.panelGroup);
            this.splitContainer.Panel1.Controls.Add(this.panelTop);
            this.splitContainer.Panel1MinSize = 250;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.panelDevices);
            this.splitContainer.Panel2MinSize = 200;
            this.splitContainer.Size = new System.Drawing.Size(753, 615);
            this.splitContainer.SplitterDistance = 260;
            this.splitContainer.SplitterWidth = 6;
            this.splitContainer.TabIndex = 0;
            // 
            // panelGroup
            // 
            this.panelGroup.AutoScroll = true;
            this.panelGroup.BackColor = System.Drawing.Color.White;
            this.panelGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGroup.Location = new System.Drawing.Point(0, 45);
            this.panelGroup.Margin = new System.Windows.Forms.Padding(2);
            this.panelGroup.Name = "panelGroup";
            this.panelGroup.Size = new System.Drawing.Size(260, 570);
            this.panelGroup.TabIndex = 1;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.btZonesView);
            this.panelTop.Controls.Add(this.btPanelsView);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Margin = new System.Windows.Forms.Padding(2);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(260, 45);
            this.panelTop.TabIndex = 0;
            // 
            // btZonesView
            // 
            this.btZonesView.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btZonesView.Location = new System.Drawing.Point(148, 10);
            this.btZonesView.Name = "btZonesView";
            this.btZonesView.Size = new System.Drawing.Size(75, 23);
            this.btZonesView.TabIndex = 1;
            this.btZonesView.Text = "Zones";
            this.btZonesView.UseVisualStyleBackColor = true;
            this.btZonesView.Click += new System.EventHandler(this.btZonesView_Click);
            // 
            // btPanelsView
            // 
            this.btPanelsView.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btPanelsView.Location = new System.Drawing.Point(32, 10);
            this.btPanelsView.Name = "btPanelsView";
            this.btPanelsView.Size = new System.Drawing.Size(75, 23);
            this.btPanelsView.TabIndex = 0;
            this.btPanelsView.Text = "Panels";
            this.btPanelsView.UseVisualStyleBackColor = true;
            this.btPanelsView.Click += new System.EventHandler(this.btPanelsView_Click);
            // 
            // panelDevices
            // 
            this.panelDevices.AutoScroll = true;
            this.panelDevices.BackColor = System.Drawing.Color.White;
            this.panelDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDevices.Location = new System.Drawing.Point(0, 0);
            this.panelDevices.Name = "panelDevices";
            this.panelDevices.Size = new System.Drawing.Size(487, 615);
            this.panelDevices.TabIndex = 0;
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // labelNoSystems
            // 
            this.labelNoSystems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelNoSystems.BackColor = System.Drawing.SystemColors.GrayText;
            this.labelNoSystems.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoSystems.ForeColor = System.Drawing.Color.Orange;
            this.labelNoSystems.Location = new System.Drawing.Point(0, 51);
            this.labelNoSystems.Name = "labelNoSystems";
            this.labelNoSystems.Size = new System.Drawing.Size(750, 63);
            this.labelNoSystems.TabIndex = 7;
            this.labelNoSystems.Text = "No systems. Please create a system.";
            this.labelNoSystems.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelNoSystems.Visible = false;
            // 
            // UCSystemView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.labelNoSystems);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UCSystemView";
            this.Size = new System.Drawing.Size(753, 615);
            this.Load += new System.EventHandler(this.UCSystemView_Load);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelGroup;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Panel panelDevices;
        private System.Windows.Forms.Button btZonesView;
        private System.Windows.Forms.Button btPanelsView;
        private System.Windows.Forms.Label labelNoSystems;
    }
}
