/*
 * Shows one map fetched from the server through the tray form's WCF proxy and places an icon on it
 * for each map entry. On load, the form opens the map flagged as default. SetMap loads the image
 * and the icons, AddMapItem builds each viewer item, and GetStatusImage builds the status overlay
 * for devices, panels and zones that are not in the normal state. RefreshMap rebuilds those
 * overlays for the items already shown. Clicking a map-link icon calls SetMap for the map it
 * points to.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxdeRia.Properties;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormMapView : Form
    {
        private FormTray _fmTray;
        private System.ComponentModel.IContainer components = null;
        private UCMapViewer mapViewer;
        private Label labelNoMaps;

        /// <summary>
        /// This is set only after a map has been fully shown, so it stays 0 until then.
        /// </summary>
        internal long CurrentMapId;

        public FormMapView(FormTray fmTray)
        {
            _fmTray = fmTray;
            this.InitializeComponent();
            this.labelNoMaps.Text = Resources.StrFormMapView_NoMaps;
        }

        private void FormMapView_Load(object sender, EventArgs e)
        {
            MapLocal[] arrMaps;
            _fmTray.WcfProxy.QueryMapLocal(out arrMaps, "");
            MapLocal mapDefault = arrMaps.FirstOrDefault(m => m.IsDefault);
            // Only a positive Id is loaded; otherwise the viewer stays hidden and the no-maps
            // label remains visible.
            if (mapDefault.Id > 0)
                SetMap(mapDefault.Id);
        }

        // shows the map with its icons and their current statuses
        internal void SetMap(long nMapId)
        {
            MapLocal mapLocal;
            // A failed lookup or an Id of 0 returns early and leaves the current view unchanged.
            if (_fmTray.WcfProxy.GetMapLocalFromId(out mapLocal, nMapId) != CommunicationResult.Ok || mapLocal.Id == 0)
                return;
            Stream fileStream;
            _fmTray.WcfProxy.GetFile(@"Maps\" + mapLocal.MapImage, out fileStream);
            // A null stream means the image could not be fetched, so the map currently shown is
            // kept.
            if (fileStream == null)
                return;
            MapIcon[] arrIcons;
            // Icons are selected with a filter on their map reference; for example, map 7 gives
            // refMap=7.
            _fmTray.WcfProxy.QueryMapIcon(out arrIcons, "refMap=" + mapLocal.Id.ToString());

            // Drawing is suspended so that clearing and re-adding items does not repaint piece by
            // piece. No early return sits between this call and ResumeDrawing.
            Helper.SuspendDrawing(mapViewer);
            mapViewer.ClearAll();
            // A Scale of 0 stretches the image to fit the viewer; a positive Scale is applied
            // instead as a fixed image scale.
            mapViewer.Stretch = (mapLocal.Scale == 0);
            mapViewer.Image = Image.FromStream(fileStream);
            if (mapLocal.Scale > 0)
                mapViewer.ImageScale = mapLocal.Scale;
            foreach (MapIcon mi in arrIcons)
                AddMapItem(mi);
            CurrentMapId = mapLocal.Id;
            labelNoMaps.Visible = false;
            mapViewer.Visible = true;
            Helper.ResumeDrawing(mapViewer);
        }

        // redraws the icons' statuses after an event
        internal void RefreshMap()
        {
            foreach (UCMapViewer.UCMapItem ucmi in mapViewer.UCMapItems)
            {
                // Only the previous overlay is disposed, not Image, which AddMapItem takes from
                // resources or from helper calls. Each refresh queries the server again for every
                // item.
                if (ucmi.AlternateImage != null)
                    ucmi.AlternateImage.Dispose();
                ucmi.AlternateImage = GetStatusImage((MapIcon)ucmi.Tag, ucmi.Image);
            }
            mapViewer.Invalidate();
        }

        private void AddMapItem(MapIcon mi)
        {
            UCMapViewer.UCMapItem ucmi = new UCMapViewer.UCMapItem();
            ucmi.Label = mi.MapIconName;
            // Map and zone icons use fixed resource images; panel and device icons get their image
            // from the referenced object.
            if (mi.TypeRef == MapTypeRef.Map)
                ucmi.Image = Resources.Icon_MapLocation;
            else if (mi.TypeRef == MapTypeRef.Zone)
                ucmi.Image = Resources.Icon_Zone;
            else if (mi.TypeRef == MapTypeRef.Panel)
            {
                Panel panel;
                _fmTray.WcfProxy.GetPanelFromId(out panel, mi.RefTo);
                ucmi.Image = Helper.GetImageForPanel(panel);
            }
            else if (mi.TypeRef == MapTypeRef.Device)
            {
                Device dev;
                if (_fmTray.WcfProxy.GetDeviceFromId(out dev, mi.RefTo) != CommunicationResult.Ok || dev.Id == 0)
                    return;
                ucmi.Image = Helper.GetImageForDevice(dev, _fmTray._nOEMId);
                Panel panel;
                QUANOMEXSystem sys;
                // When both the panel and its system load, the device address, built from the
                // panel number, loops per panel and loop presentation, is placed in front of the
                // icon name; otherwise the name alone is kept.
                if (_fmTray.WcfProxy.GetPanelFromId(out panel, dev.RefPanel) == CommunicationResult.Ok && _fmTray.WcfProxy.GetSystemFromId(out sys, panel.RefSystem) == CommunicationResult.Ok)
                    ucmi.Label = Helper.GetDeviceAddressLabel(panel.PanelNumber, dev, sys.LoopsPerPanel, sys.LoopPresentation) + " " + ucmi.Label;
            }
            ucmi.AlternateImage = GetStatusImage(mi, ucmi.Image);
            // The stored scale is halved for the viewer; for example, 100 becomes 50.
            ucmi.ImageScale = mi.Scale / 2;
            ucmi.Location = new Point(mi.X, mi.Y);
            // This cast relies on LabelOptions using the same order as TextPosition, which is also
            // the item order of the combo box in FormMapIconName.
            ucmi.LabelPosition = (UCMapViewer.UCMapItem.TextPosition)mi.LabelOptions;
            // The hand cursor marks map-link icons, the only kind that mapViewer_MapItemClick acts
            // on.
            ucmi.Cursor = (mi.TypeRef == MapTypeRef.Map) ? Cursors.Hand : Cursors.Default;
            ucmi.Tag = mi;
            mapViewer.AddItem(ucmi);
        }

        // the icon with its status drawn over it (the map viewer blinks between the two), null when normal
        private Image GetStatusImage(MapIcon mi, Image img)
        {
            Image imgStatus = null;
            // Map icons never get an overlay, and a failed status query is treated like the normal
            // state.
            if (mi.TypeRef == MapTypeRef.Device)
            {
                DeviceExt sdx;
                if (_fmTray.WcfProxy.GetDeviceStatus(mi.RefTo, out sdx) == CommunicationResult.Ok && sdx.Device.Status != DeviceStatus.Normal)
                    imgStatus = Helper.GetStatusImageForDevice(sdx.Device.Status);
            }
            else if (mi.TypeRef == MapTypeRef.Panel)
            {
                Panel panel;
                if (_fmTray.WcfProxy.GetPanelStatus(mi.RefTo, out panel) == CommunicationResult.Ok && panel.Status != PanelStatus.Normal)
                    imgStatus = Helper.GetStatusImageForPanel(panel.Status);
            }
            else if (mi.TypeRef == MapTypeRef.Zone)
            {
                Zone zone;
                if (_fmTray.WcfProxy.GetZoneStatus(mi.RefTo, out zone) == CommunicationResult.Ok && zone.Status != ZoneStatus.Normal)
                    imgStatus = Helper.GetStatusImageForZone(zone.Status);
            }
            if (imgStatus == null)
                return null;
            return Helper.MergeImages(img, imgStatus);
        }

        private void mapViewer_MapItemClick(UCMapViewer.UCMapItem e)
        {
            MapIcon mi = (MapIcon)e.Tag;
            // Clicking a map icon opens the map it references; other icons do nothing here.
            if (mi.TypeRef == MapTypeRef.Map)
                SetMap(mi.RefTo);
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
            this.mapViewer = new IxdeRia.UCMapViewer();
            this.labelNoMaps = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mapViewer
            // 
            this.mapViewer.BackColor = System.Drawing.Color.DimGray;
            this.mapViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mapViewer.Location = new System.Drawing.Point(0, 0);
            this.mapViewer.Name = "mapViewer";
            this.mapViewer.Size = new System.Drawing.Size(984, 661);
            this.mapViewer.TabIndex = 0;
            this.mapViewer.TabStop = false;
            this.mapViewer.Visible = false;
            this.mapViewer.MapItemClick += new IxdeRia.UCMapViewer.MapItemClickHandler(this.mapViewer_MapItemClick);
            // 
            // labelNoMaps
            // 
            this.labelNoMaps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNoMaps.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoMaps.ForeColor = System.Drawing.Color.White;
            this.labelNoMaps.Location = new System.Drawing.Point(0, 0);
            this.labelNoMaps.Name = "labelNoMaps";
            this.labelNoMaps.Size = new System.Drawing.Size(984, 661);
            this.labelNoMaps.TabIndex = 1;
            this.labelNoMaps.Text = "No maps";
            this.labelNoMaps.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormMapView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.mapViewer);
            this.Controls.Add(this.labelNoMaps);
            this.Name = "FormMapView";
            this.Text = "Map view";
            this.Load += new System.EventHandler(this.FormMapView_Load);
            this.ResumeLayout(false);
        }
    }
}
