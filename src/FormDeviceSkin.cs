/*
 * Shows one device of a panel with its picture, type, address, panel and status, and sends enable,
 * disable, start and stop commands through the tray's service proxy. On load it subscribes to the
 * proxy's device-info callback and asks the service for real-time info on this device. On closing
 * it unsubscribes and turns that info off again. Callback data and command results both go through
 * ShowDevice, which replaces the held device and redraws every field and the enable/disable
 * buttons, so the form shows the last state received.
 */
using System;
using System.Windows.Forms;
using IxdeRia.WCF;
using IxdeRia.Properties;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    // one device: its details, its live state (real-time info from the OWL service) and its commands
    public class FormDeviceSkin : Form
    {
        /// <summary>
        /// This field is replaced on each ShowDevice call. Callbacks only reach ShowDevice when
        /// their id matches it, so later commands and the callback filter work on the newest object
        /// for the same device.
        /// </summary>
        private Device _dev;
        private Panel _panel;
        private QUANOMEXSystem _sys;
        private FormTray _fmTray;
        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBoxDevice;
        private Label lbDescription;
        private Label labelType;
        private Label labelAddress;
        private Label labelPanel;
        private Label labelStatus;
        internal Label lbType;
        internal Label lbAddress;
        internal Label lbPanel;
        internal Label lbStatus;
        internal Button btEnable;
        internal Button btDisable;
        internal Button btActivate;
        internal Button btDeactivate;

        public FormDeviceSkin(Device dev, Panel panel, QUANOMEXSystem sys, FormTray fmTray, bool bParam)
        {
            _dev = dev;
            _panel = panel;
            _sys = sys;
            _fmTray = fmTray;
            this.InitializeComponent();
            // The title is built once from the constructor's device; later updates change
            // lbAddress but not the title.
            this.Text = Resources.StrGen_Device + " " + Helper.GetDeviceAddressLabel(_panel.PanelNumber, _dev, _sys.LoopsPerPanel, _sys.LoopPresentation);
            labelType.Text = Resources.StrGen_Type + ":";
            labelAddress.Text = Resources.StrGen_Address + ":";
            labelPanel.Text = Resources.StrGen_Panel + ":";
            labelStatus.Text = Resources.StrGen_SystemStatus;
            btEnable.Text = Resources.StrGen_Enable;
            btDisable.Text = Resources.StrGen_Disable;
            btActivate.Text = Resources.StrGen_Start;
            btDeactivate.Text = Resources.StrGen_Stop;
            ShowDevice(_dev);
        }

        /// <summary>
        /// The constructor, the callback and the command results all call this method, so it must
        /// redraw every field and both buttons from the given device alone.
        /// </summary>
        private void ShowDevice(Device dev)
        {
            _dev = dev;
            // The status image is merged onto the device-type image, so the picture changes with
            // every status update.
            pictureBoxDevice.Image = Helper.MergeImages(Helper.GetImageForDevice(dev, _fmTray._nOEMId), Helper.GetStatusImageForDevice(dev.Status));
            lbDescription.Text = dev.Description;
            lbType.Text = Helper.GetDescriptionFromDevType(dev.DevType, _fmTray._nOEMId);
            lbAddress.Text = Helper.GetDeviceAddressLabel(_panel.PanelNumber, dev, _sys.LoopsPerPanel, _sys.LoopPresentation);
            lbPanel.Text = Resources.StrGen_Panel + " " + _panel.PanelNumber.ToString() + " - " + _panel.Description;
            lbStatus.Text = GetStatusText(dev.Status);
            // Exactly one of the two buttons is enabled: Enable only when the device is Isolated
            // or SoftDisabled, and Disable otherwise; a device in Fault, for example, can be
            // disabled but not enabled.
            btEnable.Enabled = dev.Status == DeviceStatus.Isolated || dev.Status == DeviceStatus.SoftDisabled;
            btDisable.Enabled = !btEnable.Enabled;
        }

        /// <summary>
        /// Isolated and SoftDisabled both map to the same disabled text, and any status not listed
        /// gets the generic unknown text.
        /// </summary>
        private static string GetStatusText(DeviceStatus status)
        {
            switch (status)
            {
                case DeviceStatus.Normal: return Resources.SrvPanel_DeviceNormal;
                case DeviceStatus.Fault: return Resources.SrvPanel_DeviceFault;
                case DeviceStatus.PreAlarm: return Resources.SrvPanel_DevicePreAlarm;
                case DeviceStatus.Fire: return Resources.SrvPanel_DeviceFire;
                case DeviceStatus.Changed: return Resources.SrvPanel_DeviceChanged;
                case DeviceStatus.Removed: return Resources.SrvPanel_DeviceRemoved;
                case DeviceStatus.Initialising: return Resources.SrvPanel_DeviceInit;
                case DeviceStatus.Isolated:
                case DeviceStatus.SoftDisabled: return Resources.SrvPanel_DeviceDisabled;
                default: return Resources.StrGen_Unknown;
            }
        }

        // the device's live state while the window is open
        private void FormDeviceSkin_Load(object sender, EventArgs e)
        {
            // The handler is attached before the request, so callbacks produced by that request
            // find it in place; the bOK result is not checked.
            _fmTray.WcfProxy.OnCBDeviceInfo += WcfProxy_OnCBDeviceInfo;
            _fmTray.WcfProxy.DeviceRealTimeInfo(_dev, true, out bool bOK);
        }

        private void FormDeviceSkin_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaching first stops the closing form from reacting to later callbacks, and passing
            // false asks the service to stop sending this device's real-time info.
            _fmTray.WcfProxy.OnCBDeviceInfo -= WcfProxy_OnCBDeviceInfo;
            _fmTray.WcfProxy.DeviceRealTimeInfo(_dev, false, out bool bOK);
        }

        private void WcfProxy_OnCBDeviceInfo(DeviceExt device, bool bFinished)
        {
            // The proxy event is shared by every subscriber, so callbacks for other devices are
            // dropped here; bFinished is not used.
            if (device.Device.Id != _dev.Id)
                return;
            // BeginInvoke queues the redraw on the form's UI thread, where its controls may be
            // touched. The IsDisposed check drops the redraw if the form was disposed before the
            // queued call ran.
            BeginInvoke(new Action(() =>
            {
                if (!IsDisposed)
                    ShowDevice(device.Device);
            }));
        }

        // the service's answer: the device's status read back, or the error
        private void ShowAnswer(CommunicationResult ret, bool bOK)
        {
            // Both the transport result and the service's own success flag must be good. If either
            // fails, the generic command error is shown and no refresh follows.
            if (ret != CommunicationResult.Ok || !bOK)
            {
                MessageBox.Show(Resources.SrvCore_PanelCmdError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // After a successful command, the status is read back at once instead of waiting for a
            // callback; if that read fails, the form keeps showing the old state.
            if (_fmTray.WcfProxy.GetDeviceStatus(_dev.Id, out DeviceExt devx) == CommunicationResult.Ok)
                ShowDevice(devx.Device);
        }

        private void btEnable_Click(object sender, EventArgs e)
        {
            // Passing true enables the device and the Disable button passes false; ShowDevice
            // offers Enable only for isolated or soft-disabled devices.
            ShowAnswer(_fmTray.WcfProxy.DeviceEnable(_dev, true, out bool bOK), bOK);
        }

        private void btDisable_Click(object sender, EventArgs e)
        {
            ShowAnswer(_fmTray.WcfProxy.DeviceEnable(_dev, false, out bool bOK), bOK);
        }

        private void btActivate_Click(object sender, EventArgs e)
        {
            // Start and Stop send Activate and Deactivate; their buttons are never disabled, so
            // they are offered whatever the device's status.
            ShowAnswer(_fmTray.WcfProxy.DeviceCommand(_dev, DeviceCmd.Activate, out bool bOK), bOK);
        }

        private void btDeactivate_Click(object sender, EventArgs e)
        {
            ShowAnswer(_fmTray.WcfProxy.DeviceCommand(_dev, DeviceCmd.Deactivate, out bool bOK), bOK);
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
            this.pictureBoxDevice = new System.Windows.Forms.PictureBox();
            this.lbDescription = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.labelAddress = new System.Windows.Forms.Label();
            this.labelPanel = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.lbType = new System.Windows.Forms.Label();
            this.lbAddress = new System.Windows.Forms.Label();
            this.lbPanel = new System.Windows.Forms.Label();
            this.lbStatus = new System.Windows.Forms.Label();
            this.btEnable = new System.Windows.Forms.Button();
            this.btDisable = new System.Windows.Forms.Button();
            this.btActivate = new System.Windows.Forms.Button();
            this.btDeactivate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxDevice
            // 
            this.pictureBoxDevice.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxDevice.Name = "pictureBoxDevice";
            this.pictureBoxDevice.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxDevice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxDevice.TabIndex = 0;
            this.pictureBoxDevice.TabStop = false;
            // 
            // lbDescription
            // 
            this.lbDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbDescription.Location = new System.Drawing.Point(90, 12);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(258, 32);
            this.lbDescription.TabIndex = 1;
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(90, 50);
            this.labelType.Name = "labelType";
            this.labelType.TabIndex = 2;
            this.labelType.Text = "Type:";
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(90, 72);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.TabIndex = 3;
            this.labelAddress.Text = "Address:";
            // 
            // labelPanel
            // 
            this.labelPanel.AutoSize = true;
            this.labelPanel.Location = new System.Drawing.Point(90, 94);
            this.labelPanel.Name = "labelPanel";
            this.labelPanel.TabIndex = 4;
            this.labelPanel.Text = "Panel:";
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(90, 116);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.TabIndex = 5;
            this.labelStatus.Text = "Status:";
            // 
            // lbType
            // 
            this.lbType.Location = new System.Drawing.Point(190, 50);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(158, 18);
            this.lbType.TabIndex = 6;
            // 
            // lbAddress
            // 
            this.lbAddress.Location = new System.Drawing.Point(190, 72);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(158, 18);
            this.lbAddress.TabIndex = 7;
            // 
            // lbPanel
            // 
            this.lbPanel.Location = new System.Drawing.Point(190, 94);
            this.lbPanel.Name = "lbPanel";
            this.lbPanel.Size = new System.Drawing.Size(158, 18);
            this.lbPanel.TabIndex = 8;
            // 
            // lbStatus
            // 
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbStatus.Location = new System.Drawing.Point(190, 116);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(158, 18);
            this.lbStatus.TabIndex = 9;
            // 
            // btEnable
            // 
            this.btEnable.Location = new System.Drawing.Point(12, 150);
            this.btEnable.Name = "btEnable";
            this.btEnable.Size = new System.Drawing.Size(80, 27);
            this.btEnable.TabIndex = 10;
            this.btEnable.UseVisualStyleBackColor = true;
            this.btEnable.Click += new System.EventHandler(this.btEnable_Click);
            // 
            // btDisable
            // 
            this.btDisable.Location = new System.Drawing.Point(96, 150);
            this.btDisable.Name = "btDisable";
            this.btDisable.Size = new System.Drawing.Size(80, 27);
            this.btDisable.TabIndex = 11;
            this.btDisable.UseVisualStyleBackColor = true;
            this.btDisable.Click += new System.EventHandler(this.btDisable_Click);
            // 
            // btActivate
            // 
            this.btActivate.Location = new System.Drawing.Point(184, 150);
            this.btActivate.Name = "btActivate";
            this.btActivate.Size = new System.Drawing.Size(80, 27);
            this.btActivate.TabIndex = 12;
            this.btActivate.UseVisualStyleBackColor = true;
            this.btActivate.Click += new System.EventHandler(this.btActivate_Click);
            // 
            // btDeactivate
            // 
            this.btDeactivate.Location = new System.Drawing.Point(268, 150);
            this.btDeactivate.Name = "btDeactivate";
            this.btDeactivate.Size = new System.Drawing.Size(80, 27);
            this.btDeactivate.TabIndex = 13;
            this.btDeactivate.UseVisualStyleBackColor = true;
            this.btDeactivate.Click += new System.EventHandler(this.btDeactivate_Click);
            // 
            // FormDeviceSkin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 190);
            this.Controls.Add(this.btDeactivate);
            this.Controls.Add(this.btActivate);
            this.Controls.Add(this.btDisable);
            this.Controls.Add(this.btEnable);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.lbPanel);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.labelPanel);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.lbDescription);
            this.Controls.Add(this.pictureBoxDevice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDeviceSkin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDeviceSkin_FormClosing);
            this.Load += new System.EventHandler(this.FormDeviceSkin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
