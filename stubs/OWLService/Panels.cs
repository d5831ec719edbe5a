// Stand-in for the OWL service (Belvofen.QUANOMEX.OWLSrv), the Windows service that commands the fire
// panels over serial/TCP and keeps their database. This plain stand-in plays that service and its panels
// so that the program's own code can run.
//
// Panels: what the panels hold and report. A device's status (Normal, Fault, Fire, Isolated when disabled)
// is kept in its Status column; zone and panel statuses are derived from their devices (a disabled zone
// or panel is SoftDisabled). Events are stored; an alarm or a warning stays active (column Active) until
// its panel is reset. Callbacks to the clients (WCBNewEvent, WCBResetPanel, WCBDeviceInfo) go out from one
// sender thread, in order and off the calling thread; a client whose channel fails is dropped.

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using IxdeRia.WCF;

namespace OWLService
{
    public sealed partial class SrvWCF
    {
        // what a panel holds besides its devices: its LED toggles and what its display shows
        sealed class PanelState
        {
            internal bool Silenced, SoundersDisabled, Evacuate, Delays, AuxDisabled, DetectorsDisabled;
            internal string View = "";   // "", "fire", "fault", "disabled", "test"
            internal int Index;
        }

        // a device fitted on a panel's loop (the console's fit line), found by the panel scan
        sealed class Fitted
        {
            internal long PanelId;
            internal int Loop, Address;
            internal DeviceType Type;
            internal string Description;
        }

        readonly Dictionary<long, PanelState> _panels = new Dictionary<long, PanelState>();
        readonly List<Fitted> _fitted = new List<Fitted>();
        // device id -> the sessions that asked for its real-time info, and their callback channels
        readonly Dictionary<long, Dictionary<string, ISrvWCFCallback>> _realTime = new Dictionary<long, Dictionary<string, ISrvWCFCallback>>();
        readonly Dictionary<long, CancellationTokenSource> _scans = new Dictionary<long, CancellationTokenSource>();

        readonly Dictionary<string, ISrvWCFCallback> _subscribers = new Dictionary<string, ISrvWCFCallback>();
        readonly BlockingCollection<Action> _outbox = new BlockingCollection<Action>();
        Thread _sender;

        // ---- callbacks ----

        internal int SubscriberCount
        {
            get { lock (_subscribers) return _subscribers.Count; }
        }

        public CommunicationResult WSubscribeCallBacks(string guid)
        {
            var ctx = OperationContext.Current;
            if (ctx == null)
                return CommunicationResult.Error;
            var cb = ctx.GetCallbackChannel<ISrvWCFCallback>();
            lock (_subscribers)
                _subscribers[guid ?? ""] = cb;
            _owner.Write("client subscribed: " + guid);
            return CommunicationResult.Ok;
        }

        public CommunicationResult WUnsubscribeCallBacks(string guid)
        {
            lock (_subscribers)
                _subscribers.Remove(guid ?? "");
            _owner.Write("client unsubscribed: " + guid);
            return CommunicationResult.Ok;
        }

        void StartSender()
        {
            _sender = new Thread(() =>
            {
                foreach (var send in _outbox.GetConsumingEnumerable())
                {
                    try { send(); }
                    catch (Exception ex) { _owner.Write("callback failed: " + ex.Message); }
                }
            }) { IsBackground = true, Name = "OWL callbacks" };
            _sender.Start();
        }

        void StopSender()
        {
            _outbox.CompleteAdding();
            _sender?.Join(2000);
        }

        void Post(Action send)
        {
            try { _outbox.Add(send); }
            catch (InvalidOperationException) { }   // stopping
        }

        // to every subscriber
        void Broadcast(Action<ISrvWCFCallback> call)
        {
            Post(() =>
            {
                KeyValuePair<string, ISrvWCFCallback>[] subs;
                lock (_subscribers)
                    subs = _subscribers.ToArray();
                foreach (var s in subs)
                {
                    if (Send(s.Value, call))
                        continue;
                    lock (_subscribers)
                    {
                        if (_subscribers.TryGetValue(s.Key, out var cur) && cur == s.Value)
                            _subscribers.Remove(s.Key);
                    }
                    _owner.Write("client dropped: " + s.Key);
                }
            });
        }

        // to one client (panel scan, device real-time info)
        void SendTo(ISrvWCFCallback cb, Action<ISrvWCFCallback> call) => Post(() => Send(cb, call));

