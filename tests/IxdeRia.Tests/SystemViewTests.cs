/*
 * Exercises the system view, the device window and the panel front against a running host.
 * AddSystem stores a two-panel system through tray.WcfProxy. The windows are opened from the main
 * window or built directly, and their private controls are reached with Ui.Field and reflection to
 * click items and read what they show. Host.Fire raises an alarm that the windows must reflect,
 * and commands sent from a window are checked by reading the device status back from the service.
 * The last test only builds panel fronts under four UI cultures and restores the culture
 * afterwards.
 */
using System.Drawing;
using System.Linq;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using IxdeRia.Properties;
using IxdeRia.WCF;
using Xunit;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia.Tests
{
    public class SystemViewTests
    {
        // one system of two panels, a zone and a device on each, stored through the program's client; the device ids
        static long[] AddSystem(FormTray tray)
        {
            var wcf = tray.WcfProxy;
            wcf.InsertSystem(new QUANOMEXSystem { Description = "Building", SystemNumber = 1, LoopsPerPanel = 4 }, out long nSys);
            var devs = new long[2];
            for (int n = 1; n <= 2; n++)
            {
                wcf.InsertPanel(new Panel { RefSystem = nSys, PanelNumber = n, Description = "Panel " + n, PanType = PanelType.Gekko, AddressableDevices = true }, out long nPanel);
                wcf.InsertZone(new Zone { RefSystem = nSys, ZoneNumber = n, Description = "Zone " + n }, out long nZone);
                // Address n puts device 1 at loop 1 address 1 and device 2 at address 2; the
                // returned ids are in panel order.
                wcf.InsertDevice(new Device { RefPanel = nPanel, RefZone = nZone, Loop = 1, Address = n, DevType = DeviceType.OpticalDetector, Description = "Det " + n }, out devs[n - 1]);
            }
            return devs;
        }

        // a click on item i of a viewer
        static void ClickItem(UCPanelDevicesViewer v, int i)
        {
            // GetItemRectangle is private, so it is called through reflection. The real mouse then
            // clicks the item's centre in screen coordinates, which lands on whatever is drawn
            // there, so the viewer has to be visible and uncovered.
            var r = (Rectangle)typeof(UCPanelDevicesViewer).GetMethod("GetItemRectangle", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, new object[] { i });
            Mouse.Click(v.PointToScreen(new Point(r.X + r.Width / 2, r.Y + r.Height / 2)));
        }

        // the items of the first viewer in a list of group or loop viewers
        static UCPanelDevicesViewer Items(Control list)
        {
            return Ui.Field<UCPanelDevicesViewer>(list.Controls[0], "_devViewer");
        }

        static object TagAt(UCPanelDevicesViewer v, int i)
        {
            UCPanelDevicesViewer.ItemData id = null;
            // GetItem fills ItemData through the ref argument; its Tag is the object the item
            // stands for: a DeviceExt in the loop list, a Panel or a Zone in the group list.
            v.GetItem(i, ref id);
            return id.Tag;
        }

        static long DeviceAt(Control loops)
        {
            // The id of the first device in the first loop viewer.
            return ((DeviceExt)TagAt(Items(loops), 0)).Device.Id;
        }

        [Fact]
        public void SystemViewListsPanelsAndZonesShowsAnAlarmAndKeepsDeviceAndPanelLockedWithoutLicence()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    long[] devs = AddSystem(tray);
                    Ui.Click(tray._fmMain, "iconButtonSystemView_Click");
                    // The system view form is the first control placed in the main window's
                    // panelMain.
                    var form = (FormSystemView)Ui.Field<Control>(tray._fmMain, "panelMain").Controls[0];
                    var view = Ui.Field<UCSystemView>(form, "ucSystemView");
                    Control groups = Ui.Field<Control>(view, "panelGroup"), loops = Ui.Field<Control>(view, "panelDevices");
                    Assert.True(Ui.WaitFor(() => groups.Controls.Count == 1 && loops.Controls.Count == 1));
                    // Two items in the group viewer, one for each panel.
                    Assert.Equal(2, Items(groups).MaxDevices);
                    // At first the first panel is selected, so its device is shown.
                    Assert.Equal(devs[0], DeviceAt(loops));

                    // another panel: its devices
                    ClickItem(Items(groups), 1);
                    Assert.True(Ui.WaitFor(() => loops.Controls.Count == 1 && DeviceAt(loops) == devs[1]));

                    // an alarm on the panel's device: the callback refreshes the view with its status
                    owl.Host.Fire(devs[1]);
                    // The fire label has to show both on the loop viewer and on the group viewer.
                    Assert.True(Ui.WaitFor(() => Ui.Field<Label>(loops.Controls[0], "labelFire").Visible && Ui.Field<Label>(groups.Controls[0], "labelFire").Visible));

                    // by zone: both zones, the first one's devices
                    Ui.Click(view, "btZonesView_Click");
                    // In zone mode item 1 is a Zone, and the first zone is selected with the
                    // device of panel 1.
                    Assert.True(Ui.WaitFor(() => TagAt(Items(groups), 1) is Zone && DeviceAt(loops) == devs[0]));
                    // The loop title is the panel and loop resource words with their numbers,
                    // padded with trailing spaces.
                    Assert.Equal(Resources.StrGen_Panel + " 1 - " + Resources.StrGen_Loop + " 1      ", Ui.Field<Label>(loops.Controls[0], "labelTitle").Text);

                    // logged in, but the licence is refused: neither the device window nor the panel front opens
                    using (Ui.Expect())
                    {
                        ClickItem(Items(loops), 0);
                        Ui.Click(view, "btPanelsView_Click");
                        Assert.True(Ui.WaitFor(() => TagAt(Items(groups), 0) is Panel));
                        ClickItem(Items(groups), 0);
                        // Messages are pumped for a while so that any window these clicks would
                        // open gets the chance to appear inside the scope.
                        Ui.Pump(300);
                    }
                }
            });
        }

        [Fact]
        public void SystemViewSaysThereAreNoSystems()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    // No system is stored in this test, so the view shows its no-systems label
                    // with the resource text.
                    FormTray tray = owl.StartTray(false);
                    Ui.Click(tray._fmMain, "iconButtonSystemView_Click");
                    var view = Ui.Field<UCSystemView>(Ui.Field<Control>(tray._fmMain, "panelMain").Controls[0], "ucSystemView");
                    var label = Ui.Field<Label>(view, "labelNoSystems");
                    Assert.True(Ui.WaitFor(() => label.Visible));
                    Assert.Equal(Resources.StrFormSystemView_NoSystems, label.Text);
                }
            });
        }

        [Fact]
        public void DeviceWindowSendsItsCommandsAndShowsTheLiveState()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    long[] devs = AddSystem(tray);
                    tray.WcfProxy.GetDeviceFromId(out Device dev, devs[0]);
                    tray.WcfProxy.GetPanelFromId(out Panel panel, dev.RefPanel);
                    tray.WcfProxy.QuerySystem(out QUANOMEXSystem[] sys, "");
                    // The device window is built directly from the stored device, its panel and
                    // the only system.
                    var fds = new FormDeviceSkin(dev, panel, sys[0], tray, false);
                    fds.Show();
                    // The address is the loop, a dot and the address padded to three digits: loop
                    // 1, address 1 gives "1.001".
                    Assert.Equal("1.001", fds.lbAddress.Text);

                    fds.btDisable.PerformClick();
                    // The status is read back from the service, so the disable command must really
                    // have reached it, not just changed the label.
                    tray.WcfProxy.GetDeviceStatus(devs[0], out DeviceExt devx);
                    Assert.Equal(DeviceStatus.Isolated, devx.Device.Status);
                    Assert.Equal(Resources.SrvPanel_DeviceDisabled, fds.lbStatus.Text);
                    Assert.True(fds.btEnable.Enabled);
                    fds.btEnable.PerformClick();
                    Assert.Equal(Resources.SrvPanel_DeviceNormal, fds.lbStatus.Text);

                    // disabled in the configuration (soft): shown disabled, and enabled again from here
                    dev.Status = DeviceStatus.SoftDisabled;
                    tray.WcfProxy.UpdateDevice(dev);
                    fds.Close();
                    // A new window is built from the updated dev, so it starts out in the
                    // soft-disabled state.
                    fds = new FormDeviceSkin(dev, panel, sys[0], tray, false);
                    fds.Show();
                    Assert.True(fds.btEnable.Enabled && !fds.btDisable.Enabled);
                    fds.btEnable.PerformClick();
                    Assert.Equal(Resources.SrvPanel_DeviceNormal, fds.lbStatus.Text);

                    // the device's state as the service reports it while the window is open
                    owl.Host.Fire(devs[0]);
                    // The label follows the fire raised by the host while the window stays open,
                    // so it is polled.
                    Assert.True(Ui.WaitFor(() => fds.lbStatus.Text == Resources.SrvPanel_DeviceFire));

                    // the service refuses a command for a device it no longer has
                    tray.WcfProxy.DeleteDevice(dev);
                    using (var dlg = Ui.Expect().ThenMessage())
                    {
                        fds.btActivate.PerformClick();
                        // Exactly one message box appears, carrying the panel command error.
                        Assert.Equal(new[] { Resources.SrvCore_PanelCmdError }, dlg.Messages);
                    }
                }
            });
        }

        [Fact]
        public void PanelFrontShowsLedsAndDisplayAndItsKeysCommandThePanel()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    long[] devs = AddSystem(tray);
                    owl.Host.Fire(devs[0]);
                    Assert.True(Ui.WaitFor(() => tray.EventAlarms.Count == 1)); // the main window came to the front: then the panel front opens
                    tray.WcfProxy.GetDeviceFromId(out Device dev, devs[0]);
                    tray.WcfProxy.GetPanelFromId(out Panel panel, dev.RefPanel);
                    var fps = new FormPanelSkin(panel, tray);
                    fps.Show();
                    var lcd = Ui.Field<Label>(fps, "lbScreen");
                    var ledFire = Ui.Field<Bulb.LedBulb>(fps, "ledFire");
                    // One active alarm shows on the display as "FIRE 1/1", and the fire LED is
                    // lit.
                    Assert.True(Ui.WaitFor(() => lcd.Visible && lcd.Text.Contains("FIRE 1/1")));
                    Assert.True(ledFire.On);

                    // the Reset key, where the skin draws it
                    var key = Ui.Field<Button>(fps, "btReset");
                    Mouse.Click(fps.PointToScreen(new Point(key.Left + key.Width / 2, key.Top + key.Height / 2)));
                    // Reset clears the LED and the display, and the device returns to Normal in
                    // the service as well.
                    Assert.True(Ui.WaitFor(() => !ledFire.On && lcd.Text.Contains("SYSTEM NORMAL")));
                    tray.WcfProxy.GetDeviceStatus(devs[0], out DeviceExt devx);
                    Assert.Equal(DeviceStatus.Normal, devx.Device.Status);

                    // the panel no longer answers: the front closes
                    tray.WcfProxy.DeletePanel(panel);
                    // The close happens on its own after the delete, so IsDisposed is polled.
                    Assert.True(Ui.WaitFor(() => fps.IsDisposed));
                }
            });
        }

        [Fact]
        public void NorbetraPanelFrontTakesTheSkinOfItsLanguage()
        {
            Ui.Run(() =>
            {
                // DefaultThreadCurrentUICulture applies to every new thread in the process, so it
                // is saved here and restored in finally to keep it from leaking into other tests.
                CultureInfo prev = CultureInfo.DefaultThreadCurrentUICulture;
                try
                {
                    // This test starts no host: the tray is built directly, and each front is made
                    // from an empty Panel only to read its skin.
                    using (var tray = new FormTray(1))
                    {
                        var screens = new System.Collections.Generic.List<Point>();
                        foreach (string sLang in new[] { "no", "fi", "sv", "en" })
                        {
                            CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.GetCultureInfo(sLang);
                            using (var fps = new FormPanelSkin(new Panel(), tray))
                            {
                                Assert.NotNull(fps.BackgroundImage);
                                // The display label's location is what tells one skin from
                                // another.
                                screens.Add(Ui.Field<Label>(fps, "lbScreen").Location);
                            }
                        }
                        // each Nordic skin places the display its own way; the others keep the generic place
                        Assert.Equal(4, screens.Distinct().Count());
                    }
                }
                finally
                {
                    CultureInfo.DefaultThreadCurrentUICulture = prev;
                }
            });
        }
    }
}
