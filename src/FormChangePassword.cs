/*
 * A modal dialog that lets a user set a new password. OK is enabled only while the new and
 * confirmation boxes hold the same non-empty text. On click, the current password is checked by
 * logging in again through the service. Only if that login succeeds as the same user id does it
 * write the new password into the User object it was given and close with OK; the form sends
 * nothing further to the service.
 */
using System;
using System.Windows.Forms;
using IxdeRia.Properties;
using IxdeRia.WCF;

namespace IxdeRia
{
    public class FormChangePassword : Form
    {
        private FormTray _fmTray;
        /// <summary>
        /// This is the caller's object, and its Password is overwritten on success, so the caller
        /// sees the change through its own reference.
        /// </summary>
        internal User User;
        private System.ComponentModel.IContainer components = null;
        private Label labelHint;
        private Label labelCurrentPassword;
        internal TextBox tbCurrentPassword;
        private Label labelNewPassword;
        internal TextBox tbNewPassword;
        private Label labelConfirmPassword;
        internal TextBox tbConfirmPassword;
        private Button btOK;
        private Button btCancel;

        public FormChangePassword(FormTray fmTray, User user)
        {
            _fmTray = fmTray;
            User = user;
            InitializeComponent();
            Text = Resources.StrFormChangePass_Title;
            labelHint.Text = Resources.StrFormChangePass_Enter;
            labelCurrentPassword.Text = Resources.StrFormChangePass_CurrentPass + ":";
            labelNewPassword.Text = Resources.StrFormChangePass_NewPass + ":";
            labelConfirmPassword.Text = Resources.StrFormChangePass_Confirm + ":";
            btOK.Text = Resources.StrGen_OK;
            btCancel.Text = Resources.StrGen_Cancel;
        }

        /// <summary>
        /// Wired to both the new and the confirm box, so the check runs whichever one changes;
        /// "abc"/"abc" enables OK, while "abc"/"ab" or two empty boxes do not.
        /// </summary>
        private void tbNewPassword_TextChanged(object sender, EventArgs e)
        {
            btOK.Enabled = tbNewPassword.Text != "" && tbNewPassword.Text == tbConfirmPassword.Text;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // the current password must log the user in
            User u;
            // The id check rejects a login that succeeds as a different user; because ||
            // short-circuits, u is only read when the call returned Ok.
            if (_fmTray.WcfProxy.UserLogin(User.Name, tbCurrentPassword.Text, out u) != CommunicationResult.Ok || u.Id != User.Id)
            {
                MessageBox.Show(Resources.StrFormChangePassword_MB_InvalidUser, _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // The current password must then be typed again, and the dialog stays open because
                // no DialogResult is set.
                tbCurrentPassword.Text = "";
                return;
            }
            // btOK has no DialogResult of its own, so only this assignment closes the dialog, and
            // only after the login check passed.
            User.Password = tbNewPassword.Text;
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

        private void InitializeComponent()
        {
            this.labelHint = new System.Windows.Forms.Label();
            this.labelCurrentPassword = new System.Windows.Forms.Label();
            this.tbCurrentPassword = new System.Windows.Forms.TextBox();
            this.labelNewPassword = new System.Windows.Forms.Label();
            this.tbNewPassword = new System.Windows.Forms.TextBox();
            this.labelConfirmPassword = new System.Windows.Forms.Label();
            this.tbConfirmPassword = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHint
            // 
            this.labelHint.Location = new System.Drawing.Point(12, 9);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new System.Drawing.Size(356, 32);
            this.labelHint.TabIndex = 0;
            // 
            // labelCurrentPassword
            // 
            this.labelCurrentPassword.Location = new System.Drawing.Point(12, 48);
            this.labelCurrentPassword.Name = "labelCurrentPassword";
            this.labelCurrentPassword.Size = new System.Drawing.Size(160, 23);
            this.labelCurrentPassword.TabIndex = 1;
            this.labelCurrentPassword.Text = "Current password:";
            this.labelCurrentPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCurrentPassword
            // 
            this.tbCurrentPassword.Location = new System.Drawing.Point(178, 50);
            this.tbCurrentPassword.Name = "tbCurrentPassword";
            this.tbCurrentPassword.Size = new System.Drawing.Size(190, 20);
            this.tbCurrentPassword.TabIndex = 2;
            this.tbCurrentPassword.UseSystemPasswordChar = true;
            // 
            // labelNewPassword
            // 
            this.labelNewPassword.Location = new System.Drawing.Point(12, 78);
            this.labelNewPassword.Name = "labelNewPassword";
            this.labelNewPassword.Size = new System.Drawing.Size(160, 23);
            this.labelNewPassword.TabIndex = 3;
            this.labelNewPassword.Text = "New password:";
            this.labelNewPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbNewPassword
            // 
            this.tbNewPassword.Location = new System.Drawing.Point(178, 80);
            this.tbNewPassword.Name = "tbNewPassword";
            this.tbNewPassword.Size = new System.Drawing.Size(190, 20);
            this.tbNewPassword.TabIndex = 4;
            this.tbNewPassword.UseSystemPasswordChar = true;
            this.tbNewPassword.TextChanged += new System.EventHandler(this.tbNewPassword_TextChanged);
            // 
            // labelConfirmPassword
            // 
            this.labelConfirmPassword.Location = new System.Drawing.Point(12, 108);
            this.labelConfirmPassword.Name = "labelConfirmPassword";
            this.labelConfirmPassword.Size = new System.Drawing.Size(160, 23);
            this.labelConfirmPassword.TabIndex = 5;
            this.labelConfirmPassword.Text = "Confirm new password:";
            this.labelConfirmPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbConfirmPassword
            // 
            this.tbConfirmPassword.Location = new System.Drawing.Point(178, 110);
            this.tbConfirmPassword.Name = "tbConfirmPassword";
            this.tbConfirmPassword.Size = new System.Drawing.Size(190, 20);
            this.tbConfirmPassword.TabIndex = 6;
            this.tbConfirmPassword.UseSystemPasswordChar = true;
            this.tbConfirmPassword.TextChanged += new System.EventHandler(this.tbNewPassword_TextChanged);
            // 
            // btOK
            // 
            this.btOK.Enabled = false;
            this.btOK.Location = new System.Drawing.Point(212, 145);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 7;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(293, 145);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // FormChangePassword
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(380, 180);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tbConfirmPassword);
            this.Controls.Add(this.labelConfirmPassword);
            this.Controls.Add(this.tbNewPassword);
            this.Controls.Add(this.labelNewPassword);
            this.Controls.Add(this.tbCurrentPassword);
            this.Controls.Add(this.labelCurrentPassword);
            this.Controls.Add(this.labelHint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChangePassword";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
