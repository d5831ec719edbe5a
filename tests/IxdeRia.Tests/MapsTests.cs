/*
 * These tests drive the map feature through its windows the way a user would. MapsPage hosts the
 * settings page in a bare form; AddMap and SelectMap fill in FormMapNew and click grid rows; Place
 * drags list items onto FormMapEdit's viewer; ContextMenu and OnScreen turn an icon index into
 * mouse clicks at screen points. Each modal dialog is scripted with Ui.Expect before the click
 * that opens it, with Then and ThenMessage chained in the order the dialogs should appear, and the
 * using block scopes the expectation. Outcomes are checked in the stored records read back through
 * the tray's WCF proxy and in the map view's icons. Insert creates systems, panels, zones and
 * devices directly through the proxy.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxdeRia.Properties;
using IxdeRia.WCF;
using Xunit;
using WinPanel = System.Windows.Forms.Panel;

namespace IxdeRia.Tests
{
    // The maps: built in the settings page (UCSettingsMaps, FormMapNew, FormMapEdit, FormMapIconName) and shown in FormMapView.
    public class MapsTests
    {
        // an administrator adds two maps, places a panel, a device and a link to the second on the first (the
        // default); the map view shows it with its icons, follows the link, and the device's alarm changes its icon.
        [Fact]
        public void MapsBuiltInTheSettingsShowTheirIconsFollowTheLinkAndTheDeviceAlarm()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    // With no map stored yet, the view shows labelNoMaps; opening it here also
                    // confirms that path before any map is added.
                    Assert.True(Ui.Field<Label>(MapView(tray), "labelNoMaps").Visible);
                    long nSystem = Insert(tray, new QUANOMEXSystem { Description = "Edificio", IPAddress = "127.0.0.1", Port = 9000, SystemNumber = 1, LoopsPerPanel = 4 });
                    long nPanel = Insert(tray, new WCF.Panel { RefSystem = nSystem, PanelNumber = 1, Description = "Central" });
                    long nDevice = Insert(tray, new Device { RefPanel = nPanel, Loop = 1, Address = 7, DevType = DeviceType.OpticalDetector, Description = "Detector pasillo" });

                    UCSettingsMaps page = MapsPage(tray);
                    // Planta baja is added first, and the later check finds it to be the default
                    // while Sotano is not.
                    AddMap(page, "Planta baja", Png("baja.png"));
                    AddMap(page, "Sotano", Png("sotano.png"));
                    SelectMap(page, "Planta baja");
                    // The editor script runs when editToolStripMenuItem_Click opens FormMapEdit
                    // for the selected map. The three Place calls drop the panel 60 pixels left of
                    // centre, the device at the centre and the link to Sotano 60 pixels right, so
                    // their icons stay apart.
                    using (Ui.Expect().Then<FormMapEdit>(f =>
                    {
                        Place(f, 1, "Central", -60);
                        Place(f, 3, "Detector pasillo", 0);
                        Place(f, 0, "Sotano", 60);
                        Ui.Field<Button>(f, "btOK").PerformClick();
                    }))
                        Ui.Click(page, "editToolStripMenuItem_Click");

                    MapLocal[] maps;
                    tray.WcfProxy.QueryMapLocal(out maps, "");
                    MapLocal baja = maps.Single(m => m.MapName == "Planta baja"), sotano = maps.Single(m => m.MapName == "Sotano");
                    Assert.True(baja.IsDefault && !sotano.IsDefault);
                    Assert.Equal("baja.png", baja.MapImage);
                    MapIcon[] icons;
                    tray.WcfProxy.QueryMapIcon(out icons, "refMap=" + baja.Id);
                    // Each icon becomes "TypeRef:RefTo" and the list is sorted, so the order of
                    // placement doesn't matter; alphabetically Device comes before Map and Panel.
                    Assert.Equal(new[] { "Device:" + nDevice, "Map:" + sotano.Id, "Panel:" + nPanel },
                        icons.Select(i => i.TypeRef + ":" + i.RefTo).OrderBy(s => s));

                    // The bare form hosting the settings page is closed before the map view is
                    // opened.
                    page.FindForm().Close();
                    FormMapView view = MapView(tray);
                    UCMapViewer viewer = Ui.Field<UCMapViewer>(view, "mapViewer");
                    Assert.Equal(baja.Id, view.CurrentMapId);
                    Assert.Equal(3, viewer.UCMapItems.Count);
                    // No event has happened yet, so none of the three icons has an alternate
                    // image.
                    Assert.All(viewer.UCMapItems, i => Assert.Null(i.AlternateImage));
                    // The device label is built from loop 1 and address 7 padded to three digits,
                    // "1.007", followed by the description.
                    Assert.Contains(viewer.UCMapItems, i => i.Label == "1.007 Detector pasillo");

                    // The link icon is found through the MapIcon kept in its Tag. Clicking it
                    // opens Sotano, which holds no icons.
                    Mouse.Click(OnScreen(viewer, viewer.UCMapItems.FindIndex(i => ((MapIcon)i.Tag).TypeRef == MapTypeRef.Map)));
                    Assert.Equal(sotano.Id, view.CurrentMapId);
                    Assert.Empty(viewer.UCMapItems);

                    // the alarm brings the device's map back, its icon blinking with the fire; the reset clears it
                    Func<UCMapViewer.UCMapItem> device = () => viewer.UCMapItems.FirstOrDefault(i => ((MapIcon)i.Tag).TypeRef == MapTypeRef.Device);
                    Assert.True(owl.Host.Fire(nDevice));
                    // device() uses ?. because the viewer may still be on Sotano, where there is
                    // no device icon, until the alarm switches it back to baja.
                    Assert.True(Ui.WaitFor(() => view.CurrentMapId == baja.Id && device()?.AlternateImage != null));
                    Assert.True(owl.Host.Clear(nDevice));
                    // By now the view is on baja, so device() finds the icon and no null check is
                    // needed.
                    Assert.True(Ui.WaitFor(() => device().AlternateImage == null));
                }
            });
        }

        // FormMapEdit: a zone icon is named, sized, given its label's place (FormMapIconName) and moved; a placed link is deleted
        [Fact]
        public void IconIsNamedSizedAndMovedAndAnotherDeletedInTheMapEditor()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    long nSystem = Insert(tray, new QUANOMEXSystem { Description = "Edificio", IPAddress = "127.0.0.1", Port = 9000, SystemNumber = 1 });
                    long nZone = Insert(tray, new Zone { RefSystem = nSystem, ZoneNumber = 1, Description = "Zona escalera" });
                    UCSettingsMaps page = MapsPage(tray);
                    AddMap(page, "Planta", Png("planta.png"));
                    AddMap(page, "Tejado", Png("tejado.png"));
                    SelectMap(page, "Planta");
                    // ptBefore is captured inside the editor script and compared after the editor
                    // closes with the position stored for the icon.
                    Point ptBefore = Point.Empty;
                    using (Ui.Expect().Then<FormMapEdit>(f =>
                    {
                        UCMapViewer viewer = Ui.Field<UCMapViewer>(f, "mapViewer");
                        Place(f, 2, "Zona escalera", 0);
                        Place(f, 0, "Tejado", 60);
                        // something else (a file of another program) dragged in and out again leaves the icons placed
                        typeof(Control).GetMethod("OnDragEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(viewer,
                            new object[] { new DragEventArgs(new DataObject(DataFormats.Text, "plano.txt"), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None) });
                        // OnDragEnter and OnDragLeave are protected members of Control, so they
                        // are reached through reflection with plain text data instead of a list
                        // item.
                        typeof(Control).GetMethod("OnDragLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(viewer, new object[] { EventArgs.Empty });
                        Assert.Equal(2, viewer.UCMapItems.Count);
                        // Item 0 is the zone icon, placed first; it is the icon that survives the
                        // deletion below.
                        ptBefore = viewer.UCMapItems[0].Location;
                        // The drag moves the icon 30 pixels right and 90 down. Only Y is checked
                        // here, while the stored icon is checked on both axes at the end.
                        Mouse.Drag(OnScreen(viewer, 0), OnScreen(viewer, 0) + new Size(30, 90));
                        Assert.True(viewer.UCMapItems[0].Location.Y > ptBefore.Y);

                        // Editing icon 0 opens FormMapIconName, which the second Then script
                        // handles. Deleting icon 1 removes the link to Tejado.
                        ContextMenu(f, viewer, 0, "editToolStripMenuItem");
                        ContextMenu(f, viewer, 1, "deleteToolStripMenuItem");
                        Assert.Single(viewer.UCMapItems);
                        Ui.Field<Button>(f, "btOK").PerformClick();
                    }).Then<FormMapIconName>(f =>
                    {
                        // The defaults are the zone's description as the name, size 100 and label
                        // position index 1.
                        Assert.Equal("Zona escalera", f.tbName.Text);
                        Assert.Equal(100, f.nupSize.Value);
                        Assert.Equal(1, f.cbLabelPos.SelectedIndex);
                        f.tbName.Text = "Escalera";
                        // The new size is stored as Scale and the label index as LabelOptions, as
                        // the later assertions check.
                        f.nupSize.Value = 150;
                        f.cbLabelPos.SelectedIndex = 2;
                        Ui.Field<Button>(f, "btOK").PerformClick();
                    }))
                        Ui.Click(page, "editToolStripMenuItem_Click");

                    MapIcon[] icons;
                    tray.WcfProxy.QueryMapIcon(out icons, "");
                    // The query has no filter, so it also proves that the deleted link was not
                    // stored on any map.
                    MapIcon icon = Assert.Single(icons);
                    Assert.Equal(MapTypeRef.Zone, icon.TypeRef);
                    Assert.Equal(nZone, icon.RefTo);
                    Assert.Equal("Escalera", icon.MapIconName);
                    Assert.Equal(150, icon.Scale);
                    Assert.Equal(2, icon.LabelOptions);
                    Assert.True(icon.X > ptBefore.X && icon.Y > ptBefore.Y);
                }
            });
        }

        // UCSettingsMaps: the default map is not deleted, nor one with maps under it; another map becomes the default;
        // FormMapNew refuses a name or an image file already used
        [Fact]
        public void DefaultAndParentMapsAreKeptTheDefaultMovesAndNamesAndFilesAreUsedOnce()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    UCSettingsMaps page = MapsPage(tray);
                    string sFileA = Png("a.png");
                    AddMap(page, "A", sFileA);
                    AddMap(page, "B", Png("b.png"));
                    using (var dialogs = Ui.Expect().Then<FormMapNew>(f =>
                    {
                        Button ok = Ui.Field<Button>(f, "btOK");
                        f.tbDescription.Text = "a";
                        // A name with no file leaves OK disabled.
                        Assert.False(ok.Enabled);
                        f.tbFileName.Text = Png("c.png");
                        // The name "a" is refused against the existing "A", which yields the first
                        // message. "C" with A's image file then yields the second.
                        ok.PerformClick();
                        f.tbDescription.Text = "C";
                        f.tbFileName.Text = sFileA;
                        ok.PerformClick();
                        // Cancel closes the dialog without adding a map.
                        f.DialogResult = DialogResult.Cancel;
                    }).ThenMessage().ThenMessage())
                    {
                        Ui.Click(page, "addToolStripMenuItem_Click");
                        Assert.Equal(new[] { Resources.StrFormMapNew_MB_AlreadyExists, Resources.StrFormMapNew_MB_AlreadyExists1 }, dialogs.Messages);
                    }

                    // C under B
                    TreeView tree = Ui.Field<TreeView>(page, "treeView");
                    // Child nodes are looked up by map name. Selecting B makes the map added next,
                    // C, its child, and the root is reselected afterwards.
                    tree.SelectedNode = tree.Nodes[0].Nodes["B"];
                    AddMap(page, "C", Png("c.png"));
                    tree.SelectedNode = tree.Nodes[0];

                    SelectMap(page, "A");
                    // A, added first, is the default, so its delete button is disabled.
                    Assert.False(Ui.Field<Control>(page, "iconButtonDelete").Enabled);
                    SelectMap(page, "B");
                    using (var dialogs = Ui.Expect().ThenMessage())
                    {
                        // B cannot be deleted because C lies under it.
                        Ui.Click(page, "deleteToolStripMenuItem_Click");
                        Assert.Equal(Resources.StrUCSettingsMap_MB_CannotDelMapChilds, dialogs.Messages.Single());
                    }
                    // the images of both maps are gone from the service: B becomes the default, and the list still paints
                    File.Delete(Path.Combine(owl.Host.DataFolder, "Maps", "a.png"));
                    File.Delete(Path.Combine(owl.Host.DataFolder, "Maps", "b.png"));
                    // B is still selected from the earlier SelectMap, so it becomes the default.
                    Ui.Click(page, "setAsDefaultToolStripMenuItem_Click");
                    // Refresh forces the grid to paint now that both image files are missing.
                    Ui.Field<DataGridView>(page, "dgvMaps").Refresh();
                    SelectMap(page, "A");
                    // The confirmation for deleting A is answered Yes.
                    using (Ui.Expect().ThenMessage(DialogResult.Yes))
                        Ui.Click(page, "deleteToolStripMenuItem_Click");

                    MapLocal[] maps;
                    tray.WcfProxy.QueryMapLocal(out maps, "");
                    // A is gone, B is the default and C remains.
                    Assert.Equal(new[] { "B default", "C" }, maps.Select(m => m.MapName + (m.IsDefault ? " default" : "")).OrderBy(s => s));
                    using (var dialogs = Ui.Expect().ThenMessage())
                    {
                        SelectMap(page, "B");
                        Ui.Click(page, "deleteToolStripMenuItem_Click");
                        Assert.Equal(Resources.StrUCSettingsMap_MB_CannotDelDefaultMap, dialogs.Messages.Single());
                    }
                }
            });
        }

        // ---- the user's steps ----

        // a small PNG, as the image file the user picks
        static string Png(string sName)
        {
            // Each image goes in its own GUID-named folder, so repeated names such as c.png get
            // distinct paths while keeping the file name, which the service stores as MapImage.
            string sDir = Path.Combine(Path.GetTempPath(), "ixderia-maps-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            string sFile = Path.Combine(sDir, sName);
            using (var bmp = new Bitmap(200, 150))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(Color.Beige);
                bmp.Save(sFile, ImageFormat.Png);
            }
            return sFile;
        }

        static long Insert(FormTray tray, object obj)
        {
            long nId = 0;
            // The object's runtime type picks the proxy call. Anything that is not a system, panel
            // or zone is cast to Device, and other types throw at the cast.
            CommunicationResult ret = obj is QUANOMEXSystem s ? tray.WcfProxy.InsertSystem(s, out nId)
                : obj is WCF.Panel p ? tray.WcfProxy.InsertPanel(p, out nId)
                : obj is Zone z ? tray.WcfProxy.InsertZone(z, out nId)
                : tray.WcfProxy.InsertDevice((Device)obj, out nId);
            Assert.Equal(CommunicationResult.Ok, ret);
            return nId;
        }

        // the maps page as the settings window hosts it
        static UCSettingsMaps MapsPage(FormTray tray)
        {
            // The page is shown in a 900x700 form so it can lay out and take clicks. The wait for
            // at least one tree node marks the page as loaded.
            var page = new UCSettingsMaps(tray) { Dock = DockStyle.Fill };
            var form = new Form { Size = new Size(900, 700) };
            form.Controls.Add(page);
            form.Show();
            Assert.True(Ui.WaitFor(() => Ui.Field<TreeView>(page, "treeView").Nodes.Count > 0));
            return page;
        }

        static void AddMap(UCSettingsMaps page, string sName, string sFile)
        {
            using (Ui.Expect().Then<FormMapNew>(f =>
            {
                f.tbDescription.Text = sName;
                f.tbFileName.Text = sFile;
                Ui.Field<Button>(f, "btOK").PerformClick();
            }))
                Ui.Click(page, "addToolStripMenuItem_Click");
        }

        // a click on the map's row (and the wait that tells it from a double click)
        static void SelectMap(UCSettingsMaps page, string sName)
        {
            DataGridView dgv = Ui.Field<DataGridView>(page, "dgvMaps");
            // The row is found through the MapLocal in its Tag; First throws when no map has that
            // name.
            int nRow = dgv.Rows.Cast<DataGridViewRow>().First(r => ((MapLocal)r.Tag).MapName == sName).Index;
            Rectangle rect = dgv.GetCellDisplayRectangle(1, nRow, false);
            Mouse.Click(dgv.PointToScreen(new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2)));
            // Pumping for the system double-click time plus 300 ms keeps the next click from being
            // taken as a double click.
            Ui.Pump(SystemInformation.DoubleClickTime + 300);
            Assert.Equal(nRow, dgv.CurrentCell.RowIndex);
        }

        // FormMapEdit: picks the type (0 map, 1 panel, 2 zone, 3 device) and drags the list's item onto the map's middle
        static void Place(FormMapEdit f, int nType, string sItem, int nDx)
        {
            f.Bounds = Screen.PrimaryScreen.WorkingArea;   // maximized, which no window manager does under Xvfb
            Ui.Field<ComboBox>(f, "cbType").SelectedIndex = nType;
            ListView lv = Ui.Field<ListView>(f, "lView");
            // The item is matched on the end of its text, so any text before the name is ignored.
            ListViewItem item = lv.Items.Cast<ListViewItem>().First(i => i.Text.EndsWith(sItem));
            UCMapViewer viewer = Ui.Field<UCMapViewer>(f, "mapViewer");
            // The drag starts 10 pixels into the item at its vertical middle and drops at the
            // viewer's centre, shifted by nDx.
            Mouse.Drag(lv.PointToScreen(new Point(item.Bounds.X + 10, item.Bounds.Y + item.Bounds.Height / 2)),
                viewer.PointToScreen(new Point(viewer.Width / 2 + nDx, viewer.Height / 2)));
            // A null ListView shows that the item left the list once it was placed on the map.
            Assert.Null(item.ListView);
        }

        // a right click on the icon and a click on the context menu's item
        static void ContextMenu(FormMapEdit f, UCMapViewer viewer, int nItem, string sMenuItem)
        {
            Mouse.Click(OnScreen(viewer, nItem), MouseButtons.Right);
            ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(f, "ctxtMenu");
            // The menu must be open before its item is clicked. Closing it afterwards keeps it out
            // of the way of the next click.
            Assert.True(menu.Visible);
            Ui.Field<ToolStripMenuItem>(f, sMenuItem).PerformClick();
            menu.Close();
        }

        // the middle of a map icon's image as last drawn, on the screen
        static Point OnScreen(UCMapViewer viewer, int nItem)
        {
            // Refresh repaints the viewer so ImageRegion matches the current layout before the
            // private _lMapItem list is read.
            viewer.Refresh();
            Rectangle rect = Ui.Field<Rectangle>(Ui.Field<IList>(viewer, "_lMapItem")[nItem], "ImageRegion");
            return viewer.PointToScreen(new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));
        }

        // the map view as the main window's map button opens it
        static FormMapView MapView(FormTray tray)
        {
            tray._fmMain.Bounds = Screen.PrimaryScreen.WorkingArea;   // maximized, which no window manager does under Xvfb
            Ui.Click(tray._fmMain, "iconButtonMapView_Click");
            // The view is taken as the first control in panelMain once the map button has been
            // clicked.
            return (FormMapView)Ui.Field<WinPanel>(tray._fmMain, "panelMain").Controls[0];
        }
    }
}
