/*
 * Tests open the settings window through the main window's settings button and reach the shown
 * page through the private fields _activeForm and _activePage. They then click the page's
 * handlers, answering each window it opens in order with a Ui.Expect chain: file dialogs via
 * ThenFile, the wait window, and message boxes whose texts are gathered in Messages. Effects are
 * checked through proxy queries, stored variables and tray state. FileDialogs at the end supplies
 * ThenFile, which answers a file dialog by typing a path.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Belvofen.QUANOMEX.Utils;
using IxdeRia.Properties;
using IxdeRia.WCF;
using Xunit;

namespace IxdeRia.Tests
{
    // the settings window and its General page, used by an administrator against the OWL stand-in
    public class SettingsTests
    {
        // opens the settings as FormMain's button does; answers the page it shows (General)
        static UserControl OpenSettings(FormTray tray)
        {
            Ui.Click(tray._fmMain, "iconButtonSettings_Click");
            Ui.Pump(100);
            // Right after opening, the active page is the General one, as the first test asserts.
            return Ui.Field<UserControl>(Ui.Field<FormSettings>(tray._fmMain, "_activeForm"), "_activePage");
        }

        static string[] Systems(FormTray tray)
        {
            // "Id>0" is a filter text; descriptions come back in service order, which the tests
            // compare with insertion order.
            tray.WcfProxy.QuerySystem(out QUANOMEXSystem[] list, "Id>0");
            return list.Select(s => s.Description).ToArray();
        }

        [Fact]
        public void SettingsShowOnePageAtATime()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    Assert.IsType<UCSettingsGeneral>(OpenSettings(tray));
                    var fs = Ui.Field<FormSettings>(tray._fmMain, "_activeForm");
                    var tabs = Ui.Field<TabControl>(fs, "tabControl");
                    // The types are listed in tab order after General. Each step moves to the next
                    // index and wraps 3 to 0, so the fourth step lands back on General.
                    foreach (Type t in new[] { typeof(UCSettingsSystems), typeof(UCSettingsMaps), typeof(UCSettingsNotifications), typeof(UCSettingsGeneral) })
                    {
                        tabs.SelectedIndex = (tabs.SelectedIndex + 1) % 4;
                        // Collects the controls of every tab page; Single proves only the selected
                        // tab holds a page.
                        Assert.IsType(t, Assert.Single(tabs.TabPages.Cast<TabPage>().SelectMany(p => p.Controls.Cast<Control>())));
                    }
                }
            });
        }

        [Fact]
        public void WaitWindowCannotBeClosedUntilItsWorkIsDoneThenClosesItself()
        {
            Ui.Run(() =>
            {
                var wait = new FormWait(new FormTray(0));
                bool bStayed = false;
                // Close is called while CanClose is still false, and Visible stays true
                // afterwards. Once CanClose is set, the window closes on its own, which lets
                // ShowDialog return.
                wait.Shown += (s, e) => { wait.Close(); bStayed = wait.Visible; wait.CanClose = true; };
                wait.ShowDialog();
                Assert.True(bStayed);
            });
        }

        [Fact]
        public void BackupToAFileThenRestoreBringsBackWhatWasBackedUp()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    tray.WcfProxy.InsertSystem(new QUANOMEXSystem { Description = "Kept" }, out long _);
                    var page = OpenSettings(tray);
                    // A fresh name in the temp folder, so the backup writes a new file and runs
                    // cannot collide.
                    string sFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bak");

                    // The chain follows the order the backup shows its windows: the save dialog,
                    // the wait window (its callback does nothing), then the result message.
                    using (var d = Ui.Expect().ThenFile(sFile).Then<FormWait>(w => { }).ThenMessage())
                    {
                        Ui.Click(page, "btBackup_Click");
                        Assert.Equal(new[] { Resources.StrUCSettingsGeneral_BakRes_BakOk }, d.Messages);
                    }
                    // Added after the backup, so a working restore must remove it.
                    tray.WcfProxy.InsertSystem(new QUANOMEXSystem { Description = "Added after" }, out long _);

                    // a file that is no backup: the service's refusal (2) is shown and nothing else happens
                    string sNotABackup = Path.GetTempFileName();
                    // GetTempFileName creates an empty file, which the restore refuses.
                    using (var d = Ui.Expect().ThenFile(sNotABackup).Then<FormWait>(w => { }).ThenMessage())
                    {
                        Ui.Click(page, "btRestore_Click");
                        Assert.Equal(new[] { string.Format(Resources.StrUCSettingsGeneral_BakRes_ResErr, "2") }, d.Messages);
                        // The refusal code "2" is formatted into the error text and ends it.
                        Assert.EndsWith("2", d.Messages[0]);
                    }
                    Assert.Equal(new[] { "Kept", "Added after" }, Systems(tray));
                    // The failed restore left the user logged in as well.
                    Assert.NotEqual(0, tray.User.Id);

                    using (var d = Ui.Expect().ThenFile(sFile).Then<FormWait>(w => { }).ThenMessage())
                    {
                        Ui.Click(page, "btRestore_Click");
                        // The success message is two resources joined by a blank line.
                        Assert.Equal(new[] { Resources.StrUCSettingsGeneral_BakRes_ResOk1 + "\n\n" + Resources.StrUCSettingsGeneral_BakRes_ResOk2 }, d.Messages);
                    }
                    Assert.Equal(new[] { "Kept" }, Systems(tray));
                    // The restore brought back only what was backed up and left nobody logged in
                    // (Id 0).
                    Assert.Equal(0, tray.User.Id);
                }
            });
        }

        [Fact]
        public void FactoryResetEmptiesTheSystemsOnlyOnceConfirmed()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    tray.WcfProxy.InsertSystem(new QUANOMEXSystem { Description = "A" }, out long _);
                    var page = OpenSettings(tray);

                    // Answered No: the systems stay.
                    using (Ui.Expect().ThenMessage(DialogResult.No))
                        Ui.Click(page, "btFactoryReset_Click");
                    Assert.Equal(new[] { "A" }, Systems(tray));

                    // Yes to the confirmation, then a second message box after the reset, answered
                    // with its default.
                    using (Ui.Expect().ThenMessage(DialogResult.Yes).ThenMessage())
                        Ui.Click(page, "btFactoryReset_Click");
                    Assert.Empty(Systems(tray));
                }
            });
        }

        [Fact]
        public void SmtpSettingsAreStoredWithTheirPasswordEncryptedAndShownAgain()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    var page = OpenSettings(tray);
                    // Read inside the dialog callback, before the port is changed, to get what a
                    // fresh dialog shows.
                    decimal nDefaultPort = 0;
                    using (Ui.Expect().Then<FormSMTP>(f =>
                    {
                        nDefaultPort = f.nupPort.Value;
                        f.tbAddress.Text = "smtp.example.com";
                        f.nupPort.Value = 465;
                        f.tbEmailAddress.Text = "fire@example.com";
                        f.tbEmailPassword.Text = "s3cret";
                        f.DialogResult = DialogResult.OK;
                    }))
                        Ui.Click(page, "btSMTP_Click");
                    Assert.Equal(587, nDefaultPort);
                    tray.WcfProxy.GetVariable("SMTPPassword", out string sStored);
                    // The stored variable is not the plain password, and Crypto.DecryptingString
                    // turns it back into it.
                    Assert.NotEqual("s3cret", sStored);
                    Assert.Equal("s3cret", Crypto.DecryptingString(sStored));

                    FormSMTP shown = null;
                    // Cancelled, so reopening changes nothing stored; the form is kept so its
                    // fields can be read after it closes.
                    using (Ui.Expect().Then<FormSMTP>(f => { shown = f; f.DialogResult = DialogResult.Cancel; }))
                        Ui.Click(page, "btSMTP_Click");
                    // NumericUpDown.Value is a decimal, so the port is given as 465m; a boxed int
                    // would not equal it. SSL comes back checked though the test never set it.
                    Assert.Equal(new object[] { "smtp.example.com", 465m, true, "fire@example.com", "s3cret" },
                        new object[] { shown.tbAddress.Text, shown.nupPort.Value, shown.cbUseSSL.Checked, shown.tbEmailAddress.Text, shown.tbEmailPassword.Text });
                }
            });
        }

        [Fact]
        public void TestEmailAnswersTheSmtpErrorWhenNoServerListens()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    var page = OpenSettings(tray);
                    // Port 0 lets the system pick a free port; the listener is stopped at once, so
                    // nothing accepts on nPort and a connection attempt there is refused.
                    var listener = new TcpListener(IPAddress.Loopback, 0);
                    listener.Start();
                    int nPort = ((IPEndPoint)listener.LocalEndpoint).Port;
                    listener.Stop();

                    using (var d = Ui.Expect().Then<FormSMTP>(f =>
                    {
                        f.tbAddress.Text = "127.0.0.1";
                        f.nupPort.Value = nPort;
                        f.cbUseSSL.Checked = false;
                        f.tbEmailAddress.Text = "fire@example.com";
                        // The test click shows its message while the dialog is still open;
                        // ThenMessage later in the chain answers it.
                        Ui.Click(f, "btTest_Click");
                        f.DialogResult = DialogResult.Cancel;
                    }).ThenMessage())
                    {
                        Ui.Click(page, "btSMTP_Click");
                        // The SMTP test reuses the SMS failure text, followed by a blank line and
                        // the error, which here contains "refused".
                        Assert.StartsWith(Resources.StrFormSMS_SendFailed + "\n\n", d.Messages.Single());
                        Assert.Contains("refused", d.Messages.Single());
                    }
                }
            });
        }

        [Fact]
        public void SmsKeyIsStoredEncryptedAndTheTestAnswersNotSent()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    var page = OpenSettings(tray);
                    using (var d = Ui.Expect().Then<FormSMS>(f =>
                    {
                        f.tbAPIKey.Text = "key-123";
                        f.tbTestNumber.Text = "+4712345678";
                        // Here the message is exactly the resource, with no error text appended,
                        // unlike the SMTP test.
                        Ui.Click(f, "btTest_Click");
                        f.DialogResult = DialogResult.OK;
                    }).ThenMessage())
                    {
                        Ui.Click(page, "btSMS_Click");
                        Assert.Equal(new[] { Resources.StrFormSMS_SendFailed }, d.Messages);
                    }
                    // The API key is stored encrypted under this variable name, the same way as
                    // the SMTP password.
                    tray.WcfProxy.GetVariable("SMSClickatellAPIKey", out string sStored);
                    Assert.NotEqual("key-123", sStored);
                    Assert.Equal("key-123", Crypto.DecryptingString(sStored));
                }
            });
        }

        [Fact]
        public void LicenceActivationOnlineAndByFileAnswersTheRefusal()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    var page = OpenSettings(tray);
                    string sLicFile = Path.GetTempFileName();
                    string sHostId = null;
                    using (var d = Ui.Expect().Then<FormLicenceData>(f =>
                    {
                        sHostId = f.tbHUID.Text;
                        f.tbAppID.Text = "APP-1";
                        f.tbClientName.Text = "Client";
                        // Each activation, online and by file, shows one failure message, so the
                        // chain expects two messages after the dialog.
                        Ui.Click(f, "btActivate_Click");
                        // An empty temp file is offered as the licence file.
                        f.tbLicFile.Text = sLicFile;
                        Ui.Click(f, "btActivateFile_Click");
                        f.DialogResult = DialogResult.Cancel;
                    }).ThenMessage().ThenMessage())
                    {
                        Ui.Click(page, "btUpdate_Click");
                        Assert.Equal(2, d.Messages.Count);
                        Assert.All(d.Messages, m => Assert.StartsWith(Resources.StrFormLicenceData_MB_ActFail + "\n\n", m));
                        // Together with StartsWith, this proves each message carries a reason
                        // after the blank line.
                        Assert.All(d.Messages, m => Assert.NotEqual(Resources.StrFormLicenceData_MB_ActFail + "\n\n", m));
                    }
                    Assert.NotEmpty(sHostId);
                    // Both refusals leave the tray unlicensed.
                    Assert.Equal(CALMLicenceStatus.NotLicensed, tray.LicStatus);
                }
            });
        }

        [Fact]
        public void ChangingTheLanguageReopensTheMainWindowInThatLanguage()
        {
            // DefaultThreadCurrentUICulture is process-wide, so it is restored in finally;
            // otherwise later tests in the same process would run in Portuguese.
            CultureInfo before = CultureInfo.DefaultThreadCurrentUICulture;
            try
            {
                Ui.Run(() =>
                {
                    using (var owl = Owl.Start())
                    {
                        FormTray tray = owl.StartTray();
                        tray.WcfProxy.InsertSystem(new QUANOMEXSystem { Description = "S1", IPAddress = "", SerialCommsParam = "" }, out long nSys);
                        tray.WcfProxy.InsertPanel(new IxdeRia.WCF.Panel { RefSystem = nSys, PanelNumber = 1, Description = "P1" }, out long nPanel);
                        tray.WcfProxy.InsertDevice(new Device { RefPanel = nPanel, Loop = 1, Address = 1, Description = "D1", CameraURL = "" }, out long nDevice);
                        // Fires an alarm first, so the test can check that the rebuilt window
                        // still shows it.
                        owl.Host.Fire(nDevice);
                        Assert.True(Ui.WaitFor(() => tray._fmMain.iconButtonAlarm.Visible));
                        FormMain old = tray._fmMain;
                        var page = OpenSettings(tray);
                        // No pumping follows, so the main window is rebuilt within the selection
                        // change itself, before the next line runs.
                        Ui.Field<ComboBox>(page, "cbLanguage").SelectedItem = "Português";
                        // the rebuilt window shows the active alarm and the licence line at once
                        Assert.True(tray._fmMain.iconButtonAlarm.Visible);
                        Assert.Equal("Erro de licença, por favor contacte o suporte técnico do fabricante.", tray._fmMain.licenceToolStripStatusLabel.Text);
                        Assert.Equal("pt", CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName);
                        Assert.NotSame(old, tray._fmMain);
                        Assert.True(tray._fmMain.Visible);
                        // The old main window is disposed, not just hidden, and a new visible one
                        // replaces it.
                        Assert.True(old.IsDisposed);
                        // logged in again, its texts come from the Portuguese resources, and the list shows the language chosen
                        StartTests.Login(tray, "admin", "admin");
                        Assert.Equal("Utilizador:admin", Ui.Field<ToolStripStatusLabel>(tray._fmMain, "endToolStripStatusLabel").Text);
                        Assert.Equal("Português", Ui.Field<ComboBox>(OpenSettings(tray), "cbLanguage").Text);
                    }
                });
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentUICulture = before;
            }
        }
    }

    /// <summary>
    /// Lets any Ui.Expect chain answer a file dialog with a fixed path.
    /// </summary>
    static class FileDialogs
    {
        // Mono's file dialogs run as a CommonDialog+DialogForm: the path is typed in its file name box and Save/Open pressed
        public static Dialogs ThenFile(this Dialogs dialogs, string sPath)
        {
            return dialogs.Then<Form>(f =>
            {
                // The dialog form keeps its FileDialog in a private field "owner"; the view, the
                // name box and the button handler are all reached through it by field or method
                // name.
                FileDialog owner = Ui.Field<FileDialog>(f, "owner");
                // it opens in the last folder used (~/.mono/mwf_config), refused on OK when that folder is gone
                object view = Ui.Field<object>(owner, "mwfFileView");
                // GetMethod with both parameter types picks the two-argument ChangeDirectory; the
                // first argument is passed as null and the second is the target file's folder.
                view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, Path.GetDirectoryName(sPath) });
                Ui.Field<ComboBox>(owner, "fileNameComboBox").Text = sPath;
                // Typing the path into the name box and calling the button handler stands in for
                // pressing Save or Open.
                Ui.Click(owner, "OnClickOpenSaveButton");
            });
        }
    }
}