        static bool Send(ISrvWCFCallback cb, Action<ISrvWCFCallback> call)
        {
            try
            {
                if (cb is ICommunicationObject co && co.State != CommunicationState.Opened)
                    return false;
                call(cb);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // ---- events ----

        Event NewEvent(EventType type, string description, string details, Panel? panel = null, Zone? zone = null, Device? device = null)
        {
            var e = new Event
            {
                DateTime = DateTime.Now, Type = type, Description = description, Details = details ?? "",
                System = "", Panel = "", Zone = "", Device = "",
            };
            long systemId = 0;
            if (device is Device d)
            {
                e.RefDevice = d.Id;
                e.Device = d.Description ?? "";
            }
            if (zone is Zone z)
            {
                e.RefZone = z.Id;
                e.Zone = z.Description ?? "";
                systemId = z.RefSystem;
            }
            if (panel is Panel p)
            {
                e.RefPanel = p.Id;
                e.Panel = p.Description ?? "";
                systemId = p.RefSystem;
            }
            if (_store.Get<QUANOMEXSystem>(Store.Systems, systemId) is QUANOMEXSystem s)
            {
                e.RefSystem = s.Id;
                e.System = s.Description ?? "";
            }
            return e;
        }

        // stores the event (an alarm or a warning as active) and sends it to every subscriber
        long RecordEvent(Event e)
        {
            if (e.DateTime == default(DateTime))
                e.DateTime = DateTime.Now;
            // as stored: to the second
            e.DateTime = new DateTime(e.DateTime.Ticks - e.DateTime.Ticks % TimeSpan.TicksPerSecond, e.DateTime.Kind);
            e.Description = e.Description ?? "";
            e.Details = e.Details ?? "";
            e.System = e.System ?? "";
            e.Panel = e.Panel ?? "";
            e.Zone = e.Zone ?? "";
            e.Device = e.Device ?? "";
            e.Id = _store.Insert(Store.Events, e);
            if (e.Type == EventType.Alarm || e.Type == EventType.Warning)
                _store.Exec("UPDATE \"Events\" SET \"Active\"=1 WHERE \"Id\"=@p0", e.Id);
            _owner.Write("event " + e.Id + " " + e.Type + " " + e.Description
                + (e.Panel.Length > 0 ? ", panel " + e.Panel : "") + (e.Zone.Length > 0 ? ", zone " + e.Zone : "")
                + (e.Device.Length > 0 ? ", device " + e.Device : "") + (e.Details.Length > 0 ? " (" + e.Details + ")" : ""));
            var sent = e;
            Broadcast(cb => cb.WCBNewEvent(sent));
            return e.Id;
        }

        public CommunicationResult WGetActiveEvents(out Event[] list, bool bAlarm, bool bFault)
        {
            Event[] rows = new Event[0];
            var res = Do("GetActiveEvents", () =>
            {
                var types = new List<int>();
                if (bAlarm) types.Add((int)EventType.Alarm);
                if (bFault) types.Add((int)EventType.Warning);
                if (types.Count > 0)
                    rows = _store.Select<Event>("SELECT * FROM \"Events\" WHERE \"Active\"=1 AND \"Type\" IN (" + string.Join(",", types) + ") ORDER BY \"Id\"");
            });
            list = rows;
            return res;
        }

        // ---- device and panel state ----

        static bool IsDisabled(DeviceStatus s) => s == DeviceStatus.Isolated || s == DeviceStatus.SoftDisabled;

        static string Details(Device d) => "Loop " + d.Loop + ", address " + d.Address;

        PanelState StateOf(long panelId)
        {
            if (!_panels.TryGetValue(panelId, out var s))
                _panels[panelId] = s = new PanelState();
            return s;
        }

        void SetDeviceStatus(ref Device dev, DeviceStatus status)
        {
            _store.Exec("UPDATE \"Devices\" SET \"Status\"=@p0 WHERE \"Id\"=@p1", status, dev.Id);
            dev.Status = status;
            if (!_realTime.TryGetValue(dev.Id, out var watchers))
                return;
            foreach (var gone in watchers.Where(w => w.Value is ICommunicationObject co && co.State != CommunicationState.Opened).ToList())
                watchers.Remove(gone.Key);
            var x = new DeviceExt { Device = dev };
            foreach (var cb in watchers.Values)
                SendTo(cb, c => c.WCBDeviceInfo(x, false));
        }

        // what a device reports: Fire (an alarm), Fault (a warning) or Normal again
        internal bool DeviceReport(long deviceId, DeviceStatus status, out string message)
        {
            lock (_lock)
            {
                if (!(_store.Get<Device>(Store.Devices, deviceId) is Device dev))
                {
                    message = "no device " + deviceId;
                    return false;
                }
                var panel = _store.Get<Panel>(Store.Panels, dev.RefPanel);
                var zone = _store.Get<Zone>(Store.Zones, dev.RefZone);
                if (IsDisabled(dev.Status) || zone?.Status == ZoneStatus.SoftDisabled || panel?.Status == PanelStatus.SoftDisabled)
                {
                    message = "device " + deviceId + " is disabled (or its zone or panel is): nothing reported";
                    return false;
                }
                if (dev.Status == status)
                {
                    message = "device " + deviceId + " is already " + status;
                    return false;
                }
                SetDeviceStatus(ref dev, status);
                EventType type = EventType.Event;
                string key = "SrvPanel_DeviceNormal";
                if (status == DeviceStatus.Fire)
                {
                    type = EventType.Alarm;
                    key = "SrvPanel_DeviceFire";
                    var st = StateOf(dev.RefPanel);
                    st.Silenced = false;
                    st.Evacuate = !st.SoundersDisabled;
                }
                else if (status == DeviceStatus.Fault)
                {
                    type = EventType.Warning;
                    key = "SrvPanel_DeviceFault";
                }
                long id = RecordEvent(NewEvent(type, key, Details(dev), panel, zone, dev));
                message = "device " + deviceId + " " + status + " (event " + id + ")";
                return true;
            }
        }

        internal bool DeviceEnable(long deviceId, bool enable, out string message)
        {
            lock (_lock)
            {
                if (!(_store.Get<Device>(Store.Devices, deviceId) is Device dev))
                {
                    message = "no device " + deviceId;
                    return false;
                }
                if (IsDisabled(dev.Status) != enable)
                {
                    message = "device " + deviceId + " is already " + (enable ? "enabled" : "disabled");
                    return false;
                }
                SetDeviceStatus(ref dev, enable ? DeviceStatus.Normal : DeviceStatus.Isolated);
                long id = RecordEvent(NewEvent(EventType.Event, enable ? "SrvPanel_DeviceNormal" : "SrvPanel_DeviceDisabled", Details(dev),
                    _store.Get<Panel>(Store.Panels, dev.RefPanel), _store.Get<Zone>(Store.Zones, dev.RefZone), dev));
                message = "device " + deviceId + (enable ? " enabled" : " disabled") + " (event " + id + ")";
                return true;
            }
        }

        internal bool ZoneEnable(long zoneId, bool enable, out string message)
        {
            lock (_lock)
            {
                if (!(_store.Get<Zone>(Store.Zones, zoneId) is Zone zone))
                {
                    message = "no zone " + zoneId;
                    return false;
                }
                if ((zone.Status != ZoneStatus.SoftDisabled) == enable)
                {
                    message = "zone " + zoneId + " is already " + (enable ? "enabled" : "disabled");
                    return false;
                }
                zone.Status = enable ? ZoneStatus.Normal : ZoneStatus.SoftDisabled;
                _store.Exec("UPDATE \"Zones\" SET \"Status\"=@p0 WHERE \"Id\"=@p1", zone.Status, zoneId);
                long id = RecordEvent(NewEvent(EventType.Event, enable ? "SrvCore_ZoneCmdEnabled" : "SrvCore_ZoneCmdDisabled", "", null, zone));
                message = "zone " + zoneId + (enable ? " enabled" : " disabled") + " (event " + id + ")";
                return true;
            }
        }

        // the panel's reset: its devices back to normal (disabled ones stay disabled), its active events cleared
        internal bool PanelReset(long panelId, out string message)
        {
            lock (_lock)
            {
                if (!(_store.Get<Panel>(Store.Panels, panelId) is Panel panel))
                {
                    message = "no panel " + panelId;
                    return false;
                }
                var devices = _store.Select<Device>("SELECT * FROM \"Devices\" WHERE \"RefPanel\"=@p0 AND \"Status\" IN (@p1, @p2, @p3)",
                    panelId, DeviceStatus.Fault, DeviceStatus.PreAlarm, DeviceStatus.Fire);
                for (int i = 0; i < devices.Length; i++)
                    SetDeviceStatus(ref devices[i], DeviceStatus.Normal);
                // events with no panel are cleared by any panel's reset
                _store.Exec("UPDATE \"Events\" SET \"Active\"=0 WHERE \"Active\"=1 AND (\"RefPanel\"=@p0 OR \"RefPanel\"=0)", panelId);
                var st = StateOf(panelId);
                st.Silenced = st.Evacuate = false;
                st.View = "";
                var sent = WithStatus(panel, new Device[0]);
                Broadcast(cb => cb.WCBResetPanel(sent));
                long id = RecordEvent(NewEvent(EventType.Event, "SrvCore_PanelHasReset", "", panel));
                message = "panel " + panelId + " reset (event " + id + ")";
                return true;
            }
        }

        internal void Fit(long panelId, int loop, int address, DeviceType type, string description)
        {
            lock (_lock)
            {
                _fitted.RemoveAll(f => f.PanelId == panelId && f.Loop == loop && f.Address == address);
                _fitted.Add(new Fitted { PanelId = panelId, Loop = loop, Address = address, Type = type, Description = description });
            }
        }

        // the panel's status from its devices, unless the panel is disabled
        static Panel WithStatus(Panel p, IEnumerable<Device> devices)
        {
            if (p.Status != PanelStatus.SoftDisabled)
                p.Status = (PanelStatus)Worst(devices.Where(d => d.RefPanel == p.Id));
            return p;
        }

        static Zone WithStatus(Zone z, IEnumerable<Device> devices)
        {
            if (z.Status != ZoneStatus.SoftDisabled)
                z.Status = (ZoneStatus)Worst(devices.Where(d => d.RefZone == z.Id));
            return z;
        }

        // Fire, else PreAlarm, else Fault, else Normal (the values PanelStatus and ZoneStatus share)
        static int Worst(IEnumerable<Device> devices)
        {
            var s = devices.Select(d => d.Status).ToList();
            if (s.Contains(DeviceStatus.Fire)) return (int)DeviceStatus.Fire;
            if (s.Contains(DeviceStatus.PreAlarm)) return (int)DeviceStatus.PreAlarm;
            if (s.Contains(DeviceStatus.Fault)) return (int)DeviceStatus.Fault;
            return (int)DeviceStatus.Normal;
        }

        void ForgetPanelState()
        {
            _panels.Clear();
            _realTime.Clear();
            StopScans();
        }

        void StopScans()
        {
            foreach (var cts in _scans.Values)
                cts.Cancel();
            _scans.Clear();
        }

        // ---- status operations ----

        public CommunicationResult WGetDeviceStatus(out DeviceExt sdx, long nId)
        {
            var x = new DeviceExt();
            var res = Do("GetDeviceStatus", () =>
            {
                if (!(_store.Get<Device>(Store.Devices, nId) is Device d))
                    return false;
                x.Device = d;
                return true;
            });
            sdx = x;
            return res;
        }

        // the devices of a panel and/or a zone (0 = any)
        public CommunicationResult WGetDevicesStatus(out DeviceExt[] list, long nRefPanel, long nRefZone)
        {
            DeviceExt[] rows = new DeviceExt[0];
            var res = Do("GetDevicesStatus", () =>
            {
                rows = _store.Select<Device>("SELECT * FROM \"Devices\" WHERE (@p0=0 OR \"RefPanel\"=@p0) AND (@p1=0 OR \"RefZone\"=@p1) ORDER BY \"RefPanel\", \"Loop\", \"Address\"",
                    nRefPanel, nRefZone).Select(d => new DeviceExt { Device = d }).ToArray();
            });
            list = rows;
            return res;
        }

        public CommunicationResult WGetZoneStatus(out Zone sd, long nId)
        {
            Zone z = new Zone();
            var res = Do("GetZoneStatus", () =>
            {
                if (!(_store.Get<Zone>(Store.Zones, nId) is Zone zone))
                    return false;
                z = WithStatus(zone, _store.Select<Device>("SELECT * FROM \"Devices\" WHERE \"RefZone\"=@p0", nId));
                return true;
            });
            sd = z;
            return res;
        }

        public CommunicationResult WGetZonesStatus(out Zone[] list)
        {
            Zone[] rows = new Zone[0];
            var res = Do("GetZonesStatus", () =>
            {
                var devices = _store.Query<Device>(Store.Devices, "");
                rows = _store.Query<Zone>(Store.Zones, "").Select(z => WithStatus(z, devices)).ToArray();
            });
            list = rows;
            return res;
        }

        public CommunicationResult WGetPanelStatus(out Panel sc, long nId)
        {
            Panel p = new Panel();
            var res = Do("GetPanelStatus", () =>
            {
                if (!(_store.Get<Panel>(Store.Panels, nId) is Panel panel))
                    return false;
                p = WithStatus(panel, _store.Select<Device>("SELECT * FROM \"Devices\" WHERE \"RefPanel\"=@p0", nId));
                return true;
            });
            sc = p;
            return res;
        }

        public CommunicationResult WGetPanelsStatus(out Panel[] list)
        {
            Panel[] rows = new Panel[0];
            var res = Do("GetPanelsStatus", () =>
            {
                var devices = _store.Query<Device>(Store.Devices, "");
                rows = _store.Query<Panel>(Store.Panels, "").Select(p => WithStatus(p, devices)).ToArray();
            });
            list = rows;
            return res;
        }

        public CommunicationResult WGetDisabledDevices(out Device[] list)
        {
            Device[] rows = new Device[0];
            var res = Do("GetDisabledDevices", () => rows = _store.Select<Device>(
                "SELECT * FROM \"Devices\" WHERE \"Status\" IN (@p0, @p1) ORDER BY \"RefPanel\", \"Loop\", \"Address\"", DeviceStatus.Isolated, DeviceStatus.SoftDisabled));
            list = rows;
            return res;
        }

        // ---- commands ----

        public CommunicationResult WPanelCommand(out bool bOK, Panel panel, PanelCmd cmd, User user)
        {
            bool ok = false;
            var res = Do("PanelCommand", () =>
            {
                if (cmd == PanelCmd.ResetPanel)
                {
                    ok = PanelReset(panel.Id, out _);
                    return;
                }
                if (_store.Get<Panel>(Store.Panels, panel.Id) == null)
                    return;
                var st = StateOf(panel.Id);
                switch (cmd)
                {
                    case PanelCmd.SilenceBuzzer: st.Silenced = true; break;
                    case PanelCmd.SoundersToggle:
                        st.SoundersDisabled = !st.SoundersDisabled;
                        if (st.SoundersDisabled) st.Evacuate = false;
                        break;
                    case PanelCmd.EvacuateEN54Toggle: st.Evacuate = !st.Evacuate && !st.SoundersDisabled; break;
                    case PanelCmd.DelayActiveToggle: st.Delays = !st.Delays; break;
                    case PanelCmd.AuxRelayToggle: st.AuxDisabled = !st.AuxDisabled; break;
                    case PanelCmd.SelectedDetectorsToggle: st.DetectorsDisabled = !st.DetectorsDisabled; break;
                    case PanelCmd.CycleFireSignals: Cycle(st, "fire"); break;
                    case PanelCmd.CycleFaultSignals: Cycle(st, "fault"); break;
                    case PanelCmd.CycleTestSignals: Cycle(st, "test"); break;
                    case PanelCmd.CycleDisbaledSignals: Cycle(st, "disabled"); break;
                    case PanelCmd.KeyUp: st.Index--; break;
                    case PanelCmd.KeyDown: st.Index++; break;
                    case PanelCmd.KeyEscape: st.View = ""; st.Index = 0; break;
                }
                ok = true;
            });
            bOK = ok;
            return res;
        }

        static void Cycle(PanelState st, string view)
        {
            if (st.View == view)
                st.Index++;
            else
            {
                st.View = view;
                st.Index = 0;
            }
        }

        public CommunicationResult WDeviceEnable(out bool bOK, Device dev, bool bEnable, User user)
        {
            bool ok = false;
            var res = Do("DeviceEnable", () =>
            {
                DeviceEnable(dev.Id, bEnable, out _);
                ok = _store.Get<Device>(Store.Devices, dev.Id) != null;
            });
            bOK = ok;
            return res;
        }

        // Enable/Disable as WDeviceEnable; Activate/Deactivate (outputs) are accepted and change nothing seen here
        public CommunicationResult WDeviceCommand(out bool bOK, Device dev, DeviceCmd cmd, User user)
        {
            bool ok = false;
            var res = Do("DeviceCommand", () =>
            {
                if (cmd == DeviceCmd.Enable || cmd == DeviceCmd.Disable)
                    DeviceEnable(dev.Id, cmd == DeviceCmd.Enable, out _);
                ok = _store.Get<Device>(Store.Devices, dev.Id) != null;
            });
            bOK = ok;
            return res;
        }

        public CommunicationResult WZoneEnable(out bool bOK, Zone zone, bool bEnable, User user)
        {
            bool ok = false;
            var res = Do("ZoneEnable", () =>
            {
                ZoneEnable(zone.Id, bEnable, out _);
                ok = _store.Get<Zone>(Store.Zones, zone.Id) != null;
            });
            bOK = ok;
            return res;
        }

        // sends the device's DeviceExt through WCBDeviceInfo now and on each change of its status, until stopped
        public CommunicationResult WDeviceRealTimeInfo(out bool bOK, Device dev, bool bStart, User user)
        {
            var cb = OperationContext.Current?.GetCallbackChannel<ISrvWCFCallback>();
            string session = SessionKey();
            bool ok = false;
            var res = Do("DeviceRealTimeInfo", () =>
            {
                if (cb == null || !(_store.Get<Device>(Store.Devices, dev.Id) is Device d))
                    return;
                if (!_realTime.TryGetValue(d.Id, out var watchers))
                    _realTime[d.Id] = watchers = new Dictionary<string, ISrvWCFCallback>();
                watchers.Remove(session);
                if (bStart)
                {
                    watchers[session] = cb;
                    var x = new DeviceExt { Device = d };
                    SendTo(cb, c => c.WCBDeviceInfo(x, false));
                }
                if (watchers.Count == 0)
                    _realTime.Remove(d.Id);
                ok = true;
            });
            bOK = ok;
            return res;
        }

        // ---- panel scan: the devices on a loop, one by one through WCBDeviceInfo, the last with bFinished ----

        public CommunicationResult WPanelScanStart(out bool bOK, Panel panel, int nLoop, User user)
        {
            var cb = OperationContext.Current?.GetCallbackChannel<ISrvWCFCallback>();
            bool ok = false;
            var res = Do("PanelScanStart", () =>
            {
                if (cb == null)
                    return;
                var found = ScanLoop(panel.Id, nLoop);
                if (_scans.TryGetValue(panel.Id, out var old))
                    old.Cancel();
                var cts = new CancellationTokenSource();
                _scans[panel.Id] = cts;
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    if (found.Count == 0)
                        SendTo(cb, c => c.WCBDeviceInfo(new DeviceExt(), true));
                    for (int i = 0; i < found.Count && !cts.IsCancellationRequested; i++)
                    {
                        var x = found[i];
                        bool last = i == found.Count - 1;
                        SendTo(cb, c => c.WCBDeviceInfo(x, last));
                        cts.Token.WaitHandle.WaitOne(50);
                    }
                });
                ok = true;
            });
            bOK = ok;
            return res;
        }

