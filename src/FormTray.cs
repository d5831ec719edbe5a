/*
 * A hidden tray form that owns the connection to the OWL service and the state that other windows
 * read. Its first show connects. On failure, timerConnect retries every 5 s. Once connected,
 * timerKeepAlive pings every 30 s, and on a failed ping it disconnects and restarts the retries.
 * Service callbacks are posted to the form's thread with BeginInvoke before they touch the icon,
 * the lists or the main window. Licence, active alarms and warnings, and disabled devices are
 * cached on connect, and alarms and warnings are cached again on each new event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using IxdeRia.Properties;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public partial class FormTray : Form
    {
        /// <summary>
        /// Chooses the title in GetApplicationTitle.
        /// </summary>
        internal int _nOEMId;
        /// <summary>
        /// The main window is built on the first successful connect and replaced by ChangeCulture.
        /// It stays null until then, so each use checks it.
        /// </summary>
        internal FormMain _fmMain;
        /// <summary>
        /// Holds the previous main window during ChangeCulture only until the new one is shown.
        /// </summary>
        internal FormMain UcFormMain;
        /// <summary>
        /// True so that the first successful connect shows the main window. It is cleared when that
        /// happens and set again by the Connect menu item.
        /// </summary>
        internal bool OpenOnConnect = true;
        internal Size SizeFormMain;
        internal Point LocationFormMain;

        internal WCFProxy WcfProxy;
        internal User User = new User() { Id = 0, Name = "", AccessLevel = UserAccessLevel.Operator };
        internal CALMLicenceStatus LicStatus = CALMLicenceStatus.NotLicensed;
        internal CALMLicenceData Licence = new CALMLicenceData();
        /// <summary>
        /// Replaced as a whole by UpdateAlarmAndWarningList, never edited in place.
        /// </summary>
        internal List<Event> EventAlarms = new List<Event>();
        internal List<Event> EventWarnings = new List<Event>();
        /// <summary>
        /// An empty array, not null, until the first successful fetch.
        /// </summary>
        internal Device[] DeviceDisabled = new Device[0];
        internal bool IsFFPlayAvailable;

        public FormTray(int nOEMId)
        {
            _nOEMId = nOEMId;

            InitializeComponent();

            // The process default is set only if none was set, so threads started later share the
            // startup culture until ChangeCulture changes it.
            if (CultureInfo.DefaultThreadCurrentUICulture == null)
                CultureInfo.DefaultThreadCurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            notifyIcon.Text = GetApplicationTitle();
            // Checks each PATH directory and the startup folder for ffplay or ffplay.exe. An unset
            // PATH gives one empty entry, which Path.Combine turns into a plain "ffplay", tested
            // against the current directory.
            IsFFPlayAvailable = (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator)
                .Concat(new[] { Application.StartupPath })
                .Any(dir => File.Exists(Path.Combine(dir, "ffplay")) || File.Exists(Path.Combine(dir, "ffplay.exe")));

            WcfProxy = new WCFProxy(this);
            WcfProxy.OnConnectionLost += WcfProxy_OnConnectionLost;
            WcfProxy.OnCBNewEvent += WcfProxy_OnCBNewEvent;
            WcfProxy.OnCBResetPanel += WcfProxy_OnCBResetPanel;
        }

        // the tray form itself is never seen: its first show connects to the OWL service, and goes through off
        // screen, hidden at once, because Mono ticks no timer of the program until the loop's main form has loaded
        protected override void SetVisibleCore(bool value)
        {
            // This is false only on the first call, so the connect happens once. Every later show
            // falls through to SetVisibleCore(false).
            if (!IsHandleCreated)
            {
                // The handle is created before connecting so that BeginInvoke, used by the
                // callbacks and below, has a window to post to.
                CreateHandle();
                ConnectToService();
                if (value)
                {
                    base.SetVisibleCore(true);
                    BeginInvoke(new Action(Hide));
                    return;
                }
            }
            base.SetVisibleCore(false);
        }

        internal string GetApplicationTitle()
        {
            // Only id 1 gets the first title. Any other id, including 0, gets the second.
            if (_nOEMId == 1)
                return "NORBETRA Fire Monitor";
            return "Vesta Fire Monitor";
        }

        //============= connection to the OWL service =============
        internal bool ConnectToService()
        {
            // Returns at once when already connected, so timer ticks and menu clicks can call it
            // repeatedly.
            if (WcfProxy.IsConnected())
                return true;

            if (!WcfProxy.Connect(Settings.Default.ServiceAddress, Settings.Default.ServicePort))
            {
                notifyIcon.Icon = Resources.TrayIconSrvNotRunning;
                // A version mismatch stops the retry timer and shows the client and minimum
                // versions. Any other failure starts the 5 s retry.
                if (!WcfProxy.ClientVersionOK)
                {
                    timerConnect.Stop();
                    MessageBox.Show(Resources.StrFormTray_IncptVersion + " " + WcfProxy.ClientVersion + " / " + WcfProxy.MinClientVersion,
                        GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                timerConnect.Start();
                return false;
            }

            // On success, retries stop and the 30 s keep-alive starts. The three updates fill the
            // cached state before the main window is built or shown.
            timerConnect.Stop();
            timerKeepAlive.Start();
            notifyIcon.Icon = Resources.TrayIconConnected;
            UpdateLicenceStatus();
            UpdateAlarmAndWarningList();
            UpdateDisabledDevices();

            // The window is built once, and later reconnects reuse it.
            if (_fmMain == null)
                _fmMain = new FormMain(this);
            if (OpenOnConnect)
            {
                OpenOnConnect = false;
                OpenFormMain();
            }
            return true;
        }

        private void WcfProxy_OnConnectionLost()
        {
            // Posted so that the timers and icon are changed on the form's thread, whichever
            // thread raises the event.
            BeginInvoke(new Action(() =>
            {
                timerKeepAlive.Stop();
                notifyIcon.Icon = Resources.TrayIconDisconnected;
                timerConnect.Start();
            }));
        }

        private void timerConnect_Tick(object sender, EventArgs e)
        {
            ConnectToService();
        }

        private void timerKeepAlive_Tick(object sender, EventArgs e)
        {
            // Any result but Ok counts as a lost connection. The proxy is disconnected, the
            // handler runs directly because it posts its own work, and the main window is told.
            if (WcfProxy.KeepAlive() != CommunicationResult.Ok)
            {
                WcfProxy.Disconnect();
                WcfProxy_OnConnectionLost();
                if (_fmMain != null)
                    _fmMain.WcfConnectionLost();
            }
        }

        //============= callbacks of the OWL service =============
        private void WcfProxy_OnCBNewEvent(Event evt)
        {
            BeginInvoke(new Action(() =>
            {
                // The lists are refreshed first, ahead of the sound and CBNewEvent.
                UpdateAlarmAndWarningList();
                // Event types other than alarm and warning play no sound.
                if (evt.Type == EventType.Alarm)
                    PlaySound(Resources.SndAlarm);
                else if (evt.Type == EventType.Warning)
                    PlaySound(Resources.SndWarning);
                if (_fmMain != null)
                    _fmMain.CBNewEvent(evt);
            }));
        }

        private void WcfProxy_OnCBResetPanel(Panel panel)
        {
            BeginInvoke(new Action(() =>
            {
                if (_fmMain != null)
                    _fmMain.UpdateEventNotificationAreas();
            }));
        }

        private void PlaySound(Stream sound)
        {
            try
            {
                // Play returns at once and plays on another thread. A failure is only traced,
                // never shown.
                new SoundPlayer(sound).Play();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceWarning("PlaySound: " + ex.Message);
            }
        }

        //============= state read by the other windows =============
        internal bool UpdateLicenceStatus()
        {
            // Returns whether the call succeeded, and leaves it to the caller to decide what a
            // failure means.
            return WcfProxy.LicenceCurrentStatus(out LicStatus, out Licence) == CommunicationResult.Ok;
        }

        internal int GetLicenceLimits(string sKey)
        {
            int nLimit;
            // A missing Limits table and an unknown key both give 0.
            if (Licence.Limits != null && Licence.Limits.TryGetValue(sKey, out nLimit))
                return nLimit;
            return 0;
        }

        internal void UpdateAlarmAndWarningList()
        {
            Event[] list;
            // The first call feeds EventAlarms and the second feeds EventWarnings. A failed call
            // leaves its list as it was.
            if (WcfProxy.GetActiveEvents(out list, true, false) == CommunicationResult.Ok)
                EventAlarms = list.ToList();
            if (WcfProxy.GetActiveEvents(out list, false, true) == CommunicationResult.Ok)
                EventWarnings = list.ToList();
        }

        internal void UpdateDisabledDevices()
        {
            Device[] list;
            // A failed call keeps the previous array.
            if (WcfProxy.GetDisabledDevices(out list) == CommunicationResult.Ok)
                DeviceDisabled = list;
        }

        internal void ChangeCulture(string sLang)
        {
            // GetCultureInfo throws CultureNotFoundException for an unknown name before anything
            // has changed.
            CultureInfo culture = CultureInfo.GetCultureInfo(sLang);
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            // Both the default and the current thread culture are set, so the new FormMain loads
            // its resources in the new language.
            Thread.CurrentThread.CurrentUICulture = culture;

            // The old window is kept until the new one is shown and then disposed, so a main
            // window exists throughout.
            UcFormMain = _fmMain;
            _fmMain = new FormMain(this);
            OpenFormMain();
            // Mono raises no VisibleChanged when Load turns the maximized window back to normal: the badges and
            // the licence line are filled here as a first show fills them
            _fmMain.UpdateEventNotificationAreas();
            _fmMain.CheckLicenceStatus();
            if (UcFormMain != null)
                UcFormMain.Dispose();
        }

        //============= tray menu =============
        private void OpenFormMain()
        {
            // Does nothing while disconnected or before the main window exists.
            if (_fmMain == null || !WcfProxy.IsConnected())
                return;
            _fmMain.Show();
            // Only a minimized window is restored, and a maximized one stays maximized.
            if (_fmMain.WindowState == FormWindowState.Minimized)
                _fmMain.WindowState = FormWindowState.Normal;
            _fmMain.Activate();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFormMain();
        }

        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Set first so that a successful connect shows the window itself. The OpenFormMain
            // after it covers the case where ConnectToService returns early because the proxy is
            // already connected.
            OpenOnConnect = true;
            if (!ConnectToService())
                return;
            OpenFormMain();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The timers stop before Disconnect so that no tick reconnects or pings during
            // shutdown. Hiding the icon removes it from the tray before exit.
            timerConnect.Stop();
            timerKeepAlive.Stop();
            WcfProxy.Disconnect();
            notifyIcon.Visible = false;
            Application.Exit();
        }
    }
}
