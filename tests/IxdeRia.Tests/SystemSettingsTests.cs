/*
 * Drives the systems settings page through whole user flows against a running host. Each test
 * starts the host with Owl.Start, opens a tray, and hosts the page in a plain form through
 * OpenPage. It then calls the page's event handlers by name with Ui.Click, while a Ui.Expect
 * scope, entered before the click, lists in order the dialogs that handler should open and how
 * each is answered. Data is seeded and checked straight through tray.WcfProxy, so the assertions
 * read what the service stored rather than what the grids show. PdfText reads the words back out
 * of an exported PDF.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using IxdeRia.WCF;
using Xunit;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia.Tests
{
    // The systems settings page (UCSettingsSystems) hosted in a window as FormSettings does, against the OWL stand-in
    public class SystemSettingsTests
    {
        [Fact]
        public void SystemIsAddedItsPanelZoneAndDeviceEditedThenPanelAndSystemDeleted()
        {
            Ui.Run(() =>
            {
                // The checks below count on an empty store at the start: Single() right after the
                // first add only holds if the host starts with no systems.
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    UCSettingsSystems page = OpenPage(tray);
                    // The OK result set inside the callback ends the dialog the click opens, so
                    // the handler goes on to save the system before the using block closes.
                    using (Ui.Expect().Then<FormSystemConfig>(f => { f.tbDescription.Text = "Edificio"; f.tbIPAddress.Text = "192.0.2.7"; f.DialogResult = DialogResult.OK; }))
                        Ui.Click(page, "iconButtonAddConn_Click");
                    QUANOMEXSystem sys = Systems(tray).Single();
                    Assert.Equal("Edificio", sys.Description);

                    // The panels are stored behind the page's back, so the selection handler is
                    // called by hand to reload; each seeded panel carries one device, hence the
                    // two rows.
                    SeedPanels(tray, sys.Id, 2);
                    Ui.Click(page, "cbSystem_SelectedIndexChanged");
                    // The grid may fill after the handler returns, so the count is polled with
                    // WaitFor rather than read once.
                    Assert.True(Ui.WaitFor(() => Grid(page, "dgvDevices").Rows.Count == 2));

                    // Setting CurrentCell picks the row the edit handler acts on; row 1 is taken
                    // to be panel 2, which the assertion below checks by panel number.
                    Grid(page, "dgvPanels").CurrentCell = Grid(page, "dgvPanels").Rows[1].Cells[1];
                    using (Ui.Expect().Then<FormPanelConfig>(f => { f.tbDescription.Text = "Panel Norte"; f.DialogResult = DialogResult.OK; }))
                        Ui.Click(page, "iconButtonEditPanel_Click");
                    Assert.Equal("Panel Norte", Panels(tray).Single(p => p.PanelNumber == 2).Description);

                    Grid(page, "dgvZones").CurrentCell = Grid(page, "dgvZones").Rows[1].Cells[1];
                    using (Ui.Expect().Then<FormZoneConfig>(f => { f.tbDescription.Text = "Sótano"; f.DialogResult = DialogResult.OK; }))
                        Ui.Click(page, "iconButtonEditZone_Click");
                    Assert.Equal("Sótano", Zones(tray).Single(z => z.ZoneNumber == 2).Description);

                    // No device row is picked here, so the current row after the reload is the one
                    // edited; the lookup by the new description finds it wherever it sits.
                    using (Ui.Expect().Then<FormDeviceConfig>(f =>
                    {
                        f.tbDescription.Text = "Pasillo";
                        // Casting the enum to an index relies on the type combo listing its items
                        // in DeviceType order; the check on DevType below catches a mismatch.
                        f.cbType.SelectedIndex = (int)DeviceType.CallPoint;
                        f.tbCameraURL.Text = "rtsp://cam/1";
                        f.DialogResult = DialogResult.OK;
                    }))
                        Ui.Click(page, "iconButtonEditDevice_Click");
                    Device dev = Devices(tray).Single(d => d.Description == "Pasillo");
                    Assert.Equal(DeviceType.CallPoint, dev.DevType);
                    Assert.Equal("rtsp://cam/1", dev.CameraURL);

                    // the panel that held the addressable devices is deleted: the other one takes them
                    Grid(page, "dgvPanels").CurrentCell = Grid(page, "dgvPanels").Rows[0].Cells[1];
                    using (Ui.Expect().ThenMessage(DialogResult.Yes))
                        Ui.Click(page, "iconButtonDeletePanel_Click");
                    // SeedPanels gave the addressable devices flag to panel 1 only, so after panel
                    // 1 is deleted the remaining panel 2 must now hold it.
                    Assert.True(Panels(tray).Single().AddressableDevices);

                    // a device of a panel numbered 0 (no panel number in its row) opens for editing too
                    tray.WcfProxy.InsertPanel(new Panel { PanelNumber = 0, Description = "Central", PanType = PanelType.Gekko, RefSystem = sys.Id }, out long nCentral);
                    // No RefZone is set, so this device has no zone of its own.
                    tray.WcfProxy.InsertDevice(new Device { RefPanel = nCentral, Loop = 1, Address = 9, DevType = DeviceType.CallPoint, Description = "Entrada" }, out _);
                    Ui.Click(page, "cbSystem_SelectedIndexChanged");
                    DataGridView devices = Grid(page, "dgvDevices");
                    // A function rather than a row, because the reload rebuilds the grid's rows;
                    // each row's Tag holds the Device it shows.
                    Func<DataGridViewRow> entrada = () => devices.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((Device)r.Tag).Description == "Entrada");
                    Assert.True(Ui.WaitFor(() => entrada() != null));
                    devices.CurrentCell = entrada().Cells[1];
                    using (Ui.Expect().Then<FormDeviceConfig>(f => { f.tbDescription.Text = "Entrada sur"; f.DialogResult = DialogResult.OK; }))
                        Ui.Click(page, "iconButtonEditDevice_Click");
                    Assert.Contains(Devices(tray), d => d.Description == "Entrada sur");

                    using (Ui.Expect().ThenMessage(DialogResult.Yes))
                        Ui.Click(page, "iconButtonDeleteConn_Click");
                    // Deleting the system takes its panels and zones along with it.
                    Assert.Empty(Systems(tray));
                    Assert.Empty(Panels(tray));
                    Assert.Empty(Zones(tray));

                    // a system listed before one that sorts ahead of it is still the one chosen after its edit
                    using (Ui.Expect().Then<FormSystemConfig>(f => { f.nupNumber.Value = 2; f.tbDescription.Text = "Norte"; f.DialogResult = DialogResult.OK; }))
                        Ui.Click(page, "iconButtonAddConn_Click");
                    // The private _currentSystem field is polled, because the page changes the
                    // selected system after the dialog has closed.
                    Assert.True(Ui.WaitFor(() => Ui.Field<QUANOMEXSystem>(page, "_currentSystem").Description == "Norte"));
                    tray.WcfProxy.InsertSystem(new QUANOMEXSystem { SystemNumber = 1, Description = "Sur", IPAddress = "" }, out _);
                    using (Ui.Expect().Then<FormSystemConfig>(f => { f.tbDescription.Text = "Norte B"; f.DialogResult = DialogResult.OK; }))
                        Ui.Click(page, "iconButtonEditConn_Click");
                    // The combo shows "number - description". Reloading puts "Sur" (number 1)
                    // first, yet system 2 must stay selected under its new name.
                    Assert.Equal("2 - Norte B", Ui.Field<ComboBox>(page, "cbSystem").Text);
                }
            });
        }

        [Fact]
        public void PanelScanKeepsTheDevicesFoundAndUpdatesTheOneAtTheSameLoopAndAddress()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    Panel panel = SeedPanels(tray, NewSystem(tray), 1)[0];
                    // The id is kept to prove that the scan updates this stored row and does not
                    // replace it.
                    long nKeptId = Devices(tray).Single().Id;
                    // These are the two devices the scan should find: address 1 is the same loop
                    // and address as the stored "Aula 1", address 2 is new.
                    owl.Host.Fit(panel.Id, 1, 1, (int)DeviceType.HeatDetector, "Calor");
                    owl.Host.Fit(panel.Id, 1, 2, (int)DeviceType.CallPoint, "Pulsador");
                    UCSettingsSystems page = OpenPage(tray);
                    Assert.True(Ui.WaitFor(() => Grid(page, "dgvDevices").Rows.Count == 1));

                    // The outcome is recorded inside the dialog callback and asserted only after
                    // the click returns.
                    bool bFound = false;
                    using (Ui.Expect().Then<FormPanelScan>(f =>
                    {
                        Ui.Click(f, "btStart_Click");
                        // The loop combo being enabled again is taken as the scan having finished
                        // with both devices listed.
                        bFound = Ui.WaitFor(() => f.dgvDevices.Rows.Count == 2 && f.cbLoop.Enabled);
                        f.DialogResult = DialogResult.OK;
                    }))
                        Ui.Click(page, "iconButtonScan_Click");
                    Assert.True(bFound);
                    Assert.True(Ui.WaitFor(() => Grid(page, "dgvDevices").Rows.Count == 2));

                    // "Id=Id" is always true and only serves to carry the ORDER BY, so devs[0] is
                    // the device at address 1.
                    Device[] devs = Devices(tray, "Id=Id ORDER BY Address");
                    // Address 1 keeps its original id; address 2 is the new row.
                    Assert.Equal(new[] { nKeptId, devs[1].Id }, devs.Select(d => d.Id));
                    // The stored description survives at address 1 while its type is taken from
                    // the scan (HeatDetector, below).
                    Assert.Equal("Aula 1", devs[0].Description);
                    Assert.Equal("HeatDetector CallPoint", string.Join(" ", devs.Select(d => d.DevType)));
                    Assert.True(devs.All(d => d.RefPanel == panel.Id && d.Loop == 1));
                }
            });
        }

        [Fact]
        public void JsonImportUpdatesTheMatchingPanelAndAddsNoPanelPastTheLicence()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    Panel panel = SeedPanels(tray, NewSystem(tray), 1)[0];
                    UCSettingsSystems page = OpenPage(tray);
                    Assert.True(Ui.WaitFor(() => Grid(page, "dgvDevices").Rows.Count == 1));

                    // a file that is no project: its error is shown and nothing is imported
                    string sFile = TempFile(".json");
                    File.WriteAllText(sFile, "{ zone_data: ");
                    // The file dialog returns the path, a wait form appears, then one message box
                    // carries the parse error; AllAnswered checks every scripted step was used.
                    using (var dlg = Ui.Expect().ThenFile(sFile).Then<FormWait>(w => { }).ThenMessage())
                    {
                        Ui.Click(page, "iconButtonLoad_Click");
                        Assert.True(dlg.AllAnswered);
                    }

                    // panel 1 (loops 1-4): two devices; panel 2 (loop 5 of the file): one
                    File.WriteAllText(sFile, "{ zone_data: [ { text: 'Planta baja' }, { text: 'Planta alta' } ]," +
                        " device_data: [ [ { text: 'Recepcion', zone: 1 }, { text: 'Salida', zone: 2 } ], [], [], [], [ { text: 'Almacen', zone: 2 } ] ]," +
                        " device_info: { '1': [ [ { type: 5 }, { type: 7 } ] ], '2': [ [ { type: 6 } ] ] } }");
                    // Flags set inside the callbacks and asserted after the click, one per import
                    // dialog check.
                    bool bAddLocked = false, bWarned = false, bBlindUpdateLocked = false;
                    using (var dlg = Ui.Expect().ThenFile(sFile).Then<FormWait>(w => { })
                        .Then<FormJsonImport>(f =>
                        {
                            // For panel 1, adding is locked and updating is preselected, with the
                            // matching panel shown as its number, a space and its description.
                            bAddLocked = !f.rbAdd.Enabled && f.rbUpdate.Checked && f.cbUpdatePanel.Text == "1 " + panel.Description;
                            // The warning icon and the maximum panels label explain why adding is
                            // locked.
                            bWarned = f.pBoxWarning.Visible && f.lbMaxPanels.Visible;
                            f.DialogResult = DialogResult.OK;
                        })
                        .Then<FormWait>(w => { }).ThenMessage()
                        .Then<FormJsonImport>(f =>
                        {
                            // no panel 2 to update: none is chosen for it, and without one there is no OK (it would add a panel)
                            bBlindUpdateLocked = f.rbUpdate.Checked && f.cbUpdatePanel.SelectedItem == null && !Ui.Field<Button>(f, "btOK").Enabled;
                            // Ignoring panel 2 skips "Almacen", which is why only two devices are
                            // stored below.
                            f.rbIgnore.Checked = true;
                            f.DialogResult = DialogResult.OK;
                        }))
                    {
                        Ui.Click(page, "iconButtonLoad_Click");
                        Assert.True(dlg.AllAnswered);
                        // Messages holds the text of each message box, so exactly one box appears
                        // and it reports success.
                        Assert.Equal(Properties.Resources.StrUCSettingsSys_ImportingSuccess, dlg.Messages.Single());
                    }
                    Assert.True(bAddLocked);
                    Assert.True(bWarned);
                    Assert.True(bBlindUpdateLocked);

                    // The same panel id is still the only panel: it was updated in place and no
                    // panel was added.
                    Assert.Equal(panel.Id, Panels(tray).Single().Id);
                    Zone[] zones = Zones(tray);
                    Assert.Equal(new[] { "Planta baja", "Planta alta" }, zones.OrderBy(z => z.ZoneNumber).Select(z => z.Description));
                    Device[] devs = Devices(tray, "Id=Id ORDER BY Address");
                    Assert.Equal(new[] { "Recepcion", "Salida" }, devs.Select(d => d.Description));
                    Assert.Equal("OpticalDetector CallPoint", string.Join(" ", devs.Select(d => d.DevType)));
                    // "Salida" named zone 2 in the file, so its RefZone points at the stored zone
                    // numbered 2.
                    Assert.Equal(zones.Single(z => z.ZoneNumber == 2).Id, devs[1].RefZone);
                }
            });
        }

        [Fact]
        public void CsvAndPdfExportsHoldTheDevices()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    SeedPanels(tray, NewSystem(tray), 2);
                    UCSettingsSystems page = OpenPage(tray);
                    Assert.True(Ui.WaitFor(() => Grid(page, "dgvDevices").Rows.Count == 2));

                    string sCsv = TempFile(".csv"), sPdf = TempFile(".pdf");
                    // The CSV click comes first, so its file dialog and result message come before
                    // the PDF's.
                    using (var dlg = Ui.Expect().ThenFile(sCsv).ThenMessage().ThenFile(sPdf).ThenMessage())
                    {
                        Ui.Click(page, "iconButtonExportCSV_Click");
                        Ui.Click(page, "iconButtonExportPDF_Click");
                        Assert.Equal(new[] { Properties.Resources.StrFormLog_MB_ExportOK, Properties.Resources.StrFormLog_MB_ExportOK }, dlg.Messages);
                    }
                    string sText = File.ReadAllText(sCsv);
                    // Fields are separated by semicolons. "Aula 1" sits on panel 1, loop 1,
                    // address 1 in zone 1, and the zone is written as its number, a space and its
                    // description ("1 Zona 1").
                    Assert.Contains("1;1;1;1 Zona 1;" + Helper.GetDescriptionFromDevType(DeviceType.OpticalDetector, 0) + ";Aula 1;", sText);
                    // The row of "Aula 2" differs only in its first field, the panel number 2.
                    Assert.Contains("2;1;1;1 Zona 1;", sText);
                    Assert.Contains("Aula 2", sText);

                    sText = PdfText(sPdf);
                    // The file must start with the "%PDF" header.
                    Assert.StartsWith("%PDF", File.ReadAllText(sPdf));
                    Assert.Contains("Aula 1", sText);
                    Assert.Contains("Aula 2", sText);
                }
            });
        }

        // ---- helpers ----

        static UCSettingsSystems OpenPage(FormTray tray)
        {
            // The page is filled into a form shown without blocking, so the test keeps running
            // while the page is on screen.
            var page = new UCSettingsSystems(tray) { Dock = DockStyle.Fill };
            var form = new Form { Size = new Size(1200, 800) };
            form.Controls.Add(page);
            form.Show();
            return page;
        }

        /// <summary>
        /// Reads the page's private grid field by name.
        /// </summary>
        static DataGridView Grid(UCSettingsSystems page, string sName) => Ui.Field<DataGridView>(page, sName);

        static long NewSystem(FormTray tray)
        {
            tray.WcfProxy.InsertSystem(new QUANOMEXSystem { SystemNumber = 1, Description = "Edificio", IPAddress = "192.0.2.7", Port = 10001, CommType = SystemComType.TCP }, out long nId);
            return nId;
        }

        // panels 1..n of the system (Gekko, the first holding the addressable devices), zones 1 and 2, device "Aula n" at 1.001 of panel n in zone 1
        static Panel[] SeedPanels(FormTray tray, long nSystemId, int nPanels)
        {
            // Zone ids are kept so that each seeded device can point at zone 1.
            long[] zoneIds = new long[2];
            for (int z = 0; z < 2; z++)
                tray.WcfProxy.InsertZone(new Zone { ZoneNumber = z + 1, Description = "Zona " + (z + 1), RefSystem = nSystemId }, out zoneIds[z]);
            for (int n = 1; n <= nPanels; n++)
            {
                // Only panel 1 gets the addressable devices flag.
                var panel = new Panel { PanelNumber = n, Description = "Panel " + n, PanType = PanelType.Gekko, RefSystem = nSystemId, AddressableDevices = n == 1 };
                tray.WcfProxy.InsertPanel(panel, out long nPanelId);
                tray.WcfProxy.InsertDevice(new Device { RefPanel = nPanelId, RefZone = zoneIds[0], Loop = 1, Address = 1, DevType = DeviceType.OpticalDetector, Description = "Aula " + n }, out _);
            }
            // Read back sorted by PanelNumber, so index 0 is panel 1.
            return Panels(tray);
        }

        static QUANOMEXSystem[] Systems(FormTray t) { t.WcfProxy.QuerySystem(out var list, ""); return list; }
        /// <summary>
        /// The always-true "Id=Id" condition lets the ORDER BY apply to every panel.
        /// </summary>
        static Panel[] Panels(FormTray t) { t.WcfProxy.QueryPanel(out var list, "Id=Id ORDER BY PanelNumber"); return list; }
        static Zone[] Zones(FormTray t) { t.WcfProxy.QueryZone(out var list, ""); return list; }
        static Device[] Devices(FormTray t, string sFilter = "") { t.WcfProxy.QueryDevice(out var list, sFilter); return list; }

        /// <summary>
        /// The name is unique and no file is created here; the file dialog or WriteAllText creates
        /// it.
        /// </summary>
        static string TempFile(string sExt) => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + sExt);

        // the words drawn in a PDF written by PdfSharpCore: its streams inflated, the glyphs read back through the fonts' ToUnicode maps
        static string PdfText(string sFile)
        {
            // Latin-1 maps each byte to the char of the same value, so the binary stream bytes
            // come through the string round trip unchanged.
            Encoding latin1 = Encoding.GetEncoding(28591);
            // The lazy, single-line match captures each stream body up to the nearest endstream.
            var streams = Regex.Matches(File.ReadAllText(sFile, latin1), @"stream\r?\n(.*?)endstream", RegexOptions.Singleline).Cast<Match>().Select(m =>
            {
                try
                {
                    // The 2-byte zlib header is skipped because DeflateStream reads raw deflate
                    // data. A stream that isn't deflate data throws InvalidDataException and
                    // counts as empty.
                    using (var inflate = new DeflateStream(new MemoryStream(latin1.GetBytes(m.Groups[1].Value), 2, m.Groups[1].Length - 2), CompressionMode.Decompress))
                    using (var reader = new StreamReader(inflate, latin1))
                        return reader.ReadToEnd();
                }
                catch (InvalidDataException) { return ""; }
            }).ToList();
            // Matches ToUnicode entries of the form <glyph><glyph><unicode> and maps each glyph id
            // to its character; grouping keeps the first mapping when several fonts list the same
            // glyph id.
            var glyphs = streams.SelectMany(s => Regex.Matches(s, "<([0-9A-F]{4})><[0-9A-F]{4}><([0-9A-F]{4})>").Cast<Match>())
                .GroupBy(m => m.Groups[1].Value).ToDictionary(g => g.Key, g => (char)Convert.ToInt32(g.First().Groups[2].Value, 16));
            // Each "<hex> Tj" string is cut into 4-digit glyph ids and translated, so "<00260027>
            // Tj" gives two characters; one string is produced per text operation, joined by
            // spaces.
            return string.Join(" ", streams.SelectMany(s => Regex.Matches(s, "<([0-9A-F]+)> Tj").Cast<Match>())
                .Select(m => new string(Enumerable.Range(0, m.Groups[1].Length / 4).Select(i => glyphs[m.Groups[1].Value.Substring(i * 4, 4)]).ToArray())));
        }
    }
}
