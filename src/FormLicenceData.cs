/*
 * Collects licence data and activates through the tray form's service proxy, either online from
 * the application ID, client name and host ID, or from the text of a chosen licence file. Both
 * paths end in one result routine that reports the outcome and closes the dialog with OK only on
 * success. The host ID is fetched from the service when the form is built and cannot be edited.
 */
using System;
using System.IO;
using System.Windows.Forms;
using IxdeRia.WCF;
using IxdeRia.Properties;

namespace IxdeRia
{
    // the licence is activated by the OWL service, online or from a licence file; the answer is shown as it comes
    public class FormLicenceData : Form
    {
        FormTray _fmTray;
        /// <summary>
        /// Passed unchanged to online activation only; file activation does not use it.
        /// </summary>
        bool _bUpgrade;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBoxOnline;
        private Label labelAppID;
        internal TextBox tbAppID;
        private Label labelClientName;
        internal TextBox tbClientName;
        private Label labelHUID;
        internal TextBox tbHUID;
        private Button btActivate;
        private GroupBox groupBoxFile;
        private Label labelLicFile;
        internal TextBox tbLicFile;
        private Button btBrowse;
        private Button btActivateFile;
        private Button btCancel;

        public FormLicenceData(FormTray fmTray, bool bUpgrade)
        {
            _fmTray = fmTray;
            _bUpgrade = bUpgrade;
            InitializeComponent();
            Text = Resources.StrFormLicData_Title;
            groupBoxOnline.Text = Resources.StrFormLicData_OnlineAct;
            labelAppID.Text = Resources.StrFormLicData_AppID + ":";
            labelClientName.Text = Resources.StrFormLicData_ClientName + ":";
            labelHUID.Text = Resources.StrFormLicData_HUID + ":";
            btActivate.Text = Resources.StrFormLicData_Activate;
            groupBoxFile.Text = Resources.StrFormLicData_FileAct;
            labelLicFile.Text = Resources.StrFormLicData_LicFile + ":";
            btBrowse.Text = Resources.StrFormLicData_Browse;
            btActivateFile.Text = Resources.StrFormLicData_Activate;
            btCancel.Text = Resources.StrGen_Cancel;

            // The application ID and client name start from the tray's current licence and can be
            // edited before activating.
            tbAppID.Text = _fmTray.Licence.AppID;
            tbClientName.Text = _fmTray.Licence.ClientName;
            string sHostUID;
            _fmTray.WcfProxy.LicenceGetHostUID(out sHostUID);
            tbHUID.Text = sHostUID;
        }

