/*
 * A modal dialog for an SMS gateway key and a test phone number. The constructor replaces the
 * designer's English texts with resource strings, and the Test button sends one message at once
 * through the tray form's service proxy. The text boxes are internal so that code outside the form
 * can read them. OK and Cancel only close the dialog with their DialogResult, and nothing is saved
 * here.
 */
using System;
using System.Windows.Forms;
using IxdeRia.Properties;

namespace IxdeRia
{
    public class FormSMS : Form
    {
        FormTray _fmTray;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label labelAPIKey;
        internal TextBox tbAPIKey;
        private Label labelClickatell;
        private Label labelTestNumber;
        internal TextBox tbTestNumber;
        private Button btTest;
        private Button btOK;
        private Button btCancel;

        public FormSMS(FormTray fmTray)
        {
            _fmTray = fmTray;
            // InitializeComponent must run first, because it assigns the designer's English texts,
            // which the resource lookups below then replace.
            InitializeComponent();
            Text = Resources.StrFormSMS_Title;
            labelAPIKey.Text = Resources.StrFormSMS_APKIKey + ":";
            labelClickatell.Text = Resources.StrFormSMS_ClickatellWebsite;
            labelTestNumber.Text = Resources.StrFormSMS_TestNumber + ":";
            btTest.Text = Resources.StrGen_Test;
            btOK.Text = Resources.StrGen_OK;
            btCancel.Text = Resources.StrGen_Cancel;
        }

        // the test message goes through the OWL service (provider 0: Clickatell) with the key as it stands
        private void btTest_Click(object sender, EventArgs e)
        {
            string sErrorMsg;
            bool bOK;
            // SendSMS blocks the UI thread, so the wait cursor stays up for the whole round trip
            // to the service.
            Cursor = Cursors.WaitCursor;
            // The key is passed through Crypto.EncryptingString rather than as typed, while the
            // number goes as typed.
            _fmTray.WcfProxy.SendSMS(0, Belvofen.QUANOMEX.Utils.Crypto.EncryptingString(tbAPIKey.Text), tbTestNumber.Text, Resources.StrFormSMS_TestMsg, out sErrorMsg, out bOK);
            Cursor = Cursors.Default;

            // Only bOK picks the message, and the failure box carries no text from the service.
            if (bOK)
                MessageBox.Show(Resources.StrFormSMS_SendSuccess, _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(Resources.StrFormSMS_SendFailed, _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelAPIKey = new System.Windows.Forms.Label();
            this.tbAPIKey = new System.Windows.Forms.TextBox();
            this.labelClickatell = new System.Windows.Forms.Label();
            this.labelTestNumber = new System.Windows.Forms.Label();
            this.tbTestNumber = new System.Windows.Forms.TextBox();
            this.btTest = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelAPIKey);
            this.groupBox1.Controls.Add(this.tbAPIKey);
            this.groupBox1.Controls.Add(this.labelClickatell);
            this.groupBox1.Controls.Add(this.labelTestNumber);
            this.groupBox1.Controls.Add(this.tbTestNumber);
            this.groupBox1.Controls.Add(this.btTest);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(426, 140);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // labelAPIKey
            // 
            this.labelAPIKey.Location = new System.Drawing.Point(6, 20);
            this.labelAPIKey.Name = "labelAPIKey";
            this.labelAPIKey.Size = new System.Drawing.Size(150, 23);
            this.labelAPIKey.TabIndex = 0;
            this.labelAPIKey.Text = "Clickatell API key:";
            this.labelAPIKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAPIKey
            // 
            this.tbAPIKey.Location = new System.Drawing.Point(162, 22);
            this.tbAPIKey.Name = "tbAPIKey";
            this.tbAPIKey.Size = new System.Drawing.Size(250, 20);
            this.tbAPIKey.TabIndex = 1;
            // 
            // labelClickatell
            // 
            this.labelClickatell.Location = new System.Drawing.Point(6, 50);
            this.labelClickatell.Name = "labelClickatell";
            this.labelClickatell.Size = new System.Drawing.Size(406, 40);
            this.labelClickatell.TabIndex = 2;
            this.labelClickatell.Text = "Clickatell HTTP Integration";
            // 
            // labelTestNumber
            // 
            this.labelTestNumber.Location = new System.Drawing.Point(6, 98);
            this.labelTestNumber.Name = "labelTestNumber";
            this.labelTestNumber.Size = new System.Drawing.Size(150, 23);
            this.labelTestNumber.TabIndex = 3;
            this.labelTestNumber.Text = "Test number:";
            this.labelTestNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbTestNumber
            // 
            this.tbTestNumber.Location = new System.Drawing.Point(162, 100);
            this.tbTestNumber.Name = "tbTestNumber";
            this.tbTestNumber.Size = new System.Drawing.Size(160, 20);
            this.tbTestNumber.TabIndex = 4;
            // 
            // btTest
            // 
            this.btTest.Location = new System.Drawing.Point(337, 98);
            this.btTest.Name = "btTest";
            this.btTest.Size = new System.Drawing.Size(75, 23);
            this.btTest.TabIndex = 5;
            this.btTest.Text = "Test";
            this.btTest.UseVisualStyleBackColor = true;
            this.btTest.Click += new System.EventHandler(this.btTest_Click);
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(282, 160);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(363, 160);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // FormSMS
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(450, 195);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSMS";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SMS";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
