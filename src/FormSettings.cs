/*
 * A resizable window with four tabs, general, systems, maps and notifications, each filled on
 * demand by a settings user control built with the tray form. Switching tabs goes through a single
 * handler that keeps one live page in _activePage.
 */
using System;
using System.Windows.Forms;
using IxdeRia.Properties;

namespace IxdeRia
{
    // the settings pages, one at a time: the page left is closed, the page chosen is made anew
    public class FormSettings : Form
    {
        FormTray _fmTray;
        UserControl _activePage;
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl;
        private TabPage tabPageGeneral;
        private TabPage tabPageSystems;
        private TabPage tabPageMaps;
        private TabPage tabPageNotifications;

        public FormSettings(FormTray fmTray)
        {
            _fmTray = fmTray;
            InitializeComponent();
            tabPageGeneral.Text = Resources.StrGen_General;
            tabPageSystems.Text = Resources.StrGen_Systems;
            tabPageMaps.Text = Resources.StrGen_Maps;
            tabPageNotifications.Text = Resources.StrGen_Notifications;
            // The handler is called once by hand so that a page exists on the first tab before any
            // tab change happens.
            tabControl_SelectedIndexChanged(null, null);
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // _activePage is null only on the constructor's first call.
            if (_activePage != null)
            {
                // The control is detached from its old tab page before being disposed, so that
                // page's Controls never holds a disposed control.
                _activePage.Parent.Controls.Remove(_activePage);
                _activePage.Dispose();
            }

            if (tabControl.SelectedTab == tabPageSystems)
                _activePage = new UCSettingsSystems(_fmTray);
            else if (tabControl.SelectedTab == tabPageMaps)
                _activePage = new UCSettingsMaps(_fmTray);
            else if (tabControl.SelectedTab == tabPageNotifications)
                _activePage = new UCSettingsNotifications(_fmTray);
            else
                _activePage = new UCSettingsGeneral(_fmTray);
            // Fill makes the page take the whole tab page area, 802x569 at design size.
            _activePage.Dock = DockStyle.Fill;
            tabControl.SelectedTab.Controls.Add(_activePage);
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
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.tabPageSystems = new System.Windows.Forms.TabPage();
            this.tabPageMaps = new System.Windows.Forms.TabPage();
            this.tabPageNotifications = new System.Windows.Forms.TabPage();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageGeneral);
            this.tabControl.Controls.Add(this.tabPageSystems);
            this.tabControl.Controls.Add(this.tabPageMaps);
            this.tabControl.Controls.Add(this.tabPageNotifications);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(810, 595);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Size = new System.Drawing.Size(802, 569);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // tabPageSystems
            // 
            this.tabPageSystems.Location = new System.Drawing.Point(4, 22);
            this.tabPageSystems.Name = "tabPageSystems";
            this.tabPageSystems.Size = new System.Drawing.Size(802, 569);
            this.tabPageSystems.TabIndex = 1;
            this.tabPageSystems.Text = "Systems";
            this.tabPageSystems.UseVisualStyleBackColor = true;
            // 
            // tabPageMaps
            // 
            this.tabPageMaps.Location = new System.Drawing.Point(4, 22);
            this.tabPageMaps.Name = "tabPageMaps";
            this.tabPageMaps.Size = new System.Drawing.Size(802, 569);
            this.tabPageMaps.TabIndex = 2;
            this.tabPageMaps.Text = "Maps";
            this.tabPageMaps.UseVisualStyleBackColor = true;
            // 
            // tabPageNotifications
            // 
            this.tabPageNotifications.Location = new System.Drawing.Point(4, 22);
            this.tabPageNotifications.Name = "tabPageNotifications";
            this.tabPageNotifications.Size = new System.Drawing.Size(802, 569);
            this.tabPageNotifications.TabIndex = 3;
            this.tabPageNotifications.Text = "Notifications";
            this.tabPageNotifications.UseVisualStyleBackColor = true;
            // 
            // FormSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 595);
            this.Controls.Add(this.tabControl);
            this.Name = "FormSettings";
            this.Text = "Settings";
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
