/*
 * Shows a header with a title and fire, warning and disabled counts above a grid of items, filled
 * from either a panel array or a zone array, and lets the user collapse or expand the grid.
 * UpdatePanels and UpdateZones both reuse or rebuild the inner device viewer to match the array
 * length, set one item per entry, tally the status counts and then refresh the header badges.
 * Clicks from the inner viewer are raised again with this control as sender. The toggle button
 * starts a 15 ms timer that moves the bottom panel's height in steps of up to 20 pixels, and the
 * two collapse flags keep SizeChanged from resizing the control during or after collapsing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxdeRia.WCF;

namespace IxdeRia
{
    public partial class UCSystemGrpViewer : UserControl
    {
        /// <summary>
        /// Handlers get this control along with the clicked item, so a host holding several groups
        /// can tell which one was clicked.
        /// </summary>
        public delegate void ItemClickHandler(UCSystemGrpViewer gp, UCPanelDevicesViewer.ItemData id);
        public event ItemClickHandler ItemClick;
        /// <summary>
        /// Created on the first UpdatePanels or UpdateZones call and replaced whenever the item
        /// count changes.
        /// </summary>
        UCPanelDevicesViewer _devViewer = null;
        /// <summary>
        /// _bIsCollapsed is true once the bottom panel is fully hidden, and _bIsCollapsing is true
        /// while the timer animation runs; the toggle handler and SizeChanged both read them.
        /// </summary>
        bool _bIsCollapsed = false;
        bool _bIsCollapsing = false;
        /// <summary>
        /// Counts are rebuilt from zero on each update and shown by UpdateIconsStatus.
        /// </summary>
        int _nFire;
        int _nWarning;
        int _nDisabled;

        public int SelectedIndex
        {
            get { return _devViewer.SelectedIndex; }
            set
            {
                _devViewer.SelectedIndex = value;
                Invalidate();
            }
        }

        public UCSystemGrpViewer()
        {
            InitializeComponent();
        }

        // Update title
        public void UpdateTitle(string sTitle)
        {
            labelTitle.Text = sTitle + "      ";
        }

        // Update device viewer
        private void UpdateDeviceViewer(int nLength)
        {
            // A viewer built for a different count is detached, disposed and removed, so the next
            // block builds one of the new size; for example 8 items then 12 builds a new viewer,
            // while 12 then 12 reuses the same one.
            if (_devViewer != null
                && _devViewer.MaxDevices != nLength)
            {
                _devViewer.ItemClick -= _devViewer_ItemClick;
                _devViewer.Dispose();
                panelBottom.Controls.Remove(_devViewer);
                _devViewer = null;
            }

            if (_devViewer == null)
            {
                _devViewer = new UCPanelDevicesViewer(nLength);
                _devViewer.Dock = DockStyle.Fill;
                _devViewer.IconSize = 84;
                _devViewer.ItemWidth = 104;
                _devViewer.ItemsGap = 10;
                _devViewer.UseTopLabels = false;
                _devViewer.UseBottomLabels = true;
                _devViewer.ItemClick += _devViewer_ItemClick;
                _devViewer.ItemHeightUpdated += _devViewer_ItemHeightUpdated;
                _devViewer.AutoScroll = false;
            }

            // The bottom panel holds only the viewer, so an empty panel means a new viewer still
            // needs adding.
            if (panelBottom.Controls.Count == 0)
            {
                panelBottom.Controls.Add(_devViewer);
            }
        }

        // Update panels
        public void UpdatePanels(WCF.Panel[] listPanel)
        {
            // Layout is suspended on both levels so that all item and badge changes lay out once
            // at the matching ResumeLayout calls.
            panelBottom.SuspendLayout();
            SuspendLayout();
            UpdateDeviceViewer(listPanel.Length);

            _nFire = 0;
            _nWarning = 0;
            _nDisabled = 0;
            Image imgStatus = null;
            for (int i = 0; i < listPanel.Length; i++)
            {
                UCPanelDevicesViewer.ItemData item = new UCPanelDevicesViewer.ItemData();
                item.Index = i;
                item.BackColor = Color.White;
                item.BottomLabel = Properties.Resources.StrGen_Panel + " " + listPanel[i].PanelNumber.ToString();
                item.ToolTip = listPanel[i].Description;
                item.Image = Helper.GetImageForPanel(listPanel[i]);
                // For panels, Fire counts as fire and every other non-normal status counts as a
                // warning; nothing here raises the disabled count. Only non-normal entries get an
                // AlternateImage, which is the base image merged with a status overlay.
                if (listPanel[i].Status != PanelStatus.Normal)
                {
                    if (listPanel[i].Status == PanelStatus.Fire)
                        _nFire++;
                    else
                        _nWarning++;
                    imgStatus = Helper.GetStatusImageForPanel(listPanel[i].Status);
                    item.AlternateImage = Helper.MergeImages(item.Image, imgStatus);
                }
                item.Tag = listPanel[i];

                // The item is placed by its Index, which is its position in the input array.
                _devViewer.SetItem(item);
            }

            // Update status icons
            UpdateIconsStatus();

            ResumeLayout();
            panelBottom.ResumeLayout();
        }

        // Update zones
        public void UpdateZones(Zone[] listZone)
        {
            panelBottom.SuspendLayout();
            SuspendLayout();
            UpdateDeviceViewer(listZone.Length);

            _nFire = 0;
            _nWarning = 0;
            _nDisabled = 0;
            Image imgStatus = null;
            for (int i = 0; i < listZone.Length; i++)
            {
                UCPanelDevicesViewer.ItemData item = new UCPanelDevicesViewer.ItemData();
                item.Index = i;
                item.BackColor = Color.White;
                item.BottomLabel = Properties.Resources.StrGen_Zone + " " + listZone[i].ZoneNumber.ToString();
                item.ToolTip = listZone[i].Description;
                item.Image = Properties.Resources.Icon_Zone;
                if (listZone[i].Status != ZoneStatus.Normal)
                {
                    // Zones split three ways: for example, statuses Fire, Normal, SoftDisabled and
                    // any other value give one fire, one disabled and one warning.
                    if (listZone[i].Status == ZoneStatus.Fire)
                        _nFire++;
                    else if (listZone[i].Status == ZoneStatus.SoftDisabled)
                        _nDisabled++;
                    else
                        _nWarning++;
                    imgStatus = Helper.GetStatusImageForZone(listZone[i].Status);
                    item.AlternateImage = Helper.MergeImages(item.Image, imgStatus);
                }
                item.Tag = listZone[i];

                _devViewer.SetItem(item);
            }

            // Update status icons
            UpdateIconsStatus();

            ResumeLayout();
            panelBottom.ResumeLayout();
        }

        // Update status icons
        private void UpdateIconsStatus()
        {
            // Each badge icon and its label are shown only when its count is above zero.
            iconPictureBoxFire.Visible = _nFire > 0;
            labelFire.Text = _nFire.ToString();
            labelFire.Visible = _nFire > 0;

            iconPictureBoxWarning.Visible = _nWarning > 0;
            labelWarning.Text = _nWarning.ToString();
            labelWarning.Visible = _nWarning > 0;

            iconPictureBoxDisabled.Visible = _nDisabled > 0;
            labelDisabled.Text = _nDisabled.ToString();
            labelDisabled.Visible = _nDisabled > 0;

            // With no badges, the flow panel moves down to 7 and shrinks to 27 pixels, so its
            // bottom stays at 34, the header height. With any badge it fills the header from 0 to
            // 34.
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

        // Generate random device
        private Device GenerateRandDevice(int nId)
        {
            // The Loop value cycles 1 to 4 (nId 6 gives 3), and the device type is drawn from 0 to
            // 31.
            Random r = new Random(DateTime.Now.Millisecond);
            return new Device()
            {
                Id = nId,
                Address = nId,
                Loop = (nId % 4) + 1,
                Description = "Device " + nId.ToString() + " description.",
                DevType = (DeviceType)r.Next(0, 32),
                Status = DeviceStatus.Normal
            };
        }

        // Event handlers
        private void _devViewer_ItemClick(UCPanelDevicesViewer.ItemData id)
        {
            if (ItemClick != null)
            {
                ItemClick(this, id);
            }
        }

        private void _devViewer_ItemHeightUpdated(int nHeight)
        {
            // The control's height is the item area reported by the viewer plus the header height.
            Height = nHeight + panelTop.Height;
        }

        private void UCSystemGrpViewer_SizeChanged(object sender, EventArgs e)
        {
            // Skipped while animating or collapsed; otherwise the control would be forced back to
            // full height.
            if (_bIsCollapsing || _bIsCollapsed)
            {
                return;
            }

            SuspendLayout();
            if (_devViewer != null)
            {
                Height = _devViewer.MinHeight + panelTop.Height;
            }
            ResumeLayout();
        }

        private void iconButtonToggle_Click(object sender, EventArgs e)
        {
            // Clicks during an animation are ignored. The arrow is set to the state the control is
            // moving toward: up when expanding, down when collapsing.
            if (_bIsCollapsing)
            {
                return;
            }

            _bIsCollapsing = true;
            if (_bIsCollapsed)
            {
                iconButtonToggle.IconChar = FontAwesome.Sharp.IconChar.AngleUp;
            }
            else
            {
                iconButtonToggle.IconChar = FontAwesome.Sharp.IconChar.AngleDown;
            }

            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            SuspendLayout();
            if (_bIsCollapsed)
            {
                // Expanding, with a MinHeight of 100 starting from 0: steps of 20 reach 80, then
                // 80 + 20 >= 100 snaps to 100 and stops. After the snap, the step below works out
                // to zero.
                if (panelBottom.Height + 20 >= _devViewer.MinHeight)
                {
                    timer1.Stop();
                    _bIsCollapsed = false;
                    _bIsCollapsing = false;
                    panelBottom.Height = _devViewer.MinHeight;
                    Height = panelBottom.Height + panelTop.Height;
                }

                int h = Math.Min(20, Math.Max(0, _devViewer.MinHeight - (panelBottom.Height + 20)));
                panelBottom.Height += h;
                Height += h;
            }
            else
            {
                // Collapsing from 100: steps of 20 reach 20, then 20 - 20 <= 0 snaps to 0, the
                // control shrinks to the header height, and the step below is zero.
                if (panelBottom.Height - 20 <= 0)
                {
                    timer1.Stop();
                    _bIsCollapsed = true;
                    _bIsCollapsing = false;
                    panelBottom.Height = 0;
                    Height = panelTop.Height;
                }

                int h = Math.Min(20, Math.Max(0, panelBottom.Height - 20));
                panelBottom.Height -= h;
                Height -= h;
            }
            ResumeLayout();
        }
    }
}
