/*
 * Displays and edits the systems, panels, zones and devices held by a service proxy, and exports
 * them to CSV or PDF. A system combo box chooses the current system. Grid selections and the view
 * filter only restart a timer, and its tick rebuilds the three grids from fresh queries. Editing
 * buttons open modal forms, compare the result with the row's object and send a change only when a
 * field differs. File import runs in two stages on one shared background worker: first the whole
 * file is parsed, then each accepted panel is imported while a modal wait form blocks the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using FontAwesome.Sharp;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;

namespace IxdeRia
{
    /// <summary>
    /// A user control with three grids (panels, zones, devices) for the current system. Each grid
    /// row keeps its service object in Tag, and every edit, delete and filter reads that object
    /// back from the row.
    /// </summary>
    public class UCSettingsSystems : UserControl
    {
        /// <summary>
        /// The owner form must be set before InitializeComponent. Designer events and the later
        /// handlers reach the proxy, the OEM id and the application title through _fmTray.
        /// </summary>
        public UCSettingsSystems(FormTray fmTray)
        {
            _fmTray = fmTray;

            InitializeComponent();

            // Label text comes from localized resources and replaces the placeholder text assigned
            // in InitializeComponent.
            labelSystems.Text = Properties.Resources.StrGen_System;
            labelPanels.Text = Properties.Resources.StrGen_Panels;
            labelZones.Text = Properties.Resources.StrGen_Zones;
            labelDevices.Text = Properties.Resources.StrGen_Devices;
           
            labelNoSystems.Text = Properties.Resources.StrFormSystemView_NoSystems;
            labelViewBy.Text = Properties.Resources.StrFormSystemView_DevicesViewBy + ":";

            // Custom header styles only take effect once header visual styles are off. Making the
            // header selection colour match its back colour keeps a selected header from looking
            // highlighted.
            dgvPanels.EnableHeadersVisualStyles = false;
            dgvPanels.ColumnHeadersDefaultCellStyle.SelectionBackColor = dgvPanels.ColumnHeadersDefaultCellStyle.BackColor;

            dgvZones.EnableHeadersVisualStyles = false;
            dgvZones.ColumnHeadersDefaultCellStyle.SelectionBackColor = dgvZones.ColumnHeadersDefaultCellStyle.BackColor;

            dgvDevices.EnableHeadersVisualStyles = false;
            dgvDevices.ColumnHeadersDefaultCellStyle.SelectionBackColor = dgvDevices.ColumnHeadersDefaultCellStyle.BackColor;

            // User painting, painting inside WM_PAINT and double buffering together reduce flicker
            // when the large grids are rebuilt.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            // The main-panel button is moved onto the scan button's spot, so the two share one
            // place and UpdatePanelsButtonsStates decides which one, if either, is visible.
            iconButtonMainPanel.Location = iconButtonScan.Location;

            // The same worker serves both the file-parse job and the per-panel import jobs. DoWork
            // and RunWorkerCompleted choose their branch by the argument's type.
            _bw.DoWork += new DoWorkEventHandler(bwCmd_DoWork);
            _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwCmd_RunWorkerCompleted);

            // The item order defines the view modes checked throughout: index 0 shows all devices,
            // 1 filters by the selected panel and 2 by the selected zone.
            cbViewBy.Items.Add(Properties.Resources.StrGen_All);
            cbViewBy.Items.Add(Properties.Resources.StrGen_Panel);
            cbViewBy.Items.Add(Properties.Resources.StrGen_Zone);
            // Setting the index raises cbViewBy_SelectedIndexChanged, which starts the timer
            // before any system is loaded. timer_Tick copes with that by returning while cbSystem
            // is empty.
            cbViewBy.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds the grid columns in code and then loads the systems. Other methods address cells by
        /// index, so the column order set here is relied on elsewhere: panels 0 image, 1 number, 2
        /// type, 3 description; zones 0 image, 1 number, 2 description; devices 0 image, 1 panel, 2
        /// loop, 3 address, 4 zone, 5 type, 6 description.
        /// </summary>
        private void UCSettingsSystems_Load(object sender, EventArgs e)
        {
            // The icon column is 36 pixels wide, matching the 36-pixel panel row height set in
            // RefreshPanels, so the zoomed icon fills the cell.
            DataGridViewImageColumn img = new DataGridViewImageColumn();
            img.Name = "img";
            img.HeaderText = "";
            img.Width = 36;
            img.ValuesAreIcons = true;
            dgvPanels.Columns.Add(img);
            
            DataGridViewTextBoxColumn txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.ReadOnly = true;
            txtColumn.ToolTipText = "";
            txtColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            txtColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            txtColumn.HeaderText = Properties.Resources.StrGen_Panel;
            txtColumn.Width = 60;
            dgvPanels.Columns.Add(txtColumn);

            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.ReadOnly = true;
            txtColumn.ToolTipText = "";
            txtColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            txtColumn.HeaderText = Properties.Resources.StrGen_Type;
            txtColumn.Width = 100;
            dgvPanels.Columns.Add(txtColumn);

            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.ReadOnly = true;
            txtColumn.ToolTipText = "";
            txtColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            txtColumn.HeaderText = Properties.Resources.StrGen_Description;
            txtColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            txtColumn.Width = 200;
            dgvPanels.Columns.Add(txtColumn);

            img = new DataGridViewImageColumn();
            img.Name = "img";
            img.HeaderText = "";
            img.Width = 28;
            img.ValuesAreIcons = true;
            dgvZones.Columns.Add(img);

            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.ReadOnly = true;
            txtColumn.ToolTipText = "";
            txtColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            txtColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            txtColumn.HeaderText = Properties.Resources.StrGen_Zone;
            txtColumn.Width = 60;
            dgvZones.Columns.Add(txtColumn);

            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.ReadOnly = true;
            txtColumn.ToolTipText = "";
            txtColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            txtColumn.HeaderText = Properties.Resources.StrGen_Description;
            txtColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            txtColumn.Width = 200;
            dgvZones.Columns.Add(txtColumn);

            img = new DataGridViewImageColumn();
            img.Name = "img";
            img.HeaderText = "";
            img.Width = 28;
            img.ValuesAreIcons = true;
            dgvDevices.Columns.Add(img);

            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.ReadOnly = true;
            txtColumn.ToolTipText = "";
            txtColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            txtColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            txtColumn.HeaderText = Properties.Resources.StrGen_Panel;
            txtColumn.Width = 60;
            dgvDevices.Columns.Add(txtColumn);

            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.ReadOnly = true;
            txtColumn.ToolTipText = "";
            txtColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            txtColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            txtColumn.HeaderText = Properties.Resources.StrGen_Loop;
            txtColumn.Width = 60;
            dgvDevices.Columns.Add(txtColumn);

            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.ReadOnly = true;
            txtColumn.ToolTipText = "";
            txtColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            txtColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            txtColumn.HeaderText = Properties.Resources.StrGen_Address;
            txtColumn.Width = 60;
            dgvDevices.Columns.Add(txtColumn);

            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.ReadOnly = true;
            txtColumn.ToolTipText = "";
            txtColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            txtColumn.HeaderText = Properties.Resources.StrGen_Zone;
            txtColumn.Width = 200;
            dgvDevices.Columns.Add(txtColumn);

            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.ReadOnly = true;
            txtColumn.ToolTipText = "";
            txtColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            txtColumn.HeaderText = Properties.Resources.StrGen_Type;
            txtColumn.Width = 200;
            dgvDevices.Columns.Add(txtColumn);

            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.ReadOnly = true;
            txtColumn.ToolTipText = "";
            txtColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            txtColumn.HeaderText = Properties.Resources.StrGen_Description;
            txtColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            txtColumn.Width = 200;
            dgvDevices.Columns.Add(txtColumn);

            // Passing -1 asks for no particular system, so the first item in sorted order is
            // chosen unless some system's Id equals -1.
            UpdateSystems(-1);
        }

        /// <summary>
        /// Rebuilds the system combo box from a fresh query and selects the system whose Id is
        /// nSelectSystemId, or the first item. Selecting an item goes through
        /// cbSystem_SelectedIndexChanged and the timer, which set _currentSystem and refresh the
        /// grids.
        /// </summary>
        private void UpdateSystems(long nSelectSystemId)
        {
            cbSystem.Items.Clear();
            WCF.QUANOMEXSystem[] list = null;
            // The query's result code is ignored here, and list is read directly afterwards.
            _fmTray.WcfProxy.QuerySystem(out list, "");
            // With no systems, _currentSystem becomes an empty instance so later handlers have an
            // object to read. The split view is hidden and the no-systems panel with its add
            // button is shown instead.
            if (list.Length == 0)
            {
                _currentSystem = new WCF.QUANOMEXSystem();
                panelNoSystems.Visible = true;
                splitContainer.Visible = false;
                return;
            }
            panelNoSystems.Visible = false;
            splitContainer.Visible = true;

            // The wanted item is remembered by reference because cbSystem is Sorted; its position
            // is only known after all items have been added.
            ComboboxItem itemToSel = null;
            foreach (var system in list)
            {
                ComboboxItem it = new ComboboxItem();
                it.Tag = system;
                // Label format is number, description and, when an IP address is set, host and
                // port. For example SystemNumber 3 with Description "North" and no IP address
                // gives "3 - North".
                it.Text = system.SystemNumber.ToString() + " - " + system.Description;
                if( system.IPAddress.Length > 0)
                {
                    it.Text += " - " + system.IPAddress + ":" + system.Port.ToString();
                }
                cbSystem.Items.Add(it);
                if (nSelectSystemId == system.Id)
                {
                    itemToSel = it;
                }
            }
            // IndexOf is taken after every Add, so it reflects the sorted order. Changing
            // SelectedIndex raises cbSystem_SelectedIndexChanged.
            cbSystem.SelectedIndex = itemToSel == null ? 0 : cbSystem.Items.IndexOf(itemToSel);
        }
        
        /// <summary>
        /// Creates a new TCP system from FormSystemConfig and reselects it. The same handler also
        /// serves the add button on the no-systems panel.
        /// </summary>
        private void iconButtonAddConn_Click(object sender, EventArgs e)
        {
            WCF.QUANOMEXSystem[] systems;
            // The current list of systems goes to the form, presumably so it can check the chosen
            // number against existing ones. A failed query ends the handler without opening the
            // form.
            var res = _fmTray.WcfProxy.QuerySystem(out systems, "");
            if (res != WCF.CommunicationResult.Ok)
            {
                return;
            }

            FormSystemConfig frmConfig = new FormSystemConfig(true, systems, _fmTray._nOEMId == 1);
            // Defaults for a new system: port 10001, the second loops-per-panel entry, 2 retries
            // and a timeout value of 3000.
            frmConfig.nupPort.Value = 10001;
            frmConfig.cbLoopsPerPanel.SelectedIndex = 1;
            frmConfig.nupRetries.Value = 2;
            frmConfig.nupTimeOut.Value = 3000;
            if (frmConfig.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            WCF.QUANOMEXSystem system = new WCF.QUANOMEXSystem();
            system.SystemNumber = (int)frmConfig.nupNumber.Value;
            system.CommType = WCF.SystemComType.TCP;
            system.Description = frmConfig.tbDescription.Text;
            system.IPAddress = frmConfig.tbIPAddress.Text;
            system.Port = (int)frmConfig.nupPort.Value;
            system.CommRetries = (int)frmConfig.nupRetries.Value;
            system.CommTimeOut = (int)frmConfig.nupTimeOut.Value;
            // Loop presentation and loops per panel are taken from the form only when _nOEMId is
            // 1. Otherwise both are stored as 0.
            system.LoopPresentation = _fmTray._nOEMId == 1 ? frmConfig.cbLoopPresentation.SelectedIndex : 0;
            system.LoopsPerPanel = 0;
            // The combo index maps to a loop count: index 0 gives 3 loops per panel, any other
            // index gives 4.
            if (_fmTray._nOEMId == 1)
            {
                system.LoopsPerPanel = frmConfig.cbLoopsPerPanel.SelectedIndex == 0 ? 3 : 4;
            }
            long nInsert;
            // InsertSystem returns the new Id, and UpdateSystems selects the new system by that
            // Id.
            _fmTray.WcfProxy.InsertSystem(system, out nInsert);
            UpdateSystems(nInsert);
        }

        /// <summary>
        /// Edits the current system in FormSystemConfig and saves it only if one of the compared
        /// fields changed.
        /// </summary>
        private void iconButtonEditConn_Click(object sender, EventArgs e)
        {
            WCF.QUANOMEXSystem[] systems;
            var res = _fmTray.WcfProxy.QuerySystem(out systems, "");
            if (res != WCF.CommunicationResult.Ok)
            {
                return;
            }

            // The false argument opens the form for editing, and SystemConnectionId tells it which
            // system is being edited.
            FormSystemConfig frmConfig = new FormSystemConfig(false, systems, _fmTray._nOEMId == 1);
            frmConfig.nupNumber.Value = _currentSystem.SystemNumber;
            frmConfig.SystemConnectionId = _currentSystem.Id;
            frmConfig.tbDescription.Text = _currentSystem.Description;
            frmConfig.tbIPAddress.Text = _currentSystem.IPAddress;
            frmConfig.nupPort.Value = _currentSystem.Port;
            // Stored values outside the accepted range are replaced by defaults. Retries of 0 or
            // less show as 2, and a timeout below 500 shows as 3000, so a stored timeout of 200
            // opens as 3000.
            frmConfig.nupRetries.Value = _currentSystem.CommRetries > 0 ? _currentSystem.CommRetries : 2;
            frmConfig.nupTimeOut.Value = _currentSystem.CommTimeOut >= 500 ? _currentSystem.CommTimeOut : 3000;
            // When _nOEMId is 1, a stored loop count of 3 selects index 0 and anything else
            // selects index 1. For other OEM ids, index 1 is always used.
            frmConfig.cbLoopsPerPanel.SelectedIndex = _fmTray._nOEMId == 1 ? (_currentSystem.LoopsPerPanel == 3 ? 0 : 1) : 1;
            frmConfig.cbLoopPresentation.SelectedIndex = _currentSystem.LoopPresentation;
            if (frmConfig.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // If all seven fields match what the form returned, nothing is sent and the grids stay
            // as they are. LoopsPerPanel is neither compared nor written back in this handler.
            if (_currentSystem.SystemNumber == (int)frmConfig.nupNumber.Value &&
                _currentSystem.Description == frmConfig.tbDescription.Text &&
                _currentSystem.IPAddress == frmConfig.tbIPAddress.Text &&
                _currentSystem.Port == (int)frmConfig.nupPort.Value &&
                _currentSystem.CommRetries == (int)frmConfig.nupRetries.Value &&
                _currentSystem.CommTimeOut == (int)frmConfig.nupTimeOut.Value &&
                _currentSystem.LoopPresentation == frmConfig.cbLoopPresentation.SelectedIndex)
            {
                return;
            }

            _currentSystem.SystemNumber = (int)frmConfig.nupNumber.Value;
            _currentSystem.Description = frmConfig.tbDescription.Text;
            _currentSystem.IPAddress = frmConfig.tbIPAddress.Text;
            _currentSystem.Port = (int)frmConfig.nupPort.Value;
            _currentSystem.CommRetries = (int)frmConfig.nupRetries.Value;
            _currentSystem.CommTimeOut = (int)frmConfig.nupTimeOut.Value;
            // As on insert, loop presentation is kept only when _nOEMId is 1 and is forced to 0
            // for other OEM ids.
            _currentSystem.LoopPresentation = _fmTray._nOEMId == 1 ? frmConfig.cbLoopPresentation.SelectedIndex : 0;
            _fmTray.WcfProxy.UpdateSystem(_currentSystem);
            // Rebuilding the combo after the update shows the new label text and keeps the same
            // system selected.
            UpdateSystems(_currentSystem.Id);
        }

        /// <summary>
        /// After confirmation, deletes the current system together with the panels and zones shown
        /// in the grids. It relies on the grids holding the current system's rows, which the timer
        /// refresh ensures after each system change.
        /// </summary>
        private void iconButtonDeleteConn_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Properties.Resources.StrUCSettingsSys_MB_DelSystem,
                _fmTray.GetApplicationTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // Panels and zones are deleted one by one from the grid rows before the system itself
            // is deleted. In the panel or zone view the zone grid still lists all zones, because
            // only the device grid is filtered.
            foreach(DataGridViewRow row in dgvPanels.Rows)
            {
                var panel = (WCF.Panel)row.Tag;
                _fmTray.WcfProxy.DeletePanel(panel);
            }

            foreach (DataGridViewRow row in dgvZones.Rows)
            {
                var zone = (WCF.Zone)row.Tag;
                _fmTray.WcfProxy.DeleteZone(zone);
            }

            _fmTray.WcfProxy.DeleteSystem(_currentSystem);
            // -1 selects no particular system, so the first remaining system becomes current, or
            // the no-systems panel appears.
            UpdateSystems(-1);
        }

        /// <summary>
        /// In panel view, a new panel selection restarts the timer so the device grid is filtered
        /// again. The panel buttons are updated for every selection change.
        /// </summary>
        private void dgvPanels_SelectionChanged(object sender, EventArgs e)
        {
            if (cbViewBy.SelectedIndex == 1)
            {
                timer.Start();
            }
            UpdatePanelsButtonsStates();
        }   

        /// <summary>
        /// In zone view, a new zone selection restarts the timer to filter devices by the new zone.
        /// </summary>
        private void dgvZones_SelectionChanged(object sender, EventArgs e)
        {
            if (cbViewBy.SelectedIndex == 2)
            {
                timer.Start();
            }
        }

        /// <summary>
        /// Restarting the timer instead of refreshing directly folds several quick changes into one
        /// refresh on the next tick.
        /// </summary>
        private void cbViewBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            timer.Start();
        }

        /// <summary>
        /// A new system always returns to view mode 0 (all devices), since the old panel or zone
        /// selection belongs to the previous system.
        /// </summary>
        private void cbSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the view index also starts the timer through its own handler. Both starts
            // lead to a single tick, because the tick stops the timer.
            cbViewBy.SelectedIndex = 0;
            timer.Start();
        }

        /// <summary>
        /// Refreshes the grids for the system selected in cbSystem. This is the only place where a
        /// combo selection becomes _currentSystem.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire once per Start, which turns it into a one-shot
            // delay.
            timer.Stop();

            // The tick can run before any system is loaded (see the constructor) or after the last
            // system was deleted. In both cases there is nothing to read.
            if(cbSystem.Items.Count == 0)
            {
                return;
            }
            // When cbSystem has items, SelectedIndex is assumed to be valid here; UpdateSystems
            // always sets it after filling the list.
            ComboboxItem it = (ComboboxItem)cbSystem.Items[cbSystem.SelectedIndex];
            _currentSystem = (WCF.QUANOMEXSystem)it.Tag;
            // In panel and zone view only the device grid is rebuilt, which keeps the panel or
            // zone selection that drives the filter. Rebuilding those grids would move the
            // selection back to the first row.
            if (cbViewBy.SelectedIndex == 1 || cbViewBy.SelectedIndex == 2)
            {
                RefreshDevices();
                return;
            }

            // Panels come first because RefreshDevices in panel view reads the selected panel row,
            // and RefreshPanels selects row 0.
            RefreshPanels();
            RefreshZones();
            RefreshDevices();
        }

        /// <summary>
        /// Rebuilds the panel grid from a query for the current system, sorts it by panel number,
        /// selects the first row and updates the panel buttons.
        /// </summary>
        private void RefreshPanels()
        {
            // The handler is detached while rows are cleared, added and sorted. Otherwise each
            // change of selection would restart the timer and update the buttons against a
            // half-built grid. It is attached again at the end.
            dgvPanels.SelectionChanged -= dgvPanels_SelectionChanged;
            dgvPanels.Rows.Clear();
            Image img = null;
            DataGridViewRow row;
            DataGridViewTextBoxCell cellText;
            DataGridViewImageCell cellImg;
            WCF.Panel[] list = null;
            // The filter string uses the column name RefSystem with the current system's Id.
            _fmTray.WcfProxy.QueryPanel(out list, "RefSystem=" + _currentSystem.Id.ToString());
            if (list != null)
            {
                foreach (WCF.Panel panel in list)
                {
                    row = new DataGridViewRow();
                    row.Tag = panel;
                    // Panel rows are taller (36) than zone and device rows (26) to fit the larger
                    // panel icon.
                    row.Height = 36;

                    img = Helper.GetImageForPanel(panel);
                    cellImg = new DataGridViewImageCell();
                    cellImg.ImageLayout = DataGridViewImageCellLayout.Zoom;
                    // Icon priority: soft-disabled panels get a full-size power-off overlay.
                    // Otherwise, a panel without AddressableDevices gets a half-size exclamation
                    // overlay. Otherwise the plain panel image is used. For a 32-pixel image the
                    // exclamation bitmap is 16 pixels.
                    if (panel.Status == WCF.PanelStatus.SoftDisabled)
                    {
                        cellImg.Value = Helper.MergeImages(img, FontAwesome.Sharp.FormsIconHelper.ToBitmap(IconChar.PowerOff, Color.Blue, img.Width));
                    }
                    else if (panel.AddressableDevices == false)
                    {
                        cellImg.Value = Helper.MergeImages(img, FontAwesome.Sharp.FormsIconHelper.ToBitmap(IconChar.Exclamation, Color.BlueViolet, img.Width / 2));
                    }
                    else
                    {
                        cellImg.Value = img;
                    }
                    row.Cells.Add(cellImg);

                    cellText = new DataGridViewTextBoxCell();
                    cellText.Value = panel.PanelNumber.ToString();
                    row.Cells.Add(cellText);

                    cellText = new DataGridViewTextBoxCell();
                    cellText.Value = Helper.GetDescriptionFromPanelType(panel.PanType, _fmTray._nOEMId);
                    row.Cells.Add(cellText);

                    cellText = new DataGridViewTextBoxCell();
                    cellText.Value = panel.Description;
                    row.Cells.Add(cellText);

                    dgvPanels.Rows.Add(row);
                }
            }
            // Sorting by column 1 goes through dgvPanels_SortCompare, which compares numbers
            // rather than text.
            dgvPanels.Sort(dgvPanels.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
            if (dgvPanels.Rows.Count > 0)
            {
                // Making row 0 current gives UpdatePanelsButtonsStates and the panel-view filter a
                // valid CurrentCell whenever the grid has rows.
                dgvPanels.CurrentCell = dgvPanels.Rows[0].Cells[0];
            }
            UpdatePanelsButtonsStates();
            dgvPanels.SelectionChanged += dgvPanels_SelectionChanged;
        }

        /// <summary>
        /// Rebuilds the zone grid for the current system and sorts it by zone number. Unlike
        /// panels, no row is selected here and no buttons are updated.
        /// </summary>
        private void RefreshZones()
        {
            // Detached during the rebuild for the same reason as in RefreshPanels: to avoid timer
            // restarts while rows change.
            dgvZones.SelectionChanged -= dgvZones_SelectionChanged;
            dgvZones.Rows.Clear();
            Image img = null;
            DataGridViewRow row;
            DataGridViewTextBoxCell cellText;
            DataGridViewImageCell cellImg;
            WCF.Zone[] list = null;
            _fmTray.WcfProxy.QueryZone(out list, "RefSystem=" + _currentSystem.Id.ToString() );
            if (list != null)
            {
                foreach (WCF.Zone zone in list)
                {
                    row = new DataGridViewRow();
                    row.Tag = zone;
                    row.Height = 26;

                    img = Properties.Resources.Icon_Zone;
                    cellImg = new DataGridViewImageCell();
                    cellImg.ImageLayout = DataGridViewImageCellLayout.Zoom;
                    cellImg.Value = img;
                    row.Cells.Add(cellImg);

                    cellText = new DataGridViewTextBoxCell();
                    cellText.Value = zone.ZoneNumber.ToString();
                    row.Cells.Add(cellText);

                    cellText = new DataGridViewTextBoxCell();
                    cellText.Value = zone.Description;
                    row.Cells.Add(cellText);

                    dgvZones.Rows.Add(row);
                }
            }
            // Column 1 holds zone numbers as text, and dgvZones_SortCompare parses them so that 9
            // sorts before 10.
            dgvZones.Sort(dgvZones.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
            dgvZones.SelectionChanged += dgvZones_SelectionChanged;
        }

        /// <summary>
        /// Rebuilds the device grid by querying every panel of the current system and adding its
        /// devices, filtered by the view mode, then sorts by panel, loop and address.
        /// </summary>
        private void RefreshDevices()
        {
            dgvDevices.Rows.Clear();
            Image img = null;
            DataGridViewRow row;
            DataGridViewTextBoxCell cellText;
            DataGridViewImageCell cellImg;

            WCF.Zone[] zones = null;
            // Zones are loaded once so each device's RefZone can be turned into a zone label
            // without one query per device.
            _fmTray.WcfProxy.QueryZone(out zones, "RefSystem=" + _currentSystem.Id.ToString());

            WCF.Panel[] panels = null;
            _fmTray.WcfProxy.QueryPanel(out panels, "RefSystem=" + _currentSystem.Id.ToString());

            // The panels array is enumerated without a null check, unlike the device list below.
            foreach (WCF.Panel panel in panels)
            {
                WCF.Device[] list = null;
                _fmTray.WcfProxy.QueryDevice(out list, "RefPanel=" + panel.Id.ToString());
                if (list != null)
                {
                    foreach (WCF.Device dev in list)
                    {
                        // Panel view keeps only devices of the panel in the current panel row.
                        // With an empty panel grid the condition fails, and all devices are shown.
                        if (cbViewBy.SelectedIndex == 1)
                        {
                            if (dgvPanels.Rows.Count > 0 &&
                                dgvPanels.CurrentCell.RowIndex >= 0 &&
                                ((WCF.Panel)dgvPanels.Rows[dgvPanels.CurrentCell.RowIndex].Tag).Id != panel.Id)
                            {
                                continue;
                            }
                        }
                        else if (cbViewBy.SelectedIndex == 2)
                        {
                            // Zone view keeps only devices whose RefZone equals the selected
                            // zone's Id. With an empty zone grid no filter is applied.
                            if (dgvZones.Rows.Count > 0 &&
                                dgvZones.CurrentCell.RowIndex >= 0)
                            {
                                if (((WCF.Zone)dgvZones.Rows[dgvZones.CurrentCell.RowIndex].Tag).Id != dev.RefZone)
                                {
                                    continue;
                                }
                            }
                        }
                        row = new DataGridViewRow();
                        row.Tag = dev;
                        row.Height = 26;

                        img = Helper.GetImageForDevice(dev, _fmTray._nOEMId);
                        cellImg = new DataGridViewImageCell();
                        cellImg.ImageLayout = DataGridViewImageCellLayout.Zoom;
                        cellImg.Value = img;
                        row.Cells.Add(cellImg);

                        cellText = new DataGridViewTextBoxCell();
                        // A panel number of 0 or less leaves the cell empty (null). The device
                        // sort later reads an empty cell as 0 through Convert.ToInt32.
                        if (panel.PanelNumber > 0)
                            cellText.Value = panel.PanelNumber;
                        row.Cells.Add(cellText);

                        cellText = new DataGridViewTextBoxCell();
                        // Loop shown to the user comes from Helper.GetLoopNumber, which combines
                        // panel number, raw loop, loops per panel and loop presentation. It is not
                        // dev.Loop directly.
                        cellText.Value = Helper.GetLoopNumber(panel.PanelNumber, dev.Loop, _currentSystem.LoopsPerPanel, _currentSystem.LoopPresentation).ToString();
                        row.Cells.Add(cellText);

                        cellText = new DataGridViewTextBoxCell();
                        cellText.Value = dev.Address.ToString();
                        row.Cells.Add(cellText);

                        cellText = new DataGridViewTextBoxCell();
                        cellText.Value = "";
                        // The zone cell reads "number description" when the device's zone has a
                        // positive number, and stays empty otherwise.
                        if (zones != null)
                        {
                            var zoneDev = zones.Where(s => s.Id == dev.RefZone).FirstOrDefault();
                            if (zoneDev.ZoneNumber > 0)
                                cellText.Value = zoneDev.ZoneNumber.ToString() + " " + zoneDev.Description;
                        }
                        row.Cells.Add(cellText);

                        cellText = new DataGridViewTextBoxCell();
                        cellText.Value = Helper.GetDescriptionFromDevType(dev.DevType, _fmTray._nOEMId);
                        row.Cells.Add(cellText);

                        cellText = new DataGridViewTextBoxCell();
                        cellText.Value = dev.Description;
                        row.Cells.Add(cellText);

                        dgvDevices.Rows.Add(row);
                    }
                }
            }
            // Sorting on column 3 makes dgvDevices_SortCompare compare panel, then loop, then
            // address.
            dgvDevices.Sort(dgvDevices.Columns[3], System.ComponentModel.ListSortDirection.Ascending);
        }

        /// <summary>
        /// Imports a .gfd or .json project file into the current system. The whole file is first
        /// parsed in the background. Then, for each panel in the file, the user chooses add,
        /// replace, update or ignore, and that panel is imported in the background. At the end the
        /// system is reloaded and the grids refreshed.
        /// </summary>
        private void iconButtonLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Title = Properties.Resources.StrFormMap_SelectFile;
            // The filter lists two file types, each with a localized label: *.gfd and *.json.
            open.Filter = Properties.Resources.StrUCSettingsSys_ConfFiles + " (*.gfd)|*.gfd|" + Properties.Resources.StrUCSettingsSys_JSONFiles + " (*.json)|*.json";
            if (open.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The data object carries the wait form, the file name, the parse result and any error
            // between this handler and the worker.
            JsonImportData data = new JsonImportData();
            data.Form = new FormWait(_fmTray);
            data.FileName = open.FileName;
            // The worker is started before the wait form is shown. DoWork polls until a FormWait
            // is open, so the completion handler cannot set CanClose before the dialog exists.
            _bw.RunWorkerAsync(data);

            data.Form.labelMain.Text = Properties.Resources.StrUCSettingsSys_ParsingFile;
            // ShowDialog blocks this handler until the wait form closes. The completion handler
            // sets CanClose on it, so by the time this call returns the worker is idle and can be
            // started again.
            data.Form.ShowDialog();
            // A non-empty ErrorMsg is the only failure signal. It holds the parser's LastError or
            // an exception message from DoWork.
            if (data.ErrorMsg.Length > 0) {
                MessageBox.Show(data.ErrorMsg,
                _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The licence limit for the key "FB" is the maximum number of panels. Once the system
            // has that many, the add option is disabled for each further panel.
            int nMaxPanels = _fmTray.GetLicenceLimits("FB");
            Dictionary<int, long> zoneNumberToId = new Dictionary<int, long>();
            // Each parsed panel is handled in turn with its own dialog and background job. The
            // panels are queried again in every pass, so panels added by earlier passes count
            // toward the limit and appear as replace and update targets.
            foreach (var panel in data.JsonData.Panels)
            {
                WCF.Panel[] panels = null;
                _fmTray.WcfProxy.QueryPanel(out panels, "RefSystem=" + _currentSystem.Id.ToString());
                var formImport = new FormJsonImport();
                formImport.tbDescription.Text = panel.Description;
                formImport.tbAddress.Text = panel.PanelNumber.ToString();
                formImport.tbPanType.Text = panel.PanType.ToString();
                foreach (var item in panels)
                {
                    string strP = item.PanelNumber.ToString() + " " + item.Description;
                    ComboboxItem comItem = new ComboboxItem(strP, item);
                    formImport.cbReplacePanel.Items.Add(comItem);
                    formImport.cbUpdatePanel.Items.Add(comItem);
                    // An existing panel with the same number as the file panel becomes the default
                    // update target offered by the dialog.
                    if (item.PanelNumber == panel.PanelNumber)
                    {
                        formImport.DefaultUpdatePanel = strP;
                    }
                }

                // At or above the limit, adding is disabled, and the preselected choice is update
                // when any panel exists and ignore otherwise. For example, with a limit of 2 and
                // two panels, update is preselected.
                if (nMaxPanels <= panels.GetLength(0))
                {
                    formImport.pBoxWarning.Visible = true;
                    formImport.lbMaxPanels.Visible = true;
                    formImport.rbAdd.Checked = false;
                    formImport.rbAdd.Enabled = false;
                    if (formImport.cbUpdatePanel.Items.Count > 0)
                    {
                        formImport.rbUpdate.Checked = true;
                    }
                    else
                    {
                        formImport.rbIgnore.Checked = true;
                    }

                }
                else
                {
                    formImport.rbAdd.Checked = true;
                }

                // Cancelling the dialog or choosing ignore skips only this file panel; the loop
                // goes on with the next one.
                if (formImport.ShowDialog() != DialogResult.OK)
                {
                    continue;
                }

                if (formImport.rbIgnore.Checked)
                {
                    continue;
                }

                JsonImportPanel panelData = new JsonImportPanel();
                panelData.Form = new FormWait(_fmTray);

                // Zones are synced once, on the first accepted panel, and then cleared from the
                // parsed data. Later panels skip this block and reuse zoneNumberToId, which lives
                // outside the loop.
                if (data.JsonData.Zones.Count > 0)
                {
                    WCF.Zone[] zones;
                    _fmTray.WcfProxy.QueryZone(out zones, "RefSystem=" + _currentSystem.Id.ToString());
                    foreach (var item in data.JsonData.Zones)
                    {
                        // A matching zone with a positive Id is updated in place. Otherwise the
                        // zone is inserted with the file's number and description, and the new Id
                        // is stored on the object.
                        var zoneDev = zones.Where(s => s.ZoneNumber == item.ZoneNumber).FirstOrDefault();
                        if (zoneDev.Id > 0)
                        {
                            zoneDev.Description = item.Description;
                            _fmTray.WcfProxy.UpdateZone(zoneDev);
                        }
                        else
                        {
                            zoneDev.ZoneNumber = item.ZoneNumber;
                            zoneDev.RefSystem = _currentSystem.Id;
                            zoneDev.Description = item.Description;
                            _fmTray.WcfProxy.InsertZone(zoneDev, out var nInsertId);
                            zoneDev.Id = nInsertId;
                        }
                        // The map from zone number to Id lets device rows from the file point to
                        // database zones. A zone number that appears twice in the file makes Add
                        // throw.
                        zoneNumberToId.Add(item.ZoneNumber, zoneDev.Id);
                        // Each synced zone is removed from the working array, so after the loop it
                        // holds only zones that were not in the file.
                        zones = zones.Where(s => s.ZoneNumber != item.ZoneNumber).ToArray();
                    }

                    // Zones of this system that are absent from the file are deleted, so the
                    // system's zone list ends up matching the file.
                    foreach(var item in zones)
                    {
                        Trace.WriteLine("Deleting zone: " + item.ZoneNumber + ", " + item.Description);
                        _fmTray.WcfProxy.DeleteZone(item);
                    }
                    data.JsonData.Zones.Clear();
                }

                panelData.ZoneNumberToId = zoneNumberToId;
                panelData.Panel = panel;
                // Only the devices whose PanelNumber equals this file panel's number are sent to
                // the worker.
                panelData.ListDevices = data.JsonData.Devices.Where(s => s.PanelNumber == panel.PanelNumber).ToList();

                // Replace and update targets are set only when their radio button is checked and a
                // combo item is chosen. DoWork checks the Id of PanelToReplace first, then of
                // PanelToUpdate, and adds a new panel if neither applies.
                if(formImport.rbReplace.Checked && formImport.cbReplacePanel.SelectedItem != null)
                {
                    panelData.PanelToReplace = (WCF.Panel)((ComboboxItem)formImport.cbReplacePanel.SelectedItem).Tag;
                }
                if(formImport.rbUpdate.Checked && formImport.cbUpdatePanel.SelectedItem != null)
                {
                    panelData.PanelToUpdate = (WCF.Panel)((ComboboxItem)formImport.cbUpdatePanel.SelectedItem).Tag;
                }

                // The same start-then-show pattern as the parse step. The worker waits for the
                // wait form, and this handler blocks in ShowDialog until the job completes.
                _bw.RunWorkerAsync(panelData);

                panelData.Form.labelMain.Text = Properties.Resources.StrUCSettingsSys_ImportingFile;
                panelData.Form.ShowDialog();
                // Any import error shows a fixed message instead of the stored text, and the loop
                // still goes on with the next panel.
                if (panelData.ErrorMsg.Length > 0)
                {
                    MessageBox.Show("Unexpected error x0FFE.",
                    _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.StrUCSettingsSys_ImportingSuccess,
                    _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // After all panels are processed, the proxy reloads the current system and the timer
            // refreshes the grids.
            _fmTray.WcfProxy.ReloadSystem(_currentSystem);
            timer.Start();
        }

        /// <summary>
        /// Makes the panel-number column sort by numeric value instead of text, so "9" sorts before
        /// "10". Other columns use the default comparison.
        /// </summary>
        private void dgvPanels_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Index == 1)
            {
                // Both cell values must parse as integers. RefreshPanels always writes
                // PanelNumber.ToString() into this column.
                e.SortResult = Int32.Parse(e.CellValue1.ToString()).CompareTo(Int32.Parse(e.CellValue2.ToString()));
                e.Handled = true;
            }
        }

        private void dgvZones_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Index == 1)
            {
                e.SortResult = Int32.Parse(e.CellValue1.ToString()).CompareTo(Int32.Parse(e.CellValue2.ToString()));
                e.Handled = true;
            }
        }

        /// <summary>
        /// Device sort: column 1 compares panel numbers. Columns 2 and 3 compare panel, then loop,
        /// then address, always reading values from columns 1 to 3 of the two rows instead of the
        /// clicked column's values.
        /// </summary>
        private void dgvDevices_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Index == 1)
            {
                // Convert.ToInt32 accepts the int stored in the panel cell and returns 0 for the
                // empty cell written when the panel number is not positive.
                e.SortResult = Convert.ToInt32(dgvDevices[1, e.RowIndex1].Value).CompareTo(Convert.ToInt32(dgvDevices[1, e.RowIndex2].Value));
                e.Handled = true;
            }
            else if (e.Column.Index == 3 || e.Column.Index == 2)
            {
                // Worked order: rows (panel 1, loop 2, address 5) and (panel 1, loop 1, address 9)
                // tie on panel, and then loop 1 puts the second row first; address is compared
                // only when panel and loop are both equal.
                e.SortResult = Convert.ToInt32(dgvDevices[1, e.RowIndex1].Value).CompareTo(Convert.ToInt32(dgvDevices[1, e.RowIndex2].Value));
                if (e.SortResult == 0)
                {
                    e.SortResult = Convert.ToInt32(dgvDevices[2, e.RowIndex1].Value).CompareTo(Convert.ToInt32(dgvDevices[2, e.RowIndex2].Value));
                }
                if (e.SortResult == 0)
                {
                    e.SortResult = Convert.ToInt32(dgvDevices[3, e.RowIndex1].Value).CompareTo(Convert.ToInt32(dgvDevices[3, e.RowIndex2].Value));
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens the device form for the current device row and, if description, type or camera
        /// address changed, saves the device and updates the row in place without a full refresh.
        /// </summary>
        private void iconButtonEditDevice_Click(object sender, EventArgs e)
        {
            if (dgvDevices.Rows.Count == 0)
            {
                return;
            }
            if (dgvDevices.CurrentCell.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow row = dgvDevices.Rows[dgvDevices.CurrentCell.RowIndex];
            WCF.Device dev = (WCF.Device)row.Tag;
            // The form also receives the panel and zone text shown in the row. Convert.ToString
            // turns an empty panel cell into an empty string.
            FormDeviceConfig frmConfig = new FormDeviceConfig(_fmTray.IsFFPlayAvailable, _fmTray._nOEMId, dev, Convert.ToString(row.Cells[1].Value), row.Cells[4].Value.ToString());

            if (frmConfig.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Only description, device type and camera URL are compared. Changes to other fields
            // of frmConfig.Dev are not sent when these three are equal.
            if (dev.Description == frmConfig.Dev.Description &&
                dev.DevType == frmConfig.Dev.DevType &&
                dev.CameraURL == frmConfig.Dev.CameraURL)
            {
                return;
            }
            _fmTray.WcfProxy.UpdateDevice(frmConfig.Dev);

            // The row keeps the returned device object, so later edits and the sort start from it.
            // Only the icon, type and description cells are rewritten.
            row.Tag = frmConfig.Dev;
            row.Cells[0].Value = Helper.GetImageForDevice(frmConfig.Dev.DevType, _fmTray._nOEMId);
            row.Cells[5].Value = Helper.GetDescriptionFromDevType(frmConfig.Dev.DevType, _fmTray._nOEMId);
            row.Cells[6].Value = frmConfig.Dev.Description;
        }

        /// <summary>
        /// Edits the current zone's description and saves it only if the description changed, then
        /// updates the row's Tag and description cell.
        /// </summary>
        private void iconButtonEditZone_Click(object sender, EventArgs e)
        {
            if (dgvZones.Rows.Count == 0)
            {
                return;
            }
            if (dgvZones.CurrentCell.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow row = dgvZones.Rows[dgvZones.CurrentCell.RowIndex];
            WCF.Zone zone = (WCF.Zone)row.Tag;

            FormZoneConfig frmConfig = new FormZoneConfig(zone);

            if (frmConfig.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (zone.Description == frmConfig.Zone.Description)
            {
                return;
            }
            _fmTray.WcfProxy.UpdateZone(frmConfig.Zone);

            row.Tag = frmConfig.Zone;
            row.Cells[2].Value = frmConfig.Zone.Description;
        }

        /// <summary>
        /// Edits the current panel. If description, type, status or the addressable flag changed,
        /// it saves the panel, redraws the row's icon and text, and updates the buttons.
        /// </summary>
        private void iconButtonEditPanel_Click(object sender, EventArgs e)
        {
            if (dgvPanels.Rows.Count == 0)
            {
                return;
            }
            if (dgvPanels.CurrentCell.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow row = dgvPanels.Rows[dgvPanels.CurrentCell.RowIndex];
            WCF.Panel panel = (WCF.Panel)row.Tag;

            // Any status other than SoftDisabled is set to Normal on the row's object before the
            // form opens, so the form sees only these two states.
            if(panel.Status != WCF.PanelStatus.SoftDisabled)
                panel.Status = WCF.PanelStatus.Normal;
            FormPanelConfig frmConfig = new FormPanelConfig(_fmTray, panel);

            if (frmConfig.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // This comparison and the save use the form's Panel against the row's panel object.
            // Any difference triggers UpdatePanel.
            if (panel.Description == frmConfig.Panel.Description &&
                panel.PanType == frmConfig.Panel.PanType &&
                panel.Status == frmConfig.Panel.Status &&
                panel.AddressableDevices == frmConfig.Panel.AddressableDevices)
            {
                return;
            }
            _fmTray.WcfProxy.UpdatePanel(frmConfig.Panel);

            row.Tag = frmConfig.Panel;

            // The icon is chosen with the same three-way rule as in RefreshPanels, so an edited
            // row looks the same as it will after the next refresh.
            Image img = Helper.GetImageForPanel(frmConfig.Panel);
            if (frmConfig.Panel.Status == WCF.PanelStatus.SoftDisabled)
            {
                row.Cells[0].Value = Helper.MergeImages(img, FontAwesome.Sharp.FormsIconHelper.ToBitmap(IconChar.PowerOff, Color.Blue, img.Width));
            }
            else if (frmConfig.Panel.AddressableDevices == false)
            {
                row.Cells[0].Value = Helper.MergeImages(img, FontAwesome.Sharp.FormsIconHelper.ToBitmap(IconChar.Exclamation, Color.BlueViolet, img.Width / 2));
            }
            else
            {
                row.Cells[0].Value = img;
            }

            row.Cells[2].Value = Helper.GetDescriptionFromPanelType(frmConfig.Panel.PanType, _fmTray._nOEMId);
            row.Cells[3].Value = frmConfig.Panel.Description;
            UpdatePanelsButtonsStates();
        }

        /// <summary>
        /// Opens the scan form for the selected panel, then refreshes the grids through the timer
        /// once the modal form closes.
        /// </summary>
        private void iconButtonScan_Click(object sender, EventArgs e)
        {
            if (dgvPanels.Rows.Count == 0)
            {
                return;
            }
            if (dgvPanels.CurrentCell.RowIndex < 0)
            {
                return;
            }
            WCF.Panel panel = (WCF.Panel)dgvPanels.Rows[dgvPanels.CurrentCell.RowIndex].Tag;
            // A panel with RefSystem 0 is not scanned.
            if (panel.RefSystem == 0)
            {
                return;
            }

            // A panel of type None shows an error instead of opening the scan form.
            if (panel.PanType == WCF.PanelType.None)
            {
                 MessageBox.Show(Properties.Resources.StrUCSettingsSys_UnknownPanelType,
                 _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FormPanelScan frmScan = new FormPanelScan(_fmTray, panel, _currentSystem);
            frmScan.ShowDialog();
            // The scan may have changed the panel's devices, so all grids are refreshed.
            timer.Start();
        }

        /// <summary>
        /// Runs off the UI thread, either parsing the project file (JsonImportData) or writing one
        /// panel and its devices through the proxy (JsonImportPanel). Errors are recorded in the
        /// data object's ErrorMsg.
        /// </summary>
        private void bwCmd_DoWork(object sender, DoWorkEventArgs e)
        {
            // an error of the worker is the caller's to show: the wait dialog closes as it does at the end
            try
            {
                // The exact type decides the job. Any other argument type does nothing and leaves
                // e.Result unset.
                if (e.Argument.GetType() == typeof(JsonImportData))
                {
                    JsonImportData data = (JsonImportData)e.Argument;
                    // The result is set before any work, so both the catch block and
                    // RunWorkerCompleted can find the data object even when an exception is thrown
                    // partway through.
                    e.Result = data;
                    // Polls every 100 ms until a FormWait is open. Because the UI thread shows the
                    // wait dialog right after starting the worker, this keeps completion from
                    // happening before the dialog can receive CanClose.
                    while (!System.Windows.Forms.Application.OpenForms.OfType<FormWait>().Any())
                        Thread.Sleep(100);

                    // Parsing uses 4 loops per panel unless _nOEMId is 1 and the current system is
                    // set to 3 loops.
                    int nLoopsPerPanel = 4;
                    if (_fmTray._nOEMId == 1 && _currentSystem.LoopsPerPanel == 3)
                    {
                        nLoopsPerPanel = 3;
                    }
                    // A parse failure copies the project's LastError into ErrorMsg; the caller
                    // shows it after the wait dialog closes.
                    if (!data.JsonData.ParseFile(data.FileName, nLoopsPerPanel))
                    {
                        data.ErrorMsg = data.JsonData.LastError;
                        return;
                    }
                }
                else if (e.Argument.GetType() == typeof(JsonImportPanel))
                {
                    JsonImportPanel data = (JsonImportPanel)e.Argument;
                    e.Result = data;
                    while (!System.Windows.Forms.Application.OpenForms.OfType<FormWait>().Any())
                        Thread.Sleep(100);

                    // A new panel object is built from the file panel's number and description for
                    // the replace and add paths. The update path below uses the existing panel
                    // instead.
                    WCF.Panel panel = new WCF.Panel();
                    panel.PanelNumber = data.Panel.PanelNumber;
                    // The new panel always gets this fixed type, whatever type the file reports.
                    // The update path instead copies data.Panel.PanType.
                    panel.PanType = WCF.PanelType.Gekko;
                    panel.Description = data.Panel.Description;
                    panel.RefSystem = _currentSystem.Id;

                    WCF.Device[] currDevs;
                    // Replace: the old panel is unloaded and deleted, then the new one is
                    // inserted. It is marked addressable only if no panels remain in the system
                    // after the delete.
                    if (data.PanelToReplace.Id > 0)
                    {
                        _fmTray.WcfProxy.UnloadPanel(data.PanelToReplace);
                        if (_fmTray.WcfProxy.DeletePanel(data.PanelToReplace) != WCF.CommunicationResult.Ok)
                            data.ErrorMsg = "WCFProxy.DeletePanel";
                        WCF.Panel[] panels = null;
                        _fmTray.WcfProxy.QueryPanel(out panels, "RefSystem=" + _currentSystem.Id.ToString());
                        // For example, replacing the only panel of a system leaves zero panels, so
                        // the inserted panel becomes the addressable one. With other panels left,
                        // it is inserted with the flag false.
                        panel.AddressableDevices = (panels == null || panels.Length == 0);
                        if (_fmTray.WcfProxy.InsertPanel(panel, out long nInsertId) != WCF.CommunicationResult.Ok)
                            data.ErrorMsg = "WCFProxy.InsertPanel";
                        panel.Id = nInsertId;
                    }
                    else if (data.PanelToUpdate.Id > 0)
                    {
                        // Update keeps the existing panel's Id and overwrites number, type, system
                        // and description. Keeping the Id lets the device step below match and
                        // reuse that panel's devices.
                        data.PanelToUpdate.PanelNumber = data.Panel.PanelNumber;
                        data.PanelToUpdate.PanType = data.Panel.PanType;
                        data.PanelToUpdate.RefSystem = _currentSystem.Id;
                        data.PanelToUpdate.Description = data.Panel.Description;
                        if (_fmTray.WcfProxy.UpdatePanel(data.PanelToUpdate) != WCF.CommunicationResult.Ok)
                            data.ErrorMsg = "WCFProxy.UpdatePanel";
                        panel = data.PanelToUpdate;
                    }
                    else
                    {
                        // Add: inserts a new panel, addressable only when the system has no panels
                        // yet.
                        WCF.Panel[] panels = null;
                        _fmTray.WcfProxy.QueryPanel(out panels, "RefSystem=" + _currentSystem.Id.ToString());
                        panel.AddressableDevices = (panels == null || panels.Length == 0);
                        if (_fmTray.WcfProxy.InsertPanel(panel, out long nInsertId) != WCF.CommunicationResult.Ok)
                            data.ErrorMsg = "WCFProxy.InsertPanel";
                        panel.Id = nInsertId;
                    }

                    // The device list of the target panel is the starting point. Devices matched
                    // from the file are removed from it, and whatever is left is deleted at the
                    // end.
                    if (_fmTray.WcfProxy.QueryDevice(out currDevs, "RefPanel=" + panel.Id.ToString()) != WCF.CommunicationResult.Ok)
                        data.ErrorMsg = "WCFProxy.QueryDevice";
                    // Each file device is written to the target panel. When updating, an existing
                    // device with the same address and loop is reused; otherwise a new device is
                    // created.
                    foreach (var item in data.ListDevices)
                    {
                        WCF.Device device = new WCF.Device();
                        if (data.PanelToUpdate.Id > 0)
                        {
                            device = currDevs.Where(s => s.Address == item.Address && s.Loop == item.Loop).FirstOrDefault();
                        }
                    
                        // TryGetValue leaves zoneId at 0 when the device's zone number was not
                        // synced, so such devices get RefZone 0.
                        data.ZoneNumberToId.TryGetValue(item.ZoneNumber, out long zoneId);
                        device.RefPanel = panel.Id;
                        device.RefZone = zoneId;
                        device.Loop = item.Loop;
                        device.Address = item.Address;
                        device.DevType = item.DevType;
                        device.Description = item.Description;
                        // A device with a positive Id already exists and is updated. It is removed
                        // from currDevs so the final loop does not delete it. Devices without an
                        // Id are inserted.
                        if (device.Id > 0)
                        {
                            if (_fmTray.WcfProxy.UpdateDevice(device) != WCF.CommunicationResult.Ok)
                                data.ErrorMsg = "WCFProxy.UpdateDevice";
                            // Removes by address and loop, the same key used for the match. A
                            // device at loop 1, address 5 removes only the current device at loop
                            // 1, address 5.
                            currDevs = currDevs.Where(s => s.Address != item.Address || s.Loop != item.Loop).ToArray();
                        }
                        else if (_fmTray.WcfProxy.InsertDevice(device, out long nInsertId) != WCF.CommunicationResult.Ok)
                            data.ErrorMsg = "WCFProxy.InsertDevice";
                    }

                    // Devices left in currDevs are on the panel but not in the file, and are
                    // deleted. For a freshly inserted panel the list comes from its own, usually
                    // empty, device query.
                    foreach (var item in currDevs)
                    {
                        System.Diagnostics.Trace.WriteLine("Deleting device from panel: " + item.RefPanel + ", " + item.Description);
                        if (_fmTray.WcfProxy.DeleteDevice(item) != WCF.CommunicationResult.Ok)
                            data.ErrorMsg = "WCFProxy.DeleteDevice";
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch block stores the exception text on whichever data object was set as
                // the result. The loop of proxy calls stops at the first exception, while failed
                // result codes only overwrite ErrorMsg and the work continues.
                if (e.Result is JsonImportData dataFile)
                    dataFile.ErrorMsg = ex.Message;
                else if (e.Result is JsonImportPanel dataPanel)
                    dataPanel.ErrorMsg = ex.Message;
            }
        }

        /// <summary>
        /// Runs on the UI thread when the worker finishes and lets the wait form close by setting
        /// CanClose. This is what ends the modal ShowDialog in iconButtonLoad_Click.
        /// </summary>
        private void bwCmd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result is set at the top of every DoWork branch, so its type tells which job
            // finished.
            if (e.Result.GetType() == typeof(JsonImportData))
            {
                JsonImportData data = (JsonImportData)e.Result;
                data.Form.CanClose = true;
            }
            else if (e.Result.GetType() == typeof(JsonImportPanel))
            {
                JsonImportPanel data = (JsonImportPanel)e.Result;
                data.Form.CanClose = true;
            }
        }

        /// <summary>
        /// A right-click moves the selection and the current cell to the clicked device row, so
        /// later actions apply to the row under the mouse.
        /// </summary>
        private void dgvDevices_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var hitTest = dgvDevices.HitTest(e.X, e.Y);
                // HitTest gives a negative row index for headers and empty space, and those clicks
                // leave the selection unchanged.
                if (hitTest.RowIndex < 0)
                {
                    return;
                }

                dgvDevices.ClearSelection();
                dgvDevices.Rows[hitTest.RowIndex].Selected = true;
                dgvDevices.CurrentCell = dgvDevices.Rows[hitTest.RowIndex].Cells[0];
            }
        }

        /// <summary>
        /// Double-clicking a device opens the same editor as the edit button, but only when there
        /// is a current cell to read.
        /// </summary>
        private void dgvDevices_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dgvDevices.Rows.Count > 0 && dgvDevices.CurrentCell != null)
            {
                iconButtonEditDevice_Click(sender, e);
            }
        }

        /// <summary>
        /// Right-click selection for the panel grid. Setting CurrentCell also raises
        /// SelectionChanged, which updates the buttons and, in panel view, starts the timer.
        /// </summary>
        private void dgvPanels_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var hitTest = dgvPanels.HitTest(e.X, e.Y);
                if (hitTest.RowIndex < 0)
                {
                    return;
                }

                dgvPanels.ClearSelection();
                dgvPanels.Rows[hitTest.RowIndex].Selected = true;
                dgvPanels.CurrentCell = dgvPanels.Rows[hitTest.RowIndex].Cells[0];
            }
        }

        private void dgvPanels_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dgvPanels.Rows.Count > 0 && dgvPanels.CurrentCell != null)
            {
                iconButtonEditPanel_Click(sender, e);
            }
        }

        private void dgvZones_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var hitTest = dgvZones.HitTest(e.X, e.Y);
                if (hitTest.RowIndex < 0)
                {
                    return;
                }

                dgvZones.ClearSelection();
                dgvZones.Rows[hitTest.RowIndex].Selected = true;
                dgvZones.CurrentCell = dgvZones.Rows[hitTest.RowIndex].Cells[0];
            }
        }

        private void dgvZones_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dgvZones.Rows.Count > 0 && dgvZones.CurrentCell != null)
            {
                iconButtonEditZone_Click(sender, e);
            }
        }

        /// <summary>
        /// Deletes the selected panel after confirmation. If the deleted panel was the addressable
        /// one, the first remaining row is made addressable, both on the server and in its icon.
        /// </summary>
        private void iconButtonDeletePanel_Click(object sender, EventArgs e)
        {
            if (dgvPanels.Rows.Count == 0)
            {
                return;
            }
            if (dgvPanels.CurrentCell.RowIndex < 0)
            {
                return;
            }
            WCF.Panel panel = (WCF.Panel)dgvPanels.Rows[dgvPanels.CurrentCell.RowIndex].Tag;

            if (MessageBox.Show(Properties.Resources.StrUCSettingsSystems_MB_DelUPanelAsk,
                _fmTray.GetApplicationTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // The flag is read before the delete, because afterwards only this local value tells
            // whether the addressable role has to move to another panel.
            bool bAddressableDevices = panel.AddressableDevices;

            // As in the panel editor, any status other than SoftDisabled becomes Normal before the
            // object is sent.
            if (panel.Status != WCF.PanelStatus.SoftDisabled)
                panel.Status = WCF.PanelStatus.Normal;

            _fmTray.WcfProxy.DeletePanel(panel);

            // The row is found by Id and removed directly, so the grid changes without waiting for
            // the refresh started below.
            foreach (DataGridViewRow row in dgvPanels.Rows)
            {
                if (((WCF.Panel)row.Tag).Id == panel.Id)
                {
                    dgvPanels.Rows.RemoveAt(row.Index);
                    break;
                }
            }

            // Row 0 is the lowest panel number because the grid is sorted by column 1. It takes
            // over the addressable role, which keeps one addressable panel while any panels
            // remain.
            if (bAddressableDevices && dgvPanels.Rows.Count > 0)
            {
                // Since the flag was just set to true, only the soft-disabled overlay or the plain
                // image can be chosen below.
                panel = (WCF.Panel)dgvPanels.Rows[0].Tag;
                panel.AddressableDevices = true;
                dgvPanels.Rows[0].Tag = panel;
                _fmTray.WcfProxy.UpdatePanel(panel);

                Image img = Helper.GetImageForPanel(panel);
                if (panel.Status == WCF.PanelStatus.SoftDisabled)
                {
                    dgvPanels.Rows[0].Cells[0].Value = Helper.MergeImages(img, FontAwesome.Sharp.FormsIconHelper.ToBitmap(IconChar.PowerOff, Color.Blue, img.Width));
                }
                else if (panel.AddressableDevices == false)
                {
                    dgvPanels.Rows[0].Cells[0].Value = Helper.MergeImages(img, FontAwesome.Sharp.FormsIconHelper.ToBitmap(IconChar.Exclamation, Color.BlueViolet, img.Width / 2));
                }
                else
                {
                    dgvPanels.Rows[0].Cells[0].Value = img;
                }
            }
            // A full refresh follows, so zones and devices reflect the deletion.
            timer.Start();
        }

        /// <summary>
        /// Makes the selected panel the only addressable one. Every other addressable panel is
        /// cleared and saved, the selected one is set and saved, and each changed row's icon is
        /// redrawn.
        /// </summary>
        private void iconButtonMainPanel_Click(object sender, EventArgs e)
        {
            if (dgvPanels.Rows.Count == 0)
            {
                return;
            }
            if (dgvPanels.CurrentCell.RowIndex < 0)
            {
                return;
            }
            if (dgvPanels.Rows.Count > 0)
            {
                Image img;
                WCF.Panel panel = (WCF.Panel)dgvPanels.Rows[dgvPanels.CurrentCell.RowIndex].Tag;

                // Each other panel that still has the flag is turned off, saved and redrawn with
                // the exclamation or soft-disabled overlay. Panels already without the flag are
                // not touched.
                foreach (DataGridViewRow row in dgvPanels.Rows)
                {
                    WCF.Panel curPanel = (WCF.Panel)row.Tag;
                    if (curPanel.Id != panel.Id && curPanel.AddressableDevices == true)
                    {
                        curPanel.AddressableDevices = false;
                        row.Tag = curPanel;
                        _fmTray.WcfProxy.UpdatePanel(curPanel);

                        img = Helper.GetImageForPanel(curPanel);
                        if (curPanel.Status == WCF.PanelStatus.SoftDisabled)
                        {
                            row.Cells[0].Value = Helper.MergeImages(img, FontAwesome.Sharp.FormsIconHelper.ToBitmap(IconChar.PowerOff, Color.Blue, img.Width));
                        }
                        else if (curPanel.AddressableDevices == false)
                        {
                            row.Cells[0].Value = Helper.MergeImages(img, FontAwesome.Sharp.FormsIconHelper.ToBitmap(IconChar.Exclamation, Color.BlueViolet, img.Width / 2));
                        }
                        else
                        {
                            row.Cells[0].Value = img;
                        }
                    }
                }

                // The selected panel is set only after the others are cleared, which is the order
                // in which the two updates reach the server.
                panel.AddressableDevices = true;
                dgvPanels.Rows[dgvPanels.CurrentCell.RowIndex].Tag = panel;
                _fmTray.WcfProxy.UpdatePanel(panel);

                img = Helper.GetImageForPanel(panel);
                if (panel.Status == WCF.PanelStatus.SoftDisabled)
                {
                    dgvPanels.Rows[dgvPanels.CurrentCell.RowIndex].Cells[0].Value = Helper.MergeImages(img, FontAwesome.Sharp.FormsIconHelper.ToBitmap(IconChar.PowerOff, Color.Blue, img.Width));
                }
                else if (panel.AddressableDevices == false)
                {
                    dgvPanels.Rows[dgvPanels.CurrentCell.RowIndex].Cells[0].Value = Helper.MergeImages(img, FontAwesome.Sharp.FormsIconHelper.ToBitmap(IconChar.Exclamation, Color.BlueViolet, img.Width / 2));
                }
                else
                {
                    dgvPanels.Rows[dgvPanels.CurrentCell.RowIndex].Cells[0].Value = img;
                }
            }
            UpdatePanelsButtonsStates();
        }

        /// <summary>
        /// Sets button visibility from the current panel row. An empty grid or a soft-disabled
        /// panel hides both buttons; otherwise scan is shown only when the panel is addressable.
        /// </summary>
        private void UpdatePanelsButtonsStates()
        {
            if (dgvPanels.Rows.Count == 0)
            {
                iconButtonScan.Visible = false;
                iconButtonMainPanel.Visible = false;
                return;
            }

            // CurrentCell must be set whenever rows exist, which RefreshPanels ensures by making
            // row 0 current.
            WCF.Panel panel = (WCF.Panel)dgvPanels.Rows[dgvPanels.CurrentCell.RowIndex].Tag;
            if (panel.Status == WCF.PanelStatus.SoftDisabled)
            {
                iconButtonScan.Visible = false;
                iconButtonMainPanel.Visible = false;
                return;
            }
            
            iconButtonScan.Visible = panel.AddressableDevices;

            iconButtonMainPanel.Visible = false;
        }

        /// <summary>
        /// Writes a semicolon-separated text report of all panels of the current system. Each panel
        /// has a list of its devices followed by a table of device counts per loop and per type.
        /// </summary>
        private void iconButtonExportCSV_Click(object sender, EventArgs e)
        {
            // The check uses the grid, which may be filtered, but the export itself queries every
            // panel and device of the system again.
            if (dgvDevices.Rows.Count == 0)
            {
                return;
            }

            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "CSV (*.csv)|*.csv";
            if (save.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            WCF.Zone[] zones = null;
            _fmTray.WcfProxy.QueryZone(out zones, "RefSystem=" + _currentSystem.Id.ToString());

            WCF.Panel[] panels = null;
            // The server returns panels ordered by panel number, and devices further down ordered
            // by loop and address, so the report does not depend on the grid's sort.
            _fmTray.WcfProxy.QueryPanel(out panels, "RefSystem=" + _currentSystem.Id.ToString() + " ORDER BY PanelNumber");

            StringBuilder stBld = new StringBuilder();
            string strLine = "";
            // The first line is the combo label of the current system, with an empty line after
            // it.
            stBld.AppendLine(cbSystem.Text);
            stBld.AppendLine("");
            foreach (WCF.Panel panel in panels)
            {
                // A row of 200 dashes separates one panel block from the next.
                stBld.AppendLine(new String('-', 200));
                stBld.AppendLine(panel.Description + " - " + panel.PanType.ToString());
                stBld.AppendLine("");

                WCF.Device[] list = null;
                _fmTray.WcfProxy.QueryDevice(out list, "RefPanel=" + panel.Id.ToString() + " ORDER BY Loop, Address");

                // dictLoops maps raw loop number to a map from device type to count, and
                // listDevTypes keeps the types in the order they are first seen. Together they
                // build the summary table below.
                Dictionary<int, Dictionary<int, int>> dictLoops = new Dictionary<int, Dictionary<int, int>>();
                List<int> listDevTypes = new List<int>();
                if (list != null)
                {
                    // Header of the device list. Every data line ends with a trailing ";" after
                    // the description.
                    strLine = "Panel;Loop;Address;Zone;Type;Text";
                    stBld.AppendLine(strLine);

                    foreach (WCF.Device dev in list)
                    {
                        // Unlike the grid and the PDF, the CSV writes the raw dev.Loop and not the
                        // value from Helper.GetLoopNumber.
                        int loop = dev.Loop;

                        strLine = panel.PanelNumber.ToString();
                        strLine += ";";
                        strLine += loop.ToString();
                        strLine += ";";
                        strLine += dev.Address.ToString();
                        strLine += ";";
                        // The zone field holds "number description" when the device's zone has a
                        // positive number, and is left blank otherwise.
                        if (zones != null)
                        {
                            var zoneDev = zones.Where(s => s.Id == dev.RefZone).FirstOrDefault();
                            if (zoneDev.ZoneNumber > 0)
                                strLine += zoneDev.ZoneNumber.ToString() + " " + zoneDev.Description;
                        }
                        strLine += ";";

                        strLine += Helper.GetDescriptionFromDevType(dev.DevType, _fmTray._nOEMId);
                        strLine += ";";

                        strLine += dev.Description;
                        strLine += ";";
                        stBld.AppendLine(strLine);

                        if (!listDevTypes.Contains((int)dev.DevType))
                        {
                            listDevTypes.Add((int)dev.DevType);
                        }
                        // Counts one more device of this type on this loop, creating the inner map
                        // the first time a loop is seen.
                        int devCount = 0;
                        if (dictLoops.ContainsKey(loop))
                        {
                            if (dictLoops[loop].ContainsKey((int)dev.DevType))
                            {
                                devCount = dictLoops[loop][(int)dev.DevType];
                            }
                        }
                        else
                        {
                            dictLoops[loop] = new Dictionary<int, int>();
                        }

                        dictLoops[loop][(int)dev.DevType] = devCount + 1;
                    }
                    stBld.AppendLine("");

                    // Summary header: "Loop", one column per device type seen (enum names), then
                    // "Total".
                    strLine = "Loop";
                    foreach (var devType in listDevTypes)
                    {
                        strLine += ";" + ((WCF.DeviceType)devType).ToString();
                    }
                    strLine += ";Total";
                    stBld.AppendLine(strLine);
                    
                    // Summary rows cover loops 1 to 4 only, so devices on other loop numbers
                    // appear in the list above but not in these counts. Example: loop 1 with two
                    // of type A and one of type B, and loop 2 with one A, gives "1;2;1;3",
                    // "2;1;0;1", "3;0;0;0" and "4;0;0;0".
                    for (int nLoop = 1; nLoop <= 4; nLoop++)
                    {
                        int nLineTotal = 0;
                        strLine = nLoop.ToString();
                        foreach (var devType in listDevTypes)
                        {
                            int nCount = 0;
                            if (dictLoops.ContainsKey(nLoop))
                            {
                                dictLoops[nLoop].TryGetValue(devType, out nCount);
                            }

                            strLine += ";" + nCount.ToString();
                            nLineTotal += nCount;
                        }
                        strLine += ";" + nLineTotal.ToString();
                        stBld.AppendLine(strLine);
                    }


                    // The total row sums each type over loops 1 to 4, then adds a grand total. In
                    // the example above it is "Total;3;1;4".
                    strLine = "Total";
                    int nGlobalTotal = 0;
                    foreach (var devType in listDevTypes)
                    {
                        int nTotalDevType = 0;
                        for (int nLoop = 1; nLoop <= 4; nLoop++)
                        {
                            int nCount = 0;
                            if (dictLoops.ContainsKey(nLoop))
                            {
                                dictLoops[nLoop].TryGetValue(devType, out nCount);
                            }

                            nTotalDevType += nCount;
                        }
                        strLine += ";" + nTotalDevType.ToString();
                        nGlobalTotal += nTotalDevType;
                    }
                    strLine += ";" + nGlobalTotal.ToString();
                    stBld.AppendLine(strLine);
                }
                stBld.AppendLine("");
                stBld.AppendLine("");
            }

            try
            {
                // Write errors are reported with the exception text. The success message is shown
                // only when writing succeeds.
                File.WriteAllText(save.FileName, stBld.ToString(), Encoding.UTF8);
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format(Properties.Resources.StrFormLog_MB_ExportError, ex.Message),
                                    _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(Properties.Resources.StrFormLog_MB_ExportOK,
                        _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }   
  
        /// <summary>
        /// Builds a PDF with a title page (logo, system name and date) and one section per panel.
        /// Each section holds a device table ordered by loop and address, with a shaded separator
        /// row between loops.
        /// </summary>
        private void iconButtonExportPDF_Click(object sender, EventArgs e)
        {
            if (dgvDevices.Rows.Count == 0)
            {
                return;
            }

            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "PDF (*.pdf)|*.pdf";
            if (save.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Queries, building and rendering are all inside the try block, so any failure shows
            // the export error message instead of the success message.
            try
            {
                WCF.Zone[] zones = null;
                _fmTray.WcfProxy.QueryZone(out zones, "RefSystem=" + _currentSystem.Id.ToString());

                WCF.Panel[] panels = null;
                _fmTray.WcfProxy.QueryPanel(out panels, "RefSystem=" + _currentSystem.Id.ToString() + " ORDER BY PanelNumber");

                // The ??= sets the image source implementation only when none has been set yet.
                // MigraDocCore needs one before it can load the logo from bytes.
                MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes.ImageSource.ImageSourceImpl ??= new PdfSharpCore.Utils.ImageSharpImageSource<SixLabors.ImageSharp.PixelFormats.Rgba32>();
                MigraDocCore.DocumentObjectModel.Document doc = new MigraDocCore.DocumentObjectModel.Document();
                doc.Info.Title = cbSystem.Text;
                doc.Info.Subject = "Exported " + DateTime.Now.ToString("G");
                doc.Info.Author = _fmTray.GetApplicationTitle();

                MigraDocCore.DocumentObjectModel.Section section1 = doc.AddSection();
                // A cloned default page setup with its own margins, 1.3 cm left and 1.25 cm right,
                // keeps changes from touching the document default. Each panel section repeats the
                // same settings.
                section1.PageSetup = doc.DefaultPageSetup.Clone();
                section1.PageSetup.LeftMargin = MigraDocCore.DocumentObjectModel.Unit.FromCentimeter(1.3);
                section1.PageSetup.RightMargin = MigraDocCore.DocumentObjectModel.Unit.FromCentimeter(1.25);

                System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();
                // The logo image is chosen by _nOEMId and turned into bytes, which FromBinary
                // reads through the lambda.
                var bytes = (byte[])converter.ConvertTo(_fmTray._nOEMId == 1 ? Properties.Resources.Splash_Jalvatia : Properties.Resources.OWLSplash,
                    typeof(byte[])); // This line will convert the Image to byte array.

                // The logo is 10 cm high with its aspect ratio locked, centred at the top, with
                // top-bottom wrapping so the text below starts under it.
                MigraDocCore.DocumentObjectModel.Shapes.Image img = section1.AddImage(MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes.ImageSource.FromBinary("logo", () => bytes));
                img.Height = "10cm";
                img.LockAspectRatio = true;
                img.Top = MigraDocCore.DocumentObjectModel.Shapes.ShapePosition.Top;
                img.Left = MigraDocCore.DocumentObjectModel.Shapes.ShapePosition.Center;
                img.WrapFormat.Style = MigraDocCore.DocumentObjectModel.Shapes.WrapStyle.TopBottom;

                // Empty paragraphs push the system name below the logo. The name is printed bold
                // at 18 pt, and the date and time at 14 pt.
                section1.AddParagraph();
                section1.AddParagraph();
                section1.AddParagraph();
                var par = section1.AddParagraph();
                par.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Center;
                par.Format.Font = new MigraDocCore.DocumentObjectModel.Font("Arial", 18);
                par.AddFormattedText(cbSystem.Text, MigraDocCore.DocumentObjectModel.TextFormat.Bold);
                section1.AddParagraph();
                section1.AddParagraph();
                par = section1.AddParagraph();
                par.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Center;
                par.Format.Font = new MigraDocCore.DocumentObjectModel.Font("Arial", 14);
                par.AddFormattedText(DateTime.Now.ToString("G"));

                // The page-number footer is attached only to the first panel section, and bFooter
                // makes sure it is added just once.
                bool bFooter = true;
                foreach (WCF.Panel panel in panels)
                {
                    // Each panel gets its own section, which starts it on a new page after the
                    // title page.
                    MigraDocCore.DocumentObjectModel.Section section = doc.AddSection();
                    if (bFooter)
                    {
                        section.PageSetup.OddAndEvenPagesHeaderFooter = true;
                        par = new MigraDocCore.DocumentObjectModel.Paragraph();
                        par.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        par.AddPageField();
                        section.Footers.Primary.Add(par);

                        bFooter = false;
                    }

                    section.PageSetup = doc.DefaultPageSetup.Clone();
                    section.PageSetup.LeftMargin = MigraDocCore.DocumentObjectModel.Unit.FromCentimeter(1.3);
                    section.PageSetup.RightMargin = MigraDocCore.DocumentObjectModel.Unit.FromCentimeter(1.25);
                    // Usable width is page width minus both margins, in points. It is used to size
                    // the description column.
                    float szWidth = (float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin;

                    par = section.AddParagraph();
                    par.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Center;
                    par.Format.Font = new MigraDocCore.DocumentObjectModel.Font("Arial", 16);
                    par.AddFormattedText(panel.Description + " - " + panel.PanType.ToString());
                    section.AddParagraph();

                    WCF.Device[] list = null;
                    // Devices come back ordered by loop and address, so rows with the same loop
                    // are next to each other, which the separator logic depends on.
                    _fmTray.WcfProxy.QueryDevice(out list, "RefPanel=" + panel.Id.ToString() + " ORDER BY Loop, Address");

                    if (list != null)
                    {
                        MigraDocCore.DocumentObjectModel.Tables.Table tbld = new MigraDocCore.DocumentObjectModel.Tables.Table();
                        tbld.Borders.Width = 0.75;
                        tbld.LeftPadding = 0;
                        tbld.RightPadding = 0;

                        Column column = tbld.AddColumn(MigraDocCore.DocumentObjectModel.Unit.FromCentimeter(1.7));
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Center;

                        column = tbld.AddColumn(MigraDocCore.DocumentObjectModel.Unit.FromCentimeter(1.7));
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Center;

                        // The four fixed columns are 1.7 + 1.7 + 3.75 + 5.5 = 12.65 cm, so the
                        // description column takes the remaining width and the table fills the
                        // space between the margins exactly.
                        column = tbld.AddColumn(szWidth - (float)MigraDocCore.DocumentObjectModel.Unit.FromCentimeter(12.65));
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Left;

                        column = tbld.AddColumn(MigraDocCore.DocumentObjectModel.Unit.FromCentimeter(3.75));
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Center;

                        column = tbld.AddColumn(MigraDocCore.DocumentObjectModel.Unit.FromCentimeter(5.5));
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Center;


                        // The header row is light grey with bold localized titles, in the column
                        // order loop, address, description, type, zone.
                        MigraDocCore.DocumentObjectModel.Tables.Row row1 = tbld.AddRow();
                        row1.Shading.Color = MigraDocCore.DocumentObjectModel.Colors.LightGray;
                        par = row1.Cells[0].AddParagraph();
                        par.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Center;
                        par.AddFormattedText(Properties.Resources.StrGen_Loop, MigraDocCore.DocumentObjectModel.TextFormat.Bold);

                        par = row1.Cells[1].AddParagraph();
                        par.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Center;
                        par.AddFormattedText(Properties.Resources.StrGen_Address, MigraDocCore.DocumentObjectModel.TextFormat.Bold);

                        par = row1.Cells[2].AddParagraph();
                        par.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Center;
                        par.AddFormattedText(Properties.Resources.StrGen_Description, MigraDocCore.DocumentObjectModel.TextFormat.Bold);

                        par = row1.Cells[3].AddParagraph();
                        par.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Center;
                        par.AddFormattedText(Properties.Resources.StrGen_Type, MigraDocCore.DocumentObjectModel.TextFormat.Bold);

                        par = row1.Cells[4].AddParagraph();
                        par.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Center;
                        par.AddFormattedText(Properties.Resources.StrGen_Zone, MigraDocCore.DocumentObjectModel.TextFormat.Bold);

                        // nPrevLoop starts at -1 so that no separator comes before the first
                        // device.
                        int nPrevLoop = -1;
                        foreach (WCF.Device dev in list)
                        {
                            // The presented loop number from Helper.GetLoopNumber is both printed
                            // and compared, so separators follow the numbers the reader sees.
                            int loop = Helper.GetLoopNumber(panel.PanelNumber, dev.Loop, _currentSystem.LoopsPerPanel, _currentSystem.LoopPresentation);
                            // When the loop changes, an empty dark grey row is inserted, with each
                            // of its five cells also shaded. For example, a loop sequence 1, 1, 2
                            // gives one separator before the third device.
                            if (nPrevLoop > -1 && nPrevLoop != loop)
                            {
                                MigraDocCore.DocumentObjectModel.Tables.Row row2 = tbld.AddRow();
                                row2.Format.Shading.Color = MigraDocCore.DocumentObjectModel.Colors.DarkGray;
                                for(int cel = 0; cel < 5; cel++)
                                {
                                    row2.Cells[cel].AddParagraph().Format.Shading.Color = MigraDocCore.DocumentObjectModel.Colors.DarkGray;
                                }
                            }
                            nPrevLoop = loop;

                            MigraDocCore.DocumentObjectModel.Tables.Row row = tbld.AddRow();
                            
                            row.Cells[0].AddParagraph(loop.ToString());
                            row.Cells[1].AddParagraph(dev.Address.ToString());
                            row.Cells[2].AddParagraph(dev.Description).Format.LeftIndent = 3;
                            row.Cells[3].AddParagraph(Helper.GetDescriptionFromDevType(dev.DevType, _fmTray._nOEMId));

                            string strZone = "";
                            if (zones != null)
                            {
                                var zoneDev = zones.Where(s => s.Id == dev.RefZone).FirstOrDefault();
                                if (zoneDev.ZoneNumber > 0)
                                    strZone = zoneDev.ZoneNumber.ToString() + " " + zoneDev.Description;
                            }
                            row.Cells[4].AddParagraph(strZone);

                            row.Cells[0].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                            row.Cells[1].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                            row.Cells[2].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                            row.Cells[3].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                            row.Cells[4].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                        }

                        // The table is added to the last section, which is the section just
                        // created for this panel.
                        doc.LastSection.Add(tbld);
                    }
                }

                // The document is rendered to PDF in memory and then saved to the chosen path.
                PdfDocumentRenderer renderer = new PdfDocumentRenderer(true) { Document = doc };
                renderer.RenderDocument();
                renderer.PdfDocument.Save(save.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format(Properties.Resources.StrFormLog_MB_ExportError, ex.Message),
                    _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(Properties.Resources.StrFormLog_MB_ExportOK,
                        _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Disposes the container that owns the timer, then lets the base class dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and attaches their events. Notable settings: cbSystem
        /// is Sorted, which UpdateSystems depends on; the no-systems panel starts hidden; the
        /// main-panel button starts invisible; the timer keeps its default interval; and the
        /// no-systems add button uses iconButtonAddConn_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.iconButtonLoad = new FontAwesome.Sharp.IconButton();
            this.panelPanels = new System.Windows.Forms.Panel();
            this.dgvPanels = new System.Windows.Forms.DataGridView();
            this.labelPanels = new System.Windows.Forms.Label();
            this.panelPanelsButtons = new System.Windows.Forms.Panel();
            this.iconButtonMainPanel = new FontAwesome.Sharp.IconButton();
            this.iconButtonScan = new FontAwesome.Sharp.IconButton();
            this.iconButtonEditPanel = new FontAwesome.Sharp.IconButton();
            this.iconButtonDeletePanel = new FontAwesome.Sharp.IconButton();
            this.panelZones = new System.Windows.Forms.Panel();
            this.dgvZones = new System.Windows.Forms.DataGridView();
            this.labelZones = new System.Windows.Forms.Label();
            this.panelZonesButtons = new System.Windows.Forms.Panel();
            this.iconButtonEditZone = new FontAwesome.Sharp.IconButton();
            this.panelDevices = new System.Windows.Forms.Panel();
            this.dgvDevices = new System.Windows.Forms.DataGridView();
            this.labelDevices = new System.Windows.Forms.Label();
            this.panelDevicesButtons = new System.Windows.Forms.Panel();
            this.labelViewBy = new System.Windows.Forms.Label();
            this.iconButtonEditDevice = new FontAwesome.Sharp.IconButton();
            this.cbViewBy = new System.Windows.Forms.ComboBox();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.splitContainerLeft = new System.Windows.Forms.SplitContainer();
            this.panelSystem = new System.Windows.Forms.Panel();
            this.labelSystems = new System.Windows.Forms.Label();
            this.cbSystem = new System.Windows.Forms.ComboBox();
            this.panelActionSystem = new System.Windows.Forms.Panel();
            this.iconButtonExportCSV = new FontAwesome.Sharp.IconButton();
            this.iconButtonAddConn = new FontAwesome.Sharp.IconButton();
            this.iconButtonEditConn = new FontAwesome.Sharp.IconButton();
            this.iconButtonDeleteConn = new FontAwesome.Sharp.IconButton();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelNoSystems = new System.Windows.Forms.Panel();
            this.iconButtonNoSystemAdd = new FontAwesome.Sharp.IconButton();
            this.labelNoSystems = new System.Windows.Forms.Label();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.iconButtonExportPDF = new FontAwesome.Sharp.IconButton();
            this.panelPanels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPanels)).BeginInit();
            this.panelPanelsButtons.SuspendLayout();
            this.panelZones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZones)).BeginInit();
            this.panelZonesButtons.SuspendLayout();
            this.panelDevices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevices)).BeginInit();
            this.panelDevicesButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLeft)).BeginInit();
            this.splitContainerLeft.Panel1.SuspendLayout();
            this.splitContainerLeft.Panel2.SuspendLayout();
            this.splitContainerLeft.SuspendLayout();
            this.panelSystem.SuspendLayout();
            this.panelActionSystem.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelNoSystems.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // iconButtonLoad
            // 
            this.iconButtonLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonLoad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.iconButtonLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonLoad.IconChar = FontAwesome.Sharp.IconChar.FileImport;
            this.iconButtonLoad.IconColor = System.Drawing.Color.White;
            this.iconButtonLoad.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonLoad.IconSize = 32;
            this.iconButtonLoad.Location = new System.Drawing.Point(159, 6);
            this.iconButtonLoad.Name = "iconButtonLoad";
            this.iconButtonLoad.Size = new System.Drawing.Size(38, 34);
            this.iconButtonLoad.TabIndex = 1;
            this.iconButtonLoad.UseMnemonic = false;
            this.iconButtonLoad.UseVisualStyleBackColor = false;
            this.iconButtonLoad.Click += new System.EventHandler(this.iconButtonLoad_Click);
            // 
            // panelPanels
            // 
            this.panelPanels.BackColor = System.Drawing.SystemColors.Control;
            this.panelPanels.Controls.Add(this.dgvPanels);
            this.panelPanels.Controls.Add(this.labelPanels);
            this.panelPanels.Controls.Add(this.panelPanelsButtons);
            this.panelPanels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPanels.Location = new System.Drawing.Point(0, 0);
            this.panelPanels.Name = "panelPanels";
            this.panelPanels.Size = new System.Drawing.Size(333, 302);
            this.panelPanels.TabIndex = 1;
            // 
            // dgvPanels
            // 
            this.dgvPanels.AllowUserToAddRows = false;
            this.dgvPanels.AllowUserToResizeRows = false;
            this.dgvPanels.BackgroundColor = System.Drawing.Color.White;
            this.dgvPanels.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvPanels.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPanels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPanels.Location = new System.Drawing.Point(0, 30);
            this.dgvPanels.MultiSelect = false;
            this.dgvPanels.Name = "dgvPanels";
            this.dgvPanels.RowHeadersVisible = false;
            this.dgvPanels.RowHeadersWidth = 51;
            this.dgvPanels.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPanels.Size = new System.Drawing.Size(333, 226);
            this.dgvPanels.TabIndex = 3;
            this.dgvPanels.SelectionChanged += new System.EventHandler(this.dgvPanels_SelectionChanged);
            this.dgvPanels.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvPanels_SortCompare);
            this.dgvPanels.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvPanels_MouseDoubleClick);
            this.dgvPanels.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvPanels_MouseDown);
            // 
            // labelPanels
            // 
            this.labelPanels.BackColor = System.Drawing.SystemColors.GrayText;
            this.labelPanels.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelPanels.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPanels.ForeColor = System.Drawing.Color.Gold;
            this.labelPanels.Location = new System.Drawing.Point(0, 0);
            this.labelPanels.Name = "labelPanels";
            this.labelPanels.Size = new System.Drawing.Size(333, 30);
            this.labelPanels.TabIndex = 0;
            this.labelPanels.Text = "Panels";
            this.labelPanels.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPanelsButtons
            // 
            this.panelPanelsButtons.BackColor = System.Drawing.SystemColors.GrayText;
            this.panelPanelsButtons.Controls.Add(this.iconButtonMainPanel);
            this.panelPanelsButtons.Controls.Add(this.iconButtonScan);
            this.panelPanelsButtons.Controls.Add(this.iconButtonEditPanel);
            this.panelPanelsButtons.Controls.Add(this.iconButtonDeletePanel);
            this.panelPanelsButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPanelsButtons.Location = new System.Drawing.Point(0, 256);
            this.panelPanelsButtons.Name = "panelPanelsButtons";
            this.panelPanelsButtons.Size = new System.Drawing.Size(333, 46);
            this.panelPanelsButtons.TabIndex = 4;
            // 
            // iconButtonMainPanel
            // 
            this.iconButtonMainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonMainPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.iconButtonMainPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonMainPanel.IconChar = FontAwesome.Sharp.IconChar.Check;
            this.iconButtonMainPanel.IconColor = System.Drawing.Color.White;
            this.iconButtonMainPanel.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonMainPanel.IconSize = 18;
            this.iconButtonMainPanel.Location = new System.Drawing.Point(159, 6);
            this.iconButtonMainPanel.Name = "iconButtonMainPanel";
            this.iconButtonMainPanel.Size = new System.Drawing.Size(38, 34);
            this.iconButtonMainPanel.TabIndex = 10;
            this.iconButtonMainPanel.UseMnemonic = false;
            this.iconButtonMainPanel.UseVisualStyleBackColor = false;
            this.iconButtonMainPanel.Visible = false;
            this.iconButtonMainPanel.Click += new System.EventHandler(this.iconButtonMainPanel_Click);
            // 
            // iconButtonScan
            // 
            this.iconButtonScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.iconButtonScan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonScan.IconChar = FontAwesome.Sharp.IconChar.Searchengin;
            this.iconButtonScan.IconColor = System.Drawing.Color.White;
            this.iconButtonScan.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonScan.IconSize = 24;
            this.iconButtonScan.Location = new System.Drawing.Point(203, 6);
            this.iconButtonScan.Name = "iconButtonScan";
            this.iconButtonScan.Size = new System.Drawing.Size(38, 34);
            this.iconButtonScan.TabIndex = 8;
            this.iconButtonScan.UseMnemonic = false;
            this.iconButtonScan.UseVisualStyleBackColor = false;
            this.iconButtonScan.Click += new System.EventHandler(this.iconButtonScan_Click);
            // 
            // iconButtonEditPanel
            // 
            this.iconButtonEditPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonEditPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.iconButtonEditPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonEditPanel.IconChar = FontAwesome.Sharp.IconChar.Edit;
            this.iconButtonEditPanel.IconColor = System.Drawing.Color.White;
            this.iconButtonEditPanel.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonEditPanel.IconSize = 24;
            this.iconButtonEditPanel.Location = new System.Drawing.Point(291, 6);
            this.iconButtonEditPanel.Name = "iconButtonEditPanel";
            this.iconButtonEditPanel.Size = new System.Drawing.Size(38, 34);
            this.iconButtonEditPanel.TabIndex = 2;
            this.iconButtonEditPanel.UseMnemonic = false;
            this.iconButtonEditPanel.UseVisualStyleBackColor = false;
            this.iconButtonEditPanel.Click += new System.EventHandler(this.iconButtonEditPanel_Click);
            // 
            // iconButtonDeletePanel
            // 
            this.iconButtonDeletePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonDeletePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.iconButtonDeletePanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonDeletePanel.IconChar = FontAwesome.Sharp.IconChar.Minus;
            this.iconButtonDeletePanel.IconColor = System.Drawing.Color.White;
            this.iconButtonDeletePanel.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonDeletePanel.IconSize = 18;
            this.iconButtonDeletePanel.Location = new System.Drawing.Point(247, 6);
            this.iconButtonDeletePanel.Name = "iconButtonDeletePanel";
            this.iconButtonDeletePanel.Size = new System.Drawing.Size(38, 34);
            this.iconButtonDeletePanel.TabIndex = 9;
            this.iconButtonDeletePanel.UseMnemonic = false;
            this.iconButtonDeletePanel.UseVisualStyleBackColor = false;
            this.iconButtonDeletePanel.Click += new System.EventHandler(this.iconButtonDeletePanel_Click);
            // 
            // panelZones
            // 
            this.panelZones.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelZones.Controls.Add(this.dgvZones);
            this.panelZones.Controls.Add(this.labelZones);
            this.panelZones.Controls.Add(this.panelZonesButtons);
            this.panelZones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelZones.Location = new System.Drawing.Point(0, 0);
            this.panelZones.Name = "panelZones";
            this.panelZones.Size = new System.Drawing.Size(333, 313);
            this.panelZones.TabIndex = 2;
            // 
            // dgvZones
            // 
            this.dgvZones.AllowUserToAddRows = false;
            this.dgvZones.AllowUserToResizeRows = false;
            this.dgvZones.BackgroundColor = System.Drawing.Color.White;
            this.dgvZones.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvZones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvZones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvZones.Location = new System.Drawing.Point(0, 30);
            this.dgvZones.MultiSelect = false;
            this.dgvZones.Name = "dgvZones";
            this.dgvZones.RowHeadersVisible = false;
            this.dgvZones.RowHeadersWidth = 51;
            this.dgvZones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvZones.Size = new System.Drawing.Size(333, 237);
            this.dgvZones.TabIndex = 4;
            this.dgvZones.SelectionChanged += new System.EventHandler(this.dgvZones_SelectionChanged);
            this.dgvZones.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvZones_SortCompare);
            this.dgvZones.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvZones_MouseDoubleClick);
            this.dgvZones.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvZones_MouseDown);
            // 
            // labelZones
            // 
            this.labelZones.BackColor = System.Drawing.SystemColors.GrayText;
            this.labelZones.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelZones.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZones.ForeColor = System.Drawing.Color.Gold;
            this.labelZones.Location = new System.Drawing.Point(0, 0);
            this.labelZones.Name = "labelZones";
            this.labelZones.Size = new System.Drawing.Size(333, 30);
            this.labelZones.TabIndex = 2;
            this.labelZones.Text = "Zones";
            this.labelZones.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelZonesButtons
            // 
            this.panelZonesButtons.BackColor = System.Drawing.SystemColors.GrayText;
            this.panelZonesButtons.Controls.Add(this.iconButtonEditZone);
            this.panelZonesButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelZonesButtons.Location = new System.Drawing.Point(0, 267);
            this.panelZonesButtons.Name = "panelZonesButtons";
            this.panelZonesButtons.Size = new System.Drawing.Size(333, 46);
            this.panelZonesButtons.TabIndex = 5;
            // 
            // iconButtonEditZone
            // 
            this.iconButtonEditZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonEditZone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.iconButtonEditZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonEditZone.IconChar = FontAwesome.Sharp.IconChar.Edit;
            this.iconButtonEditZone.IconColor = System.Drawing.Color.White;
            this.iconButtonEditZone.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonEditZone.IconSize = 24;
            this.iconButtonEditZone.Location = new System.Drawing.Point(291, 6);
            this.iconButtonEditZone.Name = "iconButtonEditZone";
            this.iconButtonEditZone.Size = new System.Drawing.Size(38, 34);
            this.iconButtonEditZone.TabIndex = 3;
            this.iconButtonEditZone.UseMnemonic = false;
            this.iconButtonEditZone.UseVisualStyleBackColor = false;
            this.iconButtonEditZone.Click += new System.EventHandler(this.iconButtonEditZone_Click);
            // 
            // panelDevices
            // 
            this.panelDevices.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelDevices.Controls.Add(this.dgvDevices);
            this.panelDevices.Controls.Add(this.labelDevices);
            this.panelDevices.Controls.Add(this.panelDevicesButtons);
            this.panelDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDevices.Location = new System.Drawing.Point(0, 0);
            this.panelDevices.Name = "panelDevices";
            this.panelDevices.Size = new System.Drawing.Size(818, 740);
            this.panelDevices.TabIndex = 3;
            // 
            // dgvDevices
            // 
            this.dgvDevices.AllowUserToAddRows = false;
            this.dgvDevices.AllowUserToResizeRows = false;
            this.dgvDevices.BackgroundColor = System.Drawing.Color.White;
            this.dgvDevices.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDevices.Location = new System.Drawing.Point(0, 30);
            this.dgvDevices.MultiSelect = false;
            this.dgvDevices.Name = "dgvDevices";
            this.dgvDevices.RowHeadersVisible = false;
            this.dgvDevices.RowHeadersWidth = 51;
            this.dgvDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDevices.Size = new System.Drawing.Size(818, 664);
            this.dgvDevices.TabIndex = 4;
            this.dgvDevices.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvDevices_SortCompare);
            this.dgvDevices.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvDevices_MouseDoubleClick);
            this.dgvDevices.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvDevices_MouseDown);
            // 
            // labelDevices
            // 
            this.labelDevices.BackColor = System.Drawing.SystemColors.GrayText;
            this.labelDevices.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelDevices.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDevices.ForeColor = System.Drawing.Color.Gold;
            this.labelDevices.Location = new System.Drawing.Point(0, 0);
            this.labelDevices.Name = "labelDevices";
            this.labelDevices.Size = new System.Drawing.Size(818, 30);
            this.labelDevices.TabIndex = 2;
            this.labelDevices.Text = "Devices";
            this.labelDevices.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelDevicesButtons
            // 
            this.panelDevicesButtons.BackColor = System.Drawing.SystemColors.GrayText;
            this.panelDevicesButtons.Controls.Add(this.labelViewBy);
            this.panelDevicesButtons.Controls.Add(this.iconButtonEditDevice);
            this.panelDevicesButtons.Controls.Add(this.cbViewBy);
            this.panelDevicesButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDevicesButtons.Location = new System.Drawing.Point(0, 694);
            this.panelDevicesButtons.Name = "panelDevicesButtons";
            this.panelDevicesButtons.Size = new System.Drawing.Size(818, 46);
            this.panelDevicesButtons.TabIndex = 5;
            // 
            // labelViewBy
            // 
            this.labelViewBy.ForeColor = System.Drawing.SystemColors.Window;
            this.labelViewBy.Location = new System.Drawing.Point(16, 17);
            this.labelViewBy.Name = "labelViewBy";
            this.labelViewBy.Size = new System.Drawing.Size(89, 13);
            this.labelViewBy.TabIndex = 1;
            this.labelViewBy.Text = "View:";
            this.labelViewBy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // iconButtonEditDevice
            // 
            this.iconButtonEditDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonEditDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.iconButtonEditDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonEditDevice.IconChar = FontAwesome.Sharp.IconChar.Edit;
            this.iconButtonEditDevice.IconColor = System.Drawing.Color.White;
            this.iconButtonEditDevice.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonEditDevice.IconSize = 24;
            this.iconButtonEditDevice.Location = new System.Drawing.Point(775, 6);
            this.iconButtonEditDevice.Name = "iconButtonEditDevice";
            this.iconButtonEditDevice.Size = new System.Drawing.Size(38, 34);
            this.iconButtonEditDevice.TabIndex = 4;
            this.iconButtonEditDevice.UseMnemonic = false;
            this.iconButtonEditDevice.UseVisualStyleBackColor = false;
            this.iconButtonEditDevice.Click += new System.EventHandler(this.iconButtonEditDevice_Click);
            // 
            // cbViewBy
            // 
            this.cbViewBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbViewBy.FormattingEnabled = true;
            this.cbViewBy.Location = new System.Drawing.Point(111, 14);
            this.cbViewBy.Name = "cbViewBy";
            this.cbViewBy.Size = new System.Drawing.Size(129, 21);
            this.cbViewBy.TabIndex = 0;
            this.cbViewBy.SelectedIndexChanged += new System.EventHandler(this.cbViewBy_SelectedIndexChanged);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.splitContainerLeft);
            this.splitContainer.Panel1.Controls.Add(this.panelSystem);
            this.splitContainer.Panel1MinSize = 200;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.panelDevices);
            this.splitContainer.Panel2MinSize = 200;
            this.splitContainer.Size = new System.Drawing.Size(1155, 740);
            this.splitContainer.SplitterDistance = 333;
            this.splitContainer.TabIndex = 4;
            // 
            // splitContainerLeft
            // 
            this.splitContainerLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerLeft.Location = new System.Drawing.Point(0, 121);
            this.splitContainerLeft.Name = "splitContainerLeft";
            this.splitContainerLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerLeft.Panel1
            // 
            this.splitContainerLeft.Panel1.Controls.Add(this.panelPanels);
            // 
            // splitContainerLeft.Panel2
            // 
            this.splitContainerLeft.Panel2.Controls.Add(this.panelZones);
            this.splitContainerLeft.Size = new System.Drawing.Size(333, 619);
            this.splitContainerLeft.SplitterDistance = 302;
            this.splitContainerLeft.TabIndex = 5;
            // 
            // panelSystem
            // 
            this.panelSystem.Controls.Add(this.labelSystems);
            this.panelSystem.Controls.Add(this.cbSystem);
            this.panelSystem.Controls.Add(this.panelActionSystem);
            this.panelSystem.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSystem.Location = new System.Drawing.Point(0, 0);
            this.panelSystem.Name = "panelSystem";
            this.panelSystem.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.panelSystem.Size = new System.Drawing.Size(333, 121);
            this.panelSystem.TabIndex = 10;
            // 
            // labelSystems
            // 
            this.labelSystems.BackColor = System.Drawing.SystemColors.GrayText;
            this.labelSystems.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSystems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSystems.ForeColor = System.Drawing.Color.Gold;
            this.labelSystems.Location = new System.Drawing.Point(0, 0);
            this.labelSystems.Name = "labelSystems";
            this.labelSystems.Size = new System.Drawing.Size(333, 30);
            this.labelSystems.TabIndex = 1;
            this.labelSystems.Text = "System";
            this.labelSystems.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbSystem
            // 
            this.cbSystem.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.cbSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSystem.FormattingEnabled = true;
            this.cbSystem.Location = new System.Drawing.Point(25, 39);
            this.cbSystem.Name = "cbSystem";
            this.cbSystem.Size = new System.Drawing.Size(283, 21);
            this.cbSystem.Sorted = true;
            this.cbSystem.TabIndex = 9;
            this.cbSystem.SelectedIndexChanged += new System.EventHandler(this.cbSystem_SelectedIndexChanged);
            // 
            // panelActionSystem
            // 
            this.panelActionSystem.BackColor = System.Drawing.SystemColors.GrayText;
            this.panelActionSystem.Controls.Add(this.iconButtonExportPDF);
            this.panelActionSystem.Controls.Add(this.iconButtonExportCSV);
            this.panelActionSystem.Controls.Add(this.iconButtonLoad);
            this.panelActionSystem.Controls.Add(this.iconButtonAddConn);
            this.panelActionSystem.Controls.Add(this.iconButtonEditConn);
            this.panelActionSystem.Controls.Add(this.iconButtonDeleteConn);
            this.panelActionSystem.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelActionSystem.Location = new System.Drawing.Point(0, 70);
            this.panelActionSystem.Name = "panelActionSystem";
            this.panelActionSystem.Size = new System.Drawing.Size(333, 46);
            this.panelActionSystem.TabIndex = 5;
            // 
            // iconButtonExportCSV
            // 
            this.iconButtonExportCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonExportCSV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.iconButtonExportCSV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonExportCSV.IconChar = FontAwesome.Sharp.IconChar.FileCsv;
            this.iconButtonExportCSV.IconColor = System.Drawing.Color.White;
            this.iconButtonExportCSV.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonExportCSV.IconSize = 32;
            this.iconButtonExportCSV.Location = new System.Drawing.Point(115, 6);
            this.iconButtonExportCSV.Name = "iconButtonExportCSV";
            this.iconButtonExportCSV.Size = new System.Drawing.Size(38, 34);
            this.iconButtonExportCSV.TabIndex = 8;
            this.iconButtonExportCSV.UseMnemonic = false;
            this.iconButtonExportCSV.UseVisualStyleBackColor = false;
            this.iconButtonExportCSV.Click += new System.EventHandler(this.iconButtonExportCSV_Click);
            // 
            // iconButtonAddConn
            // 
            this.iconButtonAddConn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonAddConn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.iconButtonAddConn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonAddConn.IconChar = FontAwesome.Sharp.IconChar.Plus;
            this.iconButtonAddConn.IconColor = System.Drawing.Color.White;
            this.iconButtonAddConn.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonAddConn.IconSize = 18;
            this.iconButtonAddConn.Location = new System.Drawing.Point(203, 6);
            this.iconButtonAddConn.Name = "iconButtonAddConn";
            this.iconButtonAddConn.Size = new System.Drawing.Size(38, 34);
            this.iconButtonAddConn.TabIndex = 5;
            this.iconButtonAddConn.UseMnemonic = false;
            this.iconButtonAddConn.UseVisualStyleBackColor = false;
            this.iconButtonAddConn.Click += new System.EventHandler(this.iconButtonAddConn_Click);
            // 
            // iconButtonEditConn
            // 
            this.iconButtonEditConn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonEditConn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.iconButtonEditConn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonEditConn.IconChar = FontAwesome.Sharp.IconChar.Edit;
            this.iconButtonEditConn.IconColor = System.Drawing.Color.White;
            this.iconButtonEditConn.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonEditConn.IconSize = 24;
            this.iconButtonEditConn.Location = new System.Drawing.Point(291, 6);
            this.iconButtonEditConn.Name = "iconButtonEditConn";
            this.iconButtonEditConn.Size = new System.Drawing.Size(38, 34);
            this.iconButtonEditConn.TabIndex = 6;
            this.iconButtonEditConn.UseMnemonic = false;
            this.iconButtonEditConn.UseVisualStyleBackColor = false;
            this.iconButtonEditConn.Click += new System.EventHandler(this.iconButtonEditConn_Click);
            // 
            // iconButtonDeleteConn
            // 
            this.iconButtonDeleteConn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonDeleteConn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.iconButtonDeleteConn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonDeleteConn.IconChar = FontAwesome.Sharp.IconChar.Minus;
            this.iconButtonDeleteConn.IconColor = System.Drawing.Color.White;
            this.iconButtonDeleteConn.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonDeleteConn.IconSize = 18;
            this.iconButtonDeleteConn.Location = new System.Drawing.Point(247, 6);
            this.iconButtonDeleteConn.Name = "iconButtonDeleteConn";
            this.iconButtonDeleteConn.Size = new System.Drawing.Size(38, 34);
            this.iconButtonDeleteConn.TabIndex = 7;
            this.iconButtonDeleteConn.UseMnemonic = false;
            this.iconButtonDeleteConn.UseVisualStyleBackColor = false;
            this.iconButtonDeleteConn.Click += new System.EventHandler(this.iconButtonDeleteConn_Click);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panelMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelMain.Controls.Add(this.splitContainer);
            this.panelMain.Controls.Add(this.panelNoSystems);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(3, 3);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1155, 740);
            this.panelMain.TabIndex = 0;
            // 
            // panelNoSystems
            // 
            this.panelNoSystems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNoSystems.Controls.Add(this.iconButtonNoSystemAdd);
            this.panelNoSystems.Controls.Add(this.labelNoSystems);
            this.panelNoSystems.Location = new System.Drawing.Point(0, 0);
            this.panelNoSystems.Name = "panelNoSystems";
            this.panelNoSystems.Size = new System.Drawing.Size(1155, 63);
            this.panelNoSystems.TabIndex = 6;
            this.panelNoSystems.Visible = false;
            // 
            // iconButtonNoSystemAdd
            // 
            this.iconButtonNoSystemAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonNoSystemAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.iconButtonNoSystemAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonNoSystemAdd.IconChar = FontAwesome.Sharp.IconChar.Plus;
            this.iconButtonNoSystemAdd.IconColor = System.Drawing.Color.White;
            this.iconButtonNoSystemAdd.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonNoSystemAdd.IconSize = 18;
            this.iconButtonNoSystemAdd.Location = new System.Drawing.Point(1096, 15);
            this.iconButtonNoSystemAdd.Name = "iconButtonNoSystemAdd";
            this.iconButtonNoSystemAdd.Size = new System.Drawing.Size(38, 34);
            this.iconButtonNoSystemAdd.TabIndex = 6;
            this.iconButtonNoSystemAdd.UseMnemonic = false;
            this.iconButtonNoSystemAdd.UseVisualStyleBackColor = false;
            this.iconButtonNoSystemAdd.Click += new System.EventHandler(this.iconButtonAddConn_Click);
            // 
            // labelNoSystems
            // 
            this.labelNoSystems.BackColor = System.Drawing.SystemColors.GrayText;
            this.labelNoSystems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNoSystems.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoSystems.ForeColor = System.Drawing.Color.Orange;
            this.labelNoSystems.Location = new System.Drawing.Point(0, 0);
            this.labelNoSystems.Name = "labelNoSystems";
            this.labelNoSystems.Size = new System.Drawing.Size(1155, 63);
            this.labelNoSystems.TabIndex = 5;
            this.labelNoSystems.Text = "No systems. Please create a system.";
            this.labelNoSystems.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.panelMain, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(1161, 746);
            this.tableLayoutPanel.TabIndex = 6;
            // 
            // iconButtonExportPDF
            // 
            this.iconButtonExportPDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonExportPDF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.iconButtonExportPDF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonExportPDF.IconChar = FontAwesome.Sharp.IconChar.FilePdf;
            this.iconButtonExportPDF.IconColor = System.Drawing.Color.White;
            this.iconButtonExportPDF.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonExportPDF.IconSize = 32;
            this.iconButtonExportPDF.Location = new System.Drawing.Point(71, 6);
            this.iconButtonExportPDF.Name = "iconButtonExportPDF";
            this.iconButtonExportPDF.Size = new System.Drawing.Size(38, 34);
            this.iconButtonExportPDF.TabIndex = 9;
            this.iconButtonExportPDF.UseMnemonic = false;
            this.iconButtonExportPDF.UseVisualStyleBackColor = false;
            this.iconButtonExportPDF.Click += new System.EventHandler(this.iconButtonExportPDF_Click);
            // 
            // UCSettingsSystems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "UCSettingsSystems";
            this.Size = new System.Drawing.Size(1161, 746);
            this.Load += new System.EventHandler(this.UCSettingsSystems_Load);
            this.panelPanels.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPanels)).EndInit();
            this.panelPanelsButtons.ResumeLayout(false);
            this.panelZones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvZones)).EndInit();
            this.panelZonesButtons.ResumeLayout(false);
            this.panelDevices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevices)).EndInit();
            this.panelDevicesButtons.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.splitContainerLeft.Panel1.ResumeLayout(false);
            this.splitContainerLeft.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLeft)).EndInit();
            this.splitContainerLeft.ResumeLayout(false);
            this.panelSystem.ResumeLayout(false);
            this.panelActionSystem.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelNoSystems.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Subclases
        /// <summary>
        /// Job data for the file-parse step, shared between the UI thread and the worker. ErrorMsg
        /// stays empty on success, and JsonData holds the parsed panels, zones and devices used by
        /// the later per-panel steps.
        /// </summary>
        internal class JsonImportData
        {
            /// <summary>
            /// The wait form whose CanClose the completion handler sets, which ends the caller's
            /// modal wait.
            /// </summary>
            internal FormWait Form;
            internal string FileName = "";
            internal string ErrorMsg = "";
            /// <summary>
            /// Its Zones list is cleared after the first accepted panel syncs them, so later panels
            /// skip the zone step.
            /// </summary>
            internal JsonProject JsonData = new JsonProject();
        }

         /// <summary>
         /// Job data for importing one file panel. It holds the target choice, the panel's devices
         /// and the zone map; DoWork reads it and fills ErrorMsg.
         /// </summary>
         internal class JsonImportPanel
        {
            internal FormWait Form;
            internal JsonProject.JsonPanel Panel = new JsonProject.JsonPanel();
            /// <summary>
            /// Replace and update targets are set only by the matching radio choice. DoWork tries
            /// replace first, then update, and adds a new panel otherwise.
            /// </summary>
            internal WCF.Panel PanelToReplace;
            internal WCF.Panel PanelToUpdate;
            /// <summary>
            /// Only the file devices whose panel number equals this panel's number.
            /// </summary>
            internal List<JsonProject.JsonDevice> ListDevices = new List<JsonProject.JsonDevice>();
            /// <summary>
            /// Maps file zone numbers to database zone Ids. A device whose zone number is missing
            /// gets RefZone 0.
            /// </summary>
            internal Dictionary<int, long> ZoneNumberToId = new Dictionary<int, long>();
            /// <summary>
            /// Empty means success. DoWork stores the name of the last failing proxy call or an
            /// exception message.
            /// </summary>
            internal string ErrorMsg = "";
        }

        /// <summary>
        /// Pairs display text with an object so a combo box can show a label while keeping the
        /// system or panel it stands for.
        /// </summary>
        private class ComboboxItem
        {
            public string Text { get; set; }
            /// <summary>
            /// Holds the object that handlers cast back, such as a system for cbSystem and a panel
            /// for the import dialog's combos.
            /// </summary>
            public object Tag { get; set; }
            public ComboboxItem()
            {
            }
            public ComboboxItem(string sText, object obj)
            {
                this.Text = sText;
                this.Tag = obj;
            }
            /// <summary>
            /// Combo boxes show an item by calling ToString, so this returns the label, and the
            /// sorted cbSystem orders items by it.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }
        }
        #endregion

        #region Atributos
        /// <summary>
        /// The owner form gives access to the service proxy, the OEM id, licence limits, the
        /// application title and the media-player flag.
        /// </summary>
        private FormTray _fmTray;
        /// <summary>
        /// One worker serves both the parse job and the per-panel import jobs. Only one job can run
        /// at a time, which the modal wait dialog ensures by blocking until each job completes.
        /// </summary>
        private BackgroundWorker _bw = new BackgroundWorker();
        /// <summary>
        /// The system whose data the grids show. timer_Tick sets it from cbSystem, and it is an
        /// empty instance while no systems exist.
        /// </summary>
        private WCF.QUANOMEXSystem _currentSystem;
        private System.ComponentModel.IContainer components;
        private Panel panelPanels;
        private Panel panelZones;
        private Label labelPanels;
        private Label labelZones;
        private Panel panelDevices;
        private Label labelDevices;
        private Label labelViewBy;
        private ComboBox cbViewBy;
        private IconButton iconButtonLoad;
        private IconButton iconButtonEditPanel;
        private DataGridView dgvPanels;
        private DataGridView dgvZones;
        private DataGridView dgvDevices;
        private SplitContainer splitContainer;
        private System.Windows.Forms.Timer timer;
        private IconButton iconButtonDeleteConn;
        private IconButton iconButtonEditConn;
        private IconButton iconButtonAddConn;
        private Panel panelPanelsButtons;
        private IconButton iconButtonScan;
        private Panel panelMain;
        private ComboBox cbSystem;
        private Label labelNoSystems;
        private Panel panelZonesButtons;
        private IconButton iconButtonEditZone;
        private Panel panelDevicesButtons;
        private IconButton iconButtonEditDevice;
        private SplitContainer splitContainerLeft;
        private IconButton iconButtonDeletePanel;
        private IconButton iconButtonMainPanel;
        private Panel panelSystem;
        private Label labelSystems;
        private Panel panelActionSystem;
        private TableLayoutPanel tableLayoutPanel;
        private Panel panelNoSystems;
        private IconButton iconButtonNoSystemAdd;
        private IconButton iconButtonExportCSV;
        private IconButton iconButtonExportPDF;
        #endregion
    }
}