        public CommunicationResult WPanelScanStop(Panel panel, User user) => Do("PanelScanStop", () =>
        {
            if (_scans.TryGetValue(panel.Id, out var cts))
            {
                cts.Cancel();
                _scans.Remove(panel.Id);
            }
        });

        // what the panel holds on the loop: the devices fitted there and those stored for it
        List<DeviceExt> ScanLoop(long panelId, int loop)
        {
            var byAddress = new SortedDictionary<int, Device>();
            foreach (var d in _store.Select<Device>("SELECT * FROM \"Devices\" WHERE \"RefPanel\"=@p0 AND \"Loop\"=@p1 ORDER BY \"Id\"", panelId, loop))
            {
                if (!byAddress.ContainsKey(d.Address))
                    byAddress[d.Address] = d;
            }
            foreach (var f in _fitted.Where(f => f.PanelId == panelId && f.Loop == loop))
            {
                if (!byAddress.TryGetValue(f.Address, out var d))
                    d = new Device { RefPanel = panelId, Loop = loop, Address = f.Address, Description = f.Description ?? "", CameraURL = "", Status = DeviceStatus.Normal };
                d.DevType = f.Type;
                if (!string.IsNullOrEmpty(f.Description))
                    d.Description = f.Description;
                byAddress[f.Address] = d;
            }
            return byAddress.Values.Select(d => new DeviceExt { Device = d }).ToList();
        }

