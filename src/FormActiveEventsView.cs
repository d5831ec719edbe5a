/*
 * Shows either the tray's alarm list or its warning list in a borderless grid that fills the form,
 * chosen once by the event type passed to the constructor. The constructor builds the controls,
 * replaces the designer's column headers with localized text and fills the grid. RefreshList is
 * internal so other code can repopulate the grid, and each call rebuilds every row from the tray's
 * current list.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FontAwesome.Sharp;
using IxdeRia.Properties;
using IxdeRia.WCF;

namespace IxdeRia
{
    public class FormActiveEventsView : Form
    {
        private FormTray _fmTray;
        /// <summary>
        /// Any type other than Alarm selects the warning list and the orange triangle icon, not
        /// only a warning type.
        /// </summary>
        internal EventType ListType;
        private System.ComponentModel.IContainer components = null;
        internal DataGridView dgv;
        private DataGridViewImageColumn colImage;
        private DataGridViewTextBoxColumn colDateTime;
        private DataGridViewTextBoxColumn colSystem;
        private DataGridViewTextBoxColumn colPanel;
        private DataGridViewTextBoxColumn colZone;
        private DataGridViewTextBoxColumn colDevice;
        private DataGridViewTextBoxColumn colEvent;

        public FormActiveEventsView(FormTray fmTray, EventType type)
        {
            _fmTray = fmTray;
            ListType = type;
            InitializeComponent();
            colDateTime.HeaderText = Resources.StrColHdr_DateTime;
            colSystem.HeaderText = Resources.StrColHdr_System;
            colPanel.HeaderText = Resources.StrColHdr_Panel;
            colZone.HeaderText = Resources.StrColHdr_Zone;
            colDevice.HeaderText = Resources.StrColHdr_Device;
            colEvent.HeaderText = Resources.StrColHdr_Event;
            RefreshList();
        }

        // the active alarms or faults the tray keeps, the newest first
        internal void RefreshList()
        {
            // The list is read from the tray on each refresh, so the grid shows whatever that list
            // holds at the time of the call.
            List<Event> list = ListType == EventType.Alarm ? _fmTray.EventAlarms : _fmTray.EventWarnings;
            Image image = ListType == EventType.Alarm ? IconChar.Fire.ToBitmap(Color.Red, 24) : IconChar.ExclamationTriangle.ToBitmap(Color.Orange, 24);
            // Clearing first keeps rows from piling up across refreshes; an empty list leaves an
            // empty grid.
            dgv.Rows.Clear();
            foreach (Event evt in list.OrderByDescending(ev => ev.DateTime))
            {
                // Cell values follow the column order set in InitializeComponent, and the
                // description is passed through the service resource lookup before display; the
                // time uses a zero-padded 24-hour format.
                int n = dgv.Rows.Add(image, evt.DateTime.ToString("yyyy-MM-dd HH:mm:ss"), evt.System, evt.Panel, evt.Zone, evt.Device, Helper.GetSrvResource(evt.Description));
                // Keeping the Event on the row's Tag lets code holding a selected row get back to
                // its source event.
                dgv.Rows[n].Tag = evt;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgv = new System.Windows.Forms.DataGridView();
            this.colImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.colDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSystem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPanel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEvent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colImage,
            this.colDateTime,
            this.colSystem,
            this.colPanel,
            this.colZone,
            this.colDevice,
            this.colEvent});
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 28;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(964, 511);
            this.dgv.TabIndex = 0;
            // 
            // colImage
            // 
            this.colImage.HeaderText = "";
            this.colImage.Name = "colImage";
            this.colImage.Width = 30;
            // 
            // colDateTime
            // 
            this.colDateTime.HeaderText = "Date/Time";
            this.colDateTime.Name = "colDateTime";
            this.colDateTime.Width = 140;
            // 
            // colSystem
            // 
            this.colSystem.HeaderText = "System";
            this.colSystem.Name = "colSystem";
            this.colSystem.Width = 120;
            // 
            // colPanel
            // 
            this.colPanel.HeaderText = "Panel";
            this.colPanel.Name = "colPanel";
            this.colPanel.Width = 120;
            // 
            // colZone
            // 
            this.colZone.HeaderText = "Zone";
            this.colZone.Name = "colZone";
            this.colZone.Width = 120;
            // 
            // colDevice
            // 
            this.colDevice.HeaderText = "Device";
            this.colDevice.Name = "colDevice";
            this.colDevice.Width = 160;
            // 
            // colEvent
            // 
            this.colEvent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colEvent.HeaderText = "Event";
            this.colEvent.Name = "colEvent";
            // 
            // FormActiveEventsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 511);
            this.Controls.Add(this.dgv);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormActiveEventsView";
            this.Text = "FormActiveEventsView";
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
