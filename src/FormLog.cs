/*
 * Shows a log of events fetched through the tray form's WCF proxy in a grid, filtered by a date
 * range and by alarm, fault and information check boxes, and exports the result to CSV. Loading
 * the form builds the grid columns and sets the range to the current day. Both loading and the
 * query button only start the timer, and its tick runs FillList once. The grid's column order
 * (icon, date, event, system, panel, zone, device, details) is shared by FillList, the CSV export
 * and the width handler, which index cells and columns by position. Column widths come from the
 * settings, are copied back whenever the user resizes a column, and are saved on close only if
 * they changed.
 */
using FontAwesome.Sharp;
using IxdeRia.Properties;
using IxdeRia.WCF;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace IxdeRia
{
    public partial class FormLog : Form
    {
        /// <summary>
        /// Owner form; it supplies the OEM id, the WCF proxy used for queries and the title used in
        /// message boxes.
        /// </summary>
        private FormTray _fmTray;
        /// <summary>
        /// Set by any column resize after the first fill, so closing the form saves settings only
        /// when widths actually changed.
        /// </summary>
        private bool _bColumnWidthChanged;

        public FormLog(FormTray fmTray)
        {
            _fmTray = fmTray;

            InitializeComponent();

            // OEM id 1 replaces the default banner set in InitializeComponent; any other id keeps
            // it.
            if (_fmTray._nOEMId == 1)
            {
                pictureBoxLogo.BackgroundImage = Resources.Banner_Jalvatia;
            }

            // Header visual styles must be off, or the grid ignores the custom header cell style;
            // copying BackColor into SelectionBackColor stops headers from highlighting when a
            // cell is selected.
            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersDefaultCellStyle.SelectionBackColor = dgv.ColumnHeadersDefaultCellStyle.BackColor;

            lbFrom.Text = Resources.StrFormLog_From;
            lbTo.Text = Resources.StrFormLog_To;

            checkBoxAlarm.Image = IconChar.Fire.ToBitmap(Color.Red, 22);
            checkBoxAlarm.Text = Resources.StrGen_Alarm;

            checkBoxWarning.Image = IconChar.ExclamationTriangle.ToBitmap(Color.Orange, 22);
            checkBoxWarning.Text = Resources.StrGen_Fault;

            checkBoxInfo.Image = IconChar.InfoCircle.ToBitmap(Color.Blue, 22);
            checkBoxInfo.Text = Resources.StrGen_Information;

            // All three types start checked, so the first automatic query returns every event
            // type.
            checkBoxAlarm.Checked = true;
            checkBoxWarning.Checked = true;
            checkBoxInfo.Checked = true;
        }

        private void FormLog_Load(object sender, EventArgs e)
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // Applies only to the date column; FillList stores a preformatted string there, so
            // this format has no effect on those cells.
            dataGridViewCellStyle.Format = "yyyy-MM-dd HH:mm:ss";

            DataGridViewImageColumn imgCol = new DataGridViewImageColumn();
            imgCol.Name = "img";
            imgCol.HeaderText = "";
            // Column widths come from user settings, which dgv_ColumnWidthChanged writes back.
            imgCol.Width = Settings.Default.ColWidth_Icon;
            imgCol.ValuesAreIcons = true;
            dgv.Columns.Add(imgCol);

            DataGridViewTextBoxColumn txtCol = new DataGridViewTextBoxColumn();
            txtCol.ReadOnly = true;
            txtCol.ToolTipText = "";
            txtCol.HeaderText = Resources.StrColHdr_DateTime;
            txtCol.DefaultCellStyle = dataGridViewCellStyle;
            txtCol.Width = Settings.Default.ColWidth_DateTime;
            dgv.Columns.Add(txtCol);

            txtCol = new DataGridViewTextBoxColumn();
            txtCol.ReadOnly = true;
            txtCol.ToolTipText = "";
            txtCol.HeaderText = Resources.StrColHdr_Event;
            txtCol.Width = Settings.Default.ColWidth_Event;
            dgv.Columns.Add(txtCol);

            txtCol = new DataGridViewTextBoxColumn();
            txtCol.ReadOnly = true;
            txtCol.ToolTipText = "";
            txtCol.HeaderText = Resources.StrColHdr_System;
            txtCol.Width = Settings.Default.ColWidth_System;
            dgv.Columns.Add(txtCol);

            txtCol = new DataGridViewTextBoxColumn();
            txtCol.ReadOnly = true;
            txtCol.ToolTipText = "";
            txtCol.HeaderText = Resources.StrColHdr_Panel;
            txtCol.Width = Settings.Default.ColWidth_Panel;
            dgv.Columns.Add(txtCol);

            txtCol = new DataGridViewTextBoxColumn();
            txtCol.ReadOnly = true;
            txtCol.ToolTipText = "";
            txtCol.HeaderText = Resources.StrColHdr_Zone;
            txtCol.Width = Settings.Default.ColWidth_Zone;
            dgv.Columns.Add(txtCol);

            txtCol = new DataGridViewTextBoxColumn();
            txtCol.ReadOnly = true;
            txtCol.ToolTipText = "";
            txtCol.HeaderText = Resources.StrColHdr_Device;
            txtCol.Width = Settings.Default.ColWidth_Device;
            dgv.Columns.Add(txtCol);

            txtCol = new DataGridViewTextBoxColumn();
            txtCol.ReadOnly = true;
            txtCol.ToolTipText = "";
            txtCol.HeaderText = Resources.StrColHdr_Details;
            txtCol.Width = Settings.Default.ColWidth_Details;
            // Fill makes Details take the remaining grid width, so its stored width acts as a
            // minimum rather than a fixed size.
            txtCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgv.Columns.Add(txtCol);

            // Default range is the whole current day, from 00:00:00 to 23:59:59.
            dtpStart.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
            dtpEnd.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 23, 59, 59);

            // Filling is left to the timer so the form can finish loading and appear before the
            // query runs.
            timer.Start();
        }

        private void iconButtonQuery_Click(object sender, EventArgs e)
        {
            // The timer is used instead of calling FillList directly; the tick handler stops it
            // after one fill.
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            FillList();
            // Stopping after the fill makes each Start produce exactly one query.
            timer.Stop();
        }

        private void FillList()
        {
            // Detached while rows are added and sorted so automatic width changes are not saved;
            // on the first fill it was never attached, so the creation of columns in FormLog_Load
            // never triggers it.
            dgv.ColumnWidthChanged -= dgv_ColumnWidthChanged;
            dgv.Rows.Clear();
            Cursor oldCursor = Cursor;
            Cursor.Current = Cursors.WaitCursor;

            Event[] events = new Event[0];
            // Range bounds are inclusive and formatted as yyyy-MM-dd HH:mm:ss for the query
            // filter.
            string strFilter = "DateTime>='" + dtpStart.Value.ToString("yyyy-MM-dd HH:mm:ss") + "' AND DateTime<='" + dtpEnd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'";

            // Checked types are joined with OR and wrapped as " AND (...)"; with none checked
            // strType stays empty and no type condition is added, so every type is returned.
            string strType = "";
            if (checkBoxAlarm.Checked == true)
            {
                strType = strType + (strType.Length == 0 ? "" : " OR ") + "Type=" + (int)EventType.Alarm;
            }
            if (checkBoxWarning.Checked == true)
            {
                strType = strType + (strType.Length == 0 ? "" : " OR ") + "Type=" + (int)EventType.Warning;
            }
            if (checkBoxInfo.Checked == true)
            {
                strType = strType + (strType.Length == 0 ? "" : " OR ") + "Type=" + (int)EventType.Event;
            }
            if (strType.Length > 0)
            {
                strType = " AND (" + strType + ")";
            }

            // The query takes a year and month, so one call is made per month in the range. A
            // range from November of one year to February of the next queries months 11 and 12,
            // then 1 and 2: four calls, each using the same full date filter.
            for (int nYear = dtpStart.Value.Year; nYear <= dtpEnd.Value.Year; nYear++)
            {
                for (int nMonth = (nYear != dtpStart.Value.Year ? 1 : dtpStart.Value.Month); nMonth <= (nYear != dtpEnd.Value.Year ? 12 : dtpEnd.Value.Month); nMonth++)
                {
                    int nOldLength = events.Length;
                    Event[] eventsTmp;
                    _fmTray.WcfProxy.QueryEvent(out eventsTmp, nYear, nMonth, strFilter + strType);
                    // The array grows by each month's result and the new events are copied after
                    // the existing ones, keeping month order.
                    Array.Resize(ref events, events.Length + eventsTmp.Length);
                    Array.Copy(eventsTmp, 0, events, nOldLength, eventsTmp.Length);
                }
            }

            // Drawing and layout are suspended while rows are added, and resumed in reverse order
            // once sorting is done.
            Helper.SuspendDrawing(this);
            dgv.SuspendLayout();

            Image image = null;

            foreach (Event evt in events)
            {
                DataGridViewRow dataRow = new DataGridViewRow();
                dataRow.Tag = evt;
                dataRow.Height = 28;

                image = null;
                // Only the three known types get an icon cell; the icons match the check box icons
                // but at size 24.
                if (evt.Type == EventType.Alarm)
                {
                    image = IconChar.Fire.ToBitmap(Color.Red, 24);
                }
                else if (evt.Type == EventType.Warning)
                {
                    image = IconChar.ExclamationTriangle.ToBitmap(Color.Orange, 24);
                }
                else if (evt.Type == EventType.Event)
                {
                    image = IconChar.InfoCircle.ToBitmap(Color.Blue, 24);
                }
                if (image != null)
                {
                    DataGridViewImageCell imageCell = new DataGridViewImageCell();
                    imageCell.Tag = evt.Type;
                    imageCell.Value = image;
                    dataRow.Cells.Add(imageCell);
                }

                DataGridViewTextBoxCell dataCell = new DataGridViewTextBoxCell();
                // Each cell's Tag holds the raw value (DateTime, untranslated text or reference),
                // while Value holds the text that is displayed.
                dataCell.Tag = evt.DateTime;
                dataCell.Value = evt.DateTime.ToString("yyyy-MM-dd HH:mm:ss");
                dataRow.Cells.Add(dataCell);

                dataCell = new DataGridViewTextBoxCell();
                dataCell.Tag = evt.Description;
                // Description and Details are translated through Helper.GetSrvResource, while
                // System, Panel, Zone and Device are shown as received.
                dataCell.Value = Helper.GetSrvResource(evt.Description);
                dataRow.Cells.Add(dataCell);

                dataCell = new DataGridViewTextBoxCell();
                dataCell.Tag = evt.RefSystem;
                dataCell.Value = evt.System;
                dataRow.Cells.Add(dataCell);

                dataCell = new DataGridViewTextBoxCell();
                dataCell.Tag = evt.RefPanel;
                dataCell.Value = evt.Panel;
                dataRow.Cells.Add(dataCell);

                dataCell = new DataGridViewTextBoxCell();
                dataCell.Tag = evt.RefZone;
                dataCell.Value = evt.Zone;
                dataRow.Cells.Add(dataCell);

                dataCell = new DataGridViewTextBoxCell();
                dataCell.Tag = evt.RefDevice;
                dataCell.Value = evt.Device;
                dataRow.Cells.Add(dataCell);

                dataCell = new DataGridViewTextBoxCell();
                dataCell.Tag = evt.Details;
                dataCell.Value = Helper.GetSrvResource(evt.Details);
                dataRow.Cells.Add(dataCell);

                dgv.Rows.Add(dataRow);
            }

            // Column 1 holds yyyy-MM-dd HH:mm:ss strings, so text order equals time order and the
            // newest events come first.
            dgv.Sort(dgv.Columns[1], ListSortDirection.Descending);

            dgv.ResumeLayout();
            Helper.ResumeDrawing(this);
            dgv.ColumnWidthChanged += dgv_ColumnWidthChanged;

            Cursor.Current = oldCursor;

            UpdateToolStripTotal();
        }

        internal void FreeResources()
        {
            // The second Collect reclaims objects whose finalizers ran during
            // WaitForPendingFinalizers.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        private void UpdateToolStripTotal()
        {
            toolStripLabel.Text = String.Format(Resources.StrFormLog_TotalEvents, dgv.Rows.Count);
        }

        private void dtpStart_ValueChanged(object sender, EventArgs e)
        {
            // Keeps start at or before end by moving end one hour past start; setting end raises
            // dtpEnd_ValueChanged, which then finds the range in order and does nothing.
            if (dtpStart.Value > dtpEnd.Value)
            {
                dtpEnd.Value = dtpStart.Value + new TimeSpan(1, 0, 0);
            }
        }

        private void dtpEnd_ValueChanged(object sender, EventArgs e)
        {
            // Same rule the other way: start moves one hour before end.
            if (dtpStart.Value > dtpEnd.Value)
            {
                dtpStart.Value = dtpEnd.Value - new TimeSpan(1, 0, 0);
            }
        }

        private void iconButtonSave_Click(object sender, EventArgs e)
        {
            // Nothing is exported from an empty grid, and no dialog is shown.
            if (dgv.Rows.Count == 0)
            {
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "CSV (*.csv)|*.csv";
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            StringBuilder stringBuilder = new StringBuilder();

            string strCol = "";
            foreach (DataGridViewColumn dgvCol in dgv.Columns)
            {
                // The icon column has an empty header, so the header line skips it and lists the
                // seven text columns, quoted and separated by semicolons.
                if (dgvCol.HeaderText.Length > 0)
                {
                    if (strCol.Length > 0)
                    {
                        strCol = strCol + ";";
                    }
                    strCol = strCol + "\"" + dgvCol.HeaderText + "\"";
                }
            }

            stringBuilder.AppendLine(strCol);

            foreach (DataGridViewRow dgvRow in dgv.Rows)
            {
                strCol = "";
                // Cells 1 to 7 are written, skipping the icon cell at 0. Each value is trimmed,
                // embedded quotes are doubled, and the value is wrapped in quotes, so a value such
                // as a "b" becomes "a ""b""".
                for (int n = 1; n < 8; n++)
                {
                    if (strCol.Length > 0)
                    {
                        strCol = strCol + ";";
                    }
                    // Column 6 (Device) is written as ="..." so a spreadsheet such as Excel reads
                    // it as text and does not turn it into a number.
                    if (n == 6)
                    {
                        strCol = strCol + "=\"" + dgvRow.Cells[n].Value.ToString().Trim().Replace("\"", "\"\"") + "\"";
                    }
                    else
                    {
                        strCol = strCol + "\"" + dgvRow.Cells[n].Value.ToString().Trim().Replace("\"", "\"\"") + "\"";
                    }
                }

                stringBuilder.AppendLine(strCol); // note: \x0d\x0a (cr+lf) conform to RFC 4180
            }

            try
            {
                // Written as UTF-8; any write error is shown to the user and the success message
                // is skipped.
                File.WriteAllText(saveFileDialog.FileName, stringBuilder.ToString(), Encoding.UTF8);
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format(Resources.StrFormLog_MB_ExportError, ex.Message), _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show(Resources.StrFormLog_MB_ExportOK, _fmTray.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void dgv_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Every column width is copied into the settings, not only the one that changed; the
            // Count checks avoid indexing columns that do not exist.
            _bColumnWidthChanged = true;
            if (dgv.Columns.Count > 0)
            {
                Settings.Default.ColWidth_Icon = dgv.Columns[0].Width;
            }
            if (dgv.Columns.Count > 1)
            {
                Settings.Default.ColWidth_DateTime = dgv.Columns[1].Width;
            }
            if (dgv.Columns.Count > 2)
            {
                Settings.Default.ColWidth_Event = dgv.Columns[2].Width;
            }
            if (dgv.Columns.Count > 3)
            {
                Settings.Default.ColWidth_System = dgv.Columns[3].Width;
            }
            if (dgv.Columns.Count > 4)
            {
                Settings.Default.ColWidth_Panel = dgv.Columns[4].Width;
            }
            if (dgv.Columns.Count > 5)
            {
                Settings.Default.ColWidth_Zone = dgv.Columns[5].Width;
            }
            if (dgv.Columns.Count > 6)
            {
                Settings.Default.ColWidth_Device = dgv.Columns[6].Width;
            }
            if (dgv.Columns.Count > 7)
            {
                Settings.Default.ColWidth_Details = dgv.Columns[7].Width;
            }
        }

        private void FormLog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Settings are saved once, on close, and only if a resize happened since the form
            // opened.
            if (_bColumnWidthChanged == true)
            {
                Settings.Default.Save();
            }
        }
    }
}
