/*
 * Dialog for editing one system connection: description, number, IP address, port, protocol
 * time-out and retries, and optionally loop layout. The constructor localizes the captions. If
 * loop settings are not wanted, it hides that group and moves the buttons, outer group and client
 * area up by its height. tbIPAddress_TextChanged runs on Load and on each description, IP, port or
 * number change. It enables OK only when description and IP are filled in and no entry in the
 * supplied list matches IP, port and number, apart from the entry whose Id equals
 * SystemConnectionId.
 */
using System;
using System.Windows.Forms;
using System.Net;
using IxdeRia.WCF;
using IxdeRia.Properties;
using FontAwesome.Sharp;
using System.Drawing;
using System.Collections.Generic;

namespace IxdeRia
{
    public class FormSystemConfig : Form
    {
        /// <summary>
        /// Id of the entry being edited; zero or less means none, so any match counts as a
        /// duplicate.
        /// </summary>
        long _nId = 0;
        /// <summary>
        /// Iterated without a null test, so callers must pass an array, even an empty one.
        /// </summary>
        QUANOMEXSystem[] _listSysConnections = null;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label labelPort;
        internal TextBox tbIPAddress;
        private Label labelIPAddress;
        internal TextBox tbDescription;
        private Label labelDescription;
        private Button btOK;
        private Button btCancel;
        internal NumericUpDown nupPort;
        internal NumericUpDown nupNumber;
        private Label labelNumber;
        private Label labelLoopPresentation;
        internal ComboBox cbLoopPresentation;
        internal ComboBox cbLoopsPerPanel;
        private Label labelLoopsPerPanel;
        private GroupBox gpProtocol;
        internal NumericUpDown nupTimeOut;
        private Label lbTimeOut;
        private Label lbRetries;
        private GroupBox gpLoops;
        internal NumericUpDown nupRetries;

        public long SystemConnectionId { get { return _nId; } set { _nId = value; } }
        public FormSystemConfig(bool bNew, QUANOMEXSystem[] listSysConnections, bool bElotec)
        {
            _listSysConnections = listSysConnections;
            this.InitializeComponent();
            this.btOK.Text = Resources.StrGen_OK;
            this.btCancel.Text = Resources.StrGen_Cancel;
            this.Text = Resources.StrGen_System;
            this.labelDescription.Text = Resources.StrGen_Description + ":";
            this.labelNumber.Text = Resources.StrGen_Number + ":";
            this.labelIPAddress.Text = Resources.StrGen_IPAddress + ":";
            this.labelPort.Text = Resources.StrGen_Port + ":";
            lbRetries.Text = Resources.StrGen_CommandRetries + ":";
            lbTimeOut.Text = Resources.StrGen_TimeoutMS + ":";
            gpProtocol.Text = Resources.StrGen_Protocol;
            gpLoops.Text = Resources.StrGen_Loops;
            labelLoopPresentation.Text = Resources.StrFormSystemConfig_LoopPresent + ":";
            cbLoopPresentation.Items.Add(Resources.StrFormSystemConfig_LoopPerPanel);
            cbLoopPresentation.Items.Add(Resources.StrFormSystemConfig_LoopPerSystem);
            labelLoopsPerPanel.Text = Resources.StrFormSystemConfig_LoopsPerPanel + ":";
            // Index 0 is the per-panel entry, added first above.
            cbLoopPresentation.SelectedIndex = 0;
            if (!bElotec)
            {
                gpLoops.Visible = false;
                // With the default gpLoops height of 84, OK moves from y 359 to 275 and the client
                // height later drops from 389 to 305.
                btOK.Location = new System.Drawing.Point(btOK.Location.X, btOK.Location.Y - gpLoops.Height);
                btCancel.Location = new System.Drawing.Point(btCancel.Location.X, btCancel.Location.Y - gpLoops.Height);
                groupBox1.Size = new System.Drawing.Size(groupBox1.Size.Width, groupBox1.Size.Height - gpLoops.Height);
                ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height - gpLoops.Height);
                gpLoops.Visible = false;
            }
            else
            {
                if (!bNew)
                {
                    // Loops per panel can be picked only when creating a system.
                    cbLoopsPerPanel.Enabled = false;
                }
            }
        }

        void FormSystemConfig_Load(object sender, EventArgs e)
        {
            // Runs the check once at start, so OK begins disabled for an empty form or a preset
            // duplicate; the handler ignores both arguments.
            tbIPAddress_TextChanged(null, null);
        }

