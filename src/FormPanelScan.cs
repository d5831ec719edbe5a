/*
 * Dialog that scans panel loops for devices through the WCF proxy and, on OK, stores the found
 * devices under the panel. Start clears the grid rows of the chosen loop and asks the service to
 * scan. Device callbacks are marshalled to the UI thread, and each fitted device adds a row that
 * carries its Device in Tag. _bScanning gates both the callbacks and the button states. Closing
 * unsubscribes, stops any running scan, and on OK updates or inserts each row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IxdeRia.WCF;
using IxdeRia.Properties;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormPanelScan : Form
    {
        FormTray _fmTray;
        Panel _panel;
        /// <summary>
        /// Set only after a successful scan start and cleared on stop. Callbacks that arrive while
        /// it is false are dropped.
        /// </summary>
        bool _bScanning = false;
        private System.ComponentModel.IContainer components = null;
        private Label labelLoop;
        internal ComboBox cbLoop;
        private Button btStart;
        private Button btStop;
        internal DataGridView dgvDevices;
        private DataGridViewTextBoxColumn colLoop;
        private DataGridViewTextBoxColumn colAddress;
        private DataGridViewTextBoxColumn colType;
        private DataGridViewTextBoxColumn colDescription;
        private Button btOK;
        private Button btCancel;

        public FormPanelScan(FormTray fmTray, Panel panel, QUANOMEXSystem system)
        {
            _fmTray = fmTray;
            _panel = panel;
            this.InitializeComponent();
            this.btOK.Text = Resources.StrGen_OK;
            this.btCancel.Text = Resources.StrGen_Cancel;
            this.btStart.Text = Resources.StrGen_Start;
            this.btStop.Text = Resources.StrGen_Stop;
            this.Text = Resources.StrFormPanelScan_Title + " - " + panel.PanelNumber.ToString() + " " + panel.Description;
            this.labelLoop.Text = Resources.StrGen_Loop + ":";
            colLoop.HeaderText = Resources.StrGen_Loop;
            colAddress.HeaderText = Resources.StrGen_Address;
            colType.HeaderText = Resources.StrGen_Type;
            colDescription.HeaderText = Resources.StrGen_Description;

            // Builds one entry per loop 1 to PanelGetLoopLastNumber, so combo index i stands for
            // loop i+1. The shown text is the display number from Helper.GetLoopNumber. Selecting
            // index 0 needs at least one entry.
            for (int nLoop = 1; nLoop <= panel.PanType.PanelGetLoopLastNumber(); nLoop++)
            {
                cbLoop.Items.Add(Helper.GetLoopNumber(panel.PanelNumber, nLoop, system.LoopsPerPanel, system.LoopPresentation).ToString());
            }
            cbLoop.SelectedIndex = 0;

            _fmTray.WcfProxy.OnCBDeviceInfo += WcfProxy_OnCBDeviceInfo;
        }

        void btStart_Click(object sender, EventArgs e)
        {
            // For example, the third entry scans loop 3.
            int nLoop = cbLoop.SelectedIndex + 1;
            // ToList copies the rows first so removing them doesn't disturb enumeration. Rows of
            // other loops stay, so several loops can be gathered before OK.
            foreach (DataGridViewRow row in dgvDevices.Rows.Cast<DataGridViewRow>().ToList())
            {
                if (((Device)row.Tag).Loop == nLoop)
                {
                    dgvDevices.Rows.Remove(row);
                }
            }

            bool bOK;
            // On a communication failure or refusal the flag stays false, so any callbacks are
            // ignored.
            if (_fmTray.WcfProxy.PanelScanStart(_panel, nLoop, out bOK) != CommunicationResult.Ok || !bOK)
            {
                return;
            }
            _bScanning = true;
            UpdateButtons();
        }

        void btStop_Click(object sender, EventArgs e)
        {
            _fmTray.WcfProxy.PanelScanStop(_panel);
            _bScanning = false;
            UpdateButtons();
        }

        void WcfProxy_OnCBDeviceInfo(DeviceExt device, bool bFinished)
        {
            BeginInvoke(new Action(() =>
            {
                if (!_bScanning)
                {
                    return;
                }
                Device dev = device.Device;
                if (dev.DevType != DeviceType.NotFitted)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.Tag = dev;
                    // The loop cell reuses the combo text at Loop - 1, so it shows the same
                    // display number as the selector.
                    row.CreateCells(dgvDevices, cbLoop.Items[dev.Loop - 1], dev.Address.ToString(),
                        Helper.GetDescriptionFromDevType(dev.DevType, _fmTray._nOEMId), dev.Description);
                    dgvDevices.Rows.Add(row);
                }
                // Checked even for NotFitted devices. Stopping through the button handler keeps
                // the service, flag and buttons in step.
                if (bFinished)
                {
                    btStop_Click(null, null);
                }
            }));
        }

        void UpdateButtons()
        {
            btStart.Enabled = !_bScanning;
            cbLoop.Enabled = !_bScanning;
            btStop.Enabled = _bScanning;
            btOK.Enabled = !_bScanning;
        }

        void FormPanelScan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsubscribe first so no more rows get queued. A running scan is stopped even when
            // the dialog is cancelled.
            _fmTray.WcfProxy.OnCBDeviceInfo -= WcfProxy_OnCBDeviceInfo;
            if (_bScanning)
            {
                btStop_Click(null, null);
            }
            if (DialogResult != DialogResult.OK)
            {
                return;
            }

            Device[] current;
            _fmTray.WcfProxy.QueryDevice(out current, "RefPanel=" + _panel.Id.ToString());
            foreach (DataGridViewRow row in dgvDevices.Rows)
            {
                Device dev = (Device)row.Tag;
                // Rows are matched to stored devices by loop and address. A stored device keeps
                // its record and only its type changes; an unmatched scan result is inserted with
                // Id 0 under this panel.
                Device old = current.Where(s => s.Loop == dev.Loop && s.Address == dev.Address).FirstOrDefault();
                if (old.Id > 0)
                {
                    old.DevType = dev.DevType;
                    _fmTray.WcfProxy.UpdateDevice(old);
                }
                else
                {
                    dev.Id = 0;
                    dev.RefPanel = _panel.Id;
                    _fmTray.WcfProxy.InsertDevice(dev, out long nInsertId);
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
            this.labelLoop = new System.Windows.Forms.Label();
            this.cbLoop = new System.Windows.Forms.ComboBox();
            this.btStart = new System.Windows.Forms.Button();
            this.btStop = new System.Windows.Forms.Button();
            this.dgvDevices = new System.Windows.Forms.DataGridView();
            this.colLoop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevices)).BeginInit();
            this.SuspendLayout();
            // 
            // labelLoop
            // 
            this.labelLoop.Location = new System.Drawing.Point(12, 12);
            this.labelLoop.Name = "labelLoop";
            this.labelLoop.Size = new System.Drawing.Size(60, 23);
            this.labelLoop.TabIndex = 0;
            this.labelLoop.Text = "Loop:";
            this.labelLoop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbLoop
            // 
            this.cbLoop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoop.FormattingEnabled = true;
            this.cbLoop.Location = new System.Drawing.Point(78, 14);
            this.cbLoop.Name = "cbLoop";
            this.cbLoop.Size = new System.Drawing.Size(61, 21);
            this.cbLoop.TabIndex = 1;
            // 
            // btStart
            // 
            this.btStart.Location = new System.Drawing.Point(155, 13);
            this.btStart.Name = "btStart";
            this.btStart.Size = new System.Drawing.Size(75, 23);
            this.btStart.TabIndex = 2;
            this.btStart.Text = "Start";
            this.btStart.UseVisualStyleBackColor = true;
            this.btStart.Click += new System.EventHandler(this.btStart_Click);
            // 
            // btStop
            // 
            this.btStop.Enabled = false;
            this.btStop.Location = new System.Drawing.Point(236, 13);
            this.btStop.Name = "btStop";
            this.btStop.Size = new System.Drawing.Size(75, 23);
            this.btStop.TabIndex = 3;
            this.btStop.Text = "Stop";
            this.btStop.UseVisualStyleBackColor = true;
            this.btStop.Click += new System.EventHandler(this.btStop_Click);
            // 
            // dgvDevices
            // 
            this.dgvDevices.AllowUserToAddRows = false;
            this.dgvDevices.AllowUserToDeleteRows = false;
            this.dgvDevices.AllowUserToResizeRows = false;
            this.dgvDevices.BackgroundColor = System.Drawing.Color.White;
            this.dgvDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLoop,
            this.colAddress,
            this.colType,
            this.colDescription});
            this.dgvDevices.Location = new System.Drawing.Point(12, 45);
            this.dgvDevices.Name = "dgvDevices";
            this.dgvDevices.ReadOnly = true;
            this.dgvDevices.RowHeadersVisible = false;
            this.dgvDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDevices.Size = new System.Drawing.Size(530, 300);
            this.dgvDevices.TabIndex = 4;
            // 
            // colLoop
            // 
            this.colLoop.Name = "colLoop";
            this.colLoop.Width = 60;
            // 
            // colAddress
            // 
            this.colAddress.Name = "colAddress";
            this.colAddress.Width = 60;
            // 
            // colType
            // 
            this.colType.Name = "colType";
            this.colType.Width = 150;
            // 
            // colDescription
            // 
            this.colDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescription.Name = "colDescription";
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(386, 355);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 5;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(467, 355);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // FormPanelScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(554, 390);
            this.Controls.Add(this.labelLoop);
            this.Controls.Add(this.cbLoop);
            this.Controls.Add(this.btStart);
            this.Controls.Add(this.btStop);
            this.Controls.Add(this.dgvDevices);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPanelScan";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Panel scan";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPanelScan_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevices)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
