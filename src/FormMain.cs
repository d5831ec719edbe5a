/*
 * Hosts one child form at a time inside panelMain and switches it from the top buttons, with the
 * shared tray object supplying the service proxy, the logged-in user, the event lists and the
 * licence data to every view. Login and logout swap the visible buttons and the status text, and
 * an Administrator or Engineer also gets the settings button. CBNewEvent refreshes the badge
 * counts and, at most once per 15 seconds for each event type, jumps to the map or event list that
 * shows the event's source. A timer and each showing of the form refresh the licence label, and
 * closing the form by the user only hides it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FontAwesome.Sharp;
using IxdeRia.WCF;
using System.Reflection;

namespace IxdeRia
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Shared tray object; every child view is built with it and reads its proxy, user, event
        /// lists and licence state.
        /// </summary>
        private FormTray _fmTray;
        /// <summary>
        /// Child form currently embedded in panelMain; OpenChildForm removes, closes and disposes
        /// it before embedding the next one.
        /// </summary>
        private Form _activeForm;
        /// <summary>
        /// Top button drawn with the selected colour; OpenChildForm resets it to _colorTopBut when
        /// another view opens.
        /// </summary>
        private IconButton _activeButton;
        private Color _colorTopBut;
        /// <summary>
        /// Selected shade is the normal button colour darkened by 20 per channel, e.g.
        /// (240,240,240) gives (220,220,220).
        /// </summary>
        private Color _colorTopButSel;
        /// <summary>
        /// Time of the last event callback; MinValue makes the first callback count as more than 15
        /// seconds after the previous one, so it always flashes the window.
        /// </summary>
        private DateTime _dtLastCallBack = DateTime.MinValue;
        /// <summary>
        /// Times of the last alarm and warning callbacks, used by CBNewEvent to jump to an event's
        /// source at most once per 15 seconds of quiet for that type.
        /// </summary>
        private DateTime _dtLastCBAlarm = DateTime.MinValue;
        private DateTime _dtLastCBWarning = DateTime.MinValue;

        /// <summary>
        /// Declared internal here and not in the designer half, so other classes in the assembly
        /// can reach these controls; InitializeComponent still creates and places them.
        /// </summary>
        internal IconButton iconButtonWarning;
        internal IconButton iconButtonDisabled;
        internal IconButton iconButtonAlarm;
        internal ToolStripStatusLabel licenceToolStripStatusLabel;

        //constructor
        public FormMain(FormTray formTray)
        {
            _fmTray = formTray;
            // Subscribed before InitializeComponent; WcfConnectionLost only reads Visible and
            // queues its work, so it does not depend on the controls existing yet.
            _fmTray.WcfProxy.OnConnectionLost += WcfConnectionLost;

            // Must run before any control below is touched, since it creates all of them.
            InitializeComponent();

            // An OEM id of 1 swaps the logo here and the title prefix at the end of the
            // constructor.
            if (_fmTray._nOEMId == 1)
                pictureBoxLogo.BackgroundImage = global::IxdeRia.Properties.Resources.LogoTop_Jalvatia;

            // Turns on user painting with double buffering to cut flicker when child forms are
            // swapped.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            //tinting colors
            _colorTopBut = iconButtonMapView.BackColor;
            _colorTopButSel = Color.FromArgb(_colorTopBut.R - 20, _colorTopBut.G - 20, _colorTopBut.B - 20);

            //hide buttons
            iconButtonSettings.Visible = false;
            // These start hidden; UpdateEventNotificationAreas shows the event badges when their
            // lists are non-empty, and InitUserRelatedView shows the user buttons after a login.
            iconButtonAlarm.Visible = false;
            iconButtonWarning.Visible = false;
            iconButtonDisabled.Visible = false;
            iconButtonLogout.Visible = false;
            iconButtonChangePassword.Visible = false;
            // Red bold "not logged in" text; LogoutProcedure restores exactly this look and
            // InitUserRelatedView replaces it.
            endToolStripStatusLabel.Text = Properties.Resources.StrFormMain_UserNoLoggedIn;
            endToolStripStatusLabel.ForeColor = Color.Red;
            endToolStripStatusLabel.Font = new Font(SystemFonts.DefaultFont.FontFamily, SystemFonts.DefaultFont.Size + 1, FontStyle.Bold);

            // tooltips for buttons
            toolTip.SetToolTip(iconButtonMapView, Properties.Resources.StrFormMain_TT_MapView);
            toolTip.SetToolTip(iconButtonSystemView, Properties.Resources.StrFormMain_TT_SystemView);
            toolTip.SetToolTip(iconButtonLog, Properties.Resources.StrFormMain_TT_EventLog);
            toolTip.SetToolTip(iconButtonAlarm, Properties.Resources.StrFormMain_TT_ActiveAlarms);
            toolTip.SetToolTip(iconButtonWarning, Properties.Resources.StrFormMain_TT_ActiveFaults);
            toolTip.SetToolTip(iconButtonDisabled, Properties.Resources.StrFormMain_TT_DisabledDevices);
            toolTip.SetToolTip(iconButtonSettings, Properties.Resources.StrFormMain_TT_SystemSettings);
            toolTip.SetToolTip(iconButtonLogin, Properties.Resources.StrFormMain_TT_Login);
            toolTip.SetToolTip(iconButtonLogout, Properties.Resources.StrFormMain_TT_Logout);
            toolTip.SetToolTip(iconButtonChangePassword, Properties.Resources.StrFormMain_TT_ChangePwd);
            // Replaces the designer title with a prefix chosen by OEM id plus the executing
            // assembly's version.
            if (_fmTray._nOEMId == 1)
                Text = "NORBETRA Fire Monitor - " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            else
                Text = "Vesta Fire Monitor - " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Only acts while the form is shown: BeginInvoke posts the Hide onto the form's UI thread,
        /// so the call works from whichever thread raises the event.
        /// </summary>
        internal void WcfConnectionLost()
        {
            if (Visible == true)
            {
                BeginInvoke(new Action(() =>
                {
                    Hide();
                }));
                // Set at once, while the Hide is still queued; a hidden form leaves the flag
                // untouched.
                _fmTray.OpenOnConnect = true;
            }
        }

        //=================================================================================
        private void FormMain_Load(object sender, EventArgs e)
        {
            // With a tray-held UcFormMain, saved geometry is restored and no view is opened here;
            // otherwise the map view opens.
            if (_fmTray.UcFormMain != null)
            {
                // Saved geometry is used only when width and both coordinates are positive, so a
                // saved X or Y of 0 or below keeps the designer's maximized, centred start.
                if (_fmTray.SizeFormMain.Width > 0 && _fmTray.LocationFormMain.X > 0 && _fmTray.LocationFormMain.Y > 0)
                {
                    StartPosition = FormStartPosition.Manual;
                    WindowState = FormWindowState.Normal;
                    Location = _fmTray.LocationFormMain;
                    Size = _fmTray.SizeFormMain;
                }
            }
            else
            {
                iconButtonMapView_Click(null, null);
            }
        }

        /// <summary>
        /// Badges refresh on both hide and show; the licence check runs only when the form becomes
        /// visible.
        /// </summary>
        private void FormMain_VisibleChanged(object sender, EventArgs e)
        {
            UpdateEventNotificationAreas();
            if (Visible)
                CheckLicenceStatus();
        }

        /// <summary>
        /// Swaps the hosted view with drawing suspended, moves the highlight to the new button (a
        /// null button leaves none highlighted), then embeds the child as a borderless,
        /// non-top-level form filling panelMain.
        /// </summary>
        private void OpenChildForm(Form childForm, IconButton but)
        {
            // prevent flicker
            Helper.SuspendDrawing(panelMain);

            // color management for buttons
            if (_activeButton != null)
            {
                _activeButton.BackColor = _colorTopBut;
            }
            _activeButton = but;
            if (_activeButton != null)
            {
                _activeButton.BackColor = _colorTopButSel;
            }

            // swap of the forms
            if (_activeForm != null)
            {
                // The old child is removed from the panel before Close and Dispose so the panel
                // never holds a disposed control.
                panelMain.Controls.Remove(_activeForm);
                _activeForm.Close();
                _activeForm.Dispose();
            }
            _activeForm = childForm;
            childForm.TopLevel = false;
            childForm.FormBorderStyle = FormBorderStyle.None;
            childForm.Dock = DockStyle.Fill;
            panelMain.Controls.Add(_activeForm);
            panelMain.Tag = childForm;
            // BringToFront moves the child to index 0 of panelMain.Controls, ahead of the status
            // strip; CBNewEvent, ShowMap and the refresh methods all read Controls[0] as the
            // current view.
            childForm.BringToFront();
            childForm.Show();

            // resume painting
            Helper.ResumeDrawing(panelMain);
        }

        //============= login/logout routines =============
        private void iconButtonLogin_Click(object sender, EventArgs e)
        {
            User u = new User();
	    // Up to three login attempts with the same dialog; Cancel or any communication failure
	    // leaves at once with nothing changed.
	    var nRes = CommunicationResult.Ok;
            bool bSuccess = false;
            FormLogin fl = new FormLogin();
            // make potentially 3 attempts to log in
            for (int i = 0; i < 3; i++)
            {
                if (fl.ShowDialog() != DialogResult.OK)
                    return;

                nRes = _fmTray.WcfProxy.UserLogin(fl.tbUser.Text, fl.tbPassword.Text, out u);
                if (nRes != CommunicationResult.Ok)
                    return;

                // A user Id above 0 marks a good login; a failed one shows a message and clears
                // only the password, so the user name stays in the next attempt.
                if (u.Id > 0)
                {
                    //user login with success
                    bSuccess = true;
                    break;
                }

                //login failed
                MessageBox.Show(Properties.Resources.StrFormMain_MB_AuthFailed, _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                fl.tbPassword.Text = "";
            }

            //three negative attempts -> quit
            if (!bSuccess)
                return;

            //user logged in
            _fmTray.User = u;
            // Runs only after a successful attempt; three failures fall through the return above.
            InitUserRelatedView();
        }

        private void iconButtonLogout_Click(object sender, EventArgs e)
        {
            // Answering No keeps the session; Yes runs the same LogoutProcedure other callers use.
            if (MessageBox.Show(Properties.Resources.StrFormMain_MB_LogOut, _fmTray.GetApplicationTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            LogoutProcedure();
        }

        private void iconButtonChangePassword_Click(object sender, EventArgs e)
        {
            // The dialog edits a user object; the tray's user is replaced only if the dialog
            // returns OK and the service reports Ok.
            using (FormChangePassword fcp = new FormChangePassword(_fmTray, _fmTray.User))
            {
                if (fcp.ShowDialog() != DialogResult.OK)
                    return;

                if (_fmTray.WcfProxy.UpdateUser(fcp.User) == CommunicationResult.Ok)
                {
                    _fmTray.User = fcp.User;
                    MessageBox.Show(Properties.Resources.StrFormMain_MB_PasswordChanged, _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Id 0 is the "no user" marker that LogoutProcedure writes, so this does nothing when no
        /// one is logged in.
        /// </summary>
        private void InitUserRelatedView()
        {
            if (_fmTray.User.Id == 0)
                return;

            iconButtonLogin.Visible = false;
            iconButtonLogout.Visible = true;
            iconButtonChangePassword.Visible = true;
            endToolStripStatusLabel.ForeColor = SystemColors.ControlText;
            endToolStripStatusLabel.Font = SystemFonts.DefaultFont;
            endToolStripStatusLabel.Text = Properties.Resources.StrFormMain_User + _fmTray.User.Name;

            // Settings is shown only to Administrator or Engineer and placed at index 3, right
            // after map, system and log views (indices 0 to 2).
            if (_fmTray.User.AccessLevel == UserAccessLevel.Administrator || _fmTray.User.AccessLevel == UserAccessLevel.Engineer)
            {
                iconButtonSettings.Visible = true;
                iconButtonSettings.Enabled = true;
                // set button display order
                flowLayoutPanel.Controls.SetChildIndex(iconButtonSettings, 3);
            }

            //open map view
            iconButtonMapView_Click(null, null);
        }

        /// <summary>
        /// Tells the service about the logout, then puts an Id 0 Operator placeholder in the tray
        /// so later checks see no user.
        /// </summary>
        internal void LogoutProcedure()
        {
            _fmTray.WcfProxy.UserLogout(_fmTray.User.Name);
            _fmTray.User = new User() { Id = 0, Name = "", AccessLevel = UserAccessLevel.Operator };

            iconButtonLogin.Visible = true;
            iconButtonLogout.Visible = false;
            iconButtonChangePassword.Visible = false;

            iconButtonSettings.Visible = false;
            iconButtonSettings.Enabled = false;
            // Reopens the map view so a settings view opened by the previous user does not stay on
            // screen after its button is hidden.
            iconButtonMapView_Click(null, null);
            endToolStripStatusLabel.Text = Properties.Resources.StrFormMain_UserNoLoggedIn;
            endToolStripStatusLabel.ForeColor = Color.Red;
            endToolStripStatusLabel.Font = new Font(SystemFonts.DefaultFont.FontFamily, SystemFonts.DefaultFont.Size + 1, FontStyle.Bold);
        }
        //================================================

        private void iconButtonMapView_Click(object sender, EventArgs e)
        {
            // Each view button builds a fresh form on every click; OpenChildForm disposes the
            // previous instance.
            labelTitle.Text = Properties.Resources.StrFormMain_TT_MapView;
            OpenChildForm(new FormMapView(_fmTray), iconButtonMapView);
        }

        private void iconButtonSystemView_Click(object sender, EventArgs e)
        {
            labelTitle.Text = Properties.Resources.StrFormMain_TT_SystemView;
            OpenChildForm(new FormSystemView(_fmTray), iconButtonSystemView);
        }

        private void iconButtonSettings_Click(object sender, EventArgs e)
        {
            labelTitle.Text = Properties.Resources.StrFormMain_TT_SystemSettings;
            OpenChildForm(new FormSettings(_fmTray), iconButtonSettings);
        }

        private void iconButtonLog_Click(object sender, EventArgs e)
        {
            labelTitle.Text = Properties.Resources.StrFormMain_TT_EventLog;
            OpenChildForm(new FormLog(_fmTray), iconButtonLog);
        }

        private void iconButtonWarning_Click(object sender, EventArgs e)
        {
            labelTitle.Text = Properties.Resources.StrFormMain_TT_ActiveFaults;
            // Faults and alarms share one form class, told apart by the event type passed in.
            OpenChildForm(new FormActiveEventsView(_fmTray, EventType.Warning), iconButtonWarning);
        }

        private void iconButtonAlarm_Click(object sender, EventArgs e)
        {
            labelTitle.Text = Properties.Resources.StrFormMain_TT_ActiveAlarms;
            OpenChildForm(new FormActiveEventsView(_fmTray, EventType.Alarm), iconButtonAlarm);
        }

        private void iconButtonDisabled_Click(object sender, EventArgs e)
        {
            labelTitle.Text = Properties.Resources.StrFormMain_TT_DisabledDevices;
            OpenChildForm(new FormDisabledDevices(_fmTray), iconButtonDisabled);
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close is cancelled and the form only hides; other close reasons such as
            // shutdown or an application exit proceed.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>
        /// Refreshes the tray's event and disabled-device lists first, then shows each badge with
        /// its count or hides it when the count is 0.
        /// </summary>
        internal void UpdateEventNotificationAreas()
        {
            _fmTray.UpdateAlarmAndWarningList();
            _fmTray.UpdateDisabledDevices();
            if (_fmTray.EventAlarms.Count > 0)
            {
                //number of the active alarms
                iconButtonAlarm.Text = GetBadgeText(_fmTray.EventAlarms.Count);

                // set active alarm button visible at its place
                flowLayoutPanel.Controls.SetChildIndex(iconButtonAlarm, 4);
                // Indices 4, 5 and 6 keep alarm, fault and disabled badges in that order after the
                // settings slot at 3.
                iconButtonAlarm.Visible = true;
            }
            else
                iconButtonAlarm.Visible = false;

            if (_fmTray.EventWarnings.Count > 0)
            {
                //number of the active warnings
                iconButtonWarning.Text = GetBadgeText(_fmTray.EventWarnings.Count);

                // set active warning button visible at its place
                flowLayoutPanel.Controls.SetChildIndex(iconButtonWarning, 5);
                iconButtonWarning.Visible = true;
            }
            else
                iconButtonWarning.Visible = false;

            // DeviceDisabled is an array, so its count comes from GetLength(0).
            if (_fmTray.DeviceDisabled.GetLength(0) > 0)
            {
                iconButtonDisabled.Text = GetBadgeText(_fmTray.DeviceDisabled.GetLength(0));

                // set disabled devices button visible at its place
                flowLayoutPanel.Controls.SetChildIndex(iconButtonDisabled, 6);
                iconButtonDisabled.Visible = true;
            }
            else
                iconButtonDisabled.Visible = false;
        }

        /// <summary>
        /// 1 to 99 show the number, e.g. 9 gives "9"; 100 or more gives "99+", e.g. 150; zero or
        /// below gives an empty string, though callers pass only positive counts.
        /// </summary>
        private string GetBadgeText(int nItems)
        {
            string strText = "";
            if (nItems > 0 && nItems < 100)
                return nItems.ToString();
            else if (nItems >= 100)
                return "99+";
            return strText;
        }

        //=================================================================================
        internal void CBNewEvent(Event evt)
        {
            // Badges refresh on every event, including while the settings view is open.
            UpdateEventNotificationAreas();

            // flash the window, but only once in the last 15 sec.
            if ((DateTime.Now - _dtLastCallBack).TotalSeconds > 15)
                Helper.FlashWindowEx(this);

            // in settings view do not change the event view
            if (panelMain.Controls.Count > 0 && panelMain.Controls[0].GetType() == typeof(FormSettings))
                return;

            // When alarms are active, only an alarm event can jump to its source; with only
            // warnings active, an alarm or warning can. An alarm at t=0 jumps, one at t=10 only
            // refreshes, and one at t=30 jumps again because each alarm resets the timer.
            if (_fmTray.EventAlarms != null && _fmTray.EventAlarms.Count > 0)
            {
                if (evt.Type == EventType.Alarm)
                {
                    // the first alarm or a new alarm directly switch to the view
                    if ((DateTime.Now - _dtLastCBAlarm).TotalSeconds > 15)
                        CBNewEvent_ShowEventSource(evt);
                    else
                        CBNewEvent_RefreshCurrentView(evt.RefPanel);
                }
                else
                {
                    CBNewEvent_RefreshCurrentView(evt.RefPanel);
                }
            }
            else if (_fmTray.EventWarnings != null && _fmTray.EventWarnings.Count > 0)
            {
                if (evt.Type == EventType.Alarm || evt.Type == EventType.Warning)
                {
                    // the first warn or a new warn directly switch to the view
                    if ((DateTime.Now - _dtLastCBWarning).TotalSeconds > 15)
                        CBNewEvent_ShowEventSource(evt);
                    else
                        CBNewEvent_RefreshCurrentView(evt.RefPanel);
                }
                else
                {
                    CBNewEvent_RefreshCurrentView(evt.RefPanel);
                }
            }
            else
            {
                CBNewEvent_RefreshCurrentView(evt.RefPanel);
            }
            // Timestamps update after the checks above, so they compare against the previous
            // callback; an early return for the settings view skips this and the BringToFront
            // below.
            _dtLastCallBack = DateTime.Now;
            if (evt.Type == EventType.Alarm)
                _dtLastCBAlarm = DateTime.Now;
            else if (evt.Type == EventType.Warning)
                _dtLastCBWarning = DateTime.Now;

            // Raises the form in the z-order after every handled event.
            BringToFront();
        }

        /// <summary>
        /// In the system view only its viewer refreshes; otherwise a device reference is tried
        /// before a panel reference, and the first map icon found picks the map to show.
        /// </summary>
        private void CBNewEvent_ShowEventSource(Event evt)
        {
            //search for new source of the alarm and warning
            bool bMapView = false;
            if (panelMain == null || panelMain.Controls == null || panelMain.Controls.Count == 0)
                return;

            if (panelMain.Controls[0].GetType() == typeof(FormSystemView))
            {
                ((FormSystemView)panelMain.Controls[0]).RefreshViewer();
                return;
            }

            // The filter text selects icons whose reference type is Device and whose target is
            // this device id.
            if (evt.RefDevice > 0)
            {
                //show map with device
                _fmTray.WcfProxy.QueryMapIcon(out MapIcon[] mapIcons, "typeRef=" + ((int)MapTypeRef.Device).ToString() + " AND refTo=" + evt.RefDevice.ToString());
                if (mapIcons.GetLength(0) > 0)
                {
                    bMapView = true;
                    ShowMap(mapIcons[0].RefMap);
                }
            }
            else if (evt.RefPanel > 0)
            {
                //show map with panel
                _fmTray.WcfProxy.QueryMapIcon(out MapIcon[] mapIcons, "typeRef=" + ((int)MapTypeRef.Panel).ToString() + " AND refTo=" + evt.RefPanel.ToString());
                if (mapIcons.GetLength(0) > 0)
                {
                    bMapView = true;
                    ShowMap(mapIcons[0].RefMap);
                }
            }

            // With no map found, alarm or warning events open the matching active list; other
            // events only refresh the current view.
            if (!bMapView && (evt.Type == EventType.Alarm || evt.Type == EventType.Warning))
            {
                bool bOpenEventList = true;
                if (panelMain.Controls[0].GetType() == typeof(FormSystemView))
                {
                    ((FormSystemView)panelMain.Controls[0]).RefreshViewer();
                    bOpenEventList = false;
                }

                // open alarm list if there is no map with the panel or device
                if (bOpenEventList)
                {
                    if (evt.Type == EventType.Alarm)
                        iconButtonAlarm_Click(null, null);
                    else
                        iconButtonWarning_Click(null, null);
                }
            }
            else if (!bMapView)
                CBNewEvent_RefreshCurrentView(evt.RefPanel);
        }

        /// <summary>
        /// Dispatches on the type of the view at Controls[0]; any other view type is left as it is.
        /// </summary>
        private void CBNewEvent_RefreshCurrentView(long nRefPanel)
        {
            if (panelMain == null || panelMain.Controls == null || panelMain.Controls.Count == 0)
                return;

            if (panelMain.Controls[0].GetType() == typeof(FormMapView))
            {
                ((FormMapView)panelMain.Controls[0]).RefreshMap();
            }
            else if (panelMain.Controls[0].GetType() == typeof(FormSystemView))
            {
                ((FormSystemView)panelMain.Controls[0]).RefreshViewer();
            }
            else if (panelMain.Controls[0].GetType() == typeof(FormActiveEventsView))
            {
                FormActiveEventsView fAEV = (FormActiveEventsView)panelMain.Controls[0];
                // When the shown list's type has no active events left, the view closes and the
                // map view opens in its place.
                if (fAEV.ListType == EventType.Alarm && _fmTray.EventAlarms.Count > 0)
                    fAEV.RefreshList();
                else if (fAEV.ListType == EventType.Warning && _fmTray.EventWarnings.Count > 0)
                    fAEV.RefreshList();
                else
                {
                    // close the active event view and jump to the map overview
                    iconButtonMapView_Click(null, null);
                }
            }
            else if (panelMain.Controls[0].GetType() == typeof(FormDisabledDevices))
            {
                ((FormDisabledDevices)panelMain.Controls[0]).RefreshList();
            }
        }
        //=================================================================================

        internal void ShowMap(long nMapId)
        {
            // check for mapview, if not open the mapview
            if (panelMain.Controls[0].GetType() != typeof(FormMapView))
                iconButtonMapView_Click(this, null);

            // get an instance of the map
            FormMapView fMapView = (FormMapView)panelMain.Controls[0];

            // If the current view was not a map, a fresh map view was just opened above; a
            // matching map id only refreshes, any other id loads that map.
            if (fMapView.CurrentMapId == nMapId)
                fMapView.RefreshMap();
            else
                fMapView.SetMap(nMapId);
        }

        //===========licence service======================
        private void timerCheckLicenceStatus_Tick(object sender, EventArgs e)
        {
            // Runs every 15 seconds from the designer-enabled timer, the same check run when the
            // form becomes visible.
            CheckLicenceStatus();
        }

        /// <summary>
        /// When the tray reports the status could not be updated, the label keeps its last text and
        /// colours.
        /// </summary>
        internal void CheckLicenceStatus()
        {
            // Statuses ordered below NotLicensedLibsMissing are treated as locked: a generic
            // locked text, replaced by a specific one for the known lock reasons, in bold yellow
            // on red.
            if (!_fmTray.UpdateLicenceStatus())
                return;

            //locked
            if (_fmTray.LicStatus < CALMLicenceStatus.NotLicensedLibsMissing)
            {
                licenceToolStripStatusLabel.Text = Properties.Resources.StrFormMain_LicenceLocked;
                if (_fmTray.LicStatus == CALMLicenceStatus.LockedTamperedFile)
                    licenceToolStripStatusLabel.Text = Properties.Resources.StrFormMain_LicenceLockedTampered;
                else if (_fmTray.LicStatus == CALMLicenceStatus.LockedInvalidAppType)
                    licenceToolStripStatusLabel.Text = Properties.Resources.StrFormMain_LicenceLockedInvalidAppType;
                else if (_fmTray.LicStatus == CALMLicenceStatus.LockedInvalidUID)
                    licenceToolStripStatusLabel.Text = Properties.Resources.StrFormMain_LicenceLockedInvalidUID;
                else if (_fmTray.LicStatus == CALMLicenceStatus.LockedExpired)
                    licenceToolStripStatusLabel.Text = Properties.Resources.StrFormMain_LicenceLockedExpired;
                else if (_fmTray.LicStatus == CALMLicenceStatus.LockedPartnersRejected)
                    licenceToolStripStatusLabel.Text = Properties.Resources.StrFormMain_LicenceLockedPartnersRejected;
                else if (_fmTray.LicStatus == CALMLicenceStatus.LockedInvalidAppVersion)
                    licenceToolStripStatusLabel.Text = Properties.Resources.StrFormMain_LicenceLockedInvalidAppVersion;
                licenceToolStripStatusLabel.BackColor = Color.Red;
                licenceToolStripStatusLabel.ForeColor = Color.Yellow;
                Font font = new Font(SystemFonts.DefaultFont.FontFamily, SystemFonts.DefaultFont.Size + 1, FontStyle.Bold);
                licenceToolStripStatusLabel.Font = font;
                return;
            }
            //nfr licence, days until the deadline
            if ((_fmTray.Licence.DeadlineValid && _fmTray.Licence.LicType == CALMLicenceType.NFR) || _fmTray.LicStatus == CALMLicenceStatus.NotLicensedExperimentalPeriod)
            {
                TimeSpan ts;
                // The experimental period end applies when that status is set; otherwise the NFR
                // deadline does.
                if (_fmTray.LicStatus == CALMLicenceStatus.NotLicensedExperimentalPeriod)
                    ts = _fmTray.Licence.ExperimentalPeriodEnds - DateTime.Now;
                else
                    ts = _fmTray.Licence.Deadline - DateTime.Now;
                string strMsg = "";
                // Days are rounded by Convert.ToInt32, which rounds halves to even: 4.6 days shows
                // 5, 2.5 shows 2; under one day, including a passed deadline, shows the last-day
                // text.
                if (ts.TotalDays >= 1.0)
                    strMsg = string.Format(Properties.Resources.StrFormMain_LicenceDemoDays, Convert.ToInt32(ts.TotalDays));
                else
                    strMsg = Properties.Resources.StrFormMain_LicenceDemoLastDay;
                licenceToolStripStatusLabel.Text = strMsg;
                licenceToolStripStatusLabel.BackColor = Color.Yellow;
                licenceToolStripStatusLabel.ForeColor = SystemColors.ControlText;
                Font font = new Font(SystemFonts.DefaultFont.FontFamily, SystemFonts.DefaultFont.Size + 1, FontStyle.Bold);
                licenceToolStripStatusLabel.Font = font;
                return;
            }
            //all ok
            licenceToolStripStatusLabel.Text = string.Format(Properties.Resources.StrFormMain_LicenceOK, _fmTray.Licence.ClientName);
            licenceToolStripStatusLabel.BackColor = SystemColors.Control;
            licenceToolStripStatusLabel.ForeColor = SystemColors.ControlText;
            licenceToolStripStatusLabel.Font = SystemFonts.DefaultFont;
        }
    }
}
