/*
 * Dialog that shows a panel's address, type and description read-only and lets the user add it,
 * replace a listed panel, update a listed panel or ignore it. Radio and combo changes all go to
 * one handler, which enables the matching combo and blocks OK until a needed panel is picked; the
 * choice stays in the internal controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FontAwesome.Sharp;
using IxdeRia.Properties;

namespace IxdeRia
{
    public class FormJsonImport : Form
    {
        internal string DefaultUpdatePanel;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label labelAddress;
        internal TextBox tbAddress;
        private Label labelPanType;
        internal TextBox tbPanType;
        private Label labelDescription;
        internal TextBox tbDescription;
        private GroupBox groupBox2;
        internal RadioButton rbAdd;
        internal RadioButton rbReplace;
        internal ComboBox cbReplacePanel;
        internal RadioButton rbUpdate;
        internal ComboBox cbUpdatePanel;
        internal RadioButton rbIgnore;
        internal PictureBox pBoxWarning;
        internal Label lbMaxPanels;
        private Button btOK;
        private Button btCancel;

        public FormJsonImport()
        {
            this.InitializeComponent();
            this.btOK.Text = Resources.StrGen_OK;
            this.btCancel.Text = Resources.StrGen_Cancel;
            this.Text = Resources.StrFormJsonImport_Title;
            this.labelAddress.Text = Resources.StrGen_Panel + ":";
            this.labelPanType.Text = Resources.StrGen_Type + ":";
            this.labelDescription.Text = Resources.StrGen_Description + ":";
            this.rbAdd.Text = Resources.StrGen_Add;
            this.rbReplace.Text = Resources.StrGen_Replace;
            this.rbUpdate.Text = Resources.StrGen_Update;
            this.rbIgnore.Text = Resources.StrGen_Ignore;
            this.lbMaxPanels.Text = Resources.StrFormJsonImport_MaxLicensed;
            this.pBoxWarning.Image = IconChar.ExclamationTriangle.ToBitmap(Color.Orange, 32);
        }

        void FormJsonImport_Load(object sender, EventArgs e)
        {
            // A null default is treated as empty, and no exact match gives -1, which leaves
            // nothing selected; the combos are read here, so they must be filled before the form
            // loads.
            cbUpdatePanel.SelectedIndex = cbUpdatePanel.FindStringExact(DefaultUpdatePanel ?? "");
            rbReplace.Enabled = cbReplacePanel.Items.Count > 0;
            rbUpdate.Enabled = cbUpdatePanel.Items.Count > 0;
            // Called directly so the enabled states are set even when no event fired; the handler
            // ignores its arguments.
            rb_CheckedChanged(null, null);
        }

        // a panel to replace or update is to be chosen: without one the import would add a new panel
        void rb_CheckedChanged(object sender, EventArgs e)
        {
            cbReplacePanel.Enabled = rbReplace.Checked;
            cbUpdatePanel.Enabled = rbUpdate.Checked;
            // For example, Replace checked with no panel chosen disables OK, while Add or Ignore
            // leaves it enabled.
            btOK.Enabled = !(rbReplace.Checked && cbReplacePanel.SelectedItem == null) && !(rbUpdate.Checked && cbUpdatePanel.SelectedItem == null);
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
        /// Ignore has no handler of its own: checking it unchecks the previously checked button,
        /// whose handler then runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelAddress = new System.Windows.Forms.Label();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.labelPanType = new System.Windows.Forms.Label();
            this.tbPanType = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbAdd = new System.Windows.Forms.RadioButton();
            this.rbReplace = new System.Windows.Forms.RadioButton();
            this.cbReplacePanel = new System.Windows.Forms.ComboBox();
            this.rbUpdate = new System.Windows.Forms.RadioButton();
            this.cbUpdatePanel = new System.Windows.Forms.ComboBox();
            this.rbIgnore = new System.Windows.Forms.RadioButton();
            this.pBoxWarning = new System.Windows.Forms.PictureBox();
            this.lbMaxPanels = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelAddress);
            this.groupBox1.Controls.Add(this.tbAddress);
            this.groupBox1.Controls.Add(this.labelPanType);
            this.groupBox1.Controls.Add(this.tbPanType);
            this.groupBox1.Controls.Add(this.labelDescription);
            this.groupBox1.Controls.Add(this.tbDescription);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(430, 118);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // labelAddress
            // 
            this.labelAddress.Location = new System.Drawing.Point(34, 16);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(118, 23);
            this.labelAddress.TabIndex = 0;
            this.labelAddress.Text = "Panel:";
            this.labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAddress
            // 
            this.tbAddress.Location = new System.Drawing.Point(157, 18);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.ReadOnly = true;
            this.tbAddress.Size = new System.Drawing.Size(61, 20);
            this.tbAddress.TabIndex = 1;
            // 
            // labelPanType
            // 
            this.labelPanType.Location = new System.Drawing.Point(34, 48);
            this.labelPanType.Name = "labelPanType";
            this.labelPanType.Size = new System.Drawing.Size(118, 23);
            this.labelPanType.TabIndex = 2;
            this.labelPanType.Text = "Type:";
            this.labelPanType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPanType
            // 
            this.tbPanType.Location = new System.Drawing.Point(157, 50);
            this.tbPanType.Name = "tbPanType";
            this.tbPanType.ReadOnly = true;
            this.tbPanType.Size = new System.Drawing.Size(184, 20);
            this.tbPanType.TabIndex = 3;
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
            this.tbDescription.ReadOnly = true;
            this.tbDescription.Size = new System.Drawing.Size(242, 20);
            this.tbDescription.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbAdd);
            this.groupBox2.Controls.Add(this.rbReplace);
            this.groupBox2.Controls.Add(this.cbReplacePanel);
            this.groupBox2.Controls.Add(this.rbUpdate);
            this.groupBox2.Controls.Add(this.cbUpdatePanel);
            this.groupBox2.Controls.Add(this.rbIgnore);
            this.groupBox2.Location = new System.Drawing.Point(12, 136);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(430, 130);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // rbAdd
            // 
            this.rbAdd.Location = new System.Drawing.Point(20, 16);
            this.rbAdd.Name = "rbAdd";
            this.rbAdd.Size = new System.Drawing.Size(130, 24);
            this.rbAdd.TabIndex = 0;
            this.rbAdd.Text = "Add";
            this.rbAdd.UseVisualStyleBackColor = true;
            this.rbAdd.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbReplace
            // 
            this.rbReplace.Location = new System.Drawing.Point(20, 44);
            this.rbReplace.Name = "rbReplace";
            this.rbReplace.Size = new System.Drawing.Size(130, 24);
            this.rbReplace.TabIndex = 1;
            this.rbReplace.Text = "Replace";
            this.rbReplace.UseVisualStyleBackColor = true;
            this.rbReplace.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // cbReplacePanel
            // 
            this.cbReplacePanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReplacePanel.FormattingEnabled = true;
            this.cbReplacePanel.Location = new System.Drawing.Point(157, 46);
            this.cbReplacePanel.Name = "cbReplacePanel";
            this.cbReplacePanel.Size = new System.Drawing.Size(242, 21);
            this.cbReplacePanel.TabIndex = 2;
            this.cbReplacePanel.SelectedIndexChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbUpdate
            // 
            this.rbUpdate.Location = new System.Drawing.Point(20, 72);
            this.rbUpdate.Name = "rbUpdate";
            this.rbUpdate.Size = new System.Drawing.Size(130, 24);
            this.rbUpdate.TabIndex = 3;
            this.rbUpdate.Text = "Update";
            this.rbUpdate.UseVisualStyleBackColor = true;
            this.rbUpdate.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // cbUpdatePanel
            // 
            this.cbUpdatePanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUpdatePanel.FormattingEnabled = true;
            this.cbUpdatePanel.Location = new System.Drawing.Point(157, 74);
            this.cbUpdatePanel.Name = "cbUpdatePanel";
            this.cbUpdatePanel.Size = new System.Drawing.Size(242, 21);
            this.cbUpdatePanel.TabIndex = 4;
            this.cbUpdatePanel.SelectedIndexChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbIgnore
            // 
            this.rbIgnore.Location = new System.Drawing.Point(20, 100);
            this.rbIgnore.Name = "rbIgnore";
            this.rbIgnore.Size = new System.Drawing.Size(130, 24);
            this.rbIgnore.TabIndex = 5;
            this.rbIgnore.Text = "Ignore";
            this.rbIgnore.UseVisualStyleBackColor = true;
            // 
            // pBoxWarning
            // 
            this.pBoxWarning.Location = new System.Drawing.Point(12, 274);
            this.pBoxWarning.Name = "pBoxWarning";
            this.pBoxWarning.Size = new System.Drawing.Size(32, 32);
            this.pBoxWarning.TabIndex = 2;
            this.pBoxWarning.TabStop = false;
            this.pBoxWarning.Visible = false;
            // 
            // lbMaxPanels
            // 
            this.lbMaxPanels.ForeColor = System.Drawing.Color.DarkRed;
            this.lbMaxPanels.Location = new System.Drawing.Point(50, 272);
            this.lbMaxPanels.Name = "lbMaxPanels";
            this.lbMaxPanels.Size = new System.Drawing.Size(392, 36);
            this.lbMaxPanels.TabIndex = 3;
            this.lbMaxPanels.Visible = false;
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(286, 316);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(367, 316);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // FormJsonImport
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(454, 351);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pBoxWarning);
            this.Controls.Add(this.lbMaxPanels);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormJsonImport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import";
            this.Load += new System.EventHandler(this.FormJsonImport_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWarning)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