        // ---- the panel's LEDs and display ----

        public CommunicationResult WGetPanelLedDisplayStatus(out PanelLedDisplayStatus status, long nPanelId)
        {
            var s = new PanelLedDisplayStatus { LCDText = Lcd(new string[4]), LedZoneFire = new int[32], Status = PanelStatus.Unknown };
            var res = Do("GetPanelLedDisplayStatus", () =>
            {
                if (!(_store.Get<Panel>(Store.Panels, nPanelId) is Panel panel))
                    return false;
                var devices = _store.Select<Device>("SELECT * FROM \"Devices\" WHERE \"RefPanel\"=@p0 ORDER BY \"Loop\", \"Address\"", nPanelId);
                var zones = _store.Query<Zone>(Store.Zones, "").ToDictionary(z => z.Id);
                var fires = devices.Where(d => d.Status == DeviceStatus.Fire).ToList();
                var faults = devices.Where(d => d.Status == DeviceStatus.Fault).ToList();
                var disabled = devices.Where(d => IsDisabled(d.Status)).ToList();
                long activeAlarms = Convert.ToInt64(_store.Scalar("SELECT COUNT(*) FROM \"Events\" WHERE \"Active\"=1 AND \"Type\"=@p0 AND \"RefPanel\"=@p1", EventType.Alarm, nPanelId));
                long activeWarnings = Convert.ToInt64(_store.Scalar("SELECT COUNT(*) FROM \"Events\" WHERE \"Active\"=1 AND \"Type\"=@p0 AND \"RefPanel\"=@p1", EventType.Warning, nPanelId));
                var st = StateOf(nPanelId);

                s.Status = WithStatus(panel, devices).Status;
                s.Fire = fires.Count > 0 || activeAlarms > 0;
                s.Fault = faults.Count > 0 || activeWarnings > 0;
                s.PreAlarm = devices.Any(d => d.Status == DeviceStatus.PreAlarm);
                s.Disabled = disabled.Count > 0 || panel.Status == PanelStatus.SoftDisabled
                    || devices.Any(d => zones.TryGetValue(d.RefZone, out var z) && z.Status == ZoneStatus.SoftDisabled);
                s.Test = false;
                s.LedSystemOn = 1;
                s.LedFireQueue = s.Fire ? 1 : 0;
                s.LedFaultQueue = s.Fault ? 1 : 0;
                s.LedDisabledQueue = s.Disabled ? 1 : 0;
                s.LedAlarmSilence = st.Silenced ? 1 : 0;
                s.LedDisableSounders = st.SoundersDisabled ? 1 : 0;
                s.LedDisableAuxiliary = st.AuxDisabled ? 1 : 0;
                s.LedDisableSelectedDetectors = st.DetectorsDisabled ? 1 : 0;
                s.LedDelaysActive = st.Delays ? 1 : 0;
                s.SoundAlarmsOn = st.Evacuate;
                foreach (var d in fires)
                {
                    if (zones.TryGetValue(d.RefZone, out var z) && z.ZoneNumber >= 1 && z.ZoneNumber <= 32)
                        s.LedZoneFire[z.ZoneNumber - 1] = 1;
                }
                s.LCDText = Display(panel, st, fires, faults, disabled, zones);
                return true;
            });
            status = s;
            return res;
        }

