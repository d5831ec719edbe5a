/*
 * Shows the notification rules held by the service in a grid and lets the user add, edit and
 * delete them. FillList queries systems, panels, devices, notifications and notification targets
 * through the tray form's proxy, caches them in fields, and builds one row per notification, with
 * the notification stored in the row's Tag. The Load handler must add the six columns before the
 * first FillList, because every row adds its cells in that same column order. Add and edit open a
 * modal dialog and reload the grid only when it returns OK. Delete removes the targets and then
 * the notification through the proxy, and drops the grid row without a reload.
 */
#region Using

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ServiceModel;
using FontAwesome.Sharp;
using IxdeRia.WCF;

#endregion

namespace IxdeRia
{
    public partial class UCSettingsNotifications : UserControl
    {
        #region Construction and Destruction

        /// <summary>
        /// The tray form is kept first so the handlers can reach its proxy and application title;
        /// the grid setup after InitializeComponent needs the designer-created controls.
        /// </summary>
        public UCSettingsNotifications(FormTray fmTray)
        {
            _fmTray = fmTray;

            InitializeComponent();

            //disable selection because of HeadersVisualStyles
            dgvNotifications.EnableHeadersVisualStyles = false;
            // With visual styles off the header uses its own cell style, so giving the selection
            // colour the normal back colour keeps a selected header from looking highlighted.
            dgvNotifications.ColumnHeadersDefaultCellStyle.SelectionBackColor = dgvNotifications.ColumnHeadersDefaultCellStyle.BackColor;

            // Combined icon for notifications that carry both the alarm and the warning flag,
            // built once and reused by every such row: fire in pixels 0 to 23, triangle in 24 to
            // 47 of a 48 by 24 bitmap.
            _imageFireWarning = new Bitmap(48, 24);
            using (var g= System.Drawing.Graphics.FromImage(_imageFireWarning))
            {
                // Clearing to transparent keeps the area around the glyphs showing the grid's cell
                // colour instead of a filled background.
                g.Clear(System.Drawing.Color.Transparent);
                g.DrawImage(FontAwesome.Sharp.IconChar.Fire.ToBitmap(Color.Red, 24), new Rectangle(0, 0, 24, 24));
                g.DrawImage(FontAwesome.Sharp.IconChar.ExclamationTriangle.ToBitmap(Color.Orange, 24), new Rectangle(24, 0, 24, 24));
            }
            // Same layout as the combined icon but all gray, used when the notification is
            // disabled.
            _imageFireWarningDisabled = new Bitmap(48, 24);
            using (var g = System.Drawing.Graphics.FromImage(_imageFireWarningDisabled))
            {
                g.Clear(System.Drawing.Color.Transparent);
                g.DrawImage(FontAwesome.Sharp.IconChar.Fire.ToBitmap(Color.Gray, 24), new Rectangle(0, 0, 24, 24));
                g.DrawImage(FontAwesome.Sharp.IconChar.ExclamationTriangle.ToBitmap(Color.Gray, 24), new Rectangle(24, 0, 24, 24));
            }
        }
        #endregion

        #region Member Variables
        /// <summary>
        /// Source of the service proxy used for every query, update and delete, and of the message
        /// box title.
        /// </summary>
        private FormTray _fmTray;
        /// <summary>
        /// These cached arrays are replaced by every FillList call; the delete handler reads the
        /// targets from the copy made by the last reload.
        /// </summary>
        private QUANOMEXSystem[] _listSysConnections;
        private WCF.Panel[] _listPanel;
        private Device[] _listDevice;
        private Notification[] _listNotification;
        private NotificationTarget[] _listNotificationTarget;
        private Bitmap _imageFireWarning;
        private Bitmap _imageFireWarningDisabled;
        #endregion

