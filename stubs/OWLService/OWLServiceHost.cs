// Stand-in for the OWL service (Belvofen.QUANOMEX.OWLSrv), the Windows service that commands the fire
// panels over serial/TCP and keeps their database. This plain stand-in plays that service and its panels
// so that the program's own code can run.
//
// OWLServiceHost: hosts the program's ISrvWCF contract on net.tcp (duplex, SecurityMode.None, buffered,
// large messages: the binding of the client's WCFProxy.Connect) at net.tcp://<address>:<port>/OWLService,
// and plays the panels (the same actions as the lines read on the console). Public so that a test can
// start it in-process.

using System;
using System.Globalization;
using System.IO;
using System.ServiceModel;
using IxdeRia.WCF;

namespace OWLService
{
    public sealed class OWLServiceHost : IDisposable
    {
        public const int DefaultPort = 8000;

        ServiceHost _host;
        SrvWCF _service;

        // where the stand-in writes what happens (the console for the program; nothing by default)
        public TextWriter Log { get; set; }

        public string Url { get; private set; }
        public string DataFolder { get; private set; }
        public bool IsRunning => _host != null;

        // the number of clients subscribed to the callbacks
        public int SubscriberCount => _service == null ? 0 : _service.SubscriberCount;

        // the default data folder: OWLServiceData beside the exe (or in the current directory when that can't be written)
        public static string DefaultDataFolder()
        {
            string besideExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OWLServiceData");
            try
            {
                Directory.CreateDirectory(besideExe);
                string probe = Path.Combine(besideExe, ".probe");
                File.WriteAllText(probe, "");
                File.Delete(probe);
                return besideExe;
            }
            catch (Exception)
            {
                return Path.Combine(Directory.GetCurrentDirectory(), "OWLServiceData");
            }
        }

        public void Start(string address = "localhost", int port = DefaultPort, string dataFolder = null)
        {
            if (_host != null)
                throw new InvalidOperationException("The OWL service stand-in is already started.");
            DataFolder = Path.GetFullPath(string.IsNullOrEmpty(dataFolder) ? DefaultDataFolder() : dataFolder);
            Url = "net.tcp://" + address + ":" + port.ToString(CultureInfo.InvariantCulture) + "/OWLService";

            _service = new SrvWCF(DataFolder, this);
            var host = new ServiceHost(_service, new Uri(Url));
            host.AddServiceEndpoint(typeof(ISrvWCF), CreateBinding(), "");
            try
            {
                host.Open();
            }
            catch (Exception)
            {
                host.Abort();
                _service.Dispose();
                _service = null;
                throw;
            }
            _host = host;
            Write("OWL service stand-in listening at " + Url + ", data in " + DataFolder);
        }

        public void Stop()
        {
            if (_host == null)
                return;
            try
            {
                _host.Close(TimeSpan.FromSeconds(5));
            }
            catch (Exception)
            {
                _host.Abort();
            }
            _host = null;
            _service.Dispose();
            _service = null;
            Write("OWL service stand-in stopped.");
        }

        public void Dispose() => Stop();

        // the client's binding (src/WCFProxy.cs, Connect)
        internal static NetTcpBinding CreateBinding()
        {
            var binding = new NetTcpBinding();
            binding.Security.Mode = SecurityMode.None;
            binding.TransferMode = TransferMode.Buffered;
            binding.MaxBufferSize = int.MaxValue;
            binding.MaxBufferPoolSize = int.MaxValue;
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
            binding.ReceiveTimeout = new TimeSpan(0, 10, 0);
            binding.SendTimeout = new TimeSpan(0, 1, 0);
            binding.ReliableSession?.Enabled = false;
            return binding;
        }

        // the lowest client version the service accepts; a lower one is rejected by WVersionCheck
        public string MinClientVersion
        {
            get => Service.MinClientVersion;
            set => Service.MinClientVersion = value;
        }

        // ---- playing the panels: each is a state change of the simulated panel and the event it raises ----

        // a device goes into fire (EventType.Alarm, SrvPanel_DeviceFire); false if unknown, disabled or already in fire
        public bool Fire(long deviceId) => Service.DeviceReport(deviceId, DeviceStatus.Fire, out _);

        // a device reports a fault (EventType.Warning, SrvPanel_DeviceFault)
        public bool Fault(long deviceId) => Service.DeviceReport(deviceId, DeviceStatus.Fault, out _);

        // a device is back to normal (SrvPanel_DeviceNormal); its alarm and warning events stay active until the panel is reset
        public bool Clear(long deviceId) => Service.DeviceReport(deviceId, DeviceStatus.Normal, out _);

        // a device is disabled on the panel (status Isolated, SrvPanel_DeviceDisabled) or enabled again
        public bool Disable(long deviceId) => Service.DeviceEnable(deviceId, false, out _);
        public bool Enable(long deviceId) => Service.DeviceEnable(deviceId, true, out _);

        // the panel's reset: active events cleared, devices back to normal, WCBResetPanel and SrvCore_PanelHasReset
        public bool Reset(long panelId) => Service.PanelReset(panelId, out _);

        // fits a device on the simulated panel's loop, found by the next panel scan (WPanelScanStart)
        public void Fit(long panelId, int loop, int address, int deviceType, string description = null)
            => Service.Fit(panelId, loop, address, (DeviceType)deviceType, description);

        // runs one console line (fire/fault/clear/disable/enable/reset/fit/list/help) and answers what it did
        public string Execute(string line) => Service.Execute(line);

        SrvWCF Service => _service ?? throw new InvalidOperationException("The OWL service stand-in is not started.");

        internal void Write(string text)
        {
            var log = Log;
            if (log == null)
                return;
            lock (log)
                log.WriteLine(DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture) + " " + text);
        }
    }
}