        // four rows of twenty characters: the panel's name, then the selected list (fires, faults, disabled) or the time
        static char[][] Display(Panel panel, PanelState st, List<Device> fires, List<Device> faults, List<Device> disabled, Dictionary<long, Zone> zones)
        {
            string view = st.View.Length > 0 ? st.View : fires.Count > 0 ? "fire" : faults.Count > 0 ? "fault" : "";
            var list = view == "fire" ? fires : view == "fault" ? faults : view == "disabled" ? disabled : new List<Device>();
            var rows = new string[4];
            rows[0] = string.IsNullOrEmpty(panel.Description) ? "PANEL " + panel.PanelNumber : panel.Description;
            if (view.Length == 0)
            {
                rows[1] = "SYSTEM NORMAL";
                rows[2] = DateTime.Now.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);
            }
            else if (list.Count == 0)
                rows[1] = view.ToUpperInvariant() + ": NONE";
            else
            {
                int i = ((st.Index % list.Count) + list.Count) % list.Count;
                var d = list[i];
                rows[1] = view.ToUpperInvariant() + " " + (i + 1) + "/" + list.Count;
                rows[2] = zones.TryGetValue(d.RefZone, out var z) ? (string.IsNullOrEmpty(z.Description) ? "ZONE " + z.ZoneNumber : z.Description) : "";
                rows[3] = "L" + d.Loop + " A" + d.Address.ToString("000", CultureInfo.InvariantCulture) + " " + d.Description;
            }
            return Lcd(rows);
        }

