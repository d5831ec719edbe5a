/*
 * A modal dialog that edits a map icon's name, its size in percent and the position of its label.
 * The constructor localizes the captions and fills the label-position list. The size box allows 50
 * to 200 in steps of 10 and starts at 100.
 */
using System;
using System.Windows.Forms;
using IxdeRia.Properties;

namespace IxdeRia
{
    public class FormMapIconName : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelName;
        internal TextBox tbName;
        private Label labelSize;
        internal NumericUpDown nupSize;
        private Label labelLabelPos;
        /// <summary>
        /// The DropDownList style allows only a pick from the list. Each item's index matches the
        /// order in which the constructor adds it, so inserting or reordering items changes what
        /// each index means.
        /// </summary>
        internal ComboBox cbLabelPos;
        private Button btOK;
        private Button btCancel;

        public FormMapIconName()
        {
            this.InitializeComponent();
            // These captions are set after InitializeComponent so that they replace the designer's
            // text.
            this.btOK.Text = Resources.StrGen_OK;
            this.btCancel.Text = Resources.StrGen_Cancel;
            this.Text = Resources.StrFormMapIconName_Title;
            this.labelName.Text = Resources.StrFormMapIconName_Name + ":";
            this.labelSize.Text = Resources.StrFormMapIconName_Size + " (%):";
            this.labelLabelPos.Text = Resources.StrFormMapIconName_Label + ":";
            // same order as UCMapViewer.UCMapItem.TextPosition (MapIcon.LabelOptions)
            this.cbLabelPos.Items.Add(Resources.StrFormMapIconName_Hide);
            this.cbLabelPos.Items.Add(Resources.StrFormMapIconName_Bottom);
            this.cbLabelPos.Items.Add(Resources.StrFormMapIconName_Top);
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
            this.tbName = new System.Windows.Forms.TextBox();
            this.labelSize = new System.Windows.Forms.Label();
            this.nupSize = new System.Windows.Forms.NumericUpDown();
            this.labelLabelPos = new System.Windows.Forms.Label();
            this.cbLabelPos = new System.Windows.Forms.ComboBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nupSize)).BeginInit();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(100, 23);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Name:";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(118, 17);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(230, 20);
            this.tbName.TabIndex = 1;
            // 
            // labelSize
            // 
            this.labelSize.Location = new System.Drawing.Point(12, 44);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(100, 23);
            this.labelSize.TabIndex = 2;
            this.labelSize.Text = "Size (%):";
            this.labelSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nupSize
            // 
            this.nupSize.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupSize.Location = new System.Drawing.Point(118, 46);
            this.nupSize.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nupSize.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nupSize.Name = "nupSize";
            this.nupSize.Size = new System.Drawing.Size(61, 20);
            this.nupSize.TabIndex = 3;
            this.nupSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nupSize.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // labelLabelPos
            // 
            this.labelLabelPos.Location = new System.Drawing.Point(12, 73);
            this.labelLabelPos.Name = "labelLabelPos";
            this.labelLabelPos.Size = new System.Drawing.Size(100, 23);
            this.labelLabelPos.TabIndex = 4;
            this.labelLabelPos.Text = "Label:";
            this.labelLabelPos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbLabelPos
            // 
            this.cbLabelPos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLabelPos.FormattingEnabled = true;
            this.cbLabelPos.Location = new System.Drawing.Point(118, 75);
            this.cbLabelPos.Name = "cbLabelPos";
            this.cbLabelPos.Size = new System.Drawing.Size(121, 21);
            this.cbLabelPos.TabIndex = 5;
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(192, 114);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 6;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(273, 114);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // FormMapIconName
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(360, 149);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.cbLabelPos);
            this.Controls.Add(this.labelLabelPos);
            this.Controls.Add(this.nupSize);
            this.Controls.Add(this.labelSize);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMapIconName";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Label";
            ((System.ComponentModel.ISupportInitialize)(this.nupSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
