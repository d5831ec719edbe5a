/*
 * Shows one loop's devices as a collapsible panel: a header strip with a title, counts of fire,
 * warning and isolated devices and a toggle button, above a UCPanelDevicesViewer holding one item
 * per device. UpdateItems reuses or rebuilds the inner viewer, fills its items and tallies
 * statuses, which UpdateIconsStatus turns into visible icons and numbers. Item clicks are
 * forwarded through ItemClick. The toggle starts a timer whose ticks grow or shrink the bottom
 * panel, while _bIsCollapsing and _bIsCollapsed stop SizeChanged from resetting the height during
 * the animation or while collapsed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using IxdeRia.WCF;
using FontAwesome.Sharp;

namespace IxdeRia
{
    public partial class UCLoopViewer : UserControl
    {
        /// <summary>
        /// Raised with the clicked item's data, whose Tag holds the DeviceExt set in UpdateItems.
        /// </summary>
        public delegate void ItemClickHandler(UCPanelDevicesViewer.ItemData id);
        public event ItemClickHandler ItemClick;

        private UCPanelDevicesViewer _devViewer;
        /// <summary>
        /// _bIsCollapsing is true only while the timer animates; _bIsCollapsed records the state
        /// the last animation finished in.
        /// </summary>
        private bool _bIsCollapsed, _bIsCollapsing;
        /// <summary>
        /// Status tallies from the latest UpdateItems call, reset at its start and read by
        /// UpdateIconsStatus.
        /// </summary>
        private int _nFire, _nWarning, _nDisabled;
        private int _nOEMId;
        private FormTray _fmTray;

        public UCLoopViewer(FormTray fmTray)
        {
            this._fmTray = fmTray;
            // The OEM id is read once here and used for every device image afterwards.
            _nOEMId = fmTray._nOEMId;
            InitializeComponent();
        }
        public void UpdateTitle(string sTitle)
        {
            // The trailing spaces widen the auto-sized title label, pushing the status icons
            // further right in the flow panel.
            labelTitle.Text = sTitle + "      ";
        }
        public void UpdateItems(DeviceExt[] listDevices)
        {
            panelBottom.SuspendLayout();
            SuspendLayout();

            _nFire = _nWarning = _nDisabled = 0;

            // A viewer built for a different device count is unhooked, disposed and removed so a
            // new one is created below; a list of the same length reuses it and overwrites its
            // items by index.
            if (_devViewer != null && _devViewer.MaxDevices != listDevices.Length)
            {
                _devViewer.ItemClick -= new UCPanelDevicesViewer.ItemClickHandler(_devViewer_ItemClick);
                _devViewer.Dispose();
                panelBottom.Controls.Remove(_devViewer);
                _devViewer = null;
            }
            if (_devViewer == null)
            {
                _devViewer = new UCPanelDevicesViewer(listDevices.Length);
                _devViewer.Dock = DockStyle.Fill;
                _devViewer.UseTopLabels = true;
                _devViewer.UseBottomLabels = false;
                _devViewer.ItemClick += new UCPanelDevicesViewer.ItemClickHandler(_devViewer_ItemClick);
                _devViewer.ItemHeightUpdated += new UCPanelDevicesViewer.ItemHeightUpdatedHandler(_devViewer_ItemHeightUpdated);
                _devViewer.AutoScroll = false;
            }
            // Runs on first use and after a rebuild, since the old viewer was removed from the
            // panel.
            if (panelBottom.Controls.Count == 0)
            {
                panelBottom.Controls.Add(_devViewer);
            }

            Image imgStatus = null;
            for (int i = 0; i < listDevices.Length; i++)
            {
                UCPanelDevicesViewer.ItemData item = new UCPanelDevicesViewer.ItemData();
                item.Index = i;
                item.BackColor = Color.White;
                item.TopLabel = listDevices[i].Device.Address.ToString();
                item.ToolTip = listDevices[i].Device.Description;
                item.Image = Helper.GetImageForDevice(listDevices[i].Device, _nOEMId);
                // Fire and Isolated have their own counts; every other non-Normal status counts as
                // a warning, and each gets the status image merged over its device image as the
                // alternate image.
                if (listDevices[i].Device.Status != DeviceStatus.Normal)
                {
                    if (listDevices[i].Device.Status == DeviceStatus.Fire)
                    {
                        _nFire++;                        
                    }
                    else if (listDevices[i].Device.Status == DeviceStatus.Isolated)
                    {
                        _nDisabled++;
                    }
                    else
                    {
                        _nWarning++;                        
                    }
                    imgStatus = Helper.GetStatusImageForDevice(listDevices[i].Device.Status);
                    item.AlternateImage = Helper.MergeImages(item.Image, imgStatus);
                }
                item.Tag = listDevices[i];
                item.Cursor = Cursors.Hand;
                // Set on every pass with the same result: a hand cursor only when the user Id is
                // positive and the licence status is NotLicensedLibsMissing or higher.
                if (_fmTray.User.Id > 0 && _fmTray.LicStatus >= CALMLicenceStatus.NotLicensedLibsMissing)
                {
                    _devViewer.CursorSelected = Cursors.Hand;
                }
                else
                {
                    _devViewer.CursorSelected = Cursors.Default;
                }
                _devViewer.SetItem(item);
            }
            UpdateIconsStatus();
            ResumeLayout();
            panelBottom.ResumeLayout();
        }
        private void UpdateIconsStatus()
        {
            iconPictureBoxFire.Visible = _nFire > 0;
            labelFire.Text = _nFire.ToString();
            labelFire.Visible = _nFire > 0;
            
            iconPictureBoxWarning.Visible = _nWarning > 0;
            labelWarning.Text = _nWarning.ToString();
            labelWarning.Visible = _nWarning > 0;

            iconPictureBoxDisabled.Visible = _nDisabled > 0;
            labelDisabled.Text = _nDisabled.ToString();
            labelDisabled.Visible = _nDisabled > 0;

            // With no counts shown, the panel moves down 7 and shrinks to 27, keeping its bottom
            // edge at 34 so the title sits lower in the header.
            if (_nFire == 0 && _nWarning == 0 && _nDisabled == 0)
            {
                flowLayoutPanel1.Top = 7;
                flowLayoutPanel1.Height = 27;
            }
            else
            {
                flowLayoutPanel1.Top = 0;
                flowLayoutPanel1.Height = 34;
            }
        }
        /// <summary>
        /// Builds a Normal device whose Id and Address are nId, with the loop cycling 1 to 4 (nId 6
        /// gives loop 3) and a random type from 0 to 31.
        /// </summary>
        private Device GenerateRandDevice(int nId)
        {
            Random rnd = new Random(DateTime.Now.Millisecond);
            Device dev = new Device()
            {
                Id = nId,
                Address = nId,
                Loop = nId % 4 + 1,
                Description = "Device " + nId.ToString() + " description.",
                DevType = (DeviceType)rnd.Next(0, 32),
                Status = DeviceStatus.Normal,
            };
            return dev;
        }
        private void _devViewer_ItemClick(UCPanelDevicesViewer.ItemData id)
        {
            ItemClick?.Invoke(id);
        }
        private void _devViewer_ItemHeightUpdated(int nHeight)
        {
            // Header height is 34 in the designer, so the control is sized to fit the viewer
            // exactly.
            Height = nHeight + panelTop.Height;
        }
        private void UCLoopViewer_SizeChanged(object sender, EventArgs e)
        {
            // Returning here keeps the animation's own height steps and the collapsed height from
            // being replaced with the full viewer height.
            if (_bIsCollapsing || _bIsCollapsed)
                return;
            SuspendLayout();
            if (_devViewer != null)
            {
                this.Height = _devViewer.MinHeight + panelTop.Height;
            }
            ResumeLayout();
        }
        private void iconButtonToggle_Click(object sender, EventArgs e)
        {
            // Clicks during an animation are ignored; the arrow is switched to match the state the
            // animation is heading for.
            if (_bIsCollapsing)
                return;
            _bIsCollapsing = true;
            if (_bIsCollapsed)
                iconButtonToggle.IconChar = IconChar.AngleUp;
            else
                iconButtonToggle.IconChar = IconChar.AngleDown;
            timer1.Start();  
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            SuspendLayout();
            if (_bIsCollapsed)
            {
                // Expanding by up to 20 per 15 ms tick. With MinHeight 100 and the panel at 70: 90
                // < 100, so it grows by min(20, 100 - 90) = 10 to 80; next tick 80 + 20 >= 100
                // snaps it to 100 and stops.
                if(panelBottom.Height + 20 >= _devViewer.MinHeight)
                {
                    timer1.Stop();
                    _bIsCollapsed = false;
                    _bIsCollapsing = false;
                    panelBottom.Height = _devViewer.MinHeight;
                    Height = panelBottom.Height + panelTop.Height;
                }
                else
                {
                    int nHeightChange = Math.Min(20, Math.Max(0, _devViewer.MinHeight - (panelBottom.Height + 20)));
                    panelBottom.Height += nHeightChange;
                    Height += nHeightChange;
                }
            }
            else
            {
                // Collapsing from 50: it shrinks by 20 to 30, then by 10 to 20, then 20 - 20 <= 0
                // snaps it to 0 and leaves only the header.
                if (panelBottom.Height - 20 <= 0)
                {
                    timer1.Stop();
                    _bIsCollapsed = true;
                    _bIsCollapsing = false;
                    panelBottom.Height = 0;
                    Height = panelTop.Height;
                }
                else
                {
                    int nHeightChange = Math.Min(20, Math.Max(0, panelBottom.Height - 20));
                    panelBottom.Height -= nHeightChange;
                    Height -= nHeightChange;
                }                
            }
            ResumeLayout();
        }
    }
}
