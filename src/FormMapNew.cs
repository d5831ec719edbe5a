/*
 * A dialog for adding a map: the user types a name and picks an image file. OK stays disabled
 * until both boxes hold text. The file box is read-only, so only the Browse dialog fills it. When
 * the dialog closes with OK, each existing map is checked, and closing is stopped with a warning
 * if a map already uses the same name or the same image file name, ignoring case.
 */
using System;
using System.IO;
using System.Windows.Forms;
using IxdeRia.Properties;
using IxdeRia.WCF;

namespace IxdeRia
{
    public class FormMapNew : Form
    {
        private FormTray _fmTray;
        /// <summary>
        /// These are the existing maps that the closing check compares against; the loop there
        /// iterates this array, so it must not be null when OK is pressed.
        /// </summary>
        private MapLocal[] _arrMaps;
        private System.ComponentModel.IContainer components = null;
        private Label labelName;
        internal TextBox tbDescription;
        private Label labelFile;
        internal TextBox tbFileName;
        private Button btBrowse;
        private Button btOK;
        private Button btCancel;

        public FormMapNew(FormTray fmTray, MapLocal[] arrMaps)
        {
            _fmTray = fmTray;
            _arrMaps = arrMaps;
            this.InitializeComponent();
            this.btOK.Text = Resources.StrGen_OK;
            this.btCancel.Text = Resources.StrGen_Cancel;
            this.btBrowse.Text = Resources.StrFormMapNew_Browse;
            this.Text = Resources.StrFormMapNew_Title;
            this.labelName.Text = Resources.StrFormMapNew_Name + ":";
            this.labelFile.Text = Resources.StrFormMapNew_File + ":";
            // This is called once by hand because no TextChanged event has fired yet, so OK starts
            // disabled while both boxes are empty.
            tb_TextChanged(null, null);
        }

        void tb_TextChanged(object sender, EventArgs e)
        {
            // Both text boxes share this handler, so editing either one re-evaluates the button.
            btOK.Enabled = (tbDescription.Text.Length > 0) && (tbFileName.Text.Length > 0);
        }

        void btBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = Resources.StrFormMapNew_SelectFile;
            dlg.Filter = Resources.StrFormMapNew_ImageFiles + "|*.bmp;*.gif;*.jpg;*.jpeg;*.png";
            if (dlg.ShowDialog() == DialogResult.OK)
                tbFileName.Text = dlg.FileName;
        }

        // a map's name and its image file (kept on the server as Maps\<file name>) may be used once only
        void FormMapNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel and the window's close button skip the check, so only an OK close is
            // validated.
            if (DialogResult != DialogResult.OK)
                return;
            foreach (MapLocal map in _arrMaps)
            {
                string sError = null;
                if (string.Equals(map.MapName, tbDescription.Text, StringComparison.OrdinalIgnoreCase))
                    sError = Resources.StrFormMapNew_MB_AlreadyExists;
                else if (string.Equals(map.MapImage, Path.GetFileName(tbFileName.Text), StringComparison.OrdinalIgnoreCase))
                    sError = Resources.StrFormMapNew_MB_AlreadyExists1;
                if (sError != null)
                {
                    MessageBox.Show(sError, _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // This keeps the dialog open so the user can correct the input; the first
                    // conflicting map ends the loop.
                    e.Cancel = true;
                    return;
                }
            }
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
            this.labelName = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.labelFile = new System.Windows.Forms.Label();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.btBrowse = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(90, 23);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Name:";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(108, 17);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(300, 20);
            this.tbDescription.TabIndex = 1;
            this.tbDescription.TextChanged += new System.EventHandler(this.tb_TextChanged);
            // 
            // labelFile
            // 
            this.labelFile.Location = new System.Drawing.Point(12, 44);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(90, 23);
            this.labelFile.TabIndex = 2;
            this.labelFile.Text = "File:";
            this.labelFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(108, 46);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.ReadOnly = true;
            this.tbFileName.Size = new System.Drawing.Size(300, 20);
            this.tbFileName.TabIndex = 3;
            this.tbFileName.TextChanged += new System.EventHandler(this.tb_TextChanged);
            // 
            // btBrowse
            // 
            this.btBrowse.Location = new System.Drawing.Point(414, 44);
            this.btBrowse.Name = "btBrowse";
            this.btBrowse.Size = new System.Drawing.Size(90, 23);
            this.btBrowse.TabIndex = 4;
            this.btBrowse.Text = "Browse...";
            this.btBrowse.UseVisualStyleBackColor = true;
            this.btBrowse.Click += new System.EventHandler(this.btBrowse_Click);
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(348, 86);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 5;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(429, 86);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // FormMapNew
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(516, 121);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btBrowse);
            this.Controls.Add(this.tbFileName);
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMapNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New map";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMapNew_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
