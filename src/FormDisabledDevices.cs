/*
 * Lists the devices the tray form reports as disabled in a read-only grid, with one row per device
 * showing an icon, panel, zone, address label and description. The grid is filled on construction
 * and again each time RefreshList is called, and each row keeps its Device in Tag.
 */
using System.Windows.Forms;
using IxdeRia.Properties;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormDisabledDevices : Form
    {
        private FormTray _fmTray;
        private System.ComponentModel.IContainer components = null;
        internal DataGridView dgv;
        private DataGridViewImageColumn colImage;
        private DataGridViewTextBoxColumn colPanel;
        private DataGridViewTextBoxColumn colZone;
        private DataGridViewTextBoxColumn colAddress;
        private DataGridViewTextBoxColumn colDevice;

        public FormDisabledDevices(FormTray fmTray)
        {
            _fmTray = fmTray;
            InitializeComponent();
            colPanel.HeaderText = Resources.StrGen_Panel;
            colZone.HeaderText = Resources.StrGen_Zone;
            colAddress.HeaderText = Resources.StrGen_Address;
            colDevice.HeaderText = Resources.StrColHdr_Device;
            // Filling the grid here needs the tray's proxy to be usable already, since each row
            // costs three service lookups.
            RefreshList();
        }

        // the disabled devices the tray keeps, with their panel, zone and address
        internal void RefreshList()
        {
            // Clearing first keeps repeated refreshes from stacking duplicate rows.
            dgv.Rows.Clear();
            foreach (Device dev in _fmTray.DeviceDisabled)
            {
                Panel panel;
                Zone zone;
                QUANOMEXSystem system;
                _fmTray.WcfProxy.GetPanelFromId(out panel, dev.RefPanel);
                _fmTray.WcfProxy.GetZoneFromId(out zone, dev.RefZone);
                // The system is found through the panel just fetched, so this lookup must follow
                // the panel lookup; the system's loop settings then shape the address label.
                _fmTray.WcfProxy.GetSystemFromId(out system, panel.RefSystem);
                int n = dgv.Rows.Add(Helper.GetImageForDevice(dev, _fmTray._nOEMId), panel.Description, zone.Description,
                    Helper.GetDeviceAddressLabel(panel.PanelNumber, dev, system.LoopsPerPanel, system.LoopPresentation), dev.Description);
                dgv.Rows[n].Tag = dev;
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
            this.dgv = new System.Windows.Forms.DataGridView();
            this.colImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.colPanel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colImage,
            this.colPanel,
            this.colZone,
            this.colAddress,
            this.colDevice});
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 28;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(964, 511);
            this.dgv.TabIndex = 0;
            // 
            // colImage
            // 
            this.colImage.HeaderText = "";
            this.colImage.Name = "colImage";
            this.colImage.Width = 30;
            // 
            // colPanel
            // 
            this.colPanel.HeaderText = "Panel";
            this.colPanel.Name = "colPanel";
            this.colPanel.Width = 160;
            // 
            // colZone
            // 
            this.colZone.HeaderText = "Zone";
            this.colZone.Name = "colZone";
            this.colZone.Width = 160;
            // 
            // colAddress
            // 
            this.colAddress.HeaderText = "Address";
            this.colAddress.Name = "colAddress";
            this.colAddress.Width = 100;
            // 
            // colDevice
            // 
            this.colDevice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDevice.HeaderText = "Device";
            this.colDevice.Name = "colDevice";
            // 
            // FormDisabledDevices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 511);
            this.Controls.Add(this.dgv);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDisabledDevices";
            this.Text = "FormDisabledDevices";
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
