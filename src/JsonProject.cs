/*
 * Reads a project JSON file and flattens it into lists of zones, panels and devices. ParseFile
 * clears the three lists, deserializes the whole file into the JsonProjectFile tree, then walks
 * zone_data and device_data. Each device's type is looked up in device_info, which is keyed by
 * panel number and indexed by loop within that panel. Panels are created from the devices that are
 * kept. On any failure ParseFile returns false and LastError holds the exception message.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace IxdeRia
{
    /// <summary>
    /// Holds the result of the most recent ParseFile call; the three lists and LastError are
    /// replaced on every call.
    /// </summary>
    class JsonProject
    {
        /// <summary>
        /// ZoneNumber is the 1-based position of the entry in zone_data.
        /// </summary>
        internal class JsonZone { internal int ZoneNumber; internal string Description = ""; }
        /// <summary>
        /// ParseFile names each panel "Panel N" and sets PanType to Unknown.
        /// </summary>
        internal class JsonPanel { internal int PanelNumber; internal WCF.PanelType PanType; internal string Description = ""; }
        /// <summary>
        /// Address is the 1-based index within a loop, and Loop is 1-based within its panel rather
        /// than a global loop index.
        /// </summary>
        internal class JsonDevice { internal int PanelNumber, ZoneNumber, Address, Loop; internal WCF.DeviceType DevType; internal string Description = ""; }
        internal List<JsonZone> Zones = new List<JsonZone>();
        internal List<JsonPanel> Panels = new List<JsonPanel>();
        internal List<JsonDevice> Devices = new List<JsonDevice>();
        /// <summary>
        /// Empty after a successful parse; otherwise the message of the exception that stopped it.
        /// </summary>
        internal string LastError { get; set; } = "";

        /// <summary>
        /// Returns true on success; a false result can still leave entries that were added before
        /// the failure. nLoopsPerPanel splits the global loop index into a panel and a loop, and
        /// zero throws DivideByZeroException once any loop holds a device, which the outer catch
        /// turns into a false result.
        /// </summary>
        internal bool ParseFile(string sFile, int nLoopsPerPanel)
        {
            bool bSuccess = true;
            JsonDevice device;
            StreamReader sr = null;

            // Clearing first keeps data from an earlier file out of this result.
            LastError = "";
            Zones.Clear();
            Panels.Clear();
            Devices.Clear();

            try
            {
                sr = new StreamReader(sFile);
                using (JsonTextReader reader = new JsonTextReader(sr))
                {
                    // The whole file is read as text and deserialized in one call; if the text
                    // deserializes to null, the next access throws and the parse fails.
                    string sContent = sr.ReadToEnd();
                    JsonProjectFile project = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonProjectFile>(sContent);

                    // Find zone names.
                    if (project.ZoneData != null)
                    {
                        // Zone numbers follow array position and entries with empty text are
                        // skipped, so numbers can have gaps: texts "A", "", "B" give zones 1 and
                        // 3.
                        for (int z = 0; z < project.ZoneData.Length; z++)
                        {
                            if (project.ZoneData[z].Text != "")
                            {
                                JsonZone zone = new JsonZone();
                                zone.Description = project.ZoneData[z].Text;
                                zone.ZoneNumber = z + 1;
                                Zones.Add(zone);
                            }
                        }
                    }

                    // Find devices.
                    if (project.DeviceData != null)
                    {
                        // The outer index of device_data runs across all panels, not just one
                        // panel's loops.
                        for (int loopIndex = 0; loopIndex < project.DeviceData.GetLength(0); loopIndex++)
                        {
                            for (int devIndex = 0; devIndex < project.DeviceData[loopIndex].GetLength(0); devIndex++)
                            {
                                // With nLoopsPerPanel = 2, loopIndex 3 gives loop 3 % 2 + 1 = 2
                                // and panel 3 / 2 + 1 = 2.
                                int nLoop = (loopIndex % nLoopsPerPanel) + 1;
                                int nPanel = (loopIndex / nLoopsPerPanel) + 1;

                                // Get the device type from the device temporary information.
                                WCF.DeviceType type = WCF.DeviceType.NotFitted;
                                // Any failure in this lookup, such as a missing loop or device
                                // entry, is logged and leaves the type as NotFitted, so that
                                // device is skipped and parsing carries on.
                                try
                                {
                                    JsonProject.DeviceInfo[][] panelDevicesByLoop;
                                    // device_info keys are decimal panel numbers, for example "2"
                                    // for the second panel.
                                    if (project.DeviceInfo != null && project.DeviceInfo.TryGetValue(nPanel.ToString(), out panelDevicesByLoop))
                                    {
                                        if (panelDevicesByLoop != null)
                                        {
                                            // The inner arrays are indexed by the loop within the
                                            // panel and by the same device index used for
                                            // device_data.
                                            int pType = (int)panelDevicesByLoop[nLoop - 1][devIndex].Type;
                                            // Numeric types with no matching enum value are logged
                                            // and treated as not fitted.
                                            if (Enum.IsDefined(typeof(WCF.DeviceType), pType))
                                                type = (WCF.DeviceType)pType;
                                            else
                                                System.Diagnostics.Trace.WriteLine("Device type is invalid: " + pType.ToString() + ".");
                                        }
                                    }
                                }
                                catch
                                {
                                    System.Diagnostics.Trace.WriteLine("Error retriving device type.");
                                }

                                // Only fitted devices reach the output, so addresses in Devices
                                // can have gaps.
                                if (type != WCF.DeviceType.NotFitted)
                                {
                                    device = new JsonDevice();
                                    device.Description = project.DeviceData[loopIndex][devIndex].Text;
                                    device.Address = devIndex + 1;
                                    device.Loop = nLoop;
                                    device.DevType = type;
                                    device.PanelNumber = nPanel;
                                    // A zone value outside the int range throws OverflowException,
                                    // which is not caught here and ends the whole parse.
                                    device.ZoneNumber = Convert.ToInt32(project.DeviceData[loopIndex][devIndex].Zone);
                                    Devices.Add(device);

                                    // Add a panel if it hasn't already been added.
                                    if (!Panels.Any(s => s.PanelNumber == device.PanelNumber))
                                    {
                                        JsonPanel panel = new JsonPanel();
                                        panel.Description = "Panel " + device.PanelNumber;
                                        panel.PanelNumber = device.PanelNumber;
                                        panel.PanType = WCF.PanelType.Unknown;
                                        Panels.Add(panel);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                bSuccess = false;
                LastError = ex.Message;
            }
            finally
            {
                // Closes the file whether parsing succeeded or threw.
                if (sr != null)
                    sr.Close();
            }

            return bSuccess;
        }

        // ------------------------------------
        public class JsonProjectFile
        {
            /// <summary>
            /// Mirrors the top-level JSON object; each attribute maps a snake_case key to a
            /// property, and keys missing from the file leave their property null or 0.
            /// </summary>
            [JsonProperty("access_code")]
            public AccessCode AccessCode { get; set; }

            [JsonProperty("bms_zone")]
            public BmsZone[] BmsZone { get; set; }

            [JsonProperty("common_io_data")]
            public IoDatum[] CommonIoData { get; set; }

            [JsonProperty("config_data")]
            public ConfigData ConfigData { get; set; }

            /// <summary>
            /// Outer index is the global loop index and inner index is the device position, so
            /// device_data[loop][i] has address i + 1.
            /// </summary>
            [JsonProperty("device_data")]
            public DeviceDatum[][] DeviceData { get; set; }

            /// <summary>
            /// Keyed by panel number as text; each value is indexed by the loop within that panel,
            /// then by device position.
            /// </summary>
            [JsonProperty("device_info")]
            public Dictionary<string, DeviceInfo[][]> DeviceInfo { get; set; }

            [JsonProperty("io_data")]
            public IoDatum[][] IoData { get; set; }

            [JsonProperty("sounder_data")]
            public SndrOverride[][] SounderData { get; set; }

            /// <summary>
            /// Entry z describes zone z + 1.
            /// </summary>
            [JsonProperty("zone_data")]
            public ZoneDatum[] ZoneData { get; set; }
        }

        public class AccessCode
        {
            /// <summary>
            /// Both codes are kept as strings, as they appear in the file.
            /// </summary>
            [JsonProperty("installer_code")]
            public string InstallerCode { get; set; }

            [JsonProperty("master_code")]
            public string MasterCode { get; set; }
        }

        public class BmsZone
        {
            [JsonProperty("zone")]
            public long Zone { get; set; }
        }

        /// <summary>
        /// Loop number and device address are stored as given in the file, with no conversion.
        /// </summary>
        public class IoDatum
        {
            [JsonProperty("device_address")]
            public long DeviceAddress { get; set; }

            [JsonProperty("loop_number")]
            public long LoopNumber { get; set; }
        }

        /// <summary>
        /// Panel-wide settings; numeric fields are read as long and arrays come through as given.
        /// </summary>
        public class ConfigData
        {
            [JsonProperty("brigade_dly_mode")]
            public long BrigadeDlyMode { get; set; }

            [JsonProperty("brigade_dly_time")]
            public long BrigadeDlyTime { get; set; }

            [JsonProperty("company_name")]
            public string CompanyName { get; set; }

            [JsonProperty("disable_io_group")]
            public long DisableIoGroup { get; set; }

            [JsonProperty("evac_bits")]
            public long EvacBits { get; set; }

            [JsonProperty("evac_delay")]
            public long EvacDelay { get; set; }

            [JsonProperty("extended_delays")]
            public long ExtendedDelays { get; set; }

            [JsonProperty("fault_io_group")]
            public long FaultIoGroup { get; set; }

            /// <summary>
            /// FuncAccess and KnownPanels keep whatever element count the file holds.
            /// </summary>
            [JsonProperty("func_access")]
            public long[] FuncAccess { get; set; }

            [JsonProperty("io_delay")]
            public long IoDelay { get; set; }

            [JsonProperty("isp_type")]
            public long IspType { get; set; }

            [JsonProperty("known_panels")]
            public long[] KnownPanels { get; set; }

            [JsonProperty("language")]
            public long Language { get; set; }

            [JsonProperty("led_flashing")]
            public long LedFlashing { get; set; }

            [JsonProperty("night_delays")]
            public long NightDelays { get; set; }

            [JsonProperty("odyssey_panel")]
            public long OdysseyPanel { get; set; }

            [JsonProperty("panel_number")]
            public long PanelNumber { get; set; }

            [JsonProperty("remote_input_1")]
            public long RemoteInput1 { get; set; }

            [JsonProperty("remote_input_2")]
            public long RemoteInput2 { get; set; }

            [JsonProperty("sens_by_day")]
            public long SensByDay { get; set; }

            [JsonProperty("sens_by_time")]
            public long SensByTime { get; set; }

            [JsonProperty("sndr_delay_mode")]
            public long SndrDelayMode { get; set; }

            [JsonProperty("sndr_delay_time")]
            public long SndrDelayTime { get; set; }

            [JsonProperty("sndr_mode")]
            public long SndrMode { get; set; }

            [JsonProperty("sndr_overrides")]
            public SndrOverride[] SndrOverrides { get; set; }

            [JsonProperty("sunrise")]
            public long Sunrise { get; set; }

            [JsonProperty("sunset")]
            public long Sunset { get; set; }

            [JsonProperty("test_dev_sndr_mode")]
            public long TestDevSndrMode { get; set; }

            [JsonProperty("timed_disablements")]
            public long TimedDisablements { get; set; }

            [JsonProperty("user_code")]
            public string UserCode { get; set; }
        }

        /// <summary>
        /// Bit fields are arrays of long whose lengths come from the file.
        /// </summary>
        public class SndrOverride
        {
            [JsonProperty("conv_bits")]
            public long[] ConvBits { get; set; }

            [JsonProperty("loop_bits")]
            public long[] LoopBits { get; set; }
        }

        /// <summary>
        /// ParseFile takes Text as the device description and Zone as its zone number.
        /// </summary>
        public class DeviceDatum
        {
            [JsonProperty("control_bits")]
            public long ControlBits { get; set; }

            [JsonProperty("control_bits_zeos")]
            public long ControlBitsZeos { get; set; }

            [JsonProperty("flag_bits")]
            public long FlagBits { get; set; }

            [JsonProperty("inhibit_bits")]
            public long InhibitBits { get; set; }

            [JsonProperty("io_om_gp")]
            public long IoOmGp { get; set; }

            [JsonProperty("sndr_gp")]
            public long SndrGp { get; set; }

            [JsonProperty("text")]
            public string Text { get; set; }

            [JsonProperty("zone")]
            public long Zone { get; set; }
        }

        /// <summary>
        /// ParseFile uses only Type, cast to int and checked against the device type enum.
        /// </summary>
        public class DeviceInfo
        {
            [JsonProperty("condition")]
            public long Condition { get; set; }

            [JsonProperty("type")]
            public long Type { get; set; }

            [JsonProperty("value")]
            public long Value { get; set; }
        }

        /// <summary>
        /// ParseFile reads only Text from these entries; an empty text skips the zone.
        /// </summary>
        public class ZoneDatum
        {
            [JsonProperty("delay_bits")]
            public long DelayBits { get; set; }

            [JsonProperty("io_disable")]
            public long IoDisable { get; set; }

            [JsonProperty("io_fault")]
            public long IoFault { get; set; }

            [JsonProperty("io_om_gp")]
            public long[] IoOmGp { get; set; }

            [JsonProperty("sec_stage_io")]
            public long SecStageIo { get; set; }

            [JsonProperty("sec_stage_sndr")]
            public long SecStageSndr { get; set; }

            [JsonProperty("sndr_gp")]
            public long SndrGp { get; set; }

            [JsonProperty("text")]
            public string Text { get; set; }
        }

        /// <summary>
        /// Serializer settings that ignore "$" metadata keys, leave date-like strings as strings,
        /// and treat dates that have no offset as UTC when this converter handles them.
        /// </summary>
        internal static class Converter
        {
            public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
            {
                MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
                DateParseHandling = DateParseHandling.None,
                Converters =
            {
                new Newtonsoft.Json.Converters.IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal }
            },
            };
        }
    }
}
