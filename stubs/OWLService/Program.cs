// Stand-in for the OWL service (Belvofen.QUANOMEX.OWLSrv), the Windows service that commands the fire
// panels over serial/TCP and keeps their database. This plain stand-in plays that service and its panels
// so that the program's own code can run.
//
// Program: the console. Options: --address HOST (default localhost), --port N (default 8000),
// --data FOLDER (default OWLServiceData beside the exe). Then it reads lines on its standard input that
// play the panels: fire/fault/clear/disable/enable <deviceId>, reset <panelId>,
// fit <panelId> <loop> <address> <DeviceType name or number> [description], list, help, quit.

using System;
using System.Globalization;
using System.Threading;

namespace OWLService
{
    static class Program
    {
        const string Usage =
            "usage: OWLService.exe [--address HOST] [--port N] [--data FOLDER]\n" +
            "  --address HOST  host name or IP address of the endpoint (default localhost)\n" +
            "  --port N        TCP port (default 8000)\n" +
            "  --data FOLDER   folder of the database and files (default OWLServiceData beside the exe)\n" +
            "The service is at net.tcp://HOST:N/OWLService. Standard input plays the panels (type help).";

        static int Main(string[] args)
        {
            string address = "localhost", data = null;
            int port = OWLServiceHost.DefaultPort;
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                string next = i + 1 < args.Length ? args[i + 1] : null;
                if ((a == "--address" || a == "-a") && next != null) { address = next; i++; }
                else if ((a == "--port" || a == "-p") && next != null && int.TryParse(next, NumberStyles.None, CultureInfo.InvariantCulture, out port) && port > 0 && port < 65536) { i++; }
                else if ((a == "--data" || a == "-d") && next != null) { data = next; i++; }
                else if (a == "--help" || a == "-h") { Console.WriteLine(Usage); return 0; }
                else { Console.Error.WriteLine("unknown or incomplete option: " + a); Console.Error.WriteLine(Usage); return 2; }
            }

            var host = new OWLServiceHost { Log = Console.Out };
            try
            {
                host.Start(address, port, data);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Cannot start the OWL service stand-in: " + ex.Message);
                return 1;
            }

            var quit = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
            var reader = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                {
                    string cmd = line.Trim();
                    if (cmd.Length == 0)
                        continue;
                    if (cmd == "quit" || cmd == "exit")
                        break;
                    Console.WriteLine(host.Execute(cmd));
                }
                // end of input: keep serving when the input is not a terminal's (e.g. started with < /dev/null)
                if (line != null)
                    quit.Set();
            }) { IsBackground = true };
            reader.Start();

            quit.WaitOne();
            host.Stop();
            return 0;
        }
    }
}
