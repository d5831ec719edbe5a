/*
 * A modal dialog for the SMTP server address, port, secure-connection flag and the account used to
 * send e-mail. The constructor swaps the designer's English texts for resource strings. The Send
 * test button copies the current field values into a new SmtpProperties and has the service send
 * one message through them. The fields are internal so that code outside the form can read them.
 * OK and Cancel only close the dialog with their DialogResult.
 */
using System;
using System.Windows.Forms;
using IxdeRia.WCF;
using IxdeRia.Properties;

namespace IxdeRia
{
    public class FormSMTP : Form
    {
        FormTray _fmTray;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label labelAddress;
        internal TextBox tbAddress;
        private Label labelPort;
        internal NumericUpDown nupPort;
        internal CheckBox cbUseSSL;
        private Label labelEmailAddress;
        internal TextBox tbEmailAddress;
        private Label labelEmailPassword;
        internal TextBox tbEmailPassword;
        private Button btTest;
        private Button btOK;
        private Button btCancel;

        public FormSMTP(FormTray fmTray)
        {
            _fmTray = fmTray;
            // This call must come before the text assignments below, which overwrite the
            // designer's defaults.
            InitializeComponent();
            Text = Resources.StrFormSMTP_Title;
            labelAddress.Text = Resources.StrGen_Address + ":";
            labelPort.Text = Resources.StrGen_Port + ":";
            cbUseSSL.Text = Resources.StrGen_SecureConnection;
            labelEmailAddress.Text = Resources.StrFormSMTP_EmailAddress + ":";
            labelEmailPassword.Text = Resources.StrFormSMTP_EmailPassword + ":";
            btTest.Text = Resources.StrFormSMTP_TestEmail;
            btOK.Text = Resources.StrGen_OK;
            btCancel.Text = Resources.StrGen_Cancel;
        }

