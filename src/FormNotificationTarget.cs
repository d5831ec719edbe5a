/*
 * Dialog that asks for one notification recipient: a type chosen from two combo entries and a
 * free-text email address or number. The caller reads the internal cbType and tbAddress after the
 * dialog closes. OK and Cancel set DialogResult, and Enter or Escape trigger them.
 */
using System.Windows.Forms;
using IxdeRia.Properties;

namespace IxdeRia
{
    public class FormNotificationTarget : Form
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label labelType;
        internal ComboBox cbType;
        private Label labelAddress;
        internal TextBox tbAddress;
        private Label labelExample;
        private Button btOK;
        private Button btCancel;

        public FormNotificationTarget()
        {
            this.InitializeComponent();
            this.btOK.Text = Resources.StrGen_OK;
            this.btCancel.Text = Resources.StrGen_Cancel;
            this.Text = Resources.StrGen_Recipient;
            this.labelType.Text = Resources.StrGen_Type + ":";
            this.labelAddress.Text = Resources.StrGen_Email + "/" + Resources.StrGen_Number + ":";
            this.labelExample.Text = Resources.StrFormNotificationTarget_Example;
            // Item order is part of the contract: index 0 is email and index 1 is SMS. Index 0 is
            // preselected, so the dialog opens on email.
            cbType.Items.Add(Resources.StrGen_Email);
            cbType.Items.Add(Resources.StrGen_SMS);
            cbType.SelectedIndex = 0;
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
            this.labelExample = new System.Windows.Forms.Label();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.labelAddress = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.labelType = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelExample);
            this.groupBox1.Controls.Add(this.tbAddress);
            this.groupBox1.Controls.Add(this.labelAddress);
            this.groupBox1.Controls.Add(this.cbType);
            this.groupBox1.Controls.Add(this.labelType);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(430, 120);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // labelType
            // 
            this.labelType.Location = new System.Drawing.Point(14, 17);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(132, 23);
            this.labelType.TabIndex = 0;
            this.labelType.Text = "Type:";
            this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(151, 19);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(150, 21);
            this.cbType.TabIndex = 1;
            // 
            // labelAddress
            // 
            this.labelAddress.Location = new System.Drawing.Point(14, 46);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(132, 23);
            this.labelAddress.TabIndex = 2;
            this.labelAddress.Text = "Email/Number:";
            this.labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAddress
            // 
            this.tbAddress.Location = new System.Drawing.Point(151, 48);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(260, 20);
            this.tbAddress.TabIndex = 3;
            // 
            // labelExample
            // 
            this.labelExample.Location = new System.Drawing.Point(14, 78);
            this.labelExample.Name = "labelExample";
            this.labelExample.Size = new System.Drawing.Size(397, 34);
            this.labelExample.TabIndex = 4;
            this.labelExample.Text = "Example";
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(286, 140);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(367, 140);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // FormNotificationTarget
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(454, 175);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNotificationTarget";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Recipient";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
