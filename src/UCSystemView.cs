/*
 * Shows a status view of systems. The left side lists either panels or zones, with one group per
 * system. The right side lists the devices of the selected panel or zone, with one group per loop.
 * A timer tick, queued on load or by a view button, refetches systems, panels, zones and devices
 * through the tray's WCF proxy into the shared arrays and rebuilds the left list. The device list
 * is then rebuilt in a later message. Item clicks change _activePanel or _activeZone and rebuild
 * only the device list, and _nSelectedType decides which mode both lists use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public partial class UCSystemView : UserControl
    {
        private FormTray _fmTray;
        private Panel _activePanel;
        private Zone _activeZone;
        private QUANOMEXSystem[] _listSysConnections;
        private Panel[] _listPanel;
        private DeviceExt[] _listDevice;
        private Zone[] _listZone;
        /// <summary>
        /// 0 means panel mode and 1 means zone mode; only the two view buttons change it.
        /// </summary>
        private int _nSelectedType;

        public UCSystemView(FormTray fmTray)
        {
            _fmTray = fmTray;
            InitializeComponent();
            // Reading Handle creates the button's window handle if it does not exist yet, so the
            // flat outline has a surface to draw on this once.
            using (var g = System.Drawing.Graphics.FromHwnd(btPanelsView.Handle))
                ControlPaint.DrawButton(g, 0, 0, btPanelsView.Width, btPanelsView.Height, ButtonState.Flat);
            btPanelsView.Text = Properties.Resources.StrGen_Panels;
            btZonesView.Text = Properties.Resources.StrGen_Zones;
            labelNoSystems.Text = Properties.Resources.StrFormSystemView_NoSystems;
        }

        private void UCSystemView_Load(object sender, EventArgs e)
        {
            // Refreshing from the first tick rather than here lets the control show before the
            // four proxy queries run.
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer a one-shot, so each Start gives exactly one refresh
            // until Start is called again.
            timer.Stop();
            RefreshViewer();
        }

        public void RefreshViewer()
        {
            var prevCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            UpdateStatusData();
            Cursor.Current = prevCursor;
        }

        private bool UpdateStatusData()
        {
            // The order asked for here is the order of the system groups, because the groupers
            // walk _listSysConnections as returned.
            _fmTray.WcfProxy.QuerySystem(out _listSysConnections, "Id=Id ORDER BY SystemNumber DESC");
            _fmTray.WcfProxy.GetPanelsStatus(out _listPanel);
            _fmTray.WcfProxy.GetZonesStatus(out _listZone);
            _fmTray.WcfProxy.GetDevicesStatus(0, 0, out _listDevice);
            // With no systems the label replaces the split view, but the rest still runs on the
            // returned arrays.
            labelNoSystems.Visible = _listSysConnections.Length == 0;
            splitContainer.Visible = !labelNoSystems.Visible;
            Helper.SuspendDrawing(this);
            panelGroup.SuspendLayout();
            if (_nSelectedType == 0)
                RefreshPanelViewer();
            else
                RefreshZoneViewer();
            panelGroup.ResumeLayout();
            Helper.ResumeDrawing(this);
            // The device list is posted to the message queue, so it is built after this tick has
            // finished and after the left refresh has picked a default panel or zone.
            BeginInvoke(new Action(() =>
            {
                RefreshDeviceViewer();
            }));
            return true;
        }

        private void RefreshPanelViewer()
        {
            // panels grouped per system
            List<Tuple<string, Panel[]>> panGroupedPerSys = new List<Tuple<string, Panel[]>>();
            foreach (var system in _listSysConnections)
            {
                // Soft-disabled panels are left out, and a system with no remaining panels gets no
                // group, so group indexes need not match system indexes.
                Panel[] panels = _listPanel.Where(panel => panel.RefSystem == system.Id && panel.Status != PanelStatus.SoftDisabled).ToArray();
                if (panels.Length > 0)
                    panGroupedPerSys.Add(new Tuple<string, Panel[]>(system.Description, panels));
            }

            // Existing group controls are reused; only the surplus is added or disposed so that
            // the count matches. Disposing a child also removes it from Controls, so Controls[0]
            // moves on each pass. For example, three controls and one group means two disposals,
            // keeping the last-added control.
            while (panelGroup.Controls.Count < panGroupedPerSys.Count)
            {
                var uc = new UCSystemGrpViewer();
                uc.ItemClick += _groupViewer_ItemClick;
                uc.Dock = DockStyle.Top;
                panelGroup.Controls.Add(uc);
            }
            while (panelGroup.Controls.Count > panGroupedPerSys.Count)
                panelGroup.Controls[0].Dispose();
            // Group n goes to Controls[n]. With Dock Top, the highest index is docked first and
            // sits uppermost, so the last group appears at the top.
            int n = 0;
            // Group boxes regen
            // fill in the controls!!!
            foreach (Tuple<string, Panel[]> e in panGroupedPerSys)
            {
                ((UCSystemGrpViewer)panelGroup.Controls[n]).UpdateTitle(e.Item1);
                ((UCSystemGrpViewer)panelGroup.Controls[n]).UpdatePanels(e.Item2);
                n++;
            }
            // no active panel yet: select the first one of the last group
            if (_activePanel.Id == 0 && panGroupedPerSys.Count > 0)
            {
                ((UCSystemGrpViewer)panelGroup.Controls[panGroupedPerSys.Count - 1]).SelectedIndex = 0;
                // The last group is the one shown at the top, so the default is its first panel.
                _activePanel = panGroupedPerSys[panGroupedPerSys.Count - 1].Item2[0];
            }
        }

        private void RefreshZoneViewer()
        {
            // zones grouped per system
            List<Tuple<string, Zone[]>> zoneGroupedPerSys = new List<Tuple<string, Zone[]>>();
            foreach (var system in _listSysConnections)
            {
                // Unlike the panel list, no status filter applies to zones.
                Zone[] z = _listZone.Where(zn => zn.RefSystem == system.Id).ToArray();
                if (z.Length > 0)
                    zoneGroupedPerSys.Add(new Tuple<string, Zone[]>(system.Description, z));
            }

            // The same group controls serve both modes, so a mode switch only refills them with
            // UpdateZones instead of UpdatePanels.
            while (panelGroup.Controls.Count < zoneGroupedPerSys.Count)
            {
                var uc = new UCSystemGrpViewer();
                uc.ItemClick += _groupViewer_ItemClick;
                uc.Dock = DockStyle.Top;
                panelGroup.Controls.Add(uc);
            }
            while (panelGroup.Controls.Count > zoneGroupedPerSys.Count)
                panelGroup.Controls[0].Dispose();
            int n = 0;
            // Group boxes regen
            // fill in the controls!!!
            foreach (Tuple<string, Zone[]> e in zoneGroupedPerSys)
            {
                ((UCSystemGrpViewer)panelGroup.Controls[n]).UpdateTitle(e.Item1);
                ((UCSystemGrpViewer)panelGroup.Controls[n]).UpdateZones(e.Item2);
                n++;
            }
            // no active zone yet: select the first one of the last group
            if (_activeZone.Id == 0 && zoneGroupedPerSys.Count > 0)
            {
                ((UCSystemGrpViewer)panelGroup.Controls[zoneGroupedPerSys.Count - 1]).SelectedIndex = 0;
                _activeZone = zoneGroupedPerSys[zoneGroupedPerSys.Count - 1].Item2[0];
            }
        }

        /// <summary>
        /// Builds one group per non-empty loop for the active panel, or per panel and loop for the
        /// active zone, then refills the reused UCLoopViewer controls.
        /// </summary>
        private void RefreshDeviceViewer()
        {
            var prevCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // devices grouped per loop
            List<Tuple<string, DeviceExt[]>> devGroupedPerLoop = new List<Tuple<string, DeviceExt[]>>();
            if (_nSelectedType == 0)
            {
                var devForPanel = _listDevice.Where(dev => dev.Device.RefPanel == _activePanel.Id);
                if (devForPanel != null)
                {
                    DeviceExt[] devices = devForPanel.ToArray();
                    if (devices.Length > 0)
                    {
                        // Loops run from the panel type's last loop down to 1, so a device with
                        // Loop 0 or above lastLoop is in no group.
                        int lastLoop = _activePanel.PanType.PanelGetLoopLastNumber();
                        QUANOMEXSystem sysFK = _listSysConnections.FirstOrDefault(s => s.Id == _activePanel.RefSystem);
                        // Example: lastLoop 4 with devices on loops 1 and 3 gives groups for loop
                        // 3, then loop 1. Dock Top then shows loop 1 above loop 3.
                        for (int nLoop = lastLoop; nLoop > 0; nLoop--)
                        {
                            DeviceExt[] l = devices.Where(dev => dev.Device.Loop == nLoop).ToArray();
                            if (l.Length > 0)
                            {
                                int nLoopNumber = nLoop;
                                // With LoopPresentation 1 the title uses Helper.GetLoopNumber's
                                // number, built from the panel number and LoopsPerPanel; otherwise
                                // it uses the panel's own loop number.
                                if (sysFK.LoopPresentation == 1)
                                    nLoopNumber = Helper.GetLoopNumber(_activePanel.PanelNumber, nLoop, sysFK.LoopsPerPanel, sysFK.LoopPresentation);
                                devGroupedPerLoop.Add(new Tuple<string, DeviceExt[]>(Properties.Resources.StrGen_Loop + " " + nLoopNumber.ToString(), l));
                            }
                        }
                    }
                }
            }
            else
            {
                var devForZone = _listDevice.Where(dev => dev.Device.RefZone == _activeZone.Id);
                if (devForZone != null)
                {
                    // Let's have a unique list of panels that belong to this zone

                    List<DeviceExt> devUniquePerPanel = devForZone.GroupBy(t => t.Device.RefPanel).Select(grp => grp.First()).ToList();
                    foreach (var devUnique in devUniquePerPanel)
                    {
                        // First throws InvalidOperationException if a device refers to a panel
                        // missing from _listPanel.
                        var panel = _listPanel.First(p => p.Id == devUnique.Device.RefPanel);
                        int lastLoop = panel.PanType.PanelGetLoopLastNumber();
                        QUANOMEXSystem sysFK = _listSysConnections.FirstOrDefault(s => s.Id == panel.RefSystem);
                        for (int nLoop = lastLoop; nLoop > 0; nLoop--)
                        {
                            // Each group holds one panel's devices in this zone and loop, and the
                            // panel description is prefixed to the title so that panels stay
                            // apart.
                            var l = _listDevice.Where(dev => dev.Device.RefPanel == panel.Id && dev.Device.RefZone == _activeZone.Id && dev.Device.Loop == nLoop).ToArray();

                            if (l.Length > 0)
                            {
                                int nLoopNumber = nLoop;
                                if (sysFK.LoopPresentation == 1)
                                    nLoopNumber = Helper.GetLoopNumber(panel.PanelNumber, nLoop, sysFK.LoopsPerPanel, sysFK.LoopPresentation);
                                devGroupedPerLoop.Add(new Tuple<string, DeviceExt[]>(panel.Description + " - " + Properties.Resources.StrGen_Loop + " " + nLoopNumber.ToString(), l));
                            }
                        }
                    }
                }
            }

            Helper.SuspendDrawing(this);
            panelDevices.SuspendLayout();
            // The same add/dispose resizing as the left list, here with UCLoopViewer controls
            // whose clicks go to _devViewer_ItemClick.
            while (panelDevices.Controls.Count < devGroupedPerLoop.Count)
            {
                // pressing a button must call the Device Skin
                var uc = new UCLoopViewer(_fmTray);
                uc.ItemClick += _devViewer_ItemClick;
                uc.Dock = DockStyle.Top;
                panelDevices.Controls.Add(uc);
            }
            while (panelDevices.Controls.Count > devGroupedPerLoop.Count)
                panelDevices.Controls[0].Dispose();
            int n = 0;
            // Group boxes regen
            foreach (Tuple<string, DeviceExt[]> e in devGroupedPerLoop)
            {
                ((UCLoopViewer)panelDevices.Controls[n]).UpdateTitle(e.Item1);
                // fill in the controls!!!
                ((UCLoopViewer)panelDevices.Controls[n++]).UpdateItems(e.Item2);
            }
            panelDevices.ResumeLayout();
            Helper.ResumeDrawing(this);
            Cursor.Current = prevCursor;
        }

        /// <summary>
        /// Handles a click in any group: it deselects every other group so that only one item is
        /// selected across the left list, then routes by the item's Tag.
        /// </summary>
        private void _groupViewer_ItemClick(UCSystemGrpViewer gp, UCPanelDevicesViewer.ItemData id)
        {
            // manage only one selected item overall at a time
            foreach (var uc in panelGroup.Controls)
            {
                var e = (UCSystemGrpViewer)uc;
                if (e != gp)
                    e.SelectedIndex = -1;
            }
            // Panel or Zone?
            if (id.Tag.GetType() == typeof(Panel))
                _panelViewer_ItemClick(id);
            else
                _zoneViewer_ItemClick(id);
        }

        private void _panelViewer_ItemClick(UCPanelDevicesViewer.ItemData id)
        {
            var newPanel = (Panel)id.Tag;
            // Clicking the already-active panel opens its dialog instead of reselecting it, unless
            // that panel has no connection.
            if (_activePanel.Id == newPanel.Id && newPanel.Status != PanelStatus.NoConnection)
            {
                // A dialog needs a user with Id above 0 and a licence status at least
                // NotLicensedLibsMissing; without them the click only refreshes the devices.
                if (_fmTray.User.Id > 0 && _fmTray.LicStatus >= CALMLicenceStatus.NotLicensedLibsMissing)
                {
                    FormPanelSkin frmPanel = new FormPanelSkin(_activePanel, _fmTray);
                    frmPanel.ShowDialog();
                    // A form shown with ShowDialog is not disposed on close, so it is disposed
                    // here.
                    frmPanel.Dispose();
                    return;
                }
            }
            // Zone clicks have no second-click dialog; panel clicks reach here for a new panel or
            // when the dialog conditions fail.
            _activePanel = newPanel;
            BeginInvoke(new Action(() =>
            {
                RefreshDeviceViewer();
            }));
        }

        private void _zoneViewer_ItemClick(UCPanelDevicesViewer.ItemData id)
        {
            _activeZone = (Zone)id.Tag;
            BeginInvoke(new Action(() =>
            {
                RefreshDeviceViewer();
            }));
        }

        private void _devViewer_ItemClick(UCPanelDevicesViewer.ItemData id)
        {
            // The connection check reads _activePanel, not the panel of the clicked device.
            if (_activePanel.Status == PanelStatus.NoConnection)
                return;
            if (_fmTray.User.Id == 0 || _fmTray.LicStatus < CALMLicenceStatus.NotLicensedLibsMissing)
                return;
            DeviceExt devx = (DeviceExt)id.Tag;
            var dev = devx.Device;
            var panel = new Panel();
            // The device's panel is fetched fresh from the proxy by RefPanel rather than taken
            // from _listPanel.
            _fmTray.WcfProxy.GetPanelFromId(out panel, dev.RefPanel);
            // Devices on panels without addressable devices open no dialog.
            if (panel.AddressableDevices) // not applicable for hardwired panels
            {
                var sys = _listSysConnections.FirstOrDefault(s => s.Id == panel.RefSystem);
                FormDeviceSkin fds = new FormDeviceSkin(dev, panel, sys, _fmTray, false);
                fds.ShowDialog();
                fds.Dispose();
            }
        }

        private void btPanelsView_Click(object sender, EventArgs e)
        {
            // Clicking the current mode does nothing; switching resets the selection so that the
            // refresh picks its Id-0 default again.
            if (_nSelectedType == 0) return;
            _activePanel = new Panel();
            _nSelectedType = 0;
            // The refresh runs on the next timer tick rather than inside the click handler.
            timer.Start();
        }

        private void btZonesView_Click(object sender, EventArgs e)
        {
            if (_nSelectedType == 1) return;
            // As with the panels button, the fresh Zone makes RefreshZoneViewer select the first
            // zone of the top group.
            _activeZone = new Zone();
            _nSelectedType = 1;
            timer.Start();
        }
    }
}
