/*
 * Adds behaviour to the settings page: it puts localized text on the designer's controls, shows
 * version and licence details, switches the interface language, and runs backup, restore, factory
 * reset and notification settings through the server proxy held by _fmTray. Backup and restore
 * share one BackgroundWorker. The click handler fills a BackupData or RestoreData object, starts
 * the worker and then opens its FormWait modally. The worker waits until a FormWait is open, makes
 * the server calls and writes its outcome into that same object. The completion handler sets
 * CanClose on the form, and the click handler then reads Ret and ErrorMsg to choose its message
 * box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Globalization;
using IxdeRia.WCF;
using System.ServiceModel;
using System.Linq;

namespace IxdeRia
{
    public partial class UCSettingsGeneral : UserControl
    {
        /// <summary>
        /// Owner window object through which every server call, licence query and main-form action
        /// is reached.
        /// </summary>
        FormTray _fmTray;
        /// <summary>
        /// A single worker serves both backup and restore; bwCmd_DoWork tells them apart by the
        /// runtime type of the argument.
        /// </summary>
        private BackgroundWorker _bw = new BackgroundWorker();

        /// <summary>
        /// Shared between the UI thread and the worker for one backup; Ret stays -1 unless
        /// BackupSystem overwrites it, and a non-empty ErrorMsg marks a local copy failure.
        /// </summary>
        internal class BackupData
        {
            internal FormWait Form;
            internal string FileNameFromServer = "";
            internal string FileNameLocal = "";
            internal string ErrorMsg = "";
            internal int Ret = -1;
        }
        /// <summary>
        /// Shared state for one restore; Ret keeps -1 when the upload fails and RestoreSystem is
        /// skipped, so the caller still reports an error.
        /// </summary>
        internal class RestoreData
        {
            internal FormWait Form;
            internal string FileName = "";
            internal string ErrorMsg = "";
            internal int Ret = -1;
        }
        /// <summary>
        /// Localized resource strings replace the designer's fixed texts, so the designer values
        /// only matter where no resource is assigned.
        /// </summary>
        public UCSettingsGeneral(FormTray fmTray)
        {
            _fmTray = fmTray;
            InitializeComponent();

            // General
            labelGeneralConfig.Text = Properties.Resources.StrUCSettingsGeneral_ConfigGrp;
            btBackup.Text = Properties.Resources.StrUCSettingsGeneral_Backup;
            btRestore.Text = Properties.Resources.StrUCSettingsGeneral_Restore;
            btSMTP.Text = Properties.Resources.StrUCSettingsGeneral_SMTPNotify;
            btSMS.Text = Properties.Resources.StrUCSettingsGeneral_SMSNotify;
            btFactoryReset.Text = Properties.Resources.StrUCSettingsGeneral_FactoryReset;
            // Licence
            labelLicense.Text = Properties.Resources.StrUCSettingsGeneral_LicenseGrp;
            label1.Text = Properties.Resources.StrUCSettingsGeneral_LicTo;
            label2.Text = Properties.Resources.StrUCSettingsGeneral_AppID;
            lbNumPanels.Text = Properties.Resources.StrUCSettingsGeneral_AldPanels;
            btUpdate.Text = Properties.Resources.StrUCSettingsGeneral_UpgradeLic;
            lbLicenseDate.Text = Properties.Resources.StrUCSettingsGeneral_LicenseValDate;
            // About
            labelAbout.Text = Properties.Resources.StrUCSettingsGeneral_AboutGrp;
            lbCopyright.Text = lbCopyright.Text.Replace("XXXX", DateTime.Now.Year.ToString());
            lbVersionTitle.Text = IxdeRia.Properties.Resources.StrUCSettingsGeneral_SoftVersion;
            lbDateTitle.Text = IxdeRia.Properties.Resources.StrUCSettingsGeneral_ReleaseDate;

            // When _fmTray._nOEMId is 1 the about title is replaced by a different fixed product
            // name; any other value keeps the designer title.
            if (_fmTray._nOEMId == 1)
            {
                lbAboutTitle.Text = "NORBETRA Fire Monitor";
            }

            // Handlers are attached once here, so every later RunWorkerAsync call reuses them.
            _bw.DoWork += bwCmd_DoWork;
            _bw.RunWorkerCompleted += bwCmd_RunWorkerCompleted;
        }

        private void UCSettingsGeneral_Load(object sender, EventArgs e)
        {
            // The release date shown is the last write time of the running assembly file, not a
            // value stored in the build.
            DateTime dateTime = System.IO.File.GetLastWriteTime(System.Reflection.Assembly.GetExecutingAssembly().Location);
            lbVersion.Text = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            lbReleaseDate.Text = dateTime.ToShortDateString();

            // Licence fields are filled before the language list is built, because the culture
            // checks below return early.
            LicenseInfo();

            // Languages
            cbLanguage.Items.Add("English");
            cbLanguage.Items.Add("Português");
            cbLanguage.Items.Add("Norsk");
            cbLanguage.Items.Add("Suomi");
            cbLanguage.Items.Add("Svenska");
            cbLanguage.Items.Add("Türkçe");
            cbLanguage.Items.Add("Lietuvių kalba");
            cbLanguage.Items.Add("українська");

            // Setting SelectedIndex raises cbLanguage_SelectedIndexChanged, but ChangeCulture
            // returns at once because the chosen language already matches the current UI culture,
            // so the main form is not reopened. Index order must match the Items list above, for
            // example Svenska is item 4.
            if (CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("pt").TwoLetterISOLanguageName)) { cbLanguage.SelectedIndex = 1; return; }
            if (CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("no").TwoLetterISOLanguageName)) { cbLanguage.SelectedIndex = 2; return; }
            if (CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("fi").TwoLetterISOLanguageName)) { cbLanguage.SelectedIndex = 3; return; }
            if (CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("sv").TwoLetterISOLanguageName)) { cbLanguage.SelectedIndex = 4; return; }
            if (CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("tr").TwoLetterISOLanguageName)) { cbLanguage.SelectedIndex = 5; return; }
            if (CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("lt").TwoLetterISOLanguageName)) { cbLanguage.SelectedIndex = 6; return; }
            if (CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("uk").TwoLetterISOLanguageName)) { cbLanguage.SelectedIndex = 7; return; }

            // English is the fallback, so the handler is detached while index 0 is set. This keeps
            // an unlisted culture from triggering a switch to English on load.
            cbLanguage.SelectedIndexChanged -= cbLanguage_SelectedIndexChanged;
            cbLanguage.SelectedIndex = 0;
            cbLanguage.SelectedIndexChanged += cbLanguage_SelectedIndexChanged;
        }
        #region General

        /// <summary>
        /// Maps the visible item text back to a two-letter culture code; the strings must match the
        /// Items list in UCSettingsGeneral_Load exactly, and any other text does nothing.
        /// </summary>
        private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbLanguage.Text == "English") { ChangeCulture("en"); return; }
            if (cbLanguage.Text == "Português") { ChangeCulture("pt"); return; }
            if (cbLanguage.Text == "Norsk") { ChangeCulture("no"); return; }
            if (cbLanguage.Text == "Suomi") { ChangeCulture("fi"); return; }
            if (cbLanguage.Text == "Svenska") { ChangeCulture("sv"); return; }
            if (cbLanguage.Text == "Türkçe") { ChangeCulture("tr"); return; }
            if (cbLanguage.Text == "Lietuvių kalba") { ChangeCulture("lt"); return; }
            if (cbLanguage.Text == "українська") { ChangeCulture("uk"); return; }
        }

        /// <summary>
        /// Switching language closes the main form and lets _fmTray rebuild the interface in the
        /// new culture.
        /// </summary>
        private void ChangeCulture(string sLang)
        {
            // Comparing two-letter names means a request for the language already in use does
            // nothing, for example choosing "Norsk" while the UI culture is already Norwegian.
            if (CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo(sLang).TwoLetterISOLanguageName))
            { return; }

            // Size and location are copied to _fmTray before Close, while the form still holds
            // them, so the rebuilt main form can reuse them.
            _fmTray.SizeFormMain = _fmTray._fmMain.Size;
            _fmTray.LocationFormMain = _fmTray._fmMain.Location;
            // The connection-lost handler is detached before closing so the proxy stops calling
            // into the form being closed.
            _fmTray.WcfProxy.OnConnectionLost -= _fmTray._fmMain.WcfConnectionLost;
            _fmTray._fmMain.Close();

            _fmTray.ChangeCulture(sLang);
        }

        #endregion

        #region Licence
        /// <summary>
        /// The flag passed tells FormLicenceData whether a licence is currently in force: false for
        /// either not-licensed status, true for every other status.
        /// </summary>
        private void btUpdate_Click(object sender, EventArgs e)
        {
            FormLicenceData fmLic = new FormLicenceData(_fmTray, _fmTray.LicStatus != CALMLicenceStatus.NotLicensed && _fmTray.LicStatus != CALMLicenceStatus.NotLicensedExperimentalPeriod);
            fmLic.ShowDialog();
            // Refreshes the fields after the dialog, since the licence may have been changed
            // there.
            LicenseInfo();
        }

        private void LicenseInfo()
        {
            // The status check runs first so that LicStatus and Licence are current before they
            // are read into the read-only boxes.
            _fmTray._fmMain.CheckLicenceStatus();
            tbLicenceTo.Text = _fmTray.Licence.ClientName;
            tbAppId.Text = _fmTray.Licence.AppID;

            tbNumPanels.Text = _fmTray.GetLicenceLimits("FB").ToString();
            tbLicenseDate.Text = _fmTray.Licence.Deadline.ToShortDateString();

            // Both not-licensed statuses relabel the button for setting a licence; any other
            // status shows the upgrade text.
            if (_fmTray.LicStatus == CALMLicenceStatus.NotLicensed || _fmTray.LicStatus == CALMLicenceStatus.NotLicensedExperimentalPeriod)
            {
                btUpdate.Text = Properties.Resources.StrUCSettingsGeneral_SetLic;
                return;
            }

            btUpdate.Text = Properties.Resources.StrUCSettingsGeneral_UpgradeLic;
        }
        #endregion

        #region Backup/Restore
        private void btBackup_Click(object sender, EventArgs e)
        {
            DateTime t = DateTime.Now;
            // The default name embeds the current time; at 14:05:09 the part after '#' is
            // "14_05_09".
            string filename = "FireMonitor_" + t.ToString("dd_MM_yyyy#HH_mm_ss");
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Backup |*.bak";
            saveFileDialog.FileName = filename;
            saveFileDialog.Title = IxdeRia.Properties.Resources.StrUCSettingsGeneral_BakRes_DlgBak;
            // Cancelling the dialog or returning an empty name starts no backup.
            if (saveFileDialog.ShowDialog() != DialogResult.OK || saveFileDialog.FileName.Length == 0)
            { return; }

            BackupData data = new BackupData();
            data.Form = new FormWait(_fmTray);
            data.FileNameLocal = saveFileDialog.FileName;

            // The worker starts before the modal dialog because ShowDialog blocks this thread
            // until the wait form closes; the worker itself waits for that form to open.
            _bw.RunWorkerAsync(data);

            data.Form.labelMain.Text = IxdeRia.Properties.Resources.StrUCSettingsGeneral_BakRes_BakInPrg;
            data.Form.ShowDialog();

            // A local copy error takes priority in the message; otherwise the nonzero server
            // return code is shown.
            if (data.Ret != 0 || data.ErrorMsg.Length > 0)
            {
                string sLog = "";
                if (data.ErrorMsg.Length > 0)
                { sLog = string.Format(IxdeRia.Properties.Resources.StrUCSettingsGeneral_BakRes_BakErr, data.ErrorMsg); }
                else
                { sLog = string.Format(IxdeRia.Properties.Resources.StrUCSettingsGeneral_BakRes_BakErr, data.Ret.ToString()); }
                MessageBox.Show(sLog, _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show(IxdeRia.Properties.Resources.StrUCSettingsGeneral_BakRes_BakOk, _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btRestore_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Backup |*.bak";
            dlg.Title = IxdeRia.Properties.Resources.StrUCSettingsGeneral_BakRes_DlgRes;
            if (dlg.ShowDialog() != DialogResult.OK || dlg.FileName.Length == 0)
            { return; }

            RestoreData data = new RestoreData();
            data.Form = new FormWait(_fmTray);
            data.FileName = dlg.FileName;

            // Same handshake as backup: start the worker, then block on the wait form until the
            // completion handler sets CanClose.
            _bw.RunWorkerAsync(data);

            data.Form.labelMain.Text = IxdeRia.Properties.Resources.StrUCSettingsGeneral_BakRes_ResInPrg;
            data.Form.ShowDialog();

            if (data.Ret != 0)
            {
                string sLog = "";
                // Codes of -200 and below carry a year count: Ret -203 gives nYears = -200 -
                // (-203) = 3 in the licence warning. Codes above -200 are shown as plain errors.
                if (data.Ret <= -200)
                {
                    int nYears = -200 - data.Ret;
                    sLog = string.Format(IxdeRia.Properties.Resources.StrUCSettingsGeneral_BakRes_ResIvLicence, nYears);
                    MessageBox.Show(sLog, _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    if (data.ErrorMsg.Length > 0)
                    { sLog = string.Format(IxdeRia.Properties.Resources.StrUCSettingsGeneral_BakRes_ResErr, data.ErrorMsg); }
                    else
                    { sLog = string.Format(IxdeRia.Properties.Resources.StrUCSettingsGeneral_BakRes_ResErr, data.Ret.ToString()); }
                    MessageBox.Show(sLog, _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The notification areas are refreshed after a failed restore as well as after a
                // successful one.
                _fmTray._fmMain.UpdateEventNotificationAreas();
                return;
            }

            MessageBox.Show(IxdeRia.Properties.Resources.StrUCSettingsGeneral_BakRes_ResOk1 + "\n\n" + IxdeRia.Properties.Resources.StrUCSettingsGeneral_BakRes_ResOk2,
                            _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);

            // After a successful restore the user is logged out before the notification areas are
            // refreshed.
            _fmTray._fmMain.LogoutProcedure();
            _fmTray._fmMain.UpdateEventNotificationAreas();
        }

        /// <summary>
        /// Runs on the worker thread and only fills the data object; all dialogs and messages stay
        /// with the click handlers on the UI thread.
        /// </summary>
        private void bwCmd_DoWork(object sender, DoWorkEventArgs e)
        {
            // Backup
            if (e.Argument.GetType() == typeof(BackupData))
            {
                BackupData data = (BackupData)e.Argument;
                data.Ret = -1;
                // Polls every 100 ms until a FormWait is open, so CanClose is never set before the
                // modal form has been shown.
                while (!Application.OpenForms.OfType<FormWait>().Any())//Espera que exista um FormWait aberto
                { Thread.Sleep(100); }

                // BackupSystem reports the server-side file name and return code through the data
                // object's fields.
                _fmTray.WcfProxy.BackupSystem(out data.FileNameFromServer, out data.Ret);
                // The file is fetched and copied only when the server reports 0; otherwise Ret
                // keeps the server code and ErrorMsg stays empty.
                if (data.Ret == 0)
                {
                    Stream fileStream;
                    _fmTray.WcfProxy.GetFile(data.FileNameFromServer, out fileStream);
                    try
                    {
                        // File.Create overwrites any existing file at the chosen path; a copy
                        // failure is stored in ErrorMsg instead of being thrown.
                        using (FileStream fs = System.IO.File.Create(data.FileNameLocal))
                            fileStream.CopyTo(fs);
                    }
                    catch (Exception ex)
                    {
                        data.ErrorMsg = ex.Message;
                    }
                    if (fileStream != null)
                    { fileStream.Close(); }
                }
                // Returning the same object as the result lets the completion handler reach its
                // wait form.
                e.Result = data;
                return;
            }

            // Restore
            if (e.Argument.GetType() == typeof(RestoreData))
            {
                RestoreData data = (RestoreData)e.Argument;
                while (!Application.OpenForms.OfType<FormWait>().Any())//Espera que exista um FormWait aberto
                { Thread.Sleep(100); }

                // Any failure while reading or uploading the chosen file is stored in ErrorMsg. A
                // non-empty ErrorMsg skips RestoreSystem, so Ret stays at -1.
                try
                {
                    Stream stream = File.OpenRead(data.FileName);
                    // The upload places the file under the server's Backup folder, and
                    // RestoreSystem is then given only the bare file name.
                    if (stream == null)
                    { data.ErrorMsg = Properties.Resources.StrUCSettingsMap_FileError; }
                    else
                    {
                        // Put configuration file to Webserver and restore BD with the configuration
                        if (_fmTray.WcfProxy.PutFile("Backup\\" + Path.GetFileName(data.FileName), stream) != CommunicationResult.Ok)
                        { data.ErrorMsg = Properties.Resources.StrUCSettingsMap_UploadError; }
                    }
                    if (stream != null)
                    { stream.Close(); }
                }
                catch (Exception ex)
                { data.ErrorMsg = ex.Message; }

                // If not had some error, restoring...
                if (data.ErrorMsg.Length == 0)
                { _fmTray.WcfProxy.RestoreSystem(System.IO.Path.GetFileName(data.FileName), out data.Ret); }

                e.Result = data;
            }
        }

        /// <summary>
        /// Runs on the UI thread; setting CanClose on the wait form ends the ShowDialog call that
        /// the click handler is blocked on.
        /// </summary>
        private void bwCmd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result.GetType() == typeof(BackupData))
            {
                BackupData data = (BackupData)e.Result;
                data.Form.CanClose = true;
            }
            if (e.Result.GetType() == typeof(RestoreData))
            {
                RestoreData data = (RestoreData)e.Result;
                data.Form.CanClose = true;
            }
        }
        #endregion

        /// <summary>
        /// SMTP settings are stored as named server variables, read into FormSMTP and written back
        /// only when the dialog returns OK.
        /// </summary>
        private void btSMTP_Click(object sender, EventArgs e)
        {
            FormSMTP fmSMTP = new FormSMTP(_fmTray);
            string sValue = "";

            _fmTray.WcfProxy.GetVariable("SMTPServerAddress", out sValue);
            fmSMTP.tbAddress.Text = sValue;

            _fmTray.WcfProxy.GetVariable("SMTPServerPort", out sValue);
            // An empty or non-positive stored port falls back to 587; a stored "25" gives 25.
            if (sValue.Length == 0)
            { fmSMTP.nupPort.Value = 587; }
            else
            { fmSMTP.nupPort.Value = (Convert.ToInt32(sValue) > 0 ? Convert.ToInt32(sValue) : 587); }

            _fmTray.WcfProxy.GetVariable("SMTPUseSSL", out sValue);
            // With no stored SSL flag the box is checked unless the port is 25, so a stored port
            // of 25 with no flag leaves SSL off.
            if (sValue.Length == 0)
            { fmSMTP.cbUseSSL.Checked = fmSMTP.nupPort.Value != 25; }
            else
            { fmSMTP.cbUseSSL.Checked = Convert.ToBoolean(sValue); }

            _fmTray.WcfProxy.GetVariable("SMTPUser", out sValue);
            fmSMTP.tbEmailAddress.Text = sValue;

            _fmTray.WcfProxy.GetVariable("SMTPPassword", out sValue);
            // The password is stored encrypted and decrypted only when a value exists; on OK it is
            // encrypted again before storing.
            if (sValue.Length > 0)
            { fmSMTP.tbEmailPassword.Text = Belvofen.QUANOMEX.Utils.Crypto.DecryptingString(sValue); }

            if (fmSMTP.ShowDialog() != DialogResult.OK)
            { return; }

            // All five variables are written on OK, including ones the user did not change.
            _fmTray.WcfProxy.SetVariable("SMTPServerAddress", fmSMTP.tbAddress.Text);
            _fmTray.WcfProxy.SetVariable("SMTPServerPort", fmSMTP.nupPort.Value.ToString());
            _fmTray.WcfProxy.SetVariable("SMTPUseSSL", fmSMTP.cbUseSSL.Checked.ToString());
            _fmTray.WcfProxy.SetVariable("SMTPUser", fmSMTP.tbEmailAddress.Text);
            sValue = Belvofen.QUANOMEX.Utils.Crypto.EncryptingString(fmSMTP.tbEmailPassword.Text);
            _fmTray.WcfProxy.SetVariable("SMTPPassword", sValue);
        }

        /// <summary>
        /// The SMS API key is kept encrypted in one server variable and follows the same decrypt,
        /// edit and encrypt steps as the SMTP password.
        /// </summary>
        private void btSMS_Click(object sender, EventArgs e)
        {
            string sValue = "";

            _fmTray.WcfProxy.GetVariable("SMSClickatellAPIKey", out sValue);
            FormSMS fmSMS = new FormSMS(_fmTray);
            if (sValue.Length > 0)
            { fmSMS.tbAPIKey.Text = Belvofen.QUANOMEX.Utils.Crypto.DecryptingString(sValue); }

            if (fmSMS.ShowDialog() != DialogResult.OK)
            { return; }

            sValue = Belvofen.QUANOMEX.Utils.Crypto.EncryptingString(fmSMS.tbAPIKey.Text);
            _fmTray.WcfProxy.SetVariable("SMSClickatellAPIKey", sValue);
        }

        /// <summary>
        /// Resets the server only after an explicit Yes; any other answer returns before any server
        /// call.
        /// </summary>
        private void btFactoryReset_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Properties.Resources.StrUCSettingsGeneral_FcatoryReset_MB_Ask1 + "\n\n" + IxdeRia.Properties.Resources.StrUCSettingsGeneral_FcatoryReset_MB_Ask2,
                                _fmTray.GetApplicationTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
            { return; }

            _fmTray.WcfProxy.FactoryResetSystem();

            MessageBox.Show(IxdeRia.Properties.Resources.StrUCSettingsGeneral_FactoryReset_ResOk1 + "\n\n" + IxdeRia.Properties.Resources.StrUCSettingsGeneral_FactoryReset_ResOk2
                , _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);

            // As after a restore, the user is logged out and the notification areas are refreshed
            // once the reset is reported.
            _fmTray._fmMain.LogoutProcedure();
            _fmTray._fmMain.UpdateEventNotificationAreas();

        }
    }
}