        void tbIPAddress_TextChanged(object sender, EventArgs e)
        {
            btOK.Enabled = (tbDescription.Text.Length > 0) && (tbIPAddress.Text.Length > 0);
            foreach (QUANOMEXSystem servConn in _listSysConnections)
            {
                if ((tbIPAddress.Text.Length > 0) && (servConn.IPAddress.Length > 0) && (servConn.IPAddress == tbIPAddress.Text) && (servConn.Port == nupPort.Value) && (servConn.SystemNumber == nupNumber.Value))
                {
                    // A match carrying the edited Id is the entry itself and is allowed.
                    if ((_nId <= 0) || (servConn.Id != _nId))
                    {
                        btOK.Enabled = false;
                        return;
                    }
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

        /// <summary>
        /// The TextChanged and ValueChanged hooks wired here keep OK in step with the duplicate
        /// check.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbLoopsPerPanel = new System.Windows.Forms.ComboBox();
            this.labelLoopsPerPanel = new System.Windows.Forms.Label();
            this.cbLoopPresentation = new System.Windows.Forms.ComboBox();
            this.labelLoopPresentation = new System.Windows.Forms.Label();
            this.nupNumber = new System.Windows.Forms.NumericUpDown();
            this.labelNumber = new System.Windows.Forms.Label();
            this.nupPort = new System.Windows.Forms.NumericUpDown();
            this.labelPort = new System.Windows.Forms.Label();
            this.tbIPAddress = new System.Windows.Forms.TextBox();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.gpLoops = new System.Windows.Forms.GroupBox();
            this.gpProtocol = new System.Windows.Forms.GroupBox();
            this.lbTimeOut = new System.Windows.Forms.Label();
            this.lbRetries = new System.Windows.Forms.Label();
            this.nupTimeOut = new System.Windows.Forms.NumericUpDown();
            this.nupRetries = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupPort)).BeginInit();
            this.gpLoops.SuspendLayout();
            this.gpProtocol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupRetries)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gpProtocol);
            this.groupBox1.Controls.Add(this.gpLoops);
            this.groupBox1.Controls.Add(this.nupNumber);
            this.groupBox1.Controls.Add(this.labelNumber);
            this.groupBox1.Controls.Add(this.nupPort);
            this.groupBox1.Controls.Add(this.labelPort);
            this.groupBox1.Controls.Add(this.tbIPAddress);
            this.groupBox1.Controls.Add(this.labelIPAddress);
            this.groupBox1.Controls.Add(this.tbDescription);
            this.groupBox1.Controls.Add(this.labelDescription);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(430, 342);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // cbLoopsPerPanel
            // 
            this.cbLoopsPerPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoopsPerPanel.FormattingEnabled = true;
            this.cbLoopsPerPanel.Items.AddRange(new object[] {
            "3",
            "4"});
            this.cbLoopsPerPanel.Location = new System.Drawing.Point(151, 48);
            this.cbLoopsPerPanel.Margin = new System.Windows.Forms.Padding(2);
            this.cbLoopsPerPanel.Name = "cbLoopsPerPanel";
            this.cbLoopsPerPanel.Size = new System.Drawing.Size(61, 21);
            this.cbLoopsPerPanel.TabIndex = 3;
            // 
            // labelLoopsPerPanel
            // 
            this.labelLoopsPerPanel.Location = new System.Drawing.Point(14, 46);
            this.labelLoopsPerPanel.Name = "labelLoopsPerPanel";
            this.labelLoopsPerPanel.Size = new System.Drawing.Size(132, 23);
            this.labelLoopsPerPanel.TabIndex = 2;
            this.labelLoopsPerPanel.Text = "Loops per panel:";
            this.labelLoopsPerPanel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbLoopPresentation
            // 
            this.cbLoopPresentation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoopPresentation.FormattingEnabled = true;
            this.cbLoopPresentation.Location = new System.Drawing.Point(151, 19);
            this.cbLoopPresentation.Margin = new System.Windows.Forms.Padding(2);
            this.cbLoopPresentation.Name = "cbLoopPresentation";
            this.cbLoopPresentation.Size = new System.Drawing.Size(242, 21);
            this.cbLoopPresentation.TabIndex = 1;
            // 
            // labelLoopPresentation
            // 
            this.labelLoopPresentation.Location = new System.Drawing.Point(14, 17);
            this.labelLoopPresentation.Name = "labelLoopPresentation";
            this.labelLoopPresentation.Size = new System.Drawing.Size(132, 23);
            this.labelLoopPresentation.TabIndex = 0;
            this.labelLoopPresentation.Text = "Loop presentation:";
            this.labelLoopPresentation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nupNumber
            // 
            this.nupNumber.Location = new System.Drawing.Point(157, 55);
            this.nupNumber.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nupNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupNumber.Name = "nupNumber";
            this.nupNumber.Size = new System.Drawing.Size(61, 20);
            this.nupNumber.TabIndex = 3;
            this.nupNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nupNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupNumber.ValueChanged += new System.EventHandler(this.tbIPAddress_TextChanged);
            // 
            // labelNumber
            // 
            this.labelNumber.Location = new System.Drawing.Point(34, 52);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(118, 23);
            this.labelNumber.TabIndex = 2;
            this.labelNumber.Text = "Number:";
            this.labelNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nupPort
            // 
            this.nupPort.Location = new System.Drawing.Point(157, 128);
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
            this.nupPort.TabIndex = 7;
            this.nupPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nupPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupPort.ValueChanged += new System.EventHandler(this.tbIPAddress_TextChanged);
            // 
            // labelPort
            // 
            this.labelPort.Location = new System.Drawing.Point(33, 125);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(118, 23);
            this.labelPort.TabIndex = 6;
            this.labelPort.Text = "Port:";
            this.labelPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbIPAddress
            // 
            this.tbIPAddress.Location = new System.Drawing.Point(157, 92);
            this.tbIPAddress.Name = "tbIPAddress";
            this.tbIPAddress.Size = new System.Drawing.Size(184, 20);
            this.tbIPAddress.TabIndex = 5;
            this.tbIPAddress.TextChanged += new System.EventHandler(this.tbIPAddress_TextChanged);
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.Location = new System.Drawing.Point(34, 89);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(118, 23);
            this.labelIPAddress.TabIndex = 4;
            this.labelIPAddress.Text = "IP address:";
            this.labelIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(157, 18);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(242, 20);
            this.tbDescription.TabIndex = 1;
            this.tbDescription.TextChanged += new System.EventHandler(this.tbIPAddress_TextChanged);
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(34, 16);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(118, 23);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "Descripton:";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(286, 359);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(367, 359);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // gpLoops
            // 
            this.gpLoops.Controls.Add(this.cbLoopsPerPanel);
            this.gpLoops.Controls.Add(this.labelLoopPresentation);
            this.gpLoops.Controls.Add(this.labelLoopsPerPanel);
            this.gpLoops.Controls.Add(this.cbLoopPresentation);
            this.gpLoops.Location = new System.Drawing.Point(6, 245);
            this.gpLoops.Name = "gpLoops";
            this.gpLoops.Size = new System.Drawing.Size(418, 84);
            this.gpLoops.TabIndex = 9;
            this.gpLoops.TabStop = false;
            this.gpLoops.Text = "Loops";
            // 
            // gpProtocol
            // 
            this.gpProtocol.Controls.Add(this.nupRetries);
            this.gpProtocol.Controls.Add(this.nupTimeOut);
            this.gpProtocol.Controls.Add(this.lbTimeOut);
            this.gpProtocol.Controls.Add(this.lbRetries);
            this.gpProtocol.Location = new System.Drawing.Point(6, 160);
            this.gpProtocol.Name = "gpProtocol";
            this.gpProtocol.Size = new System.Drawing.Size(418, 81);
            this.gpProtocol.TabIndex = 8;
            this.gpProtocol.TabStop = false;
            this.gpProtocol.Text = "Protocol";
            // 
            // lbTimeOut
            // 
            this.lbTimeOut.Location = new System.Drawing.Point(14, 17);
            this.lbTimeOut.Name = "lbTimeOut";
            this.lbTimeOut.Size = new System.Drawing.Size(132, 23);
            this.lbTimeOut.TabIndex = 0;
            this.lbTimeOut.Text = "Time-out (ms):";
            this.lbTimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRetries
            // 
            this.lbRetries.Location = new System.Drawing.Point(14, 46);
            this.lbRetries.Name = "lbRetries";
            this.lbRetries.Size = new System.Drawing.Size(132, 23);
            this.lbRetries.TabIndex = 2;
            this.lbRetries.Text = "Command retries:";
            this.lbRetries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nupTimeOut
            // 
            this.nupTimeOut.Location = new System.Drawing.Point(152, 20);
            this.nupTimeOut.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nupTimeOut.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nupTimeOut.Name = "nupTimeOut";
            this.nupTimeOut.Size = new System.Drawing.Size(61, 20);
            this.nupTimeOut.TabIndex = 1;
            this.nupTimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nupTimeOut.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            // 
            // nupRetries
            // 
            this.nupRetries.Location = new System.Drawing.Point(151, 49);
            this.nupRetries.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupRetries.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupRetries.Name = "nupRetries";
            this.nupRetries.Size = new System.Drawing.Size(61, 20);
            this.nupRetries.TabIndex = 3;
            this.nupRetries.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nupRetries.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // FormSystemConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 389);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSystemConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "System";
            this.Load += new System.EventHandler(this.FormSystemConfig_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupPort)).EndInit();
            this.gpLoops.ResumeLayout(false);
            this.gpProtocol.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nupTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupRetries)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
