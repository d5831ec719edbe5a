/*
 * Each test drives the notifications page through its button handlers with Ui.Click and answers
 * every dialog it opens through Ui.Expect callbacks. It then checks two things: what the service
 * stores, queried back through tray.WcfProxy, and what the page's grid shows. OpenPage must run
 * first in each test, because it fills the _n fields that later assertions compare stored
 * references against. Row selects the single grid row that the edit and delete handlers act on.
 * Texts flattens that row so a whole line of the grid can be compared in one assertion.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxdeRia.WCF;
using Xunit;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia.Tests
{
    // The notifications settings page, as FormSettings hosts it, with an administrator logged in to the stand-in.
    public class NotificationTests
    {
        /// <summary>
        /// Set through OpenPage's out parameters; _nNotification is only written when bSeed is
        /// true. xUnit creates a new class instance for each test, so these ids never carry over
        /// between tests.
        /// </summary>
        long _nSystem, _nPanel2, _nNotification;

        // a system "Edificio Norte" with two panels, the first one's name starting with the second's; with bSeed, an alarm
        // notification for "Planta 2" with two targets
        UCSettingsNotifications OpenPage(FormTray tray, bool bSeed)
        {
            // Receives ids that no assertion needs: those of the first panel and of the seeded
            // targets.
            long nId;
            tray.WcfProxy.InsertSystem(new QUANOMEXSystem { Description = "Edificio Norte", IPAddress = "127.0.0.1", Port = 4001, SystemNumber = 1 }, out _nSystem);
            // The add test picks index 2 of the panel list and expects _nPanel2, so it depends on
            // the panels this method creates.
            tray.WcfProxy.InsertPanel(new Panel { Description = "Planta 20", PanelNumber = 1, RefSystem = _nSystem }, out nId);
            tray.WcfProxy.InsertPanel(new Panel { Description = "Planta 2", PanelNumber = 2, RefSystem = _nSystem }, out _nPanel2);
            if (bSeed)
            {
                tray.WcfProxy.InsertNotification(new Notification { Description = "Aviso", Alarm = true, RefSystem = _nSystem, RefPanel = _nPanel2 }, out _nNotification);
                tray.WcfProxy.InsertNotificationTarget(new NotificationTarget { RefNotification = _nNotification, Type = TargetType.Email, Address = "jefe@ixderia.es" }, out nId);
                tray.WcfProxy.InsertNotificationTarget(new NotificationTarget { RefNotification = _nNotification, Type = TargetType.Sms, Address = "+34600111222" }, out nId);
            }
            // The page is shown and pumped before it is returned, so callers can read its grid at
            // once; Row asserts on its rows straight after.
            var host = new Form { Size = new Size(900, 700) };
            var page = new UCSettingsNotifications(tray) { Dock = DockStyle.Fill };
            host.Controls.Add(page);
            host.Show();
            Ui.Pump(100);
            return page;
        }

        /// <summary>
        /// The recipient grid inside the notification dialog; tests move its current cell before
        /// clicking the edit or delete recipient handlers, which act on that row.
        /// </summary>
        static DataGridView Grid(Form f) { return Ui.Field<DataGridView>(f, "dgvTargets"); }

        // the page's only row, selected as a click on it does
        static DataGridViewRow Row(UCSettingsNotifications page)
        {
            var dgv = Ui.Field<DataGridView>(page, "dgvNotifications");
            // Fails the test when the page lists no notification, or more than one, at that
            // moment.
            Assert.Single(dgv.Rows);
            // Setting CurrentCell moves the selection to row 0, which is the row the page's edit
            // and delete handlers then use.
            dgv.CurrentCell = dgv.Rows[0].Cells[1];
            return dgv.Rows[0];
        }

        /// <summary>
        /// Cell 0 holds a Bitmap (the grey test casts it), so it is skipped and the rest are cast
        /// to string; an empty cell stays null, as the fourth expected entry shows.
        /// </summary>
        static string[] Texts(DataGridViewRow row) { return row.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => (string)c.Value).ToArray(); }

        // the recipient dialog opens on e-mail; an SMS target is chosen in its type list
        static void AddTarget(FormNotification f, bool bSms, string sAddress)
        {
            // cbType index 1 is SMS: the add test stores Type Sms for the number entered this way.
            // On a modal form, setting DialogResult closes it, so the click handler continues with
            // OK.
            using (Ui.Expect().Then<FormNotificationTarget>(t => { if (bSms) t.cbType.SelectedIndex = 1; t.tbAddress.Text = sAddress; t.DialogResult = DialogResult.OK; }))
                Ui.Click(f, "iconButtonAddRec_Click");
        }

        static NotificationTarget[] Targets(FormTray tray)
        {
            NotificationTarget[] list;
            // An empty filter returns every target. Ordering by Address gives a stable order, with
            // the number starting with "+" before the e-mail address, as the assertions expect.
            tray.WcfProxy.QueryNotificationTarget(out list, "");
            return list.OrderBy(t => t.Address).ToArray();
        }

        static Notification[] Notifications(FormTray tray)
        {
            Notification[] list;
            // Returned in service order; callers only use Single or Empty.
            tray.WcfProxy.QueryNotification(out list, "");
            return list;
        }

        [Fact]
        public void AdministratorAddsPanelAlarmNotificationWithEmailAndSmsTargets()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    // false: the page opens with systems and panels but no notification.
                    var page = OpenPage(tray, false);
                    using (Ui.Expect().Then<FormNotification>(f =>
                    {
                        Ui.Field<TextBox>(f, "tbDescription").Text = "Fuego Planta 2";
                        Assert.False(Ui.Field<Button>(f, "btOK").Enabled); // neither alarm nor fault chosen yet
                        Ui.Field<CheckBox>(f, "cbAlarm").Checked = true;
                        // Only one system exists, yet index 1 selects it, so the list holds one
                        // entry before the first system; the panel list at index 2 likewise.
                        Ui.Field<ComboBox>(f, "cbSystem").SelectedIndex = 1;
                        Ui.Field<ComboBox>(f, "cbPanel").SelectedIndex = 2;
                        // Targets are added inside the dialog before OK, yet the stored targets
                        // carry the new notification's id, so they are written together with it on
                        // OK.
                        AddTarget(f, false, "jefe@ixderia.es");
                        AddTarget(f, true, "+34600111222");
                        Ui.Field<Button>(f, "btOK").PerformClick();
                    }))
                        Ui.Click(page, "iconButtonAddNot_Click");

                    Notification n = Notifications(tray).Single();
                    // Boxed values are compared with Equals, so RefDevice must be given as 0L: a
                    // boxed int 0 would not equal a stored long 0.
                    Assert.Equal(new object[] { "Fuego Planta 2", true, false, false, _nSystem, _nPanel2, 0L },
                        new object[] { n.Description, n.Alarm, n.Warning, n.Disabled, n.RefSystem, n.RefPanel, n.RefDevice });
                    NotificationTarget[] targets = Targets(tray);
                    Assert.Equal(new[] { "+34600111222", "jefe@ixderia.es" }, targets.Select(t => t.Address));
                    // Same order as the addresses above, because Targets sorts by Address.
                    Assert.Equal(new[] { TargetType.Sms, TargetType.Email }, targets.Select(t => t.Type).ToArray());
                    Assert.All(targets, t => Assert.Equal(n.Id, t.RefNotification));
                    // The last column joins the target addresses with commas, in the same sorted
                    // order as Targets returns.
                    Assert.Equal(new[] { "Fuego Planta 2", "Edificio Norte", "Planta 2", null, "+34600111222,jefe@ixderia.es" }, Texts(Row(page)));
                }
            });
        }

        // editing keeps the panel, renames, changes one target (its dialog opens filled in) and removes the other
        [Fact]
        public void EditRenamesChangesAndRemovesTargets()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    var page = OpenPage(tray, true);
                    // Selects the seeded row so the edit click below opens it.
                    Row(page);
                    using (Ui.Expect().Then<FormNotification>(f =>
                    {
                        Ui.Field<TextBox>(f, "tbDescription").Text = "Fuego en Planta 2";
                        Grid(f).CurrentCell = Grid(f).Rows[0].Cells[1]; // "+34600111222" sorts first
                        using (Ui.Expect().Then<FormNotificationTarget>(t =>
                        {
                            // The dialog opens filled from the stored target: index 1 is SMS.
                            Assert.Equal(1, t.cbType.SelectedIndex);
                            t.tbAddress.Text = "+34600999888";
                            t.DialogResult = DialogResult.OK;
                        }))
                            Ui.Click(f, "iconButtonEditRec_Click");
                        // The edited number still starts with "+", so row 1 is still the e-mail
                        // target, which is deleted here.
                        Grid(f).CurrentCell = Grid(f).Rows[1].Cells[1];
                        Ui.Click(f, "iconButtonDeleteRec_Click");
                        // One OK commits the rename, the changed number and the removed target;
                        // only then are they checked against the service.
                        Ui.Field<Button>(f, "btOK").PerformClick();
                    }))
                        Ui.Click(page, "iconButtonEditNot_Click");

                    Notification n = Notifications(tray).Single();
                    // The panel combos were never touched, so the dialog must have opened with the
                    // stored system and panel selected.
                    Assert.Equal(new object[] { "Fuego en Planta 2", _nSystem, _nPanel2 }, new object[] { n.Description, n.RefSystem, n.RefPanel });
                    Assert.Equal(new[] { "+34600999888" }, Targets(tray).Select(t => t.Address));
                    Assert.Equal(new[] { "Fuego en Planta 2", "Edificio Norte", "Planta 2", null, "+34600999888" }, Texts(Row(page)));
                }
            });
        }

        [Fact]
        public void DisabledNotificationIsKeptAndShownGrey()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    var page = OpenPage(tray, true);
                    // Colours are compared via ToArgb because Color.Equals also compares whether a
                    // colour is named, and GetPixel returns an unnamed colour. Pixel (12,12) of
                    // the status image is red for the enabled alarm notification.
                    Assert.Equal(Color.Red.ToArgb(), ((Bitmap)Row(page).Cells[0].Value).GetPixel(12, 12).ToArgb());
                    using (Ui.Expect().Then<FormNotification>(f =>
                    {
                        // Unchecking cbEnabled is stored as Disabled = true; the notification is
                        // updated, not deleted.
                        Ui.Field<CheckBox>(f, "cbEnabled").Checked = false;
                        Ui.Field<Button>(f, "btOK").PerformClick();
                    }))
                        Ui.Click(page, "iconButtonEditNot_Click");

                    Assert.True(Notifications(tray).Single().Disabled);
                    Assert.Equal(Color.Gray.ToArgb(), ((Bitmap)Row(page).Cells[0].Value).GetPixel(12, 12).ToArgb());
                }
            });
        }

        // "No" keeps it; "Yes" deletes it with its targets
        [Fact]
        public void DeleteAsksAndRemovesNotificationWithItsTargets()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    var page = OpenPage(tray, true);
                    Row(page);
                    // The confirmation box is answered No, so the delete handler must change
                    // nothing.
                    using (Ui.Expect().ThenMessage(DialogResult.No))
                        Ui.Click(page, "iconButtonDeleteNot_Click");
                    Assert.Single(Notifications(tray));
                    // Asserts the row is still listed and selects it again for the second delete.
                    Row(page);

                    using (Ui.Expect().ThenMessage(DialogResult.Yes))
                        Ui.Click(page, "iconButtonDeleteNot_Click");
                    Assert.Empty(Notifications(tray));
                    // Both seeded targets go with their notification.
                    Assert.Empty(Targets(tray));
                    Assert.Empty(Ui.Field<DataGridView>(page, "dgvNotifications").Rows);

                    // the second of two rows edited: it stays the current one in the refilled list, and delete takes it
                    tray.WcfProxy.InsertNotification(new Notification { Description = "Alfa", Alarm = true }, out long _);
                    // Alfa was inserted through the proxy just above, without the page; adding
                    // Beta through the page refills the list, so both rows appear.
                    using (Ui.Expect().Then<FormNotification>(f =>
                    {
                        Ui.Field<TextBox>(f, "tbDescription").Text = "Beta";
                        Ui.Field<CheckBox>(f, "cbAlarm").Checked = true;
                        Ui.Field<Button>(f, "btOK").PerformClick();
                    }))
                        Ui.Click(page, "iconButtonAddNot_Click");
                    var dgv = Ui.Field<DataGridView>(page, "dgvNotifications");
                    // Row 1 is Beta, the row added through the page; the final assertion leaves
                    // Alfa as the one remaining, so the delete took the row edited here.
                    dgv.CurrentCell = dgv.Rows[1].Cells[1];
                    using (Ui.Expect().Then<FormNotification>(f => Ui.Field<Button>(f, "btOK").PerformClick()))
                        Ui.Click(page, "iconButtonEditNot_Click");
                    using (Ui.Expect().ThenMessage(DialogResult.Yes))
                        Ui.Click(page, "iconButtonDeleteNot_Click");
                    Assert.Equal("Alfa", Notifications(tray).Single().Description);
                }
            });
        }
    }
}
