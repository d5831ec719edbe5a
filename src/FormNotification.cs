/*
 * Edits one notification record in a modal dialog: its description, alarm and fault flags, enabled
 * state, a system → panel → device scope, and a list of email or SMS recipients. On load it pulls
 * every system, panel, zone and device through the tray form's WCF proxy into cached arrays, then
 * fills the system combo. Selection changes cascade: picking a system rebuilds the panel combo,
 * and picking a panel rebuilds the device combo. Each recipient lives as a grid row whose Tag
 * holds its NotificationTarget. OK saves the notification first so a new one gets its Id, then
 * deletes removed recipients, then inserts or updates the rest with that Id.
 */
using FontAwesome.Sharp;
using IxdeRia.WCF;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormNotification : Form
    {
        #region Fields 

        /// <summary>
        /// Source of WcfProxy, through which every server query and write in this dialog goes.
        /// </summary>
        FormTray _fmTray;
        /// <summary>
        /// Edited in place: OK writes the control values back into this same object. An Id of 0
        /// marks a new record, which OK inserts; any other Id is updated.
        /// </summary>
        IxdeRia.WCF.Notification _notification;

        /// <summary>
        /// Filled once in Load with an empty filter string; the cascade handlers filter these
        /// arrays in memory and do not query again.
        /// </summary>
        QUANOMEXSystem[] _listSysConnections;
        Panel[] _listPanel;
        Zone[] _listZone;
        Device[] _listDevice;
        /// <summary>
        /// Holds removed recipients that already exist on the server (Id &gt; 0). They are deleted
        /// only when OK is pressed, so Cancel leaves them intact. Unsaved recipients are dropped
        /// with their row.
        /// </summary>
        List<NotificationTarget> _listDeletedTargets = new List<NotificationTarget>(); 
        #endregion

        #region Controls

        private IContainer components;
        private Button btCancel;
        private Button btOK;
        private GroupBox gpGeneral;
        private CheckBox cbAlarm;
        private TextBox tbDescription;
        private Label labelDescription;
        private CheckBox cbWarning;
        private ComboBox cbDevice;
        private Label labelDevice;
        private ComboBox cbZone;
        private Label labelZone;
        private ComboBox cbPanel;
        private Label labelPanel;
        private ComboBox cbSystem;
        private Label labelSystem;
        private IconButton iconButtonEditRec;
        private Label labelRecipients;
        private IconButton iconButtonDeleteRec;
        private IconButton iconButtonAddRec;
        private DataGridView dgvTargets;
        private CheckBox cbEnabled;
        #endregion

        #region ComboboxItem Class

        /// <summary>
        /// Pairs the text shown in a combo with its domain object. The ComboBox displays ToString,
        /// so Text is what the user sees. A null Tag marks the "All" entry that each combo keeps at
        /// index 0.
        /// </summary>
        private class ComboboxItem
        {
            public string Text { get; set; }
            public object Tag { get; set; }

            public ComboboxItem() {}
            public ComboboxItem(string sText, object obj) { Text = sText; Tag = obj; }
            public override string ToString() { return Text; }
        }
        #endregion

        #region Constructor

        public FormNotification(FormTray formTray, IxdeRia.WCF.Notification not)
        {
            _fmTray = formTray;
            _notification = not;

            InitializeComponent();

            btOK.Text = Properties.Resources.StrGen_OK;
            btCancel.Text = Properties.Resources.StrGen_Cancel;
            Text = Properties.Resources.StrGen_Notification;
            labelDescription.Text = Properties.Resources.StrGen_Description;
            cbAlarm.Text = Properties.Resources.StrGen_Alarm;
            cbWarning.Text = Properties.Resources.StrGen_Fault;
            labelSystem.Text = Properties.Resources.StrGen_System + ":";
            labelPanel.Text = Properties.Resources.StrGen_Panel + ":";
            labelZone.Text = Properties.Resources.StrGen_Zone + ":";
            labelDevice.Text = Properties.Resources.StrGen_Device + ":";
            labelRecipients.Text = Properties.Resources.StrGen_Recipients;

            // The checkboxes still hold their designer defaults here, so OK starts disabled. Load
            // sets the real flags, and their CheckedChanged handlers run ValidateOK again.
            ValidateOK();
        }
        #endregion

        #region Form Handlers
        private void FormNotification_Load(object sender, EventArgs e)
        {
            #region Query list 

            // These caches must be filled before the system combo is populated, because setting
            // its selection below triggers the handlers that read them.
            _fmTray.WcfProxy.QuerySystem(out _listSysConnections, "");
            _fmTray.WcfProxy.QueryPanel(out _listPanel, "");
            _fmTray.WcfProxy.QueryZone(out _listZone, "");
            _fmTray.WcfProxy.QueryDevice(out _listDevice, ""); 
            #endregion

            #region Populate combo System
            ComboboxItem item = new ComboboxItem();
            item.Tag = null;
            item.Text = Properties.Resources.StrComboBox_All;
            cbSystem.Items.Add(item);

            ComboboxItem selected = null;

            foreach (QUANOMEXSystem conn in _listSysConnections)
            {
                item = new ComboboxItem();
                item.Tag = conn;
                item.Text = conn.Description;

                // Remembers the entry matching the stored system so it can be restored. A
                // RefSystem that matches no Id leaves the selection on "All".
                if (_notification.RefSystem == conn.Id)
                { selected = item; }

                cbSystem.Items.Add(item);
            }

            // Setting SelectedIndex raises cbSystem_SelectedIndexChanged, which builds the panel
            // combo and, through it, the device combo. This restores the stored panel and device
            // as well.
            cbSystem.SelectedIndex = selected == null ? 0 : cbSystem.Items.IndexOf(selected);
            #endregion

            tbDescription.Text = _notification.Description;
            cbAlarm.Checked = _notification.Alarm;
            cbWarning.Checked = _notification.Warning;
            // The record stores Disabled, while the checkbox shows the opposite, Enabled.
            cbEnabled.Checked = !_notification.Disabled;
            #region Recipients grid
            // Column 0 shows a type icon and column 1 the address; Sort and the edit handler use
            // these indices.
            DataGridViewImageColumn imColumn = new DataGridViewImageColumn();
            imColumn.HeaderText = Properties.Resources.StrGen_Type;
            imColumn.Width = 60;
            imColumn.ValuesAreIcons = true;
            dgvTargets.Columns.Add(imColumn);

            DataGridViewTextBoxColumn txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.ReadOnly = true;
            txtColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            txtColumn.HeaderText = Properties.Resources.StrGen_Email + "/" + Properties.Resources.StrGen_Number;
            txtColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvTargets.Columns.Add(txtColumn);

            // Only a saved notification has recipients on the server; the filter string selects
            // rows by RefNotification, e.g. "RefNotification=17".
            if (_notification.Id > 0)
            {
                NotificationTarget[] listTargets;
                _fmTray.WcfProxy.QueryNotificationTarget(out listTargets, "RefNotification=" + _notification.Id.ToString());
                foreach (NotificationTarget target in listTargets)
                {
                    var row = new DataGridViewRow();
                    // Delete, Edit and OK all take the recipient back from row.Tag.
                    row.Tag = target;
                    row.Height = 28;

                    var imCell = new DataGridViewImageCell();
                    if (target.Type == TargetType.Email)
                        imCell.Value = IconChar.Envelope.ToBitmap(System.Drawing.Color.Black, 24);
                    else
                        imCell.Value = IconChar.Phone.ToBitmap(System.Drawing.Color.Black, 24);

                    row.Cells.Add(imCell);

                    var txtCell = new DataGridViewTextBoxCell();
                    txtCell.Tag = target;
                    txtCell.Value = target.Address;
                    row.Cells.Add(txtCell);

                    dgvTargets.Rows.Add(row);
                }
            }
            // Sorting by the address column orders recipients alphabetically; the rows added here
            // carry no pending edits.
            dgvTargets.Sort(dgvTargets.Columns[1], ListSortDirection.Ascending);
            if (dgvTargets.Rows.Count > 0)
            {
                // Selecting the first row gives Edit and Delete a current cell to act on straight
                // away.
                dgvTargets.CurrentCell = dgvTargets.Rows[0].Cells[0];
                dgvTargets.Rows[0].Selected = true;
            } 
            #endregion

            // Called directly because setting Checked raises CheckedChanged only when the value
            // changes. A disabled record leaves the box at its default false, and without this
            // call the group box would stay enabled.
            cbEnabled_CheckedChanged(null, null);
        }

        /// <summary>
        /// Rebuilds the panel combo for the chosen system. With "All" chosen, every cached panel is
        /// listed, but the combo is disabled and pinned to "All".
        /// </summary>
        private void cbSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboboxItem item;
            ComboboxItem selected = null;
            #region Populate Panel
            cbPanel.Items.Clear();
            item = new ComboboxItem();
            item.Tag = null;
            item.Text = Properties.Resources.StrComboBox_All;
            cbPanel.Items.Add(item);

            // A null Tag means the "All" system entry.
            if (((ComboboxItem)cbSystem.SelectedItem).Tag == null)
            {
                foreach (Panel panel in _listPanel)
                {
                    item = new ComboboxItem();
                    item.Tag = panel;
                    item.Text = panel.Description;

                    cbPanel.Items.Add(item);

                    if (_notification.RefPanel == panel.Id)
                    { selected = item; }
                }
            }
            else
            {
                QUANOMEXSystem main = (QUANOMEXSystem)((ComboboxItem)cbSystem.SelectedItem).Tag;

                // Keeps only the panels whose RefSystem equals the chosen system's Id.
                var query = _listPanel.Where((s) => s.RefSystem == main.Id);
                foreach (Panel panel in query.ToArray())
                {
                    item = new ComboboxItem();
                    item.Tag = panel;
                    item.Text = panel.Description;

                    cbPanel.Items.Add(item);

                    if (_notification.RefPanel == panel.Id)
                    { selected = item; }
                }
            }



            // Setting SelectedIndex after the clear changes the panel selection, so
            // cbPanel_SelectedIndexChanged runs and rebuilds the device combo.
            if (cbSystem.SelectedIndex == 0)
            {
                cbPanel.Enabled = false;
                cbPanel.SelectedIndex = 0;
            }
            else
            {
                cbPanel.Enabled = true;
                cbPanel.SelectedIndex = selected == null ? 0 : cbPanel.Items.IndexOf(selected);
            }
            #endregion
        }

        /// <summary>
        /// Rebuilds the device combo. With a single panel chosen it lists that panel's devices.
        /// With "All" it lists the devices of every panel now in the panel combo, i.e. of the
        /// chosen system, or of all systems.
        /// </summary>
        private void cbPanel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboboxItem item;
            ComboboxItem selected = null;

            #region Populate Device
            cbDevice.Items.Clear();
            item = new ComboboxItem();
            item.Tag = null;
            item.Text = Properties.Resources.StrComboBox_All;
            cbDevice.Items.Add(item);

            if (((ComboboxItem)cbPanel.SelectedItem).Tag == null)
            {
                foreach (ComboboxItem panelItem in cbPanel.Items)
                {
                    if (panelItem.Tag != null)
                    {
                        Panel panel = (Panel)panelItem.Tag;
                        var query = _listDevice.Where((s) => s.RefPanel == panel.Id);
                        foreach (Device dev in query.ToArray())
                        {
                            // The owning system supplies the loop count and loop presentation that
                            // Helper.GetDeviceAddressLabel needs to build the address prefix
                            // before the description.
                            QUANOMEXSystem main = _listSysConnections.FirstOrDefault((s) => s.Id == panel.RefSystem);
                            item = new ComboboxItem();
                            item.Tag = dev;
                            item.Text = Helper.GetDeviceAddressLabel(panel.PanelNumber, dev, main.LoopsPerPanel, main.LoopPresentation) + " " + dev.Description;

                            cbDevice.Items.Add(item);

                            if (_notification.RefDevice == dev.Id)
                            { selected = item; }
                        }
                    }
                }
            }
            else
            {
                Panel panel = (Panel)((ComboboxItem)cbPanel.SelectedItem).Tag;
                var query = _listDevice.Where((s) => s.RefPanel == panel.Id);
                foreach (Device dev in query.ToArray())
                {
                    QUANOMEXSystem main = _listSysConnections.FirstOrDefault((s) => s.Id == panel.RefSystem);
                    item = new ComboboxItem();
                    item.Tag = dev;
                    item.Text = Helper.GetDeviceAddressLabel(panel.PanelNumber, dev, main.LoopsPerPanel, main.LoopPresentation) + " " + dev.Description;

                    cbDevice.Items.Add(item);

                    if (_notification.RefDevice == dev.Id)
                    { selected = item; }
                }
            }

            // Same rule as for panels: "All" panels disables the device combo and pins it to
            // "All".
            if (cbPanel.SelectedIndex == 0)
            {
                cbDevice.Enabled = false;
                cbDevice.SelectedIndex = 0;
            }
            else
            {
                cbDevice.Enabled = true;
                cbDevice.SelectedIndex = selected == null ? 0 : cbDevice.Items.IndexOf(selected);
            }
            #endregion
        }

        private void cbZone_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the recipient dialog and, on OK, adds a new target whose Id keeps its default, so
        /// btOK_Click inserts it. Type index 0 means Email and any other index means Sms. The grid
        /// is re-sorted after the row is added.
        /// </summary>
        private void iconButtonAddRec_Click(object sender, EventArgs e)
        {
            FormNotificationTarget fmNotar= new FormNotificationTarget();
            if (fmNotar.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            NotificationTarget target = new NotificationTarget();
            target.Address = fmNotar.tbAddress.Text;
            target.Type = (fmNotar.cbType.SelectedIndex == 0) ? TargetType.Email : TargetType.Sms;

            var row = new DataGridViewRow();
            row.Tag = target;
            row.Height = 28;

            var imCell = new DataGridViewImageCell();
            if (target.Type == TargetType.Email)
                imCell.Value = IconChar.Envelope.ToBitmap(System.Drawing.Color.Black, 24);
            else
                imCell.Value = IconChar.Phone.ToBitmap(System.Drawing.Color.Black, 24);
            row.Cells.Add(imCell);

            var txtCell = new DataGridViewTextBoxCell();
            txtCell.Tag = target;
            txtCell.Value = target.Address;
            row.Cells.Add(txtCell);

            dgvTargets.Rows.Add(row);
            dgvTargets.Sort(dgvTargets.Columns[1], ListSortDirection.Ascending);
        }

        private void iconButtonDeleteRec_Click(object sender, EventArgs e)
        {
            // Returns when there are no rows or no valid current row.
            if (dgvTargets.Rows.Count == 0)
            { return; }

            if (dgvTargets.CurrentCell.RowIndex < 0)
            { return; }

            var row = dgvTargets.Rows[dgvTargets.CurrentCell.RowIndex];
            NotificationTarget target = (NotificationTarget)row.Tag;
            dgvTargets.Rows.Remove(row);

            // Only a recipient already on the server is queued for deletion; a new one just
            // disappears with its row.
            if (target.Id > 0)
            {
                _listDeletedTargets.Add(target);
            }
        }

        /// <summary>
        /// Pre-fills the recipient dialog from the current row. On OK it changes the same target
        /// object held in row.Tag, so btOK_Click updates it, or inserts it if it is still new. The
        /// icon and address cells are refreshed, but the grid is not re-sorted.
        /// </summary>
        private void iconButtonEditRec_Click(object sender, EventArgs e)
        {
            if (dgvTargets.Rows.Count == 0)
            { return; }

            if (dgvTargets.CurrentCell.RowIndex < 0)
            { return; }

            var row = dgvTargets.Rows[dgvTargets.CurrentCell.RowIndex];
            NotificationTarget target = (NotificationTarget)row.Tag;

            FormNotificationTarget fmNotar = new FormNotificationTarget();
            fmNotar.tbAddress.Text = target.Address;
            fmNotar.cbType.SelectedIndex = (target.Type == TargetType.Email)? 0 : 1;
            if (fmNotar.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            target.Address = fmNotar.tbAddress.Text;
            target.Type = (fmNotar.cbType.SelectedIndex == 0) ? TargetType.Email : TargetType.Sms;
            row.Tag = target;
            if (target.Type == TargetType.Email)
                row.Cells[0].Value = IconChar.Envelope.ToBitmap(System.Drawing.Color.Black, 24);
            else
                row.Cells[0].Value = IconChar.Phone.ToBitmap(System.Drawing.Color.Black, 24);
            row.Cells[1].Value = target.Address;
        }

        private void cbAlarm_CheckedChanged(object sender, EventArgs e)
        {
            ValidateOK();
        }

        private void cbWarning_CheckedChanged(object sender, EventArgs e)
        {
            ValidateOK();
        }
        #endregion

        #region Buttons Handlers

        /// <summary>
        /// OK is allowed only when at least one event kind, alarm or fault, is selected.
        /// </summary>
        void ValidateOK()
        {
            btOK.Enabled = (cbAlarm.Checked || cbWarning.Checked);
        }

        /// <summary>
        /// The designer sets btOK's DialogResult to OK, so the dialog closes after this handler.
        /// Index 0 ("All") or -1 (no selection) stores a reference of 0.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            _notification.Description = tbDescription.Text;
            _notification.Alarm = cbAlarm.Checked;
            _notification.Warning = cbWarning.Checked;
            _notification.Disabled = !cbEnabled.Checked;

            if (cbSystem.SelectedIndex > 0)
            {
                QUANOMEXSystem sys = (QUANOMEXSystem)((ComboboxItem)cbSystem.SelectedItem).Tag;
                _notification.RefSystem = sys.Id;
            }
            else
                _notification.RefSystem = 0;

            if (cbPanel.SelectedIndex > 0)
            {
                Panel pnl = (Panel)((ComboboxItem)cbPanel.SelectedItem).Tag;
                _notification.RefPanel = pnl.Id;
            }
            else
                _notification.RefPanel = 0;


            // With no zone selected, SelectedIndex is -1 and RefZone is written as 0.
            if (cbZone.SelectedIndex > 0)
            {
                Zone zn = (Zone)((ComboboxItem)cbZone.SelectedItem).Tag;
                _notification.RefZone = zn.Id;
            }
            else
                _notification.RefZone = 0;


            if (cbDevice.SelectedIndex > 0)
            {
                Device dev = (Device)((ComboboxItem)cbDevice.SelectedItem).Tag;
                _notification.RefDevice = dev.Id;
            }
            else
                _notification.RefDevice = 0;


            // Saving the notification first gives a new record the Id that the recipients need
            // below. For example, an insert returning 17 makes every row's RefNotification 17.
            if (_notification.Id == 0)
            {
                long createdId;
                _fmTray.WcfProxy.InsertNotification(_notification, out createdId);
                _notification.Id = createdId;
            }
            else
            {
                _fmTray.WcfProxy.UpdateNotification(_notification);
            }

            // Deletes run before the remaining rows are written.
            foreach (NotificationTarget target in _listDeletedTargets)
            {
                _fmTray.WcfProxy.DeleteNotificationTarget(target);
            }

            // Every remaining row is written: targets with Id > 0 are updated and the others are
            // inserted.
            foreach (DataGridViewRow row in dgvTargets.Rows)
            {
                NotificationTarget target = (NotificationTarget)row.Tag;
                target.RefNotification = _notification.Id;
                if (target.Id > 0)
                { _fmTray.WcfProxy.UpdateNotificationTarget(target); }
                else
                {
                    long createdID;
                    _fmTray.WcfProxy.InsertNotificationTarget(target, out createdID);
                }
            }
        }
        #endregion

        /// <summary>
        /// A right-click on a row makes it the selected and current row, so later Edit or Delete
        /// acts on it; clicks on the header or empty space (RowIndex &lt; 0) are ignored.
        /// </summary>
        private void dgvTargets_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo info = dgvTargets.HitTest(e.X, e.Y);
                if (info.RowIndex < 0)
                { return; }

                dgvTargets.ClearSelection();
                dgvTargets.Rows[info.RowIndex].Selected = true;
                dgvTargets.CurrentCell = dgvTargets.Rows[info.RowIndex].Cells[0];
            }
        }

        /// <summary>
        /// A double-click reuses the Edit handler on the current row.
        /// </summary>
        private void dgvTargets_DoubleClick(object sender, EventArgs e)
        {
            if (dgvTargets.Rows.Count > 0 && dgvTargets.CurrentCell != null)
            {
                iconButtonEditRec_Click(sender, e);
            }
        }

        /// <summary>
        /// Disabling the group box disables every control inside it. cbEnabled sits directly on the
        /// form, outside the group, so it stays usable.
        /// </summary>
        private void cbEnabled_CheckedChanged(object sender, EventArgs e)
        {
            gpGeneral.Enabled = cbEnabled.Checked;
        }

        #region Designer

        /// <summary>
        /// Disposes the designer's component container, if one exists, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. btOK and btCancel carry dialog results, and the zone
        /// label and combo are created hidden and disabled. The English texts set here are replaced
        /// with resource strings in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.gpGeneral = new System.Windows.Forms.GroupBox();
            this.iconButtonEditRec = new FontAwesome.Sharp.IconButton();
            this.labelRecipients = new System.Windows.Forms.Label();
            this.iconButtonDeleteRec = new FontAwesome.Sharp.IconButton();
            this.cbDevice = new System.Windows.Forms.ComboBox();
            this.labelDevice = new System.Windows.Forms.Label();
            this.iconButtonAddRec = new FontAwesome.Sharp.IconButton();
            this.dgvTargets = new System.Windows.Forms.DataGridView();
            this.cbPanel = new System.Windows.Forms.ComboBox();
            this.labelPanel = new System.Windows.Forms.Label();
            this.cbSystem = new System.Windows.Forms.ComboBox();
            this.labelSystem = new System.Windows.Forms.Label();
            this.cbWarning = new System.Windows.Forms.CheckBox();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.cbAlarm = new System.Windows.Forms.CheckBox();
            this.cbZone = new System.Windows.Forms.ComboBox();
            this.labelZone = new System.Windows.Forms.Label();
            this.cbEnabled = new System.Windows.Forms.CheckBox();
            this.gpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTargets)).BeginInit();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(412, 496);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(322, 496);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // gpGeneral
            // 
            this.gpGeneral.Controls.Add(this.iconButtonEditRec);
            this.gpGeneral.Controls.Add(this.labelRecipients);
            this.gpGeneral.Controls.Add(this.iconButtonDeleteRec);
            this.gpGeneral.Controls.Add(this.cbDevice);
            this.gpGeneral.Controls.Add(this.labelDevice);
            this.gpGeneral.Controls.Add(this.iconButtonAddRec);
            this.gpGeneral.Controls.Add(this.dgvTargets);
            this.gpGeneral.Controls.Add(this.cbPanel);
            this.gpGeneral.Controls.Add(this.labelPanel);
            this.gpGeneral.Controls.Add(this.cbSystem);
            this.gpGeneral.Controls.Add(this.labelSystem);
            this.gpGeneral.Controls.Add(this.cbWarning);
            this.gpGeneral.Controls.Add(this.tbDescription);
            this.gpGeneral.Controls.Add(this.labelDescription);
            this.gpGeneral.Controls.Add(this.cbAlarm);
            this.gpGeneral.Controls.Add(this.cbZone);
            this.gpGeneral.Controls.Add(this.labelZone);
            this.gpGeneral.Location = new System.Drawing.Point(12, 12);
            this.gpGeneral.Name = "gpGeneral";
            this.gpGeneral.Size = new System.Drawing.Size(475, 472);
            this.gpGeneral.TabIndex = 0;
            this.gpGeneral.TabStop = false;
            // 
            // iconButtonEditRec
            // 
            this.iconButtonEditRec.BackColor = System.Drawing.Color.FromArgb(43, 43, 43);
            this.iconButtonEditRec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonEditRec.IconChar = FontAwesome.Sharp.IconChar.Edit;
            this.iconButtonEditRec.IconColor = System.Drawing.Color.White;
            this.iconButtonEditRec.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonEditRec.IconSize = 24;
            this.iconButtonEditRec.Location = new System.Drawing.Point(410, 427);
            this.iconButtonEditRec.Name = "iconButtonEditRec";
            this.iconButtonEditRec.Size = new System.Drawing.Size(38, 34);
            this.iconButtonEditRec.TabIndex = 16;
            this.iconButtonEditRec.UseMnemonic = false;
            this.iconButtonEditRec.UseVisualStyleBackColor = false;
            this.iconButtonEditRec.Click += new System.EventHandler(this.iconButtonEditRec_Click);
            // 
            // labelRecipients
            // 
            this.labelRecipients.BackColor = System.Drawing.SystemColors.GrayText;
            this.labelRecipients.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRecipients.ForeColor = System.Drawing.Color.Gold;
            this.labelRecipients.Location = new System.Drawing.Point(26, 243);
            this.labelRecipients.Name = "labelRecipients";
            this.labelRecipients.Size = new System.Drawing.Size(423, 30);
            this.labelRecipients.TabIndex = 12;
            this.labelRecipients.Text = "Recipients";
            this.labelRecipients.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // iconButtonDeleteRec
            // 
            this.iconButtonDeleteRec.BackColor = System.Drawing.Color.FromArgb(43, 43, 43);
            this.iconButtonDeleteRec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonDeleteRec.IconChar = FontAwesome.Sharp.IconChar.Minus;
            this.iconButtonDeleteRec.IconColor = System.Drawing.Color.White;
            this.iconButtonDeleteRec.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonDeleteRec.IconSize = 18;
            this.iconButtonDeleteRec.Location = new System.Drawing.Point(366, 427);
            this.iconButtonDeleteRec.Name = "iconButtonDeleteRec";
            this.iconButtonDeleteRec.Size = new System.Drawing.Size(38, 34);
            this.iconButtonDeleteRec.TabIndex = 15;
            this.iconButtonDeleteRec.UseMnemonic = false;
            this.iconButtonDeleteRec.UseVisualStyleBackColor = false;
            this.iconButtonDeleteRec.Click += new System.EventHandler(this.iconButtonDeleteRec_Click);
            // 
            // cbDevice
            // 
            this.cbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDevice.FormattingEnabled = true;
            this.cbDevice.Location = new System.Drawing.Point(143, 197);
            this.cbDevice.Name = "cbDevice";
            this.cbDevice.Size = new System.Drawing.Size(242, 21);
            this.cbDevice.TabIndex = 11;
            // 
            // labelDevice
            // 
            this.labelDevice.Location = new System.Drawing.Point(19, 195);
            this.labelDevice.Name = "labelDevice";
            this.labelDevice.Size = new System.Drawing.Size(118, 23);
            this.labelDevice.TabIndex = 10;
            this.labelDevice.Text = "Device:";
            this.labelDevice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // iconButtonAddRec
            // 
            this.iconButtonAddRec.BackColor = System.Drawing.Color.FromArgb(43, 43, 43);
            this.iconButtonAddRec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonAddRec.IconChar = FontAwesome.Sharp.IconChar.Plus;
            this.iconButtonAddRec.IconColor = System.Drawing.Color.White;
            this.iconButtonAddRec.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonAddRec.IconSize = 18;
            this.iconButtonAddRec.Location = new System.Drawing.Point(322, 427);
            this.iconButtonAddRec.Name = "iconButtonAddRec";
            this.iconButtonAddRec.Size = new System.Drawing.Size(38, 34);
            this.iconButtonAddRec.TabIndex = 14;
            this.iconButtonAddRec.UseMnemonic = false;
            this.iconButtonAddRec.UseVisualStyleBackColor = false;
            this.iconButtonAddRec.Click += new System.EventHandler(this.iconButtonAddRec_Click);
            // 
            // dgvTargets
            // 
            this.dgvTargets.AllowUserToAddRows = false;
            this.dgvTargets.AllowUserToResizeRows = false;
            this.dgvTargets.BackgroundColor = System.Drawing.Color.White;
            this.dgvTargets.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvTargets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTargets.Location = new System.Drawing.Point(26, 273);
            this.dgvTargets.MultiSelect = false;
            this.dgvTargets.Name = "dgvTargets";
            this.dgvTargets.RowHeadersVisible = false;
            this.dgvTargets.RowHeadersWidth = 51;
            this.dgvTargets.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTargets.Size = new System.Drawing.Size(423, 148);
            this.dgvTargets.TabIndex = 13;
            this.dgvTargets.DoubleClick += new System.EventHandler(this.dgvTargets_DoubleClick);
            this.dgvTargets.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvTargets_MouseDown);
            // 
            // cbPanel
            // 
            this.cbPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPanel.FormattingEnabled = true;
            this.cbPanel.Location = new System.Drawing.Point(143, 158);
            this.cbPanel.Name = "cbPanel";
            this.cbPanel.Size = new System.Drawing.Size(242, 21);
            this.cbPanel.TabIndex = 7;
            this.cbPanel.SelectedIndexChanged += new System.EventHandler(this.cbPanel_SelectedIndexChanged);
            // 
            // labelPanel
            // 
            this.labelPanel.Location = new System.Drawing.Point(19, 156);
            this.labelPanel.Name = "labelPanel";
            this.labelPanel.Size = new System.Drawing.Size(118, 23);
            this.labelPanel.TabIndex = 6;
            this.labelPanel.Text = "Panel:";
            this.labelPanel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbSystem
            // 
            this.cbSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSystem.FormattingEnabled = true;
            this.cbSystem.Location = new System.Drawing.Point(143, 121);
            this.cbSystem.Name = "cbSystem";
            this.cbSystem.Size = new System.Drawing.Size(242, 21);
            this.cbSystem.TabIndex = 5;
            this.cbSystem.SelectedIndexChanged += new System.EventHandler(this.cbSystem_SelectedIndexChanged);
            // 
            // labelSystem
            // 
            this.labelSystem.Location = new System.Drawing.Point(19, 119);
            this.labelSystem.Name = "labelSystem";
            this.labelSystem.Size = new System.Drawing.Size(118, 23);
            this.labelSystem.TabIndex = 4;
            this.labelSystem.Text = "System:";
            this.labelSystem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbWarning
            // 
            this.cbWarning.AutoSize = true;
            this.cbWarning.Location = new System.Drawing.Point(143, 88);
            this.cbWarning.Name = "cbWarning";
            this.cbWarning.Size = new System.Drawing.Size(49, 17);
            this.cbWarning.TabIndex = 3;
            this.cbWarning.Text = "Fault";
            this.cbWarning.UseVisualStyleBackColor = true;
            this.cbWarning.CheckedChanged += new System.EventHandler(this.cbWarning_CheckedChanged);
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(143, 19);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(242, 20);
            this.tbDescription.TabIndex = 1;
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(19, 17);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(118, 23);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "Descripton:";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAlarm
            // 
            this.cbAlarm.AutoSize = true;
            this.cbAlarm.Location = new System.Drawing.Point(143, 55);
            this.cbAlarm.Name = "cbAlarm";
            this.cbAlarm.Size = new System.Drawing.Size(52, 17);
            this.cbAlarm.TabIndex = 2;
            this.cbAlarm.Text = "Alarm";
            this.cbAlarm.UseVisualStyleBackColor = true;
            this.cbAlarm.CheckedChanged += new System.EventHandler(this.cbAlarm_CheckedChanged);
            // 
            // cbZone
            // 
            this.cbZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZone.Enabled = false;
            this.cbZone.FormattingEnabled = true;
            this.cbZone.Location = new System.Drawing.Point(233, 68);
            this.cbZone.Name = "cbZone";
            this.cbZone.Size = new System.Drawing.Size(242, 21);
            this.cbZone.Sorted = true;
            this.cbZone.TabIndex = 9;
            this.cbZone.Visible = false;
            this.cbZone.SelectedIndexChanged += new System.EventHandler(this.cbZone_SelectedIndexChanged);
            // 
            // labelZone
            // 
            this.labelZone.Enabled = false;
            this.labelZone.Location = new System.Drawing.Point(109, 66);
            this.labelZone.Name = "labelZone";
            this.labelZone.Size = new System.Drawing.Size(118, 23);
            this.labelZone.TabIndex = 8;
            this.labelZone.Text = "Zone:";
            this.labelZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelZone.Visible = false;
            // 
            // cbEnabled
            // 
            this.cbEnabled.AutoSize = true;
            this.cbEnabled.Location = new System.Drawing.Point(18, 12);
            this.cbEnabled.Name = "cbEnabled";
            this.cbEnabled.Size = new System.Drawing.Size(15, 14);
            this.cbEnabled.TabIndex = 17;
            this.cbEnabled.UseVisualStyleBackColor = true;
            this.cbEnabled.CheckedChanged += new System.EventHandler(this.cbEnabled_CheckedChanged);
            // 
            // FormNotification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 531);
            this.Controls.Add(this.cbEnabled);
            this.Controls.Add(this.gpGeneral);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNotification";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Notification";
            this.Load += new System.EventHandler(this.FormNotification_Load);
            this.gpGeneral.ResumeLayout(false);
            this.gpGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTargets)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