        static char[][] Lcd(string[] rows)
        {
            return rows.Select(r => (r ?? "").PadRight(20).Substring(0, 20).ToCharArray()).ToArray();
        }

        // ---- the console: one line plays the panels ----

        internal const string Help =
            "fire <deviceId>      the device goes into fire (an alarm)\n" +
            "fault <deviceId>     the device reports a fault (a warning)\n" +
            "clear <deviceId>     the device is back to normal (its events stay active until reset)\n" +
            "disable <deviceId>   the device is disabled on its panel\n" +
            "enable <deviceId>    the device is enabled again\n" +
            "reset <panelId>      the panel is reset\n" +
            "fit <panelId> <loop> <address> <DeviceType name or number> [description]\n" +
            "                     a device fitted on the loop, found by the next panel scan\n" +
            "list                 systems, panels, zones and devices with their ids and status\n" +
            "quit                 stops the stand-in";

        internal string Execute(string line)
        {
            var w = (line ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0)
                return "";
            string cmd = w[0].ToLowerInvariant();
            string message;
            switch (cmd)
            {
                case "fire":
                case "fault":
                case "clear":
                case "disable":
                case "enable":
                case "reset":
                    if (w.Length != 2 || !long.TryParse(w[1], NumberStyles.None, CultureInfo.InvariantCulture, out long id))
                        return "usage: " + cmd + (cmd == "reset" ? " <panelId>" : " <deviceId>");
                    if (cmd == "fire") DeviceReport(id, DeviceStatus.Fire, out message);
                    else if (cmd == "fault") DeviceReport(id, DeviceStatus.Fault, out message);
                    else if (cmd == "clear") DeviceReport(id, DeviceStatus.Normal, out message);
                    else if (cmd == "disable") DeviceEnable(id, false, out message);
                    else if (cmd == "enable") DeviceEnable(id, true, out message);
                    else PanelReset(id, out message);
                    return message;
                case "fit":
                    if (w.Length < 5 || !long.TryParse(w[1], NumberStyles.None, CultureInfo.InvariantCulture, out long panelId)
                        || !int.TryParse(w[2], NumberStyles.None, CultureInfo.InvariantCulture, out int loop)
                        || !int.TryParse(w[3], NumberStyles.None, CultureInfo.InvariantCulture, out int address))
                        return "usage: fit <panelId> <loop> <address> <DeviceType name or number> [description]";
                    if (!ParseDeviceType(w[4], out var type))
                        return "unknown device type " + w[4] + "; one of: " + string.Join(" ", Enum.GetNames(typeof(DeviceType)));
                    string description = w.Length > 5 ? string.Join(" ", w.Skip(5)) : null;
                    Fit(panelId, loop, address, type, description);
                    return "fitted on panel " + panelId + ", loop " + loop + ", address " + address + ": " + type + (description != null ? " \"" + description + "\"" : "");
                case "list":
                    return List();
                case "help":
                case "?":
                    return Help;
                default:
                    return "unknown command " + w[0] + " (type help)";
            }
        }

