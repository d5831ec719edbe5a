/*
 * Tests of start-up and the user session. Two tests start the tray without a listening service
 * (Owl.Start(false)) and let its connect timer find the service once Listen is called. The others
 * start through StartTray, already logged in as admin unless false is passed. They then drive the
 * login, logout and change-password buttons, answering each dialog with Ui.Expect. UserLabel and
 * SettingsShown read the main window's private controls. Login and ChangePassword are shared
 * helpers; Login is also used by SettingsTests.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using FontAwesome.Sharp;
using IxdeRia.Properties;
using IxdeRia.WCF;
using Xunit;

namespace IxdeRia.Tests
{
    // the start: the tray connects and opens the main window; log in and out, change password, licence line
    public class StartTests
    {
        /// <summary>
        /// The status label showing the logged-in user.
        /// </summary>
        static string UserLabel(FormTray tray) => Ui.Field<ToolStripStatusLabel>(tray._fmMain, "endToolStripStatusLabel").Text;
        /// <summary>
        /// Whether the settings button is visible.
        /// </summary>
        static bool SettingsShown(FormTray tray) => Ui.Field<IconButton>(tray._fmMain, "iconButtonSettings").Visible;

        internal static void Login(FormTray tray, string sUser, string sPassword)
        {
            // Answers a single FormLogin with OK; the click returns once the login handler is
            // done.
            using (Ui.Expect().Then<FormLogin>(f => { f.tbUser.Text = sUser; f.tbPassword.Text = sPassword; f.DialogResult = DialogResult.OK; }))
                Ui.Click(tray._fmMain, "iconButtonLogin_Click");
        }

        // the tray's own message loop, as Program starts it: started before the service, its connect timer
        // connects once the service is up and opens the main window
        [Fact]
        public void StartBeforeTheServiceConnectsOnceItIsUpAndOpensMainWindowWithLicenceLocked()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start(false))
                {
                    var tray = new FormTray(0);
                    string[] seen = null;
                    // Sleeps 2000 before Listen, so the tray is running before the service accepts
                    // connections. It then polls every 100, at most 300 times, reading the
                    // controls through Invoke because they belong to the tray's thread.
                    // BeginInvoke of ExitThread ends Application.Run even when seen stays null, in
                    // which case the assertion below fails.
                    new Thread(() =>
                    {
                        Thread.Sleep(2000);
                        owl.Listen();
                        for (int i = 0; i < 300 && seen == null; i++)
                        {
                            Thread.Sleep(100);
                            tray.Invoke(new Action(() =>
                            {
                                if (tray._fmMain != null && tray._fmMain.Visible)
                                    seen = new[] { UserLabel(tray), tray._fmMain.licenceToolStripStatusLabel.Text };
                            }));
                        }
                        tray.BeginInvoke(new Action(Application.ExitThread));
                    }) { IsBackground = true }.Start();
                    // Blocks until the background thread asks the tray's loop to exit.
                    Application.Run(tray);

                    // These are the labels at the moment the main window was first seen visible:
                    // nobody logged in and the licence locked.
                    Assert.Equal(new[] { Resources.StrFormMain_UserNoLoggedIn, Resources.StrFormMain_LicenceLocked }, seen);
                    Assert.True(tray.WcfProxy.IsConnected());
                }
            });
        }

        // a service that no longer accepts this client's version, found by a retry of the connect timer: the tray
        // says so once, stops retrying, leaves no subscription behind and opens nothing
        [Fact]
        public void RejectedClientVersionIsShownOnceAndNothingOpens()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start(false))
                {
                    var tray = new FormTray(0);
                    tray.Show();
                    owl.Listen();
                    // Raised above the client's version after Listen, so the connect timer's
                    // attempt is rejected.
                    owl.Host.MinClientVersion = "99.0.0.0";
                    using (var d = Ui.Expect().ThenMessage())
                    {
                        Assert.True(Ui.WaitFor(() => d.Messages.Count == 1));
                        Assert.StartsWith(Resources.StrFormTray_IncptVersion, d.Messages[0]);
                        // Keeps the loop running for 6000 so the connect timer has time to fire
                        // again before the checks below.
                        Ui.Pump(6000);
                    }
                    Assert.False(tray.WcfProxy.IsConnected());
                    // The rejected client leaves no callback subscription on the host.
                    Assert.Equal(0, owl.Host.SubscriberCount);
                    Assert.Null(tray._fmMain);
                }
            });
        }

        [Fact]
        public void AdministratorLogsInWithSettingsButtonAndName()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();

                    // StartTray logs in as admin by default.
                    Assert.Equal(UserAccessLevel.Administrator, tray.User.AccessLevel);
                    Assert.True(SettingsShown(tray));
                    Assert.Equal(Resources.StrFormMain_User + "admin", UserLabel(tray));
                }
            });
        }

        // an operator logs in without the settings button
        [Fact]
        public void OperatorHasNoSettingsButton()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    // The operator is created through the proxy; LogoutProcedure is called
                    // directly, which skips the logout confirmation.
                    tray.WcfProxy.InsertUser(new User { Name = "op", Password = "op1", AccessLevel = UserAccessLevel.Operator }, out long _);
                    tray._fmMain.LogoutProcedure();
                    Login(tray, "op", "op1");

                    Assert.Equal("op", tray.User.Name);
                    Assert.False(SettingsShown(tray));
                }
            });
        }

        // three wrong passwords: three failure messages, then no fourth try, nobody logged in
        [Fact]
        public void WrongPasswordFailsThreeTimesThenGivesUp()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray(false);
                    var dialogs = Ui.Expect();
                    // The login handler keeps offering the dialog after a failure; three dialogs,
                    // each followed by a failure message, are answered and nothing more.
                    for (int i = 0; i < 3; i++)
                        dialogs.Then<FormLogin>(f => { f.tbUser.Text = "admin"; f.tbPassword.Text = "wrong"; f.DialogResult = DialogResult.OK; }).ThenMessage();
                    using (dialogs)
                        Ui.Click(tray._fmMain, "iconButtonLogin_Click");

                    Assert.Equal(new[] { Resources.StrFormMain_MB_AuthFailed, Resources.StrFormMain_MB_AuthFailed, Resources.StrFormMain_MB_AuthFailed }, dialogs.Messages);
                    Assert.Equal(0, tray.User.Id);
                    Assert.False(SettingsShown(tray));
                }
            });
        }

        [Fact]
        public void LogoutClearsUserAndSettingsButton()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    // Yes answers the logout confirmation.
                    using (Ui.Expect().ThenMessage(DialogResult.Yes))
                        Ui.Click(tray._fmMain, "iconButtonLogout_Click");

                    Assert.Equal(0, tray.User.Id);
                    Assert.False(SettingsShown(tray));
                    Assert.Equal(Resources.StrFormMain_UserNoLoggedIn, UserLabel(tray));
                }
            });
        }

        // answers FormChangePassword as a user does: the three boxes, then OK (closed with Cancel when refused)
        static Dialogs ChangePassword(string sCurrent, string sNew) => Ui.Expect().Then<FormChangePassword>(f =>
        {
            f.tbCurrentPassword.Text = sCurrent;
            f.tbNewPassword.Text = sNew;
            f.tbConfirmPassword.Text = sNew;
            // After the OK handler, DialogResult is OK only when the change was accepted;
            // otherwise the test sets Cancel so the dialog closes and the click returns.
            Ui.Click(f, "btOK_Click");
            if (f.DialogResult != DialogResult.OK)
                f.DialogResult = DialogResult.Cancel;
        });

        // the new password is the one that logs in; a wrong current password changes nothing
        [Fact]
        public void ChangedPasswordIsTheOneThatLogsIn()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    // The ThenMessage answers the confirmation shown after the accepted change.
                    var dialogs = ChangePassword("admin", "n3w").ThenMessage();
                    using (dialogs)
                        Ui.Click(tray._fmMain, "iconButtonChangePassword_Click");
                    Assert.Equal(new[] { Resources.StrFormMain_MB_PasswordChanged }, dialogs.Messages);

                    tray._fmMain.LogoutProcedure();
                    Login(tray, "admin", "n3w");
                    Assert.Equal("admin", tray.User.Name);
                    // The old password no longer logs in: the returned user has Id 0.
                    tray.WcfProxy.UserLogin("admin", "admin", out User old);
                    Assert.Equal(0, old.Id);
                }
            });
        }

        // OK stays off while the new password is empty or not confirmed: an empty one would change nothing
        [Fact]
        public void ChangePasswordOkOnlyForANewConfirmedPassword()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    // The OK button's Enabled state is recorded after each edit. Expected {false,
                    // false, false, true, false}: it turns on only once the confirmation matches a
                    // non-empty new password, and turns off again when both are cleared, even
                    // though they still match.
                    var enabled = new System.Collections.Generic.List<bool>();
                    using (Ui.Expect().Then<FormChangePassword>(f =>
                    {
                        Button ok = Ui.Field<Button>(f, "btOK");
                        enabled.Add(ok.Enabled);
                        f.tbCurrentPassword.Text = "admin";
                        enabled.Add(ok.Enabled);
                        f.tbNewPassword.Text = "n3w";
                        enabled.Add(ok.Enabled);
                        f.tbConfirmPassword.Text = "n3w";
                        enabled.Add(ok.Enabled);
                        f.tbNewPassword.Text = f.tbConfirmPassword.Text = "";
                        enabled.Add(ok.Enabled);
                        f.DialogResult = DialogResult.Cancel;
                    }))
                        Ui.Click(tray._fmMain, "iconButtonChangePassword_Click");

                    Assert.Equal(new[] { false, false, false, true, false }, enabled);
                }
            });
        }

        [Fact]
        public void WrongCurrentPasswordIsRefused()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    FormTray tray = owl.StartTray();
                    var dialogs = ChangePassword("wrong", "n3w").ThenMessage();
                    using (dialogs)
                        Ui.Click(tray._fmMain, "iconButtonChangePassword_Click");

                    // The refusal message is shown and the stored password stays unchanged;
                    // admin/admin still returns a user with Id > 0.
                    Assert.Equal(new[] { Resources.StrFormChangePassword_MB_InvalidUser }, dialogs.Messages);
                    tray.WcfProxy.UserLogin("admin", "admin", out User u);
                    Assert.True(u.Id > 0);
                }
            });
        }
    }
}
