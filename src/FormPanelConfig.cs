/*
 * Dialog that edits a panel's type, description and enabled state in place. The constructor copies
 * the given Panel into the controls and shows its number read-only. Its FormClosing handler writes
 * the edits back into that same object only when the result is OK; on any other result the Panel
 * is left untouched.
 */
using System;
using System.Windows.Forms;
using IxdeRia.WCF;
using IxdeRia.Properties;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormPanelConfig : Form
    {
        internal Panel Panel;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label labelNumber;
        internal TextBox tbNumber;
        private Label labelType;
        internal ComboBox cbType;
        private Label labelDescription;
        internal TextBox tbDescription;
        internal CheckBox cbEnabled;
        private Button btOK;
        private Button btCancel;

        public FormPanelConfig(FormTray fmTray, Panel panel)
        {
            Panel = panel;
            this.InitializeComponent();
            this.btOK.Text = Resources.StrGen_OK;
            this.btCancel.Text = Resources.StrGen_Cancel;
            this.Text = Resources.StrFormPanelConfig_Title;
            this.labelNumber.Text = Resources.StrGen_Number + ":";
            this.labelType.Text = Resources.StrGen_Type + ":";
            this.labelDescription.Text = Resources.StrGen_Description + ":";
            this.cbEnabled.Text = Resources.StrGen_Enabled;

            // Items are added in Enum.GetValues order, so each combo index equals the position in
            // that array, and the closing handler relies on this to map the selection back. If the
            // panel's type matches no value, nothing is selected.
            foreach (PanelType type in Enum.GetValues(typeof(PanelType)))
            {
                int nIdx = cbType.Items.Add(Helper.GetDescriptionFromPanelType(type, fmTray._nOEMId));
                if (type == panel.PanType)
                {
                    cbType.SelectedIndex = nIdx;
                }
            }
            tbNumber.Text = panel.PanelNumber.ToString();
            tbDescription.Text = panel.Description;
            // Only SoftDisabled shows unchecked; every other status shows checked.
            cbEnabled.Checked = panel.Status != PanelStatus.SoftDisabled;
        }

        void FormPanelConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                return;
            }
            Panel.PanType = (PanelType)Enum.GetValues(typeof(PanelType)).GetValue(cbType.SelectedIndex);
            Panel.Description = tbDescription.Text;
            // A checked box always writes Normal, so any other status the panel had becomes Normal
            // on OK.
            Panel.Status = cbEnabled.Checked ? PanelStatus.Normal : PanelStatus.SoftDisabled;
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
            this.labelType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.cbEnabled = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelNumber);
            this.groupBox1.Controls.Add(this.tbNumber);
            this.groupBox1.Controls.Add(this.labelType);
            this.groupBox1.Controls.Add(this.cbType);
            this.groupBox1.Controls.Add(this.labelDescription);
            this.groupBox1.Controls.Add(this.tbDescription);
            this.groupBox1.Controls.Add(this.cbEnabled);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(430, 150);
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
            // labelType
            // 
            this.labelType.Location = new System.Drawing.Point(34, 48);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(118, 23);
            this.labelType.TabIndex = 2;
            this.labelType.Text = "Type:";
            this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(157, 50);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(184, 21);
            this.cbType.TabIndex = 3;
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(34, 80);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(118, 23);
            this.labelDescription.TabIndex = 4;
            this.labelDescription.Text = "Description:";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(157, 82);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(242, 20);
            this.tbDescription.TabIndex = 5;
            // 
            // cbEnabled
            // 
            this.cbEnabled.Location = new System.Drawing.Point(157, 112);
            this.cbEnabled.Name = "cbEnabled";
            this.cbEnabled.Size = new System.Drawing.Size(184, 24);
            this.cbEnabled.TabIndex = 6;
            this.cbEnabled.Text = "Enabled";
            this.cbEnabled.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(286, 168);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(367, 168);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // FormPanelConfig
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(454, 203);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPanelConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Panel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPanelConfig_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
