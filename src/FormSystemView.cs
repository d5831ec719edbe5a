/*
 * A plain window holding one UCSystemView docked to fill it. The tray form is handed to that
 * control, and RefreshViewer passes straight through to it.
 */
using System.Windows.Forms;

namespace IxdeRia
{
    public class FormSystemView : Form
    {
        private FormTray _fmTray;
        private System.ComponentModel.IContainer components = null;
        private UCSystemView ucSystemView;

        public FormSystemView(FormTray fmTray)
        {
            _fmTray = fmTray;
            // _fmTray must be set before this call, since InitializeComponent constructs
            // UCSystemView with it.
            this.InitializeComponent();
            this.Text = Properties.Resources.StrFormMain_TT_SystemView;
        }

        // re-reads the statuses of the systems, panels, zones and devices
        internal void RefreshViewer()
        {
            ucSystemView.RefreshViewer();
        }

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
            this.ucSystemView = new IxdeRia.UCSystemView(_fmTray);
            this.SuspendLayout();
            // 
            // ucSystemView
            // 
            this.ucSystemView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSystemView.Location = new System.Drawing.Point(0, 0);
            this.ucSystemView.Margin = new System.Windows.Forms.Padding(2);
            this.ucSystemView.Name = "ucSystemView";
            this.ucSystemView.Size = new System.Drawing.Size(753, 615);
            this.ucSystemView.TabIndex = 0;
            // 
            // FormSystemView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(753, 615);
            this.Controls.Add(this.ucSystemView);
            this.Name = "FormSystemView";
            this.Text = "System view";
            this.ResumeLayout(false);
        }
    }
}
