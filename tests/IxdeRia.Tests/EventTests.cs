/*
 * These tests cover the tray application's event handling from the host's signal to what the main
 * window shows. Each test starts a host with Owl.Start inside Ui.Run and opens the tray. It builds
 * a small system through the tray's WCF proxy with Devices, then has the host fire, fault, disable
 * or reset. The results are read from the main window's badge buttons, from the view docked in its
 * panelMain (via Shown) and from grid columns (via Column). Ui.WaitFor guards every check on
 * something the host sends asynchronously; after a click that only swaps the view, the result is
 * read straight away.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxdeRia.Properties;
using IxdeRia.WCF;
using Xunit;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia.Tests
{
    // events: the badges, the active lists, the disabled devices, the new-event flow and the event log
    public class EventTests
    {
        // a system with panel P1, zone Z1 and devices D1..Dn at loop 1, address 1..n
        static Device[] Devices(FormTray tray, int n)
        {
            // The inserts run in this order because each needs an id returned by an earlier one:
            // the system id feeds the panel and zone, and the panel and zone ids feed every
            // device. With n = 3 this gives D1..D3 at addresses 1..3.
            WCFProxy p = tray.WcfProxy;
            p.InsertSystem(new QUANOMEXSystem { Description = "S1", SystemNumber = 1, IPAddress = "", SerialCommsParam = "", LoopsPerPanel = 4 }, out long nSys);
            p.InsertPanel(new Panel { RefSystem = nSys, PanelNumber = 1, Description = "P1", PanType = PanelType.Gekko }, out long nPanel);
            p.InsertZone(new Zone { RefSystem = nSys, ZoneNumber = 1, Description = "Z1" }, out long nZone);
            for (int i = 1; i <= n; i++)
                p.InsertDevice(new Device { RefPanel = nPanel, RefZone = nZone, Loop = 1, Address = i, DevType = DeviceType.OpticalDetector, Description = "D" + i, CameraURL = "" }, out long _);
            // The devices are read back rather than returning the inserted objects, so their Id
            // fields are filled. Ordering by Address makes devs[i] the device at address i + 1,
            // which the tests rely on when they pick devs[0] or devs[2].
            p.QueryDevice(out Device[] list, "RefPanel=" + nPanel + " ORDER BY Address");
            return list;
        }

        /// <summary>
        /// The first child of the main window's private panelMain is taken as the view on display.
        /// It is reached by field name through Ui.Field.
        /// </summary>
        static Control Shown(FormTray tray) => Ui.Field<System.Windows.Forms.Panel>(tray._fmMain, "panelMain").Controls[0];

        /// <summary>
        /// Convert.ToString turns a null cell into an empty string instead of throwing, and the
        /// array keeps the grid's row order.
        /// </summary>
        static string[] Column(DataGridView dgv, int nCol) => dgv.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[nCol].Value)).ToArray();

        [Fact]
        public void FireAndFaultShowBadgesAndActiveLists()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    Device[] devs = Devices(tray, 2);
                    owl.Host.Fire(devs[0].Id);
                    owl.Host.Fault(devs[1].Id);
                    FormMain main = tray._fmMain;
                    // Both badges must be visible before their texts are read, because the events
                    // reach the window asynchronously.
                    Assert.True(Ui.WaitFor(() => main.iconButtonAlarm.Visible && main.iconButtonWarning.Visible));
                    Assert.Equal("1", main.iconButtonAlarm.Text);
                    Assert.Equal("1", main.iconButtonWarning.Text);

                    Ui.Click(main, "iconButtonAlarm_Click");
                    var list = (FormActiveEventsView)Shown(tray);
                    // The asserted values D1, D2 and S1 show that column 5 of the active list
                    // holds the device description and column 2 the system description.
                    Assert.Equal(new[] { "D1" }, Column(list.dgv, 5));
                    Ui.Click(main, "iconButtonWarning_Click");
                    list = (FormActiveEventsView)Shown(tray);
                    Assert.Equal(new[] { "D2" }, Column(list.dgv, 5));
                    Assert.Equal(new[] { "S1" }, Column(list.dgv, 2));
                }
            });
        }

        // a new fault or alarm shows the map holding its device, else the active list of its kind
        [Fact]
        public void NewEventSwitchesToMapOfDeviceElseToActiveList()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    Device[] devs = Devices(tray, 2);
                    // The 20x20 PNG gives map M an image file to load. The stream is rewound
                    // because Save leaves its position at the end.
                    var png = new MemoryStream();
                    new Bitmap(20, 20).Save(png, ImageFormat.Png);
                    png.Position = 0;
                    tray.WcfProxy.PutFile(@"Maps\m.png", png);
                    tray.WcfProxy.InsertMapLocal(new MapLocal { MapName = "M", MapImage = "m.png" }, out long nMap);
                    tray.WcfProxy.InsertMapIcon(new MapIcon { RefMap = nMap, TypeRef = MapTypeRef.Device, RefTo = devs[0].Id, MapIconName = "" }, out long _);

                    // Opening the log first means the view before the event is neither the active
                    // list nor the map, so any switch that follows comes from the event.
                    Ui.Click(tray._fmMain, "iconButtonLog_Click");
                    // devs[1] has no icon on any map, so its fault falls back to the list of
                    // warnings.
                    owl.Host.Fault(devs[1].Id);
                    Assert.True(Ui.WaitFor(() => Shown(tray) is FormActiveEventsView));
                    Assert.Equal(EventType.Warning, ((FormActiveEventsView)Shown(tray)).ListType);

                    Ui.Click(tray._fmMain, "iconButtonLog_Click");
                    // devs[0] has an icon on map M, so its fire should bring up that map rather
                    // than the alarm list.
                    owl.Host.Fire(devs[0].Id);
                    Assert.True(Ui.WaitFor(() => Shown(tray) is FormMapView));
                    Assert.Equal(nMap, ((FormMapView)Shown(tray)).CurrentMapId);
                }
            });
        }

        [Fact]
        public void DeviceDisabledAtPanelShowsInListAndBadge()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    Device[] devs = Devices(tray, 3);
                    // Only the third device is disabled, so the badge reads 1 and the grid has
                    // exactly one row.
                    owl.Host.Disable(devs[2].Id);
                    FormMain main = tray._fmMain;
                    Assert.True(Ui.WaitFor(() => main.iconButtonDisabled.Visible));
                    Assert.Equal("1", main.iconButtonDisabled.Text);

                    Ui.Click(main, "iconButtonDisabled_Click");
                    DataGridViewRow row = ((FormDisabledDevices)Shown(tray)).dgv.Rows.Cast<DataGridViewRow>().Single();
                    // After the first cell is skipped, the row reads panel, zone, loop and address
                    // as "1.003" (loop 1, address 3 padded to three digits), then the description.
                    Assert.Equal(new object[] { "P1", "Z1", "1.003", "D3" }, row.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value));
                }
            });
        }

        // the panel's reset clears the active lists and the badges; the active list gives way to the map view
        [Fact]
        public void PanelResetClearsActiveListsAndBadges()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    Device[] devs = Devices(tray, 2);
                    owl.Host.Fire(devs[0].Id);
                    owl.Host.Fault(devs[1].Id);
                    FormMain main = tray._fmMain;
                    // The wait includes the active list, because the reset is expected to replace
                    // that view with the map view.
                    Assert.True(Ui.WaitFor(() => main.iconButtonWarning.Visible && Shown(tray) is FormActiveEventsView));

                    // Reset takes the panel id, which both devices share, so one reset clears the
                    // alarm and the fault together.
                    owl.Host.Reset(devs[0].RefPanel);
                    Assert.True(Ui.WaitFor(() => !main.iconButtonAlarm.Visible && !main.iconButtonWarning.Visible && Shown(tray) is FormMapView));
                    Assert.Empty(tray.EventAlarms);
                    Assert.Empty(tray.EventWarnings);
                }
            });
        }

        // today's alarm and fault in the log, the alarm gone when its type box is cleared, the list exported
        [Fact]
        public void EventLogShowsTodaysEventsByTypeAndExports()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    Device[] devs = Devices(tray, 2);
                    owl.Host.Fire(devs[0].Id);
                    owl.Host.Fault(devs[1].Id);
                    Assert.True(Ui.WaitFor(() => tray._fmMain.iconButtonWarning.Visible));

                    Ui.Click(tray._fmMain, "iconButtonLog_Click");
                    var log = (FormLog)Shown(tray);
                    var dgv = Ui.Field<DataGridView>(log, "dgv");
                    // The log fills its grid asynchronously, so the row count is awaited. Sorting
                    // the descriptions makes the check independent of the order in which the log
                    // lists them.
                    Assert.True(Ui.WaitFor(() => dgv.Rows.Count == 2));
                    Assert.Equal(new[] { "D1", "D2" }, Column(dgv, 6).OrderBy(s => s));

                    Ui.Field<CheckBox>(log, "checkBoxAlarm").Checked = false;
                    // Clearing the alarm box takes effect only when the query runs again.
                    Ui.Click(log, "iconButtonQuery_Click");
                    Assert.True(Ui.WaitFor(() => dgv.Rows.Count == 1));
                    Assert.Equal(new[] { "D2" }, Column(dgv, 6));
                    Assert.EndsWith(" 1", Ui.Field<ToolStripStatusLabel>(log, "toolStripLabel").Text);   // the total listed

                    // A GUID in the name keeps repeated or parallel runs from writing to the same
                    // file.
                    string sFile = Path.Combine(Path.GetTempPath(), "ixderia-log-" + Guid.NewGuid() + ".csv");
                    // The expectation answers the save dialog with sFile and then collects the
                    // text of the message box that follows the export.
                    var dialogs = Ui.Expect().ThenFile(sFile).ThenMessage();
                    using (dialogs)
                        Ui.Click(log, "iconButtonSave_Click");
                    Assert.Equal(new[] { Resources.StrFormLog_MB_ExportOK }, dialogs.Messages);
                    string[] lines = File.ReadAllLines(sFile);
                    // The file is deleted before the assertions on its lines, so a failing check
                    // leaves nothing behind in the temp folder.
                    File.Delete(sFile);
                    // With one row listed, the file holds one other line before it, and the D2 row
                    // comes second with its values quoted.
                    Assert.Equal(2, lines.Length);
                    Assert.Contains("\"D2\"", lines[1]);
                }
            });
        }

        // a column width changed in the log is kept in the settings when the log closes
        [Fact]
        public void EventLogColumnWidthIsKeptInSettings()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    Ui.Click(tray._fmMain, "iconButtonLog_Click");
                    var dgv = Ui.Field<DataGridView>(Shown(tray), "dgv");
                    // The window gets half a second of message pumping so the log is settled
                    // before its column is resized.
                    Ui.Pump(500);
                    try
                    {
                        dgv.Columns[2].Width = 321;
                        // Switching to the map view closes the log, which is when the width is
                        // saved. Reload then rereads the stored settings, so the assertion sees
                        // the persisted value rather than one held in memory.
                        Ui.Click(tray._fmMain, "iconButtonMapView_Click");
                        Settings.Default.Reload();
                        Assert.Equal(321, Settings.Default.ColWidth_Event);
                    }
                    finally
                    {
                        // Reset restores the defaults in finally, so later tests start from them
                        // even when the assertion fails.
                        Settings.Default.Reset();
                    }
                }
            });
        }
    }
}