        private void btActivate_Click(object sender, EventArgs e)
        {
            bool bResult;
            string sLastError;
            // The call blocks the UI thread, so the wait cursor marks it, and the cursor is reset
            // before any message box appears.
            Cursor = Cursors.WaitCursor;
            CommunicationResult ret = _fmTray.WcfProxy.LicenceActivate(tbAppID.Text, tbClientName.Text, tbHUID.Text, _bUpgrade, out bResult, out sLastError);
            Cursor = Cursors.Default;
            // When the call itself fails, the out values are ignored, a connection error is shown
            // and the dialog stays open.
            if (ret != CommunicationResult.Ok)
            {
                MessageBox.Show(Resources.StrFormLicenceData_MB_ActFailNoInt, _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ShowActivationResult(bResult, sLastError);
        }

        private void btBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = Resources.StrFormLicenceLicenceFiles + "|*.*";
            dlg.Title = Resources.StrFormLicData_LicFile;
            // Cancelling the file dialog leaves the current path in place.
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            tbLicFile.Text = dlg.FileName;
        }

        // the licence file's content goes to the service, which may run on another machine
        private void btActivateFile_Click(object sender, EventArgs e)
        {
            string sFile;
            try
            {
                sFile = File.ReadAllText(tbLicFile.Text);
            }
            catch (Exception ex)
            {
                // A missing or unreadable file, or an empty path box, ends here with the exception
                // text and no service call.
                MessageBox.Show(ex.Message, _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            bool bResult;
            string sLastError;
            _fmTray.WcfProxy.LicenceFileActivate(sFile, out bResult, out sLastError);
            ShowActivationResult(bResult, sLastError);
        }

        private void ShowActivationResult(bool bResult, string sLastError)
        {
            if (!bResult)
            {
                // The service's error text follows the generic message after a blank line, and the
                // dialog stays open for another attempt.
                MessageBox.Show(Resources.StrFormLicenceData_MB_ActFail + "\n\n" + sLastError, _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(Resources.StrFormLicenceData_MB_ActSuccess, _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting DialogResult on a modal form closes it, so success is the only way here to
            // return OK; the Cancel button returns Cancel.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The captions set here are overwritten by resource strings in the constructor, which
        /// calls this first.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxOnline = new System.Windows.Forms.GroupBox();
            this.labelAppID = new System.Windows.Forms.Label();
            this.tbAppID = new System.Windows.Forms.TextBox();
            this.labelClientName = new System.Windows.Forms.Label();
            this.tbClientName = new System.Windows.Forms.TextBox();
            this.labelHUID = new System.Windows.Forms.Label();
            this.tbHUID = new System.Windows.Forms.TextBox();
            this.btActivate = new System.Windows.Forms.Button();
            this.groupBoxFile = new System.Windows.Forms.GroupBox();
            this.labelLicFile = new System.Windows.Forms.Label();
            this.tbLicFile = new System.Windows.Forms.TextBox();
            this.btBrowse = new System.Windows.Forms.Button();
            this.btActivateFile = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.groupBoxOnline.SuspendLayout();
            this.groupBoxFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxOnline
            // 
            this.groupBoxOnline.Controls.Add(this.labelAppID);
            this.groupBoxOnline.Controls.Add(this.tbAppID);
            this.groupBoxOnline.Controls.Add(this.labelClientName);
            this.groupBoxOnline.Controls.Add(this.tbClientName);
            this.groupBoxOnline.Controls.Add(this.labelHUID);
            this.groupBoxOnline.Controls.Add(this.tbHUID);
            this.groupBoxOnline.Controls.Add(this.btActivate);
            this.groupBoxOnline.Location = new System.Drawing.Point(12, 12);
            this.groupBoxOnline.Name = "groupBoxOnline";
            this.groupBoxOnline.Size = new System.Drawing.Size(430, 140);
            this.groupBoxOnline.TabIndex = 0;
            this.groupBoxOnline.TabStop = false;
            this.groupBoxOnline.Text = "Online activation";
            // 
            // labelAppID
            // 
            this.labelAppID.Location = new System.Drawing.Point(6, 20);
            this.labelAppID.Name = "labelAppID";
            this.labelAppID.Size = new System.Drawing.Size(130, 23);
            this.labelAppID.TabIndex = 0;
            this.labelAppID.Text = "Application ID:";
            this.labelAppID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAppID
            // 
            this.tbAppID.Location = new System.Drawing.Point(142, 22);
            this.tbAppID.Name = "tbAppID";
            this.tbAppID.Size = new System.Drawing.Size(270, 20);
            this.tbAppID.TabIndex = 1;
            // 
            // labelClientName
            // 
            this.labelClientName.Location = new System.Drawing.Point(6, 48);
            this.labelClientName.Name = "labelClientName";
            this.labelClientName.Size = new System.Drawing.Size(130, 23);
            this.labelClientName.TabIndex = 2;
            this.labelClientName.Text = "Client name:";
            this.labelClientName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbClientName
            // 
            this.tbClientName.Location = new System.Drawing.Point(142, 50);
            this.tbClientName.Name = "tbClientName";
            this.tbClientName.Size = new System.Drawing.Size(270, 20);
            this.tbClientName.TabIndex = 3;
            // 
            // labelHUID
            // 
            this.labelHUID.Location = new System.Drawing.Point(6, 76);
            this.labelHUID.Name = "labelHUID";
            this.labelHUID.Size = new System.Drawing.Size(130, 23);
            this.labelHUID.TabIndex = 4;
            this.labelHUID.Text = "Host ID:";
            this.labelHUID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbHUID
            // 
            this.tbHUID.Location = new System.Drawing.Point(142, 78);
            this.tbHUID.Name = "tbHUID";
            this.tbHUID.ReadOnly = true;
            this.tbHUID.Size = new System.Drawing.Size(270, 20);
            this.tbHUID.TabIndex = 5;
            // 
            // btActivate
            // 
            this.btActivate.Location = new System.Drawing.Point(337, 106);
            this.btActivate.Name = "btActivate";
            this.btActivate.Size = new System.Drawing.Size(75, 23);
            this.btActivate.TabIndex = 6;
            this.btActivate.Text = "Activate";
            this.btActivate.UseVisualStyleBackColor = true;
            this.btActivate.Click += new System.EventHandler(this.btActivate_Click);
            // 
            // groupBoxFile
            // 
            this.groupBoxFile.Controls.Add(this.labelLicFile);
            this.groupBoxFile.Controls.Add(this.tbLicFile);
            this.groupBoxFile.Controls.Add(this.btBrowse);
            this.groupBoxFile.Controls.Add(this.btActivateFile);
            this.groupBoxFile.Location = new System.Drawing.Point(12, 158);
            this.groupBoxFile.Name = "groupBoxFile";
            this.groupBoxFile.Size = new System.Drawing.Size(430, 84);
            this.groupBoxFile.TabIndex = 1;
            this.groupBoxFile.TabStop = false;
            this.groupBoxFile.Text = "Licence file";
            // 
            // labelLicFile
            // 
            this.labelLicFile.Location = new System.Drawing.Point(6, 20);
            this.labelLicFile.Name = "labelLicFile";
            this.labelLicFile.Size = new System.Drawing.Size(130, 23);
            this.labelLicFile.TabIndex = 0;
            this.labelLicFile.Text = "Licence file:";
            this.labelLicFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLicFile
            // 
            this.tbLicFile.Location = new System.Drawing.Point(142, 22);
            this.tbLicFile.Name = "tbLicFile";
            this.tbLicFile.Size = new System.Drawing.Size(189, 20);
            this.tbLicFile.TabIndex = 1;
            // 
            // btBrowse
            // 
            this.btBrowse.Location = new System.Drawing.Point(337, 20);
            this.btBrowse.Name = "btBrowse";
            this.btBrowse.Size = new System.Drawing.Size(75, 23);
            this.btBrowse.TabIndex = 2;
            this.btBrowse.Text = "Browse...";
            this.btBrowse.UseVisualStyleBackColor = true;
            this.btBrowse.Click += new System.EventHandler(this.btBrowse_Click);
            // 
            // btActivateFile
            // 
            this.btActivateFile.Location = new System.Drawing.Point(337, 50);
            this.btActivateFile.Name = "btActivateFile";
            this.btActivateFile.Size = new System.Drawing.Size(75, 23);
            this.btActivateFile.TabIndex = 3;
            this.btActivateFile.Text = "Activate";
            this.btActivateFile.UseVisualStyleBackColor = true;
            this.btActivateFile.Click += new System.EventHandler(this.btActivateFile_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(367, 250);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // FormLicenceData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(454, 285);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.groupBoxFile);
            this.Controls.Add(this.groupBoxOnline);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLicenceData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licence data";
            this.groupBoxOnline.ResumeLayout(false);
            this.groupBoxOnline.PerformLayout();
            this.groupBoxFile.ResumeLayout(false);
            this.groupBoxFile.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
