extern alias OWL;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using IxdeRia.Properties;

namespace IxdeRia.Tests
{
    // The OWL service stand-in in-process on a free port with an empty data folder (user admin/admin), the
    // program's settings pointed at it, and the program's start (FormTray) connected to it. Use inside Ui.Run.
    sealed class Owl : IDisposable
    {
        /// <summary>
        /// The service host comes from the OWL assembly reached through the extern alias.
        /// </summary>
        public readonly OWL::OWLService.OWLServiceHost Host = new OWL::OWLService.OWLServiceHost();
        private readonly string _sDataFolder = Path.Combine(Path.GetTempPath(), "owl-test-" + Guid.NewGuid().ToString("N"));
        private FormTray _tray;

        private int _nPort;

        // bListen false: the program's settings point at the port, but the service starts only on Listen()
        public static Owl Start(bool bListen = true)
        {
            var owl = new Owl();
            // Port 0 lets the system pick a free loopback port. The listener is stopped at once so
            // the host can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            owl._nPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            if (bListen)
                owl.Listen();
            // Written before StartTray, which connects using these settings.
            Settings.Default["ServiceAddress"] = "localhost";
            Settings.Default["ServicePort"] = owl._nPort;
            return owl;
        }

        public void Listen()
        {
            Host.Start("localhost", _nPort, _sDataFolder);
        }

        // the tray started as Application.Run starts it: it connects and opens the main window; then the
        // administrator logs in through FormMain's login button and FormLogin, as a user does
        public FormTray StartTray(bool bLogin = true)
        {
            _tray = new FormTray(0);
            _tray.Show();
            // A subscriber means the tray's callback channel is up, which the alarm tests need.
            if (!Ui.WaitFor(() => _tray._fmMain != null && _tray._fmMain.Visible && Host.SubscriberCount > 0))
                throw new TimeoutException("the program did not connect to the OWL service stand-in");
            if (bLogin)
            {
                // Answers the FormLogin that the login click opens. Any other dialog makes the
                // Dispose throw.
                using (Ui.Expect().Then<FormLogin>(f => { f.tbUser.Text = "admin"; f.tbPassword.Text = "admin"; f.DialogResult = DialogResult.OK; }))
                    Ui.Click(_tray._fmMain, "iconButtonLogin_Click");
                // An id of 0 means no user is logged in.
                if (_tray.User.Id == 0)
                    throw new InvalidOperationException("the administrator could not log in");
            }
            return _tray;
        }

        public void Dispose()
        {
            // The client disconnects before the host stops under it.
            if (_tray != null)
                _tray.WcfProxy.Disconnect();
            Host.Stop();
            // A file still held open must not fail the test, so only IOException is swallowed.
            try { Directory.Delete(_sDataFolder, true); } catch (IOException) { }
        }
    }
}
