/*
 * A small fixed dialog shows a localized wait message under the tray form's application title. A
 * timer polls CanClose on the UI thread, and the closing handler refuses user closes until that
 * flag is set.
 */
using System;
using System.Windows.Forms;
using IxdeRia.Properties;

namespace IxdeRia
{
    // shown modally while a background worker runs; the worker's end sets CanClose and the form closes itself
    public class FormWait : Form
    {
        /// <summary>
        /// Read both by the timer tick and by the closing handler, so setting it to true is all it
        /// takes to let the dialog go.
        /// </summary>
        internal bool CanClose;
        private System.ComponentModel.IContainer components = null;
        internal Label labelMain;
        private Timer timerClose;

        public FormWait(FormTray fmTray)
        {
            InitializeComponent();
            Text = fmTray.GetApplicationTitle();
            labelMain.Text = Resources.StrGen_PleaseWait;
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            // Because the check runs on each tick of the already enabled timer, the form closes
            // itself on its own thread soon after the flag turns true.
            if (CanClose)
                Close();
        }

        private void FormWait_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user-initiated closes are held back; other close reasons, such as a system
            // shutdown, pass through even while CanClose is false.
            if (e.CloseReason == CloseReason.UserClosing)
                e.Cancel = !CanClose;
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
            this.components = new System.ComponentModel.Container();
            this.labelMain = new System.Windows.Forms.Label();
            this.timerClose = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelMain
            // 
            this.labelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMain.Location = new System.Drawing.Point(10, 10);
            this.labelMain.Name = "labelMain";
            this.labelMain.Size = new System.Drawing.Size(340, 70);
            this.labelMain.TabIndex = 0;
            this.labelMain.Text = "Please wait...";
            this.labelMain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerClose
            // 
            this.timerClose.Enabled = true;
            this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);
            // 
            // FormWait
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 90);
            this.ControlBox = false;
            this.Controls.Add(this.labelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWait";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please wait";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormWait_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
