/*
 * A modal dialog edits the description of one zone. The constructor fills the localized captions
 * and copies the zone's number and description into the text boxes. On closing with OK, only the
 * description text is written back into Zone; Cancel or any other close leaves Zone as it was.
 */
using System;
using System.Windows.Forms;
using IxdeRia.WCF;
using IxdeRia.Properties;

namespace IxdeRia
{
    public class FormZoneConfig : Form
    {
        /// <summary>
        /// Holds the zone handed to the constructor; the closing handler writes the edited
        /// description back here, and callers read the result from this field.
        /// </summary>
        internal Zone Zone;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label labelNumber;
        internal TextBox tbNumber;
        private Label labelDescription;
        internal TextBox tbDescription;
        private Button btOK;
        private Button btCancel;

        public FormZoneConfig(Zone zone)
        {
            Zone = zone;
            this.InitializeComponent();
            this.btOK.Text = Resources.StrGen_OK;
            this.btCancel.Text = Resources.StrGen_Cancel;
            this.Text = Resources.StrFormZoneConfig_Title;
            this.labelNumber.Text = Resources.StrGen_Number + ":";
            this.labelDescription.Text = Resources.StrGen_Description + ":";
            // The number is display only: its box is read-only, and the closing handler never
            // reads it back.
            tbNumber.Text = zone.ZoneNumber.ToString();
            tbDescription.Text = zone.Description;
        }

        void FormZoneConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The OK and Cancel buttons set DialogResult before the form closes, so this branch
            // runs only after OK, and an empty description box is stored as an empty string.
            if (DialogResult == DialogResult.OK)
            {
                Zone.Description = tbDescription.Text;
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelNumber = new System.Windows.Forms.Label();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelNumber);
            this.groupBox1.Controls.Add(this.tbNumber);
            this.groupBox1.Controls.Add(this.labelDescription);
            this.groupBox1.Controls.Add(this.tbDescription);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(430, 86);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // labelNumber
            // 
            this.labelNumber.Location = new System.Drawing.Point(34, 16);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(118, 23);
            this.labelNumber.TabIndex = 0;
            this.labelNumber.Text = "Number:";
            this.labelNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new System.Drawing.Point(157, 18);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.ReadOnly = true;
            this.tbNumber.Size = new System.Drawing.Size(61, 20);
            this.tbNumber.TabIndex = 1;
            this.tbNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(34, 48);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(118, 23);
            this.labelDescription.TabIndex = 2;
            this.labelDescription.Text = "Description:";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(157, 50);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(242, 20);
            this.tbDescription.TabIndex = 3;
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(286, 104);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(367, 104);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // FormZoneConfig
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(454, 139);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormZoneConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zone";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormZoneConfig_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
