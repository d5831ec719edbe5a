/*
 * Edits one device's type, description and camera URL in a modal dialog, with its address and zone
 * shown read-only. The constructor fills the type list with one entry per DeviceType value in enum
 * order and selects the device's current type. FormClosing maps the selected index back through
 * that same order. Changes are written into the Device object only when the dialog closes with OK,
 * so Cancel or closing the window leaves it untouched. The Test button is shown only when the
 * caller reports ffplay as available, and it opens the typed URL in that player.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using IxdeRia.WCF;
using IxdeRia.Properties;

namespace IxdeRia
{
    public class FormDeviceConfig : Form
    {
        /// <summary>
        /// This is the caller's device, edited in place when the dialog closes with OK.
        /// </summary>
        internal Device Dev;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label labelAddress;
        internal TextBox tbAddress;
        private Label labelZone;
        internal TextBox tbZone;
        private Label labelType;
        internal ComboBox cbType;
        private Label labelDescription;
        internal TextBox tbDescription;
        private Label labelCameraURL;
        internal TextBox tbCameraURL;
        private Button btTest;
        private Button btOK;
        private Button btCancel;

        public FormDeviceConfig(bool bFFPlayAvailable, int nOEMId, Device dev, string sPanel, string sZone)
        {
            Dev = dev;
            this.InitializeComponent();
            this.btOK.Text = Resources.StrGen_OK;
            this.btCancel.Text = Resources.StrGen_Cancel;
            this.btTest.Text = Resources.StrGen_Test;
            this.Text = Resources.StrFormDeviceConfig_Title;
            this.labelAddress.Text = Resources.StrGen_Address + ":";
            this.labelZone.Text = Resources.StrGen_Zone + ":";
            this.labelType.Text = Resources.StrGen_Type + ":";
            this.labelDescription.Text = Resources.StrGen_Description + ":";
            this.labelCameraURL.Text = Resources.StrGen_CameraURL + ":";
            btTest.Visible = bFFPlayAvailable;

            // Items are added in Enum.GetValues order, so an item's index equals the value's
            // position there, which FormClosing relies on. If no value matches dev.DevType,
            // nothing is preselected.
            foreach (DeviceType type in Enum.GetValues(typeof(DeviceType)))
            {
                int nIdx = cbType.Items.Add(Helper.GetDescriptionFromDevType(type, nOEMId));
                if (type == dev.DevType)
                {
                    cbType.SelectedIndex = nIdx;
                }
            }
            // Panel "2", loop 1 and address 7 give "2.1.007", because the address is zero-padded
            // to three digits.
            tbAddress.Text = sPanel + "." + dev.Loop.ToString() + "." + dev.Address.ToString("000");
            tbZone.Text = sZone;
            tbDescription.Text = dev.Description;
            tbCameraURL.Text = dev.CameraURL;
        }

        void btTest_Click(object sender, EventArgs e)
        {
            // The URL is wrapped in double quotes so that one containing spaces reaches ffplay as
            // a single argument.
            Process.Start("ffplay", "\"" + tbCameraURL.Text + "\"");
        }

        void FormDeviceConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The OK button sets DialogResult before the form closes, so this test separates OK
            // from Cancel, the close box and Escape.
            if (DialogResult != DialogResult.OK)
            {
                return;
            }
            // The index-to-value mapping mirrors the constructor's fill order; for example, index
            // 2 picks the third value of DeviceType.
            Dev.DevType = (DeviceType)Enum.GetValues(typeof(DeviceType)).GetValue(cbType.SelectedIndex);
            Dev.Description = tbDescription.Text;
            Dev.CameraURL = tbCameraURL.Text;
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
            this.labelZone = new System.Windows.Forms.Label();
            this.tbZone = new System.Windows.Forms.TextBox();
            this.labelType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.labelCameraURL = new System.Windows.Forms.Label();
            this.tbCameraURL = new System.Windows.Forms.TextBox();
            this.btTest = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelAddress);
            this.groupBox1.Controls.Add(this.tbAddress);
            this.groupBox1.Controls.Add(this.labelZone);
            this.groupBox1.Controls.Add(this.tbZone);
            this.groupBox1.Controls.Add(this.labelType);
            this.groupBox1.Controls.Add(this.cbType);
            this.groupBox1.Controls.Add(this.labelDescription);
            this.groupBox1.Controls.Add(this.tbDescription);
            this.groupBox1.Controls.Add(this.labelCameraURL);
            this.groupBox1.Controls.Add(this.tbCameraURL);
            this.groupBox1.Controls.Add(this.btTest);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(430, 182);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // labelAddress
            // 
            this.labelAddress.Location = new System.Drawing.Point(34, 16);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(118, 23);
            this.labelAddress.TabIndex = 0;
            this.labelAddress.Text = "Address:";
            this.labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAddress
            // 
            this.tbAddress.Location = new System.Drawing.Point(157, 18);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.ReadOnly = true;
            this.tbAddress.Size = new System.Drawing.Size(100, 20);
            this.tbAddress.TabIndex = 1;
            // 
            // labelZone
            // 
            this.labelZone.Location = new System.Drawing.Point(34, 48);
            this.labelZone.Name = "labelZone";
            this.labelZone.Size = new System.Drawing.Size(118, 23);
            this.labelZone.TabIndex = 2;
            this.labelZone.Text = "Zone:";
            this.labelZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbZone
            // 
            this.tbZone.Location = new System.Drawing.Point(157, 50);
            this.tbZone.Name = "tbZone";
            this.tbZone.ReadOnly = true;
            this.tbZone.Size = new System.Drawing.Size(242, 20);
            this.tbZone.TabIndex = 3;
            // 
            // labelType
            // 
            this.labelType.Location = new System.Drawing.Point(34, 80);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(118, 23);
            this.labelType.TabIndex = 4;
            this.labelType.Text = "Type:";
            this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(157, 82);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(184, 21);
            this.cbType.TabIndex = 5;
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(34, 112);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(118, 23);
            this.labelDescription.TabIndex = 6;
            this.labelDescription.Text = "Description:";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(157, 114);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(242, 20);
            this.tbDescription.TabIndex = 7;
            // 
            // labelCameraURL
            // 
            this.labelCameraURL.Location = new System.Drawing.Point(34, 144);
            this.labelCameraURL.Name = "labelCameraURL";
            this.labelCameraURL.Size = new System.Drawing.Size(118, 23);
            this.labelCameraURL.TabIndex = 8;
            this.labelCameraURL.Text = "Camera URL:";
            this.labelCameraURL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCameraURL
            // 
            this.tbCameraURL.Location = new System.Drawing.Point(157, 146);
            this.tbCameraURL.Name = "tbCameraURL";
            this.tbCameraURL.Size = new System.Drawing.Size(184, 20);
            this.tbCameraURL.TabIndex = 9;
            // 
            // btTest
            // 
            this.btTest.Location = new System.Drawing.Point(347, 145);
            this.btTest.Name = "btTest";
            this.btTest.Size = new System.Drawing.Size(75, 23);
            this.btTest.TabIndex = 10;
            this.btTest.Text = "Test";
            this.btTest.UseVisualStyleBackColor = true;
            this.btTest.Click += new System.EventHandler(this.btTest_Click);
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(286, 200);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(367, 200);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // FormDeviceConfig
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(454, 235);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDeviceConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Device";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDeviceConfig_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