        #region Event Handler
        /// <summary>
        /// Columns are built here in the order image, description, system, panel, device,
        /// recipients; FillList adds cells in that exact order and sorts on index 1, the
        /// description.
        /// </summary>
        private void UCSettingsNotifications_Load(object sender, EventArgs e)
        {
            //image column
            DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
            imageColumn.HeaderText = "";
            imageColumn.Width = 50;
            imageColumn.ValuesAreIcons = true;
            dgvNotifications.Columns.Add(imageColumn);

            DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();
            textColumn.ReadOnly = true;
            textColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            textColumn.HeaderText = Properties.Resources.StrGen_Description;
            textColumn.Width = 250;
            dgvNotifications.Columns.Add(textColumn);

            textColumn = new DataGridViewTextBoxColumn();
            textColumn.ReadOnly = true;
            textColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            textColumn.HeaderText = Properties.Resources.StrColHdr_System;
            textColumn.Width = 200;
            dgvNotifications.Columns.Add(textColumn);

            textColumn = new DataGridViewTextBoxColumn();
            textColumn.ReadOnly = true;
            textColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            textColumn.HeaderText = Properties.Resources.StrColHdr_Panel;
            textColumn.Width = 200;
            dgvNotifications.Columns.Add(textColumn);

            textColumn = new DataGridViewTextBoxColumn();
            textColumn.ReadOnly = true;
            textColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            textColumn.HeaderText = Properties.Resources.StrColHdr_Device;
            textColumn.Width = 200;
            dgvNotifications.Columns.Add(textColumn);

            textColumn = new DataGridViewTextBoxColumn();
            textColumn.ReadOnly = true;
            textColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            textColumn.HeaderText = Properties.Resources.StrGen_Recipients;
            // The recipients column takes whatever width the fixed-width columns leave over.
            textColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvNotifications.Columns.Add(textColumn);

            // The first load selects row 0 when the grid is not empty.
            FillList(0);
        }

        /// <summary>
        /// Rebuilds every row from freshly queried data, then selects the row at nSelRow, an index
        /// into the sorted order that must be below the row count.
        /// </summary>
        private void FillList(int nSelRow)
        {
            dgvNotifications.Rows.Clear();

            _fmTray.WcfProxy.QuerySystem(out _listSysConnections, "");

            _fmTray.WcfProxy.QueryPanel(out _listPanel, "");

            _fmTray.WcfProxy.QueryDevice(out _listDevice, "");

            _fmTray.WcfProxy.QueryNotification(out _listNotification, "");

            _fmTray.WcfProxy.QueryNotificationTarget(out _listNotificationTarget, "");

            // Every cell gets the notification as its Tag as well as the row.
            foreach (Notification notification in _listNotification)
            {
                var row = new DataGridViewRow();
                row.Tag = notification;
                row.Height = 28;

                DataGridViewImageCell imageCell = new DataGridViewImageCell();
                // Both flags give the combined icon; only Alarm gives the fire; any other case,
                // including neither flag set, falls to the warning triangle. Disabled switches
                // each variant to gray.
                if (notification.Alarm && notification.Warning) 
                {
                    imageCell.Value = notification.Disabled ? _imageFireWarningDisabled : _imageFireWarning;
                }
                else if (notification.Alarm)
                {
                    imageCell.Value = FontAwesome.Sharp.IconChar.Fire.ToBitmap(notification.Disabled ? Color.Gray : Color.Red, 24);
                }
                else
                {
                    imageCell.Value = FontAwesome.Sharp.IconChar.ExclamationTriangle.ToBitmap(notification.Disabled ? Color.Gray : Color.Orange, 24);
                }
                row.Cells.Add(imageCell);

                var cell = new DataGridViewTextBoxCell();
                cell.Tag = notification;
                cell.Value = notification.Description;
                row.Cells.Add(cell);

                cell = new DataGridViewTextBoxCell();
                cell.Tag = notification;
                // A reference of 0 or less leaves the cell without a value; the same rule holds
                // for panel and device below.
                if (notification.RefSystem > 0)
                {
                    QUANOMEXSystem system = _listSysConnections.FirstOrDefault(s => s.Id == notification.RefSystem);
                    if (system.Id> 0)
                    {
                        cell.Value = system.Description;
                    }
                }
                row.Cells.Add(cell);

                cell = new DataGridViewTextBoxCell();
                cell.Tag = notification;
                if (notification.RefPanel > 0)
                {
                    WCF.Panel panel = _listPanel.FirstOrDefault(s => s.Id == notification.RefPanel);
                    if (panel.Id > 0)
                    {
                        cell.Value = panel.Description;
                    }
                }
                row.Cells.Add(cell);

                cell = new DataGridViewTextBoxCell();
                cell.Tag = notification;
                if (notification.RefDevice > 0)
                {
                    WCF.Device device = _listDevice.FirstOrDefault(s => s.Id == notification.RefDevice);
                    if (device.Id > 0)
                    {
                        // A device's text goes through its own panel to that panel's system, since
                        // the address label needs the panel number plus the system's loops per
                        // panel and loop presentation, followed by the device description.
                        WCF.Panel panel = _listPanel.FirstOrDefault(s => s.Id == device.RefPanel);
                        WCF.QUANOMEXSystem system = _listSysConnections.FirstOrDefault(s => s.Id == panel.RefSystem);
                        cell.Value = $"{Helper.GetDeviceAddressLabel(panel.PanelNumber, device, system.LoopsPerPanel, system.LoopPresentation)} {device.Description}";
                    }
                }
                row.Cells.Add(cell);

                cell = new DataGridViewTextBoxCell();
                cell.Tag = notification;
                // Recipient addresses are joined with commas and no spaces, e.g. targets with
                // addresses a and b give "a,b"; a notification without targets shows an empty
                // cell.
                string targetString = "";
                var targetList = _listNotificationTarget.Where(rec => rec.RefNotification == notification.Id);
                if (targetList != null)
                {
                    foreach (NotificationTarget target in targetList)
                    {
                        if (targetString.Length > 0)
                        {
                            targetString += ",";
                        }
                        targetString += target.Address;
                    }
                }
                cell.Value = targetString;
                row.Cells.Add(cell);

                dgvNotifications.Rows.Add(row);
            }
            // Rows are added in the order the service returned them, then sorted ascending by
            // description, so nSelRow refers to the position after sorting.
            dgvNotifications.Sort(dgvNotifications.Columns[1], ListSortDirection.Ascending);

            if (dgvNotifications.Rows.Count > 0)
            {
                dgvNotifications.CurrentCell = dgvNotifications.Rows[nSelRow].Cells[0];
                dgvNotifications.Rows[nSelRow].Selected = true;
            }
        }