        static bool ParseDeviceType(string s, out DeviceType type)
        {
            if (int.TryParse(s, NumberStyles.None, CultureInfo.InvariantCulture, out int n))
            {
                type = (DeviceType)n;
                return Enum.IsDefined(typeof(DeviceType), type);
            }
            return Enum.TryParse(s, true, out type) && Enum.IsDefined(typeof(DeviceType), type);
        }

        string List()
        {
            lock (_lock)
            {
                var lines = new List<string>();
                foreach (var s in _store.Query<QUANOMEXSystem>(Store.Systems, "ORDER BY SystemNumber"))
                    lines.Add("system " + s.Id + " #" + s.SystemNumber + " " + s.Description);
                var devices = _store.Query<Device>(Store.Devices, "ORDER BY RefPanel, Loop, Address");
                foreach (var z in _store.Query<Zone>(Store.Zones, "ORDER BY RefSystem, ZoneNumber"))
                    lines.Add("zone " + z.Id + " #" + z.ZoneNumber + " " + z.Description + " (system " + z.RefSystem + "): " + WithStatus(z, devices).Status);
                foreach (var p in _store.Query<Panel>(Store.Panels, "ORDER BY RefSystem, PanelNumber"))
                {
                    lines.Add("panel " + p.Id + " #" + p.PanelNumber + " " + p.Description + " (system " + p.RefSystem + "): " + WithStatus(p, devices).Status);
                    foreach (var d in devices.Where(d => d.RefPanel == p.Id))
                        lines.Add("  device " + d.Id + " L" + d.Loop + " A" + d.Address + " " + d.DevType + " " + d.Description + " (zone " + d.RefZone + "): " + d.Status);
                }
                return lines.Count == 0 ? "no systems, panels, zones or devices yet" : string.Join("\n", lines);
            }
        }
    }
}
