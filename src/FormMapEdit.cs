/*
 * Implements the dialog for editing one map. On load it reads the map image and every MapIcon from
 * the server through the WCF proxy, then draws the icons already in ListIcon on a UCMapViewer. The
 * left pane lists maps, panels, zones or devices that are not yet on this map, narrowed by the
 * type, system, panel and zone combos, which refresh one another in a cascade. Dragging a row onto
 * the viewer places a new icon, and four id lists keep the candidate list in step with what is on
 * the map. OK writes item positions and scales back into ListIcon and the image scale and name
 * into _mapLocal.
 */
namespace IxdeRia
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using IxdeRia.WCF;
    using Panel = IxdeRia.WCF.Panel;

    public partial class FormMapEdit : Form
    {
        /// <summary>
        /// The map canvas is built in code. It takes the place of the panelVoid placeholder and
        /// holds one UCMapItem per placed icon, each carrying its MapIcon in Tag.
        /// </summary>
        private UCMapViewer mapViewer;
        /// <summary>
        /// The map being edited. Its Scale (0 for a stretched image, otherwise a fixed percentage)
        /// is set by cbSizeMode_SelectedIndexChanged and btOK_Click, and its MapName by btOK_Click.
        /// </summary>
        internal MapLocal _mapLocal;
        private FormTray _fmTray;
        /// <summary>
        /// The systems queried at load; each one is also stored as the Tag of a cbSystem entry.
        /// </summary>
        private QUANOMEXSystem[] _listSystems;
        /// <summary>
        /// Every MapIcon on the server, across all maps, read once at load. The candidate filters
        /// use it to hide objects already placed on another map.
        /// </summary>
        private MapIcon[] _listMapIconAssigned;
        /// <summary>
        /// The map image decoded from the server stream at load and handed to the viewer.
        /// </summary>
        private Image _imgOriginal;
        private bool _bPrevImageWasAutoScale;
        private IContainer components;
        internal TextBox tbDescription;
        private Label label3;
        private ComboBox cbZone;
        private Label labelZone;
        private ComboBox cbPanel;
        private Label labelPanel;
        private Button btCancel;
        private Button btOK;
        private ListView lView;
        private ContextMenuStrip ctxtMenu;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ComboBox cbType;
        private Label label1;
        private ComboBox cbSizeOfMarker;
        private Label lbSizeOfMarker;
        private TrackBar tBarImageSize;
        private TextBox tbImageSize;
        private Label lbImageSize;
        private ComboBox cbSizeMode;
        private Label label4;
        private System.Windows.Forms.Panel panelVoid;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelMain;
        private SplitContainer splitContainer;
        private System.Windows.Forms.Panel panelSizeOfMarker;
        private System.Windows.Forms.Panel panelType;
        private System.Windows.Forms.Panel panelZone;
        private System.Windows.Forms.Panel panelPanel;
        private System.Windows.Forms.Panel panelSystem;
        private ComboBox cbSystem;
        private Label labelSystem;
        private CheckBox cbShowAll;
        private CheckBox cbImportDescription;

        /// <summary>
        /// This map's icons. It must hold them before Load runs, since FormMapEdit_Load draws them,
        /// and btOK_Click rebuilds it from the viewer's items with their final position and scale.
        /// </summary>
        internal List<MapIcon> ListIcon { get; set; } = new List<MapIcon>();
        /// <summary>
        /// Ids of maps, panels, zones and devices already placed on this map, one list per
        /// reference type. Drops add to them, deletes remove from them, and the candidate list
        /// never shows an id found here.
        /// </summary>
        private List<long> _listMapsInMap = new List<long>();
        private List<long> _listPanelsInMap = new List<long>();
        private List<long> _listZonesInMap = new List<long>();
        private List<long> _listDevicesInMap = new List<long>();

        /// <summary>
        /// Builds the viewer and sets the localised texts. No server data is read until
        /// FormMapEdit_Load.
        /// </summary>
        public FormMapEdit(FormTray fmTray, MapLocal mapLocal)
        {
            _fmTray = fmTray;
            _mapLocal = mapLocal;

            InitializeComponent();

            // The viewer copies panelVoid's location, size and tab index before Panel2 is cleared,
            // so it fills the slot the placeholder held.
            mapViewer = new UCMapViewer();
            mapViewer.Location = panelVoid.Location;
            mapViewer.Size = panelVoid.Size;
            mapViewer.Dock = DockStyle.Fill;
            mapViewer.BackColor = Color.DimGray;
            mapViewer.Stretch = false;
            mapViewer.AllowMouseWheelScaleMapItem = true;
            mapViewer.AllowMouseWheelScale = true;
            mapViewer.AllowDragMapItem = true;
            mapViewer.AllowDrop = true;
            mapViewer.TabIndex = panelVoid.TabIndex;
            mapViewer.TabStop = false;
            mapViewer.ContextMenuStrip = ctxtMenu;
            mapViewer.MapItemDoubleClick += new UCMapViewer.MapItemDoubleClickHandler(MapViewer_MapItemDoubleClick);
            mapViewer.WheelImageScaleChanged += new UCMapViewer.WheelImageScaleChangedHandler(MapViewer_WheelImageScaleChanged);
            mapViewer.MapItemDropped += new UCMapViewer.MapItemDroppedHandler(MapViewer_MapItemDropped);
            // Bounds for the per-item scale inside the viewer. The item scale used here is half of
            // MapIcon.Scale, so a marker of 100 is shown at 50.
            mapViewer.MapItemScaleMin = 25;
            mapViewer.MapItemScaleMax = 100;
            mapViewer.ShowGrid = false;

            splitContainer.Panel2.Controls.Clear();
            splitContainer.Panel2.Controls.Add(mapViewer);

            // The designer texts are replaced by localised resource strings.
            btOK.Text = Properties.Resources.StrGen_OK;
            btCancel.Text = Properties.Resources.StrGen_Cancel;
            editToolStripMenuItem.Text = Properties.Resources.StrCtxMenu_Edit;
            deleteToolStripMenuItem.Text = Properties.Resources.StrCtxMenu_Delete;

            Text = Properties.Resources.StrFormMapEdit_Title;
            label3.Text = Properties.Resources.StrFormMapEdit_Name;
            label4.Text = Properties.Resources.StrFormMapEdit_Size;
            lbImageSize.Text = Properties.Resources.StrFormMapEdit_ImageSize;
            label1.Text = Properties.Resources.StrFormMapEdit_Type;
            labelPanel.Text = Properties.Resources.StrFormMapEdit_Panel;
            labelZone.Text = Properties.Resources.StrFormMapEdit_Zone;
            lbSizeOfMarker.Text = Properties.Resources.StrFormMapEdit_MrkSize;
            labelSystem.Text = Properties.Resources.StrGen_System + ":";
            cbShowAll.Text = Properties.Resources.StrFormMapEdit_ShwAldInUse;
            cbImportDescription.Text = Properties.Resources.StrFormMapEdit_ImportDesc;

            // The order matters: index 0 is the stretched mode (map Scale 0) and index 1 the fixed
            // percentage, as read by cbSizeMode_SelectedIndexChanged and btOK_Click.
            cbSizeMode.Items.Add(Properties.Resources.StrFormMapEdit_ImgScaled);
            cbSizeMode.Items.Add(Properties.Resources.StrFormMapEdit_ImgFixed);


            // Asks for owner-drawn, double-buffered painting of the form.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            ImageList imageListSmall = new ImageList();
            // A width of -2 sizes the column to its header text.
            lView.Columns.Add("Device", -2, HorizontalAlignment.Left);

            // Create a list of small images to display in the list view.
            imageListSmall = new ImageList();
            // Image indexes are positional: 0 map, 1 panel, 2 zone, then 3 + n for device type n,
            // with n from 0 to 32. The list rows use these indexes, so device type 5 shows image
            // 8.
            imageListSmall.ImageSize = new Size(24, 24);
            imageListSmall.ColorDepth = ColorDepth.Depth32Bit;
            imageListSmall.Images.Add(Properties.Resources.Icon_MapLocation);
            imageListSmall.Images.Add(Properties.Resources.Icon_Panel_GEKKO);
            imageListSmall.Images.Add(Properties.Resources.Icon_Zone);
            for (int n = 0; n < 33; n++)
                imageListSmall.Images.Add(Helper.GetImageForDevice(n, _fmTray._nOEMId));
            lView.SmallImageList = imageListSmall;
            lView.LargeImageList = imageListSmall;
        }

        /// <summary>
        /// Disposes the viewer when the form closes, including the early close in FormMapEdit_Load
        /// when the image cannot be read.
        /// </summary>
        private void FormMapEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            mapViewer.Dispose();
        }

        /// <summary>
        /// Builds a device's address text from the panel number and the loop settings of the system
        /// currently selected in cbSystem. With no systems loaded, a default QUANOMEXSystem
        /// supplies those settings.
        /// </summary>
        private string GetDeviceAddressLabel(int nPanelNumber, Device sd)
        {
            QUANOMEXSystem selectedSystem = new QUANOMEXSystem();
            if (cbSystem.Items.Count > 0)
                selectedSystem = (QUANOMEXSystem)((ComboboxItem)cbSystem.SelectedItem).Tag;
            return Helper.GetDeviceAddressLabel(nPanelNumber, sd, selectedSystem.LoopsPerPanel, selectedSystem.LoopPresentation);
        }

        /// <summary>
        /// Turns a stored MapIcon into a viewer item. It picks the icon by reference type, prefixes
        /// device labels with their address and maps LabelOptions to a label position.
        /// </summary>
        private void AddMapItem(MapIcon mi)
        {
            String strLabel = mi.MapIconName;
            Image img = null;
            UCMapViewer.UCMapItem ucmi;

            if (mi.TypeRef == MapTypeRef.Zone)
                img = Properties.Resources.Icon_Zone;
            else if (mi.TypeRef == MapTypeRef.Panel)
            {
                Panel panel;
                // A panel the server cannot return still gets the generic panel icon.
                if (_fmTray.WcfProxy.GetPanelFromId(out panel, mi.RefTo) == CommunicationResult.Ok)
                    img = Helper.GetImageForPanel(panel);
                else
                    img = Properties.Resources.Icon_Panel_GEKKO;
            }
            if (mi.TypeRef == MapTypeRef.Map)
                img = Properties.Resources.Icon_MapLocation;
            else if (mi.TypeRef == MapTypeRef.Device)
            {
                IxdeRia.WCF.Device tdev;
                _fmTray.WcfProxy.GetDeviceFromId(out tdev, mi.RefTo);
                // A device the server cannot resolve (Id not above 0) is left off the viewer
                // entirely, so it also drops out of ListIcon when btOK_Click rebuilds it.
                if (tdev.Id > 0)
                    img = Helper.GetImageForDevice(tdev, _fmTray._nOEMId);
                else
                    return;
                Panel panel;
                // MapIconName keeps no address; the prefix is added only to the shown label.
                if (_fmTray.WcfProxy.GetPanelFromId(out panel, tdev.RefPanel) == CommunicationResult.Ok)
                    strLabel = GetDeviceAddressLabel(panel.PanelNumber, tdev) + " " + strLabel;
            }
            ucmi = new UCMapViewer.UCMapItem();
            ucmi.Image = img;
            // MapIcon.Scale is twice the viewer scale, so 100 becomes 50.
            ucmi.ImageScale = mi.Scale / 2;
            ucmi.Location = new Point(mi.X, mi.Y);
            ucmi.Label = strLabel;
            // Only the Hidden, Bottom and Top values are mapped; any other LabelOptions value
            // leaves the item's default position.
            if (mi.LabelOptions == (int)UCMapViewer.UCMapItem.TextPosition.Hidden)
                ucmi.LabelPosition = UCMapViewer.UCMapItem.TextPosition.Hidden;
            else if (mi.LabelOptions == (int)UCMapViewer.UCMapItem.TextPosition.Bottom)
                ucmi.LabelPosition = UCMapViewer.UCMapItem.TextPosition.Bottom;
            else if (mi.LabelOptions == (int)UCMapViewer.UCMapItem.TextPosition.Top)
                ucmi.LabelPosition = UCMapViewer.UCMapItem.TextPosition.Top;
            ucmi.Cursor = Cursors.Hand;
            // The MapIcon travels in Tag, where the delete, edit and OK handlers cast it back.
            ucmi.Tag = mi;
            mapViewer.AddItem(ucmi);
        }

        private void FormMapEdit_Load(object sender, EventArgs e)
        {
            // An empty filter reads every MapIcon. Those whose RefMap is this map are sorted by
            // TypeRef into the four in-map id lists.
            _fmTray.WcfProxy.QueryMapIcon(out _listMapIconAssigned, "");
            foreach (var item in _listMapIconAssigned)
            {
                if (item.TypeRef == MapTypeRef.Map && item.RefMap == _mapLocal.Id) _listMapsInMap.Add(item.RefTo);
                else if (item.TypeRef == MapTypeRef.Panel && item.RefMap == _mapLocal.Id) _listPanelsInMap.Add(item.RefTo);
                else if (item.TypeRef == MapTypeRef.Zone && item.RefMap == _mapLocal.Id) _listZonesInMap.Add(item.RefTo);
                else if (item.TypeRef == MapTypeRef.Device && item.RefMap == _mapLocal.Id) _listDevicesInMap.Add(item.RefTo);
            }
            // Index 2 is the "100" entry, the default marker size for new drops.
            cbSizeOfMarker.SelectedIndex = 2;
            tbDescription.Text = _mapLocal.MapName;  
            Stream fileStream;
            // The image is read from the Maps folder on the server. Without a stream the form
            // closes before any list is built.
            _fmTray.WcfProxy.GetFile("Maps\\" + _mapLocal.MapImage, out fileStream);
            if (fileStream == null)
            {
                this.Close();
                return;
            }
            _imgOriginal = Image.FromStream(fileStream);
            mapViewer.Image = _imgOriginal;
            // A Scale of 0 means the image is stretched; any other value is a fixed percentage fed
            // to the trackbar, and 100 is the default. Setting cbSizeMode's index then fires its
            // handler, which applies Stretch or the scale to the viewer.
            _bPrevImageWasAutoScale = (_mapLocal.Scale == 0);
            tBarImageSize.Value = (_mapLocal.Scale > 0) ? _mapLocal.Scale : 100;
            cbSizeMode.SelectedIndex = (_mapLocal.Scale == 0) ? 0 : 1;

            // Drawing is suspended while ListIcon's items are added and resumed once afterwards.
            Helper.SuspendDrawing(mapViewer);
            foreach (MapIcon mi in ListIcon) AddMapItem(mi);
            Helper.ResumeDrawing(mapViewer);

            // The item order defines the type indexes used below: 0 map, 1 panel, 2 zone, 3
            // device. Setting index 0 fires cbType_SelectedIndexChanged, which lists maps while no
            // system is loaded yet.
            cbType.Items.Add(Properties.Resources.StrGen_Map);
            cbType.Items.Add(Properties.Resources.StrGen_Panel);
            cbType.Items.Add(Properties.Resources.StrGen_Zone);
            cbType.Items.Add(Properties.Resources.StrGen_Device);
            cbType.SelectedIndex = 0;


            // Selecting the first system fires cbSystem_SelectedIndexChanged, which fills the
            // panel combo and refreshes the list again. With no systems, cbSystem stays empty.
            _fmTray.WcfProxy.QuerySystem(out _listSystems, "");
            foreach (QUANOMEXSystem Sys in _listSystems)
            {
                ComboboxItem item = new ComboboxItem();
                item.Text = Sys.Description;
                item.Tag = Sys;
                cbSystem.Items.Add(item);
            }
            if (_listSystems.GetLength(0) > 0) cbSystem.SelectedIndex = 0;
            
        }

        /// <summary>
        /// Index 0 stretches the image and stores Scale 0. Index 1 takes the trackbar's current
        /// value as the fixed scale.
        /// </summary>
        private void cbSizeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSizeMode.SelectedIndex == 0)
            {
                mapViewer.Stretch = true;
                _mapLocal.Scale = 0;
            }
            else
            {
                mapViewer.Stretch = false;
                _mapLocal.Scale = tBarImageSize.Value;               
                // The Scroll handler is reused to push the trackbar value to the viewer and the
                // text box.
                tBarImageSize_Scroll(sender, e);
            }
            // The percentage controls are shown only in fixed mode.
            lbImageSize.Visible = (cbSizeMode.SelectedIndex > 0);
            tbImageSize.Visible = (cbSizeMode.SelectedIndex > 0);
            tBarImageSize.Visible = (cbSizeMode.SelectedIndex > 0);
            _bPrevImageWasAutoScale = (_mapLocal.Scale == 0);
        }

        /// <summary>
        /// Rebuilds the candidate list for the chosen type. It also serves as the refresh after a
        /// system change, a Show all toggle or a delete, which is why sender and e may be null.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Helper.SuspendDrawing(splitContainer.Panel1);
            panelSystem.Visible = cbType.SelectedIndex > 0;
            panelPanel.Visible = (cbType.SelectedIndex == 3); //deviceType
            panelZone.Visible = (cbType.SelectedIndex == 3);
            // The list's bottom edge (Y plus height) stays put while its top moves below the
            // visible filter panels. With a bottom at 530, the device layout gives top 166 and
            // height 364.
            int listSizeHeight = lView.Location.Y + lView.Height;
            if (cbType.SelectedIndex == 3)  //device type, adjust listview height
            {
                lView.Location = new Point(lView.Location.X, 166);
                lView.Height = listSizeHeight - 166;
            }
            else
            {
                lView.Location = new Point(lView.Location.X, 63);
                lView.Height = listSizeHeight - 63;
            }
            // A default system is used until cbSystem has entries, so the panel and zone queries
            // then filter on its Id.
            QUANOMEXSystem selectedSystem = new QUANOMEXSystem();
            if (cbSystem.Items.Count > 0)
                selectedSystem = (QUANOMEXSystem)((ComboboxItem)cbSystem.SelectedItem).Tag;
            lView.Clear();
            if (cbType.SelectedIndex == 0)  //map type
            {
                MapLocal[] listMaps;
                // The query excludes the current map, so a map cannot link to itself.
                _fmTray.WcfProxy.QueryMapLocal(out listMaps, "Id<>" + _mapLocal.Id.ToString());
                foreach (MapLocal map in listMaps)
                {
                    // Objects already on this map are never listed. Objects placed on another map
                    // are listed only while Show already in use is checked.
                    if (!_listMapsInMap.Contains(map.Id))
                    {
                        if (cbShowAll.Checked || !_listMapIconAssigned.Any(s => s.RefTo == map.Id && s.TypeRef == MapTypeRef.Map && s.RefMap != _mapLocal.Id))
                        {
                            ListViewItem item = new ListViewItem(map.MapName, 0);
                            item.Tag = map;
                            lView.Items.Add(item);
                        }
                    }
                }
            }
            else if (cbType.SelectedIndex == 1) //panel type
            {
                Panel[] listPanels;
                _fmTray.WcfProxy.QueryPanel(out listPanels, "RefSystem=" + selectedSystem.Id.ToString());
                foreach (Panel panel in listPanels)
                {
                    if (!_listPanelsInMap.Contains(panel.Id))
                    {
                        if (cbShowAll.Checked || !_listMapIconAssigned.Any(s => s.RefTo == panel.Id && s.TypeRef == MapTypeRef.Panel && s.RefMap != _mapLocal.Id))
                        {
                            ListViewItem item = new ListViewItem(panel.Description, 1);
                            item.Tag = panel;
                            lView.Items.Add(item);
                        }
                    }
                }
            }
            else if (cbType.SelectedIndex == 2) //zone type
            {
                Zone[] listZones;
                _fmTray.WcfProxy.QueryZone(out listZones, "RefSystem=" + selectedSystem.Id.ToString());
                foreach (Zone zone in listZones)
                {
                    if (!_listZonesInMap.Contains(zone.Id))
                    {
                        if (cbShowAll.Checked || !_listMapIconAssigned.Any(s => s.RefTo == zone.Id && s.TypeRef == MapTypeRef.Zone && s.RefMap != _mapLocal.Id))
                        {
                            ListViewItem item = new ListViewItem(zone.Description, 2);
                            item.Tag = zone;
                            lView.Items.Add(item);
                        }
                    }
                }
            }
            else if (cbType.SelectedIndex == 3)
            {
                // Devices are listed through the panel and zone combos. The panel handler rebuilds
                // cbZone, and selecting its All entry fires cbZone_SelectedIndexChanged, which
                // fills the list. Nothing is listed when the system has no panels.
                if (cbPanel.Items.Count > 0) cbPanel_SelectedIndexChanged(sender, e);
            }
            Helper.ResumeDrawing(splitContainer.Panel1);
        }

        private void cbSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards the cast below, since SelectedItem is read from cbSystem.
            if (cbSystem.Items.Count == 0) return;
            QUANOMEXSystem selectedSystem = (QUANOMEXSystem)((ComboboxItem)cbSystem.SelectedItem).Tag;
            // Reloads the panels of the selected system into cbPanel, each one stored as an item
            // Tag.
            cbPanel.Items.Clear();
            Panel[] listPanels;
            _fmTray.WcfProxy.QueryPanel(out listPanels, "RefSystem=" + selectedSystem.Id.ToString());
            foreach (Panel panel in listPanels)
            {
                ComboboxItem item = new ComboboxItem();
                item.Text = panel.Description;
                item.Tag = panel;
                cbPanel.Items.Add(item);
            }
            // Selecting the first panel fires cbPanel_SelectedIndexChanged. The cbType call then
            // refreshes the list for the new system, whatever the type.
            if (listPanels.GetLength(0) > 0) cbPanel.SelectedIndex = 0;
            cbType_SelectedIndexChanged(sender, e);

        }
        /// <summary>
        /// Serves two types. For zones it relists every zone of the selected system, whatever the
        /// panel. For devices it rebuilds the zone filter.
        /// </summary>
        private void cbPanel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbType.SelectedIndex != 3 && cbType.SelectedIndex != 2) return;
            QUANOMEXSystem selectedSystem = (QUANOMEXSystem)((ComboboxItem)cbSystem.SelectedItem).Tag;

            Zone[] listZones;
            // Zones are always per system, so the same query feeds both branches, sorted by
            // description.
            _fmTray.WcfProxy.QueryZone(out listZones, "RefSystem=" + selectedSystem.Id.ToString()+ " ORDER BY Description");
            if (cbType.SelectedIndex == 2)
            {
                lView.Clear();
                foreach (Zone zone in listZones) //Fill with all zones
                {
                    if (!_listZonesInMap.Contains(zone.Id))
                    {
                        if (cbShowAll.Checked || !_listMapIconAssigned.Any(s => s.RefTo == zone.Id && s.TypeRef == MapTypeRef.Zone && s.RefMap != _mapLocal.Id))
                        {
                            ListViewItem item = new ListViewItem(zone.Description, 2);
                            item.Tag = zone;
                            lView.Items.Add(item);
                        }
                    }
                }
                return;
            }

            if (cbType.SelectedIndex == 3)
            {
                cbZone.Items.Clear();
                // The first entry, with a null Tag, stands for all zones;
                // cbZone_SelectedIndexChanged reads that null as no zone filter.
                cbZone.Items.Add(new ComboboxItem(Properties.Resources.StrComboBox_All, null));
                foreach (Zone zone in listZones)
                {
                    ComboboxItem item = new ComboboxItem();
                    item.Text = zone.Description;
                    item.Tag = zone;
                    cbZone.Items.Add(item);
                }
                // Clearing reset the index to -1, so selecting 0 fires cbZone_SelectedIndexChanged
                // and fills the list.
                cbZone.SelectedIndex = 0; //First select entire Zones
            }
        }

        private void cbZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbType.SelectedIndex != 3) return;
            Panel panel = (Panel)((ComboboxItem)cbPanel.SelectedItem).Tag;
            Device[] listDevices = null;
            Device[] listPanelDevices = null;
            // Devices of the selected panel, sorted by description. A null result leaves the list
            // as it was.
            _fmTray.WcfProxy.QueryDevice(out listPanelDevices, "RefPanel=" + panel.Id.ToString()+" ORDER BY Description");
            if (listPanelDevices == null) return;
            // The All entry keeps every device of the panel; a zone entry keeps only devices whose
            // RefZone is that zone's Id.
            if (((ComboboxItem)cbZone.SelectedItem).Tag == null)
            {
                listDevices = listPanelDevices;
            }
            else
            {
                Zone selZone = (Zone)((ComboboxItem)cbZone.SelectedItem).Tag;
                listDevices = listPanelDevices.Where(s => s.RefZone == selZone.Id).ToArray();
            }
            if (listDevices == null) return;
            lView.Clear();
            foreach (Device device in listDevices)
            {
                if (!_listDevicesInMap.Contains(device.Id))
                {
                    if (cbShowAll.Checked || !_listMapIconAssigned.Any(s => s.RefTo == device.Id && s.TypeRef == MapTypeRef.Device && s.RefMap != _mapLocal.Id))
                    {
                        // The label is the address plus the description, and the image index is 3
                        // plus the device type, matching the image list built in the constructor.
                        ListViewItem item = new ListViewItem(GetDeviceAddressLabel(panel.PanelNumber, device) + " " + device.Description, 3 + (int)device.DevType);
                        item.Tag = device;
                        lView.Items.Add(item);
                    }
                }
            }
        }

        private void lView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            UCMapViewer.UCMapItem ucmi = new UCMapViewer.UCMapItem();
            // Each drag creates a fresh MapIcon bound to this map with its label below the icon.
            // Its scale comes from the marker size combo, so "75" gives MapIcon.Scale 75 and
            // viewer scale 37.
            MapIcon mIcon = new MapIcon { RefMap = _mapLocal.Id , LabelOptions = (int)UCMapViewer.UCMapItem.TextPosition.Bottom };
            mIcon.Scale = Convert.ToInt32(cbSizeOfMarker.Text);
            // The branch follows the Tag type set when the list was filled: Zone, Panel, MapLocal,
            // or otherwise Device.
            if (lView.SelectedItems[0].Tag.GetType() == typeof(Zone))
            {                
                Zone o = (Zone)lView.SelectedItems[0].Tag;
                mIcon.MapIconName = o.Description;
                ucmi.Label = mIcon.MapIconName;
                mIcon.TypeRef = MapTypeRef.Zone;
                mIcon.RefTo = o.Id;
                ucmi.Image = Properties.Resources.Icon_Zone;
            }
            else if (lView.SelectedItems[0].Tag.GetType() == typeof(Panel))
            {               
                Panel p = (Panel)lView.SelectedItems[0].Tag;
                mIcon.MapIconName = p.Description;
                ucmi.Label = mIcon.MapIconName;
                mIcon.TypeRef = MapTypeRef.Panel;
                mIcon.RefTo = p.Id;
                ucmi.Image = Helper.GetImageForPanel(p);
            }
            else if (lView.SelectedItems[0].Tag.GetType() == typeof(MapLocal))
            {                
                MapLocal m = (MapLocal)lView.SelectedItems[0].Tag;
                mIcon.MapIconName = m.MapName;
                ucmi.Label = mIcon.MapIconName;
                mIcon.TypeRef = MapTypeRef.Map;
                mIcon.RefTo = m.Id;
                ucmi.Image = Properties.Resources.Icon_MapLocation;
            }
            else //device
            {
                Device d = (Device)lView.SelectedItems[0].Tag;
                // The description is copied only when Import description is checked. The address
                // prefix goes only to the shown label, not to the stored name.
                if (cbImportDescription.Checked) mIcon.MapIconName = d.Description;
                ucmi.Label = mIcon.MapIconName;
                if ( _fmTray.WcfProxy.GetPanelFromId(out Panel panel, d.RefPanel) == CommunicationResult.Ok)
                    ucmi.Label = GetDeviceAddressLabel(panel.PanelNumber, d) + " " + ucmi.Label;
                mIcon.TypeRef = MapTypeRef.Device;
                mIcon.RefTo = d.Id;
                ucmi.Image = Helper.GetImageForDevice(d, _fmTray._nOEMId);
            }
            ucmi.ImageScale = mIcon.Scale / 2;
            ucmi.Location = new Point(mIcon.X, mIcon.Y);
            ucmi.LabelPosition = UCMapViewer.UCMapItem.TextPosition.Bottom;
            ucmi.Cursor = Cursors.Hand;
            ucmi.Tag = mIcon;
            // The viewer item, with the MapIcon in Tag, is the drag payload;
            // MapViewer_MapItemDropped casts that Tag back.
            lView.DoDragDrop(ucmi, DragDropEffects.Copy | DragDropEffects.Move);
        }
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only when raised from a context menu strip item, and then on the viewer's
            // active item.
            ToolStripItem item = sender as ToolStripItem;
            if (item != null && item.Owner is ContextMenuStrip)
            {
                UCMapViewer.UCMapItem selectedMapItem = mapViewer.GetActiveItem();
                if (selectedMapItem != null)
                    EditUCMapItem(selectedMapItem);
            }
        }
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (item != null && item.Owner is ContextMenuStrip)
            {
                UCMapViewer.UCMapItem selectedMapItem = mapViewer.GetActiveItem();
                if (selectedMapItem != null)
                {
                    // Removing an item frees its reference: its id leaves the in-map list and the
                    // candidate list is rebuilt, so the object can be dragged in again. Nothing is
                    // sent to the server here; ListIcon changes only in btOK_Click.
                    mapViewer.RemoveItem(selectedMapItem);
                    MapIcon mIcon = (MapIcon)selectedMapItem.Tag;
                    if (mIcon.TypeRef == MapTypeRef.Map)
                        if (_listMapsInMap.Contains(mIcon.RefTo))
                        {
                            _listMapsInMap.Remove(mIcon.RefTo);
                            cbType_SelectedIndexChanged(null, null);
                        }

                    if (mIcon.TypeRef == MapTypeRef.Panel)
                        if (_listPanelsInMap.Contains(mIcon.RefTo))
                        {
                            _listPanelsInMap.Remove(mIcon.RefTo);
                            cbType_SelectedIndexChanged(null, null);
                        }
                    if (mIcon.TypeRef == MapTypeRef.Zone)
                        if (_listZonesInMap.Contains(mIcon.RefTo))
                        {
                            _listZonesInMap.Remove(mIcon.RefTo);
                            cbType_SelectedIndexChanged(null, null);
                        }
                    if (mIcon.TypeRef == MapTypeRef.Device)
                        if (_listDevicesInMap.Contains(mIcon.RefTo))
                        {
                            _listDevicesInMap.Remove(mIcon.RefTo);
                            cbType_SelectedIndexChanged(null, null);
                        }
                }
            }
        }

        /// <summary>
        /// Records the first drop of each reference and removes its row from the candidate list.
        /// Each row's Tag is cast to the dropped icon's type, so the list must be showing that
        /// type.
        /// </summary>
        private void MapViewer_MapItemDropped(UCMapViewer.UCMapItem mi)
        {
            MapIcon mIcon = (MapIcon)(mi.Tag);
            if (mIcon.TypeRef == MapTypeRef.Map)
            {
                if (!_listMapsInMap.Contains(mIcon.RefTo))
                {
                    _listMapsInMap.Add(mIcon.RefTo);
                    foreach (ListViewItem lvItem in lView.Items)
                    {
                        MapLocal mapLocal = (MapLocal)lvItem.Tag;
                        if (mapLocal.Id == mIcon.RefTo)
                        {
                            // The loop breaks right after the removal, because the collection
                            // being enumerated has just changed.
                            lView.Items.Remove(lvItem);
                            break;
                        }
                    }
                }
            }
            else if (mIcon.TypeRef == MapTypeRef.Panel)
            {
                if (!_listPanelsInMap.Contains(mIcon.RefTo))
                {
                    _listPanelsInMap.Add(mIcon.RefTo);
                    foreach (ListViewItem lvItem in lView.Items)
                    {
                        Panel tmpPanel = (Panel)lvItem.Tag;
                        if (tmpPanel.Id == mIcon.RefTo)
                        {
                            lView.Items.Remove(lvItem);
                            break;
                        }
                    }
                }
            }
            else if (mIcon.TypeRef == MapTypeRef.Zone)
            {
                if (!_listZonesInMap.Contains(mIcon.RefTo))
                {
                    _listZonesInMap.Add(mIcon.RefTo);
                    foreach (ListViewItem lvItem in lView.Items)
                    {
                        Zone zone = (Zone)lvItem.Tag;
                        if (zone.Id == mIcon.RefTo)
                        {
                            lView.Items.Remove(lvItem);
                            break;
                        }
                    }
                }
            }
            else if (mIcon.TypeRef == MapTypeRef.Device)
            {
                if (!_listDevicesInMap.Contains(mIcon.RefTo))
                {
                    _listDevicesInMap.Add(mIcon.RefTo);
                    foreach (ListViewItem lvItem in lView.Items)
                    {
                        Device d = (Device)lvItem.Tag;
                        if (d.Id == mIcon.RefTo)
                        {
                            lView.Items.Remove(lvItem);
                            break;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// A double-click on a map item opens the same editor as the context menu's Edit entry.
        /// </summary>
        private void MapViewer_MapItemDoubleClick(UCMapViewer.UCMapItem e)
        {
            EditUCMapItem(e);
        }

        /// <summary>
        /// Opens FormMapIconName for one item and, on OK, writes the name, size and label position
        /// back to both the MapIcon and the viewer item.
        /// </summary>
        private void EditUCMapItem(UCMapViewer.UCMapItem mi)
        {
            MapIcon mIcon = (MapIcon)mi.Tag;
            FormMapIconName fmi = new FormMapIconName();

            fmi.tbName.Text = mIcon.MapIconName;
            // The dialog works in MapIcon units, which are twice the viewer scale.
            fmi.nupSize.Value = (mi.ImageScale * 2);
            fmi.cbLabelPos.SelectedIndex = mIcon.LabelOptions;

            Bitmap img = null;
            string name = "";

            // The dialog's caption and icon show the referenced object's current name and image,
            // fetched from the server.
            if (mIcon.TypeRef == MapTypeRef.Map)
            {
                img = Properties.Resources.Icon_MapLocation;
                MapLocal m;
                _fmTray.WcfProxy.GetMapLocalFromId(out m, mIcon.RefTo);
                name = m.MapName;
            }
            else if (mIcon.TypeRef == MapTypeRef.Zone)
            {
                img = Properties.Resources.Icon_Zone;              
                Zone z;
                _fmTray.WcfProxy.GetZoneFromId(out z, mIcon.RefTo);
                name = z.Description;
            }
            else if (mIcon.TypeRef == MapTypeRef.Device)
            {
                Device d;
                _fmTray.WcfProxy.GetDeviceFromId(out d, mIcon.RefTo);
                img = (Bitmap)Helper.GetImageForDevice(d, _fmTray._nOEMId);

                name = d.Description;
                Panel panel;
                if (_fmTray.WcfProxy.GetPanelFromId(out panel, d.RefPanel) == CommunicationResult.Ok)
                    name = GetDeviceAddressLabel(panel.PanelNumber, d) + " " + name;
            }
            else if (mIcon.TypeRef == MapTypeRef.Panel)
            {
                Panel p;                
                _fmTray.WcfProxy.GetPanelFromId(out p, mIcon.RefTo);
                img = Properties.Resources.Icon_Panel_GEKKO;
                name = p.Description;
            }
            if (img != null) fmi.Icon = Icon.FromHandle(img.GetHicon());
            if (name != null && name.Length > 0) fmi.Text = name;

            // Cancel leaves the item untouched.
            if (fmi.ShowDialog() != DialogResult.OK) return;
            string strLabel = fmi.tbName.Text;
            // Only the shown label gets the address prefix; MapIconName keeps the name as typed.
            if (mIcon.TypeRef == MapTypeRef.Device)
            {
                IxdeRia.WCF.Device tdev;
                if (_fmTray.WcfProxy.GetDeviceFromId(out tdev, mIcon.RefTo) == CommunicationResult.Ok && _fmTray.WcfProxy.GetPanelFromId(out Panel panel, tdev.RefPanel) == CommunicationResult.Ok)
                    strLabel = GetDeviceAddressLabel(panel.PanelNumber, tdev) + " " + strLabel;
            }
            mIcon.Scale = Convert.ToInt32(fmi.nupSize.Value);
            mIcon.MapIconName = fmi.tbName.Text;
            mIcon.LabelOptions = fmi.cbLabelPos.SelectedIndex;
            mi.Tag = mIcon;
            mi.ImageScale = (mIcon.Scale / 2);
            mi.Label = strLabel;
            // The label combo's index is cast straight to TextPosition, so its item order must
            // follow the enum.
            mi.LabelPosition = (UCMapViewer.UCMapItem.TextPosition)mIcon.LabelOptions;
            // Repaints so the new label and size show at once.
            mapViewer.Invalidate();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // ListIcon is rebuilt from the viewer, so deleted items vanish and dropped ones
            // appear. Each keeps its final position and a scale of ImageScale × 2, so 50 goes back
            // to 100.
            ListIcon.Clear();
            foreach (UCMapViewer.UCMapItem item in mapViewer.UCMapItems)
            {
                MapIcon mIcon = (MapIcon)item.Tag;
                mIcon.X = item.Location.X;
                mIcon.Y = item.Location.Y;
                mIcon.Scale = item.ImageScale * 2;
                ListIcon.Add(mIcon);
            }
            // Stretched mode stores 0; fixed mode stores the trackbar percentage.
            _mapLocal.Scale = (cbSizeMode.SelectedIndex == 0) ? 0 : tBarImageSize.Value;
            _mapLocal.MapName = tbDescription.Text;
            // Setting DialogResult closes a form shown with ShowDialog and reports OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The trackbar value (1 to 200) is the image scale percentage given to the viewer.
        /// cbSizeMode_SelectedIndexChanged also calls this directly.
        /// </summary>
        private void tBarImageSize_Scroll(object sender, EventArgs e)
        {
            tbImageSize.Text = tBarImageSize.Value.ToString();
            mapViewer.ImageScale = tBarImageSize.Value;
        }

        /// <summary>
        /// Keeps the text box and trackbar in step with zooming done by mouse wheel in the viewer.
        /// </summary>
        private void MapViewer_WheelImageScaleChanged(int nNewScale)
        {
            tbImageSize.Text = nNewScale.ToString();
            tBarImageSize.Value = nNewScale;
        }

        /// <summary>
        /// Toggling Show already in use rebuilds the list with or without objects placed on other
        /// maps.
        /// </summary>
        private void cbShowAll_CheckedChanged(object sender, EventArgs e)
        {
            cbType_SelectedIndexChanged(sender, e);
        }
    }
}