        // the test e-mail goes to the account's own address, through the OWL service with the settings as they stand
        private void btTest_Click(object sender, EventArgs e)
        {
            SmtpProperties smtp = new SmtpProperties();
            smtp.Address = tbAddress.Text;
            // The designer bounds nupPort to 1..65535 with a default of 587, so the decimal-to-int
            // cast always fits.
            smtp.Port = (int)nupPort.Value;
            smtp.UseSSL = cbUseSSL.Checked;
            smtp.EmailAddress = tbEmailAddress.Text;
            smtp.EmailPassword = tbEmailPassword.Text;

            string sErrorMsg;
            bool bOK;
            Cursor = Cursors.WaitCursor;
            // The subject is the application title and the body reuses the SMS dialog's test
            // string. The call blocks the UI thread under the wait cursor.
            _fmTray.WcfProxy.SendEmail(smtp, tbEmailAddress.Text, _fmTray.GetApplicationTitle(), Resources.StrFormSMS_TestMsg, out sErrorMsg, out bOK);
            Cursor = Cursors.Default;

            // Unlike the SMS test, a failure here appends the service's error text after a blank
            // line, as in "failed\n\nreason".
            if (bOK)
                MessageBox.Show(Resources.StrFormSMS_SendSuccess, _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(Resources.StrFormSMS_SendFailed + "\n\n" + sErrorMsg, _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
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
            this.labelAddress = new System.Windows.Forms.Label();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.nupPort = new System.Windows.Forms.NumericUpDown();
            this.cbUseSSL = new System.Windows.Forms.CheckBox();
            this.labelEmailAddress = new System.Windows.Forms.Label();
            this.tbEmailAddress = new System.Windows.Forms.TextBox();
            this.labelEmailPassword = new System.Windows.Forms.Label();
            this.tbEmailPassword = new System.Windows.Forms.TextBox();
            this.btTest = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupPort)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelAddress);
            this.groupBox1.Controls.Add(this.tbAddress);
            this.groupBox1.Controls.Add(this.labelPort);
            this.groupBox1.Controls.Add(this.nupPort);
            this.groupBox1.Controls.Add(this.cbUseSSL);
            this.groupBox1.Controls.Add(this.labelEmailAddress);
            this.groupBox1.Controls.Add(this.tbEmailAddress);
            this.groupBox1.Controls.Add(this.labelEmailPassword);
            this.groupBox1.Controls.Add(this.tbEmailPassword);
            this.groupBox1.Controls.Add(this.btTest);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(426, 176);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // labelAddress
            // 
            this.labelAddress.Location = new System.Drawing.Point(6, 20);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(150, 23);
            this.labelAddress.TabIndex = 0;
            this.labelAddress.Text = "Address:";
            this.labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAddress
            // 
            this.tbAddress.Location = new System.Drawing.Point(162, 22);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(250, 20);
            this.tbAddress.TabIndex = 1;
            // 
            // labelPort
            // 
            this.labelPort.Location = new System.Drawing.Point(6, 48);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(150, 23);
            this.labelPort.TabIndex = 2;
            this.labelPort.Text = "Port:";
            this.labelPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nupPort
            // 
            this.nupPort.Location = new System.Drawing.Point(162, 50);
            this.nupPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nupPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupPort.Name = "nupPort";
            this.nupPort.Size = new System.Drawing.Size(61, 20);
            this.nupPort.TabIndex = 3;
            this.nupPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nupPort.Value = new decimal(new int[] {
            587,
            0,
            0,
            0});
            // 
            // cbUseSSL
            // 
            this.cbUseSSL.AutoSize = true;
            this.cbUseSSL.Location = new System.Drawing.Point(240, 51);
            this.cbUseSSL.Name = "cbUseSSL";
            this.cbUseSSL.Size = new System.Drawing.Size(114, 17);
            this.cbUseSSL.TabIndex = 4;
            this.cbUseSSL.Text = "Secure connection";
            this.cbUseSSL.UseVisualStyleBackColor = true;
            // 
            // labelEmailAddress
            // 
            this.labelEmailAddress.Location = new System.Drawing.Point(6, 76);
            this.labelEmailAddress.Name = "labelEmailAddress";
            this.labelEmailAddress.Size = new System.Drawing.Size(150, 23);
            this.labelEmailAddress.TabIndex = 5;
            this.labelEmailAddress.Text = "E-mail address:";
            this.labelEmailAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbEmailAddress
            // 
            this.tbEmailAddress.Location = new System.Drawing.Point(162, 78);
            this.tbEmailAddress.Name = "tbEmailAddress";
            this.tbEmailAddress.Size = new System.Drawing.Size(250, 20);
            this.tbEmailAddress.TabIndex = 6;
            // 
            // labelEmailPassword
            // 
            this.labelEmailPassword.Location = new System.Drawing.Point(6, 104);
            this.labelEmailPassword.Name = "labelEmailPassword";
            this.labelEmailPassword.Size = new System.Drawing.Size(150, 23);
            this.labelEmailPassword.TabIndex = 7;
            this.labelEmailPassword.Text = "E-mail password:";
            this.labelEmailPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbEmailPassword
            // 
            this.tbEmailPassword.Location = new System.Drawing.Point(162, 106);
            this.tbEmailPassword.Name = "tbEmailPassword";
            this.tbEmailPassword.Size = new System.Drawing.Size(250, 20);
            this.tbEmailPassword.TabIndex = 8;
            this.tbEmailPassword.UseSystemPasswordChar = true;
            // 
            // btTest
            // 
            this.btTest.Location = new System.Drawing.Point(162, 138);
            this.btTest.Name = "btTest";
            this.btTest.Size = new System.Drawing.Size(130, 23);
            this.btTest.TabIndex = 9;
            this.btTest.Text = "Send test";
            this.btTest.UseVisualStyleBackColor = true;
            this.btTest.Click += new System.EventHandler(this.btTest_Click);
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(282, 196);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(363, 196);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // FormSMTP
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(450, 231);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSMTP";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SMTP";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupPort)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
