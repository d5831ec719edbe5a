/*
 * Starts the tray application as a single instance, using a mutex named after the process.
 * Unhandled exceptions from the UI thread and the app domain go to HandleException, which shows
 * the error and can relaunch the executable with an "-exception" argument. StartApplication picks
 * the FormTray mode from the text of an id file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace IxdeRia
{
    static class Program
    {
        /// <summary>
        /// Set first in Main so HandleException can tell how long this instance has been running.
        /// </summary>
        private static DateTime _dtAppStart;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            _dtAppStart = DateTime.Now;

            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            try
            {

                Process currentProcess = Process.GetCurrentProcess();
                if (currentProcess == null)
                {
                    return;
                }

                // Return if another instance is already running.
                // On a fast machine, all the instances may terminate because the first instance hasn't finished creating the mutex. Therefore, wait for a second if we were started by another instance.
                MutexSecurity mSecurity = new MutexSecurity();
                // Grants full control of the mutex to the Everyone group, so instances run under
                // other accounts can still open it.
                MutexAccessRule rule = new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), MutexRights.FullControl, AccessControlType.Allow);
                mSecurity.AddAccessRule(rule);

                // A relaunch from HandleException always passes an argument, so this pause gives
                // the exiting instance time to release its mutex.
                if (args.Length > 0)
                    Thread.Sleep(1000);

                bool createdNew;
                // The mutex is created already owned and stays held until the using block ends,
                // that is, until the application's message loop returns; when createdNew is false
                // another instance owns the name and this one exits.
                using (Mutex _mutex = new Mutex(true, currentProcess.ProcessName, out createdNew, mSecurity))
                {
                    if (createdNew)
                        StartApplication(args);
                }
            }
            catch (Exception ex)
            {
                // Passes false because Main returns right after this call anyway.
                HandleException("(1)" + ex.Message, false);
            }
        }

        // Handles application exceptions.
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            HandleException("(2)" + e.Exception.Message + "\n" + e.Exception.StackTrace, true);
        }

        // Handles CLR exceptions.
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = (Exception)e.ExceptionObject;
            HandleException("(3)" + ex.Message + "\n" + ex.StackTrace, true);
        }

        // An exception has occurred - display an error and restart the application.
        private static void HandleException(string sException, bool bExit)
        {
            // Relaunching only after five seconds of uptime stops a loop of restarts: a crash at 3
            // seconds shows the message and does not relaunch.
            bool bRestart = (DateTime.Now.Subtract(_dtAppStart).TotalSeconds > 5);

            MessageBox.Show("An unexpected error occurred.\nWe are sorry for the inconvenience." +
                            "\n\n\nDetails:\n" + sException,
                            "Monitoring Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);

            // Restart the application
            if (bRestart)
                Process.Start(Application.ExecutablePath, "-exception");

            // Exiting here after the relaunch releases the mutex so the new instance can take it.
            if (bExit)
                Application.Exit();
        }

        static void StartApplication(string[] args)
        {
            string sToolId = "";
            try
            {
                // The file is read relative to the working directory; if it is missing or
                // unreadable, the id stays empty and mode 0 is used.
                sToolId = File.ReadAllText("MonToolId.dat");
            }
            catch
            {
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The whole file text must match exactly and with the same case, so a trailing newline
            // in the file selects mode 0.
            if (string.Compare(sToolId, "BJM9SP9NEG") == 0)
                Application.Run(new FormTray(1));
            else
                Application.Run(new FormTray(0));
        }
    }
}