        private void iconButtonAddNot_Click(object sender, EventArgs e)
        {
            // A new, empty notification is handed to the dialog; after OK the grid reloads and the
            // first sorted row is selected.
            FormNotification fmNotification = new FormNotification(_fmTray, new Notification());
            if (fmNotification.ShowDialog() != DialogResult.OK)
                return;
            FillList(0);
        }

        private void iconButtonDeleteNot_Click(object sender, EventArgs e)
        {
            // Both guards return when there is no current row to delete.
            if (dgvNotifications.Rows.Count == 0)
                return;
            if (dgvNotifications.CurrentCell.RowIndex < 0)
                return;

            Notification notification = (Notification)dgvNotifications.Rows[dgvNotifications.CurrentCell.RowIndex].Tag;

            if (MessageBox.Show(Properties.Resources.StrUCSettingsNotifications_MB_DelAsk, _fmTray.GetApplicationTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // The targets pointing at this notification are deleted before the notification
            // itself, so none is left referring to a removed Id.
            var targetList = _listNotificationTarget.Where(s => s.RefNotification == notification.Id).ToArray();
            foreach (var item in targetList)
            {
                _fmTray.WcfProxy.DeleteNotificationTarget(item);
            }

            _fmTray.WcfProxy.DeleteNotification(notification);
            // Only the grid row is removed; the cached arrays keep the deleted entries until the
            // next FillList.
            dgvNotifications.Rows.RemoveAt(dgvNotifications.CurrentCell.RowIndex);
        }

        private void iconButtonEditNot_Click(object sender, EventArgs e)
        {
            if (dgvNotifications.Rows.Count == 0)
                return;
            if (dgvNotifications.CurrentCell.RowIndex < 0)
                return;

            // The old row is kept because its Tag still holds the edited notification's Id after
            // the grid has been rebuilt.
            DataGridViewRow row=dgvNotifications.Rows[dgvNotifications.CurrentCell.RowIndex];

            FormNotification fmNotification = new FormNotification(_fmTray, (Notification)row.Tag);
            if (fmNotification.ShowDialog() != DialogResult.OK)
                return;

            // Reloading first selects the old index, but a changed description can move the row in
            // the sort, so the loop moves the current cell to the row with the same Id. Example:
            // the row at index 2 is renamed so it sorts first; FillList selects index 2, then the
            // loop sets the current cell to index 0.
            FillList(dgvNotifications.CurrentCell.RowIndex);
            foreach (DataGridViewRow rowFilled in dgvNotifications.Rows)
                if (((Notification)rowFilled.Tag).Id == ((Notification)row.Tag).Id)
                    dgvNotifications.CurrentCell = rowFilled.Cells[0];
        }

        private void btSMTP_Click(object sender, EventArgs e)
        {
            FormSMTP fmSMTP = new FormSMTP(_fmTray);

            string strValue = "";
            
            _fmTray.WcfProxy.GetVariable("SMTPServerAddress", out strValue);
            fmSMTP.tbAddress.Text = strValue;

            _fmTray.WcfProxy.GetVariable("SMTPServerPort", out strValue);
            if (strValue.Length == 0)
            {
                fmSMTP.nupPort.Value = 587;
            }
            else
            {
                fmSMTP.nupPort.Value = Convert.ToInt32(strValue) > 0 ? Convert.ToInt32(strValue) : 587;
            }
            _fmTray.WcfProxy.GetVariable("SMTPUseSSL", out strValue);
            if (strValue.Length == 0)
            {
                fmSMTP.cbUseSSL.Checked = fmSMTP.nupPort.Value != 25;
            }
            else
            {
                fmSMTP.cbUseSSL.Checked = Convert.ToBoolean(strValue);
            }
            _fmTray.WcfProxy.GetVariable("SMTPUser", out strValue);
            fmSMTP.tbEmailAddress.Text = strValue;

            _fmTray.WcfProxy.GetVariable("SMTPPassword", out strValue);
            if (strValue.Length > 0)
            {
                fmSMTP.tbEmailPassword.Text = Belvofen.QUANOMEX.Utils.Crypto.DecryptingString(strValue);
            }

            if (fmSMTP.ShowDialog() != DialogResult.OK)
                return;

            _fmTray.WcfProxy.SetVariable("SMTPServerAddress", fmSMTP.tbAddress.Text);
            _fmTray.WcfProxy.SetVariable("SMTPServerPort", fmSMTP.nupPort.Value.ToString());
            _fmTray.WcfProxy.SetVariable("SMTPUseSSL", fmSMTP.cbUseSSL.Checked.ToString());
            _fmTray.WcfProxy.SetVariable("SMTPUser", fmSMTP.tbEmailAddress.Text);

            strValue = Belvofen.QUANOMEX.Utils.Crypto.EncryptingString(fmSMTP.tbEmailPassword.Text);
            _fmTray.WcfProxy.SetVariable("SMTPPassword", strValue);
        }

        private void btSMS_Click(object sender, EventArgs e)
        {
            string strValue = "";
            _fmTray.WcfProxy.GetVariable("SMSClickatellAPIKey", out strValue);

            FormSMS fmSMS = new FormSMS(_fmTray);
            if (strValue.Length > 0)
            {
                fmSMS.tbAPIKey.Text = Belvofen.QUANOMEX.Utils.Crypto.DecryptingString(strValue);
            }
            if (fmSMS.ShowDialog() != DialogResult.OK)
                return;

            strValue = Belvofen.QUANOMEX.Utils.Crypto.EncryptingString(fmSMS.tbAPIKey.Text);
            _fmTray.WcfProxy.SetVariable("SMSClickatellAPIKey", strValue);
        }

        /// <summary>
        /// A right click selects the row under the pointer so a later edit or delete acts on that
        /// row; a click on the header or the empty area below the rows gives a negative row index
        /// and is ignored.
        /// </summary>
        private void dgvNotifications_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo info = dgvNotifications.HitTest(e.X, e.Y);
                if (info.RowIndex < 0)
                    return;
                // The old selection is cleared first; setting the current cell alone would not
                // move the highlight.
                dgvNotifications.ClearSelection();
                dgvNotifications.Rows[info.RowIndex].Selected = true;
                dgvNotifications.CurrentCell = dgvNotifications.Rows[info.RowIndex].Cells[0];
            }
        }

        /// <summary>
        /// The check for rows and a current cell keeps a double click on an empty grid from
        /// reaching the edit handler, which reads CurrentCell straight away.
        /// </summary>
        private void dgvNotifications_DoubleClick(object sender, EventArgs e)
        {
            if (dgvNotifications.Rows.Count > 0 && dgvNotifications.CurrentCell != null)
            {
                iconButtonEditNot_Click(sender, e);
            }
        }

        #endregion

    }
}
