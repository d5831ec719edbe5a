/*
 * Static helpers serve the panel, zone and device displays. Icon lookups map a device type to a
 * resource name through a fixed table, and map each status to an overlay icon that MergeImages
 * draws over the type icon and ResizeImage can scale. Text helpers fetch localized strings by key,
 * falling back to the key or the enum name. Loop helpers turn panel-local loop numbers into the
 * labels shown to the user.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IxdeRia.Properties;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    static class Helper
    {
        // device icons by DeviceType value
        private static readonly string[] _deviceIcons = {
            "Icon_0_NOT_FITTED", "Icon_1_SOUNDER", "Icon_2_INPUT_OUTPUT", "Icon_3_ION_SMOKE", "Icon_4_ZONE_MONITOR",
            "Icon_5_OPT_SMOKE", "Icon_6_HEAT_DETECTOR", "Icon_7_CALL_POINT", "Icon_8_NAT_GAS_DET", "Icon_9_FIRE_MODULE",
            "Icon_10_GAS_MODULE", "Icon_11_MON_MODULE", "Icon_12_CONTROL_O_P", "Icon_13_SOUNDER_O_P", "Icon_14_A_MODULE",
            "Icon_15_O_P_MODULE", "Icon_16_BEAM_DET", "Icon_17_CO_DETETOR", "Icon_18_SENSOR_A", "Icon_19_SENSOR_B",
            "Icon_20_SENSOR_OPT", "Icon_21_MULTI_SENSOR", "Icon_22_DUAL_SENSOR", "Icon_23_OPEN_AREA", "Icon_24_HIGH_TEMP",
            "Icon_25_HMO", "Icon_26_ELOTECNIQ", "Icon_27_ASPIR_DET", "Icon_28_ASPECT", "Icon_29_LINEAR_HEAT",
            "Icon_30_FLAME_DET", "Icon_31_CALL_POINT", "Icon_32_SPRINKLER_SW", "Icon_33_UNKNOWN" };

        //============= drawing =============
        internal static void SuspendDrawing(Control ctrl)
        {
            // Only layout is suspended here, so every call must be matched by ResumeDrawing or the
            // control keeps deferring layout.
            ctrl.SuspendLayout();
        }

        internal static void ResumeDrawing(Control ctrl)
        {
            // Passing true runs the pending layout at once, and Refresh repaints immediately
            // instead of waiting for the next paint message.
            ctrl.ResumeLayout(true);
            ctrl.Refresh();
        }

        /// <summary>
        /// Sequential layout keeps the fields in the order the native call expects, and the whole
        /// struct is passed by reference.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        [DllImport("user32.dll")]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        // flashes the window's caption and taskbar button until the window comes to the foreground
        internal static void FlashWindowEx(Form form)
        {
            FLASHWINFO fInfo = new FLASHWINFO();
            // The native call needs cbSize to be the marshalled size of the struct; uCount and
            // dwTimeout stay zero, so the flash rate is the system default.
            fInfo.cbSize = (uint)Marshal.SizeOf(fInfo);
            fInfo.hwnd = form.Handle;
            fInfo.dwFlags = 3 | 12; // FLASHW_ALL | FLASHW_TIMERNOFG
            try
            {
                FlashWindowEx(ref fInfo);
            }
            catch (Exception)
            {
                // no user32 (Mono on X11): bring the window forward instead
                form.Activate();
            }
        }

        //============= images =============
        internal static Image GetImageForDevice(Device dev, int nOEMId)
        {
            return GetImageForDevice(dev.DevType, nOEMId);
        }

        internal static Image GetImageForDevice(DeviceType devType, int nOEMId)
        {
            return GetImageForDevice((int)devType, nOEMId);
        }

        internal static Image GetImageForDevice(int nType, int nOEMId)
        {
            // An out-of-range type falls back to the Unrecognised entry before indexing; with 34
            // names (0 to 33) in the table, a type of 40 or -1 takes that path.
            if (nType < 0 || nType >= _deviceIcons.Length)
                nType = (int)DeviceType.Unrecognised;
            // ResourceManager.GetObject returns null for a missing name, so a misspelled table
            // entry yields a null image rather than an exception.
            return (Image)Resources.ResourceManager.GetObject(_deviceIcons[nType], Resources.Culture);
        }

        internal static Image GetImageForPanel(Panel panel)
        {
            return Resources.Icon_Panel_GEKKO;
        }

        internal static Image GetStatusImageForDevice(DeviceStatus status)
        {
            // Normal gives null, which MergeImages treats as nothing to draw, leaving the bare
            // type icon. Isolated and SoftDisabled share one overlay, and any unlisted status
            // shows the fault icon.
            switch (status)
            {
                case DeviceStatus.Normal: return null;
                case DeviceStatus.Fire: return Resources.Icon_BASE_Fire;
                case DeviceStatus.PreAlarm: return Resources.Icon_BASE_PreAlarm;
                case DeviceStatus.Removed: return Resources.Icon_BASE_Removed;
                case DeviceStatus.Isolated:
                case DeviceStatus.SoftDisabled: return Resources.Icon_BASE_Disabled;
                case DeviceStatus.Unknown: return Resources.Icon_BASE_NoConnection;
                default: return Resources.Icon_BASE_Fault;
            }
        }

        internal static Image GetStatusImageForPanel(PanelStatus status)
        {
            // Unlike devices, both NoConnection and Unknown map to the no-connection overlay here.
            switch (status)
            {
                case PanelStatus.Normal: return null;
                case PanelStatus.Fire: return Resources.Icon_BASE_Fire;
                case PanelStatus.PreAlarm: return Resources.Icon_BASE_PreAlarm;
                case PanelStatus.SoftDisabled: return Resources.Icon_BASE_Disabled;
                case PanelStatus.NoConnection:
                case PanelStatus.Unknown: return Resources.Icon_BASE_NoConnection;
                default: return Resources.Icon_BASE_Fault;
            }
        }

        internal static Image GetStatusImageForZone(ZoneStatus status)
        {
            switch (status)
            {
                case ZoneStatus.Normal: return null;
                case ZoneStatus.Fire: return Resources.Icon_BASE_Fire;
                case ZoneStatus.PreAlarm: return Resources.Icon_BASE_PreAlarm;
                case ZoneStatus.SoftDisabled: return Resources.Icon_BASE_Disabled;
                case ZoneStatus.Unknown: return Resources.Icon_BASE_NoConnection;
                default: return Resources.Icon_BASE_Fault;
            }
        }

        // draws the second image over the first one, at its top left corner or at (x, y)
        internal static Image MergeImages(Image imgBack, Image imgFront)
        {
            return MergeImages(imgBack, imgFront, 0, 0);
        }

        internal static Image MergeImages(Image imgBack, Image imgFront, int x, int y)
        {
            // The result always has the back image's size, so the part of the front image that
            // lies past the right or bottom edge at (x, y) is clipped. The caller owns the new
            // bitmap.
            Bitmap bmp = new Bitmap(imgBack.Width, imgBack.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawImage(imgBack, 0, 0, imgBack.Width, imgBack.Height);
                if (imgFront != null)
                    g.DrawImage(imgFront, x, y, imgFront.Width, imgFront.Height);
            }
            return bmp;
        }

        // the image scaled to nScale percent of its size
        internal static Image ResizeImage(Image img, int nScale)
        {
            // Integer math truncates, and the result is clamped to at least one pixel. For
            // example, a 16x16 image at 150 gives 24x24, and at 5 gives 16*5/100 = 0, which
            // becomes 1.
            int nWidth = Math.Max(1, img.Width * nScale / 100);
            int nHeight = Math.Max(1, img.Height * nScale / 100);
            Bitmap bmp = new Bitmap(nWidth, nHeight);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(img, 0, 0, nWidth, nHeight);
            }
            return bmp;
        }

        //============= texts =============
        internal static string GetDescriptionFromDevType(DeviceType devType, int nOEMId)
        {
            // A value named X looks up StrDev_X, and the bare enum name is shown when no such
            // resource exists.
            return GetResourceString("StrDev_" + devType.ToString()) ?? devType.ToString();
        }

        internal static string GetDescriptionFromPanelType(PanelType panType, int nOEMId)
        {
            // Only None and Unknown are localized; every other panel type is shown by its enum
            // name.
            if (panType == PanelType.None || panType == PanelType.Unknown)
                return Resources.StrGen_Unknown;
            return panType.ToString();
        }

        // the text of a resource key sent by the OWL service, or the text itself when it is no key
        internal static string GetSrvResource(string sKey)
        {
            // A null or empty key returns an empty string without touching the resource manager.
            if (string.IsNullOrEmpty(sKey))
                return "";
            return GetResourceString(sKey) ?? sKey;
        }

        private static string GetResourceString(string sKey)
        {
            // IgnoreCase is set on the shared manager, so keys match regardless of letter case,
            // both here and in later lookups through that manager.
            Resources.ResourceManager.IgnoreCase = true;
            return Resources.ResourceManager.GetString(sKey, Resources.Culture);
        }

        // loop number as shown to the user: numbered through all the panels of the system when LoopPresentation is 1
        internal static int GetLoopNumber(int nPanelNumber, int nLoop, int nLoopsPerPanel, int nLoopPresentation)
        {
            // Panels are counted from 1. Panel 3 with 4 loops per panel and loop 2 gives (3-1)*4+2
            // = 10, while panel 1 keeps its own loop numbers. Any other presentation value returns
            // the loop unchanged.
            if (nLoopPresentation == 1)
                return (nPanelNumber - 1) * nLoopsPerPanel + nLoop;
            return nLoop;
        }

        internal static string GetDeviceAddressLabel(int nPanelNumber, Device dev, int nLoopsPerPanel, int nLoopPresentation)
        {
            // The address is padded to at least three digits, and longer values are not cut: loop
            // 10 and address 7 give "10.007", while address 1234 gives "10.1234".
            return GetLoopNumber(nPanelNumber, dev.Loop, nLoopsPerPanel, nLoopPresentation).ToString() + "." + dev.Address.ToString("000");
        }

        // the highest loop number a panel of this type has
        internal static int PanelGetLoopLastNumber(this PanelType panType)
        {
            return 4;
        }
    }
}
