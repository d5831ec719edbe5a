// Stand-in for the OWL service (Belvofen.QUANOMEX.OWLSrv), the Windows service that commands the fire
// panels over serial/TCP and keeps their database. This plain stand-in plays that service and its panels
// so that the program's own code can run.
//
// SrvWCF: the ISrvWCF operations on the database (systems, panels, zones, devices, maps, map icons, users,
// notifications, targets, events, variables), the files (Maps\, Backup\), backup/restore/factory reset,
// e-mail, SMS, licence and version. The panels' side (states, events, callbacks, scans) is in Panels.cs.
// One instance serves every client (InstanceContextMode.Single, ConcurrencyMode.Multiple): all state is
// used under _lock.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using Mono.Data.Sqlite;
using IxdeRia.WCF;

namespace OWLService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple,
        AddressFilterMode = AddressFilterMode.Any, IncludeExceptionDetailInFaults = true)]
    public sealed partial class SrvWCF : ISrvWCF, IDisposable
    {
        internal const string AdminName = "admin", AdminPassword = "admin";
        // the lowest client version accepted by WVersionCheck
        internal string MinClientVersion = "1.0.0.0";
        const string DbFile = "owl.db", MapsFolder = "Maps", BackupFolder = "Backup";

        readonly object _lock = new object();
        readonly string _dataFolder;
        readonly OWLServiceHost _owner;
        Store _store;
        // file name given by WPutFileName, per client session, for its next WPutFile
        readonly Dictionary<string, string> _putFileNames = new Dictionary<string, string>();

        internal SrvWCF(string dataFolder, OWLServiceHost owner)
        {
            _dataFolder = dataFolder;
            _owner = owner;
            Directory.CreateDirectory(_dataFolder);
            Directory.CreateDirectory(Path.Combine(_dataFolder, MapsFolder));
            Directory.CreateDirectory(Path.Combine(_dataFolder, BackupFolder));
            _store = new Store(Path.Combine(_dataFolder, DbFile));
            EnsureAdministrator();
            StartSender();
        }

        public void Dispose()
        {
            StopSender();
            lock (_lock)
            {
                StopScans();
                _store?.Dispose();
                _store = null;
            }
        }

        // runs an operation under the lock; an exception becomes CommunicationResult.Error
        CommunicationResult Do(string op, Func<bool> action)
        {
            try
            {
                lock (_lock)
                    return action() ? CommunicationResult.Ok : CommunicationResult.Error;
            }
            catch (Exception ex)
            {
                _owner.Write(op + " failed: " + ex.Message);
                return CommunicationResult.Error;
            }
        }

        CommunicationResult Do(string op, Action action) => Do(op, () => { action(); return true; });

        // ---- queries: the filter is the SQL WHERE clause the client wrote ----

        public CommunicationResult WQuerySystem(out QUANOMEXSystem[] list, string sSqlFilter) => Query(Store.Systems, sSqlFilter, out list);
        public CommunicationResult WQueryPanel(out Panel[] list, string sSqlFilter) => Query(Store.Panels, sSqlFilter, out list);
        public CommunicationResult WQueryZone(out Zone[] list, string sSqlFilter) => Query(Store.Zones, sSqlFilter, out list);
        public CommunicationResult WQueryDevice(out Device[] list, string sSqlFilter) => Query(Store.Devices, sSqlFilter, out list);
        public CommunicationResult WQueryMapLocal(out MapLocal[] list, string sSqlFilter) => Query(Store.Maps, sSqlFilter, out list);
        public CommunicationResult WQueryMapIcon(out MapIcon[] list, string sSqlFilter) => Query(Store.MapIcons, sSqlFilter, out list);
        public CommunicationResult WQueryNotification(out Notification[] list, string sSqlFilter) => Query(Store.Notifications, sSqlFilter, out list);
        public CommunicationResult WQueryNotificationTarget(out NotificationTarget[] list, string sSqlFilter) => Query(Store.NotificationTargets, sSqlFilter, out list);

        public CommunicationResult WQueryUser(out User[] list, string sSqlFilter)
        {
            var res = Query(Store.Users, sSqlFilter, out list);
            for (int i = 0; i < list.Length; i++)
                list[i].Password = "";
            return res;
        }

        CommunicationResult Query<T>(string table, string filter, out T[] list) where T : struct
        {
            T[] rows = new T[0];
            var res = Do("Query " + table + " \"" + filter + "\"", () => rows = _store.Query<T>(table, filter));
            list = rows;
            return res;
        }

        // the events of a month (nMonth of nYear) that match the filter
        public CommunicationResult WQueryEvent(out Event[] list, int nYear, int nMonth, string sSqlFilter)
        {
            Event[] rows = new Event[0];
            var res = Do("QueryEvent", () =>
            {
                var from = new DateTime(nYear, nMonth, 1);
                string month = "(SELECT * FROM \"Events\" WHERE \"DateTime\">=@p0 AND \"DateTime\"<@p1 ORDER BY \"DateTime\", \"Id\")";
                rows = _store.Select<Event>("SELECT * FROM " + month + Store.Where(sSqlFilter), from, from.AddMonths(1));
            });
            list = rows;
            return res;
        }

        // ---- inserts, updates, deletes ----

        public CommunicationResult WInsertSystem(out long nId, QUANOMEXSystem obj, User user) => Insert(Store.Systems, obj, out nId);
        public CommunicationResult WUpdateSystem(QUANOMEXSystem obj, User user) => Update(Store.Systems, obj);
        public CommunicationResult WDeleteSystem(QUANOMEXSystem obj, User user) => Do("DeleteSystem", () =>
        {
            foreach (var p in _store.Select<Panel>("SELECT * FROM \"Panels\" WHERE \"RefSystem\"=@p0", obj.Id))
                DeletePanelRows(p.Id);
            _store.Exec("DELETE FROM \"Zones\" WHERE \"RefSystem\"=@p0", obj.Id);
            _store.Delete(Store.Systems, obj.Id);
        });

        public CommunicationResult WInsertPanel(out long nId, Panel obj, User user) => Insert(Store.Panels, obj, out nId);
        public CommunicationResult WUpdatePanel(Panel obj, User user) => Update(Store.Panels, obj);
        public CommunicationResult WDeletePanel(Panel obj, User user) => Do("DeletePanel", () => DeletePanelRows(obj.Id));

        void DeletePanelRows(long panelId)
        {
            _store.Exec("DELETE FROM \"Devices\" WHERE \"RefPanel\"=@p0", panelId);
            _store.Delete(Store.Panels, panelId);
            _panels.Remove(panelId);
        }

        public CommunicationResult WInsertZone(out long nId, Zone obj, User user) => Insert(Store.Zones, obj, out nId);
        public CommunicationResult WUpdateZone(Zone obj, User user) => Update(Store.Zones, obj);
        public CommunicationResult WDeleteZone(Zone obj, User user) => Do("DeleteZone", () => _store.Delete(Store.Zones, obj.Id));

        // a device's Status is the panel's (fire, fault, disabled): an update from the client keeps it
        public CommunicationResult WInsertDevice(out long nId, Device obj, User user) => Insert(Store.Devices, obj, out nId);
        public CommunicationResult WUpdateDevice(Device obj, User user) => Update(Store.Devices, obj, "Status");
        public CommunicationResult WDeleteDevice(Device obj, User user) => Do("DeleteDevice", () => _store.Delete(Store.Devices, obj.Id));

        public CommunicationResult WInsertMapLocal(out long nId, MapLocal obj, User user) => Insert(Store.Maps, obj, out nId);
        public CommunicationResult WUpdateMapLocal(MapLocal obj, User user) => Update(Store.Maps, obj);
        public CommunicationResult WDeleteMapLocal(MapLocal obj, User user) => Do("DeleteMapLocal", () =>
        {
            _store.Exec("DELETE FROM \"MapIcons\" WHERE \"RefMap\"=@p0", obj.Id);
            _store.Delete(Store.Maps, obj.Id);
        });

        public CommunicationResult WInsertMapIcon(out long nId, MapIcon obj, User user) => Insert(Store.MapIcons, obj, out nId);
        public CommunicationResult WUpdateMapIcon(MapIcon obj, User user) => Update(Store.MapIcons, obj);
        public CommunicationResult WDeleteMapIcon(MapIcon obj, User user) => Do("DeleteMapIcon", () => _store.Delete(Store.MapIcons, obj.Id));

        public CommunicationResult WInsertNotification(out long nId, Notification obj, User user) => Insert(Store.Notifications, obj, out nId);
        public CommunicationResult WUpdateNotification(Notification obj, User user) => Update(Store.Notifications, obj);
        public CommunicationResult WDeleteNotification(Notification obj, User user) => Do("DeleteNotification", () =>
        {
            _store.Exec("DELETE FROM \"NotificationTargets\" WHERE \"RefNotification\"=@p0", obj.Id);
            _store.Delete(Store.Notifications, obj.Id);
        });

        public CommunicationResult WInsertNotificationTarget(out long nId, NotificationTarget obj, User user) => Insert(Store.NotificationTargets, obj, out nId);
        public CommunicationResult WUpdateNotificationTarget(NotificationTarget obj, User user) => Update(Store.NotificationTargets, obj);
        public CommunicationResult WDeleteNotificationTarget(NotificationTarget obj, User user) => Do("DeleteNotificationTarget", () => _store.Delete(Store.NotificationTargets, obj.Id));

        // a new event is stored and sent to every subscriber; an alarm or a warning stays active until its panel is reset
        public CommunicationResult WInsertEvent(out long nId, Event obj, User user)
        {
            long id = 0;
            var res = Do("InsertEvent", () => id = RecordEvent(obj));
            nId = id;
            return res;
        }

        public CommunicationResult WUpdateEvent(Event obj, User user) => Update(Store.Events, obj);

        CommunicationResult Insert<T>(string table, T obj, out long nId) where T : struct
        {
            long id = 0;
            var res = Do("Insert " + table, () => id = _store.Insert(table, obj));
            nId = id;
            return res;
        }

        CommunicationResult Update<T>(string table, T obj, params string[] keep) where T : struct
        {
            return Do("Update " + table, () => _store.Update(table, obj, keep));
        }

        // ---- variables ----

        public CommunicationResult WGetVariable(out string sValue, string sVar, User user)
        {
            string value = "";
            var res = Do("GetVariable", () => value = _store.GetVariable(sVar) ?? "");
            sValue = value;
            return res;
        }

        public CommunicationResult WSetVariable(string sVar, string sValue, User user) => Do("SetVariable", () => _store.SetVariable(sVar, sValue));
        public CommunicationResult WDeleteVariable(string sVar, User user) => Do("DeleteVariable", () => { _store.DeleteVariable(sVar); });

        // ---- users: the password is kept hashed and never sent back ----

        public CommunicationResult WUserLogin(out User user, string sUser, string sPassword, RemoteClientInfo ri)
        {
            User found = new User { Id = 0, Name = "", Password = "" };
            var res = Do("UserLogin", () =>
            {
                var rows = _store.Select<User>("SELECT * FROM \"Users\" WHERE \"Name\"=@p0", sUser ?? "");
                foreach (var u in rows)
                {
                    if (u.Password == HashPassword(sPassword))
                    {
                        found = u;
                        found.Password = "";
                        break;
                    }
                }
            });
            _owner.Write(found.Id > 0 ? "login: " + found.Name : "login refused: " + sUser);
            user = found;
            return res;
        }

        public CommunicationResult WUserLogout(string sUser, RemoteClientInfo ri) => CommunicationResult.Ok;

        public CommunicationResult WInsertUser(out long nId, User obj, User user)
        {
            long id = 0;
            var res = Do("InsertUser", () =>
            {
                if (string.IsNullOrEmpty(obj.Name) || UserNameTaken(obj.Name, 0))
                    return false;
                obj.Password = HashPassword(obj.Password);
                id = _store.Insert(Store.Users, obj);
                return true;
            });
            nId = id;
            return res;
        }

        // an empty Password keeps the stored one
        public CommunicationResult WUpdateUser(User obj, User user) => Do("UpdateUser", () =>
        {
            if (string.IsNullOrEmpty(obj.Name) || UserNameTaken(obj.Name, obj.Id))
                return false;
            if (string.IsNullOrEmpty(obj.Password))
                return _store.Update(Store.Users, obj, "Password");
            obj.Password = HashPassword(obj.Password);
            return _store.Update(Store.Users, obj);
        });

        // the last administrator is not deleted
        public CommunicationResult WDeleteUser(User obj, User user) => Do("DeleteUser", () =>
        {
            long admins = Convert.ToInt64(_store.Scalar("SELECT COUNT(*) FROM \"Users\" WHERE \"AccessLevel\"=@p0 AND \"Id\"<>@p1",
                UserAccessLevel.Administrator, obj.Id));
            if (admins == 0)
                return false;
            _store.Delete(Store.Users, obj.Id);
            return true;
        });

        bool UserNameTaken(string name, long exceptId)
        {
            return Convert.ToInt64(_store.Scalar("SELECT COUNT(*) FROM \"Users\" WHERE \"Name\"=@p0 AND \"Id\"<>@p1", name, exceptId)) > 0;
        }

        void EnsureAdministrator()
        {
            if (Convert.ToInt64(_store.Scalar("SELECT COUNT(*) FROM \"Users\" WHERE \"AccessLevel\"=@p0", UserAccessLevel.Administrator)) > 0)
                return;
            _store.Insert(Store.Users, new User { Name = AdminName, Password = HashPassword(AdminPassword), AccessLevel = UserAccessLevel.Administrator });
        }

        static string HashPassword(string password)
        {
            using (var sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes("OWLStandIn:" + (password ?? "")));
                return "sha256:" + string.Concat(hash.Select(b => b.ToString("x2")));
            }
        }

        // ---- files: names as the client writes them (Maps\plan.png, Backup\x.zip), under the data folder ----

        public CommunicationResult WPutFileName(string sFileName)
        {
            string path = FilePath(sFileName);
            if (path == null)
                return CommunicationResult.Error;
            lock (_lock)
                _putFileNames[SessionKey()] = path;
            return CommunicationResult.Ok;
        }

        public CommunicationResult WPutFile(Stream fs)
        {
            string path;
            lock (_lock)
            {
                string key = SessionKey();
                if (!_putFileNames.TryGetValue(key, out path))
                    return CommunicationResult.Error;
                _putFileNames.Remove(key);
            }
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (var file = File.Create(path))
                    fs.CopyTo(file);
                _owner.Write("file stored: " + path);
                return CommunicationResult.Ok;
            }
            catch (Exception ex)
            {
                _owner.Write("PutFile failed: " + ex.Message);
                return CommunicationResult.Error;
            }
        }

        // a missing file answers a fault: the client's GetFile then answers Error and a null stream
        public Stream WGetFile(string sPath)
        {
            string path = FilePath(sPath);
            if (path == null || !File.Exists(path))
                throw new FaultException("File not found: " + sPath);
            return new MemoryStream(File.ReadAllBytes(path));
        }

        // the path under a subfolder of the data folder (Maps, Backup, ...) of a client's file name,
        // or null if it would leave it (the database beside them is not a file of the clients)
        string FilePath(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return null;
            var parts = name.Split('\\', '/').Where(s => s.Length > 0).ToArray();
            if (parts.Length < 2 || parts.Any(s => s == "." || s == ".." || s.Contains(':')) || Path.IsPathRooted(name.Replace('\\', '/')))
                return null;
            return Path.Combine(_dataFolder, Path.Combine(parts));
        }

        // the client's session (under Mono each call has its own channel object, but the session id stays)
        static string SessionKey()
        {
            var ctx = OperationContext.Current;
            if (ctx == null)
                return "";
            return ctx.SessionId ?? ctx.Channel.GetHashCode().ToString(CultureInfo.InvariantCulture);
        }

        // ---- backup, restore, factory reset ----

        // a zip of the database and the Maps folder, written to Backup\; the client fetches it with WGetFile(sFileName)
        public CommunicationResult WBackupSystem(out string sFileName, out int nRet, User user)
        {
            string name = "";
            int ret = -1;
            var res = Do("BackupSystem", () =>
            {
                string folder = Path.Combine(_dataFolder, BackupFolder);
                Directory.CreateDirectory(folder);
                name = "OWLBackup_" + DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture) + ".zip";
                for (int i = 2; File.Exists(Path.Combine(folder, name)); i++)
                    name = "OWLBackup_" + DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture) + "_" + i + ".zip";
                string tmpDb = Path.Combine(folder, name + ".db.tmp");
                try
                {
                    File.Copy(_store.FilePath, tmpDb, true);
                    using (var zip = ZipFile.Open(Path.Combine(folder, name), ZipArchiveMode.Create))
                    {
                        zip.CreateEntryFromFile(tmpDb, DbFile);
                        string maps = Path.Combine(_dataFolder, MapsFolder);
                        foreach (string f in Directory.GetFiles(maps, "*", SearchOption.AllDirectories))
                            zip.CreateEntryFromFile(f, MapsFolder + "/" + f.Substring(maps.Length + 1).Replace('\\', '/'));
                    }
                }
                finally
                {
                    File.Delete(tmpDb);
                }
                ret = 0;
                RecordEvent(NewEvent(EventType.Event, "SrvCore_BackupCompleted", name));
            });
            sFileName = ret == 0 ? BackupFolder + "\\" + name : "";
            nRet = ret;
            return res;
        }

        // restores from a file uploaded to Backup\ (a zip made by WBackupSystem, or a bare database file).
        // nRet: 0 restored, 1 no such file, 2 not a backup of this service
        public CommunicationResult WRestoreSystem(out int nRet, string sFileName, User user)
        {
            int ret = -1;
            var res = Do("RestoreSystem", () =>
            {
                string name = sFileName ?? "";
                string path = FilePath(name.IndexOfAny(new[] { '\\', '/' }) < 0 ? BackupFolder + "\\" + name : name);
                if (path == null || !File.Exists(path))
                {
                    ret = 1;
                    return;
                }
                string tmpDb = Path.Combine(_dataFolder, BackupFolder, "restore.db.tmp");
                try
                {
                    bool isZip = IsZip(path);
                    if (isZip)
                    {
                        using (var zip = ZipFile.OpenRead(path))
                        {
                            var entry = zip.GetEntry(DbFile);
                            if (entry == null)
                            {
                                ret = 2;
                                return;
                            }
                            entry.ExtractToFile(tmpDb, true);
                        }
                    }
                    else
                        File.Copy(path, tmpDb, true);
                    if (!IsDatabase(tmpDb))
                    {
                        ret = 2;
                        return;
                    }

                    _store.Close();
                    File.Copy(tmpDb, _store.FilePath, true);
                    if (isZip)
                    {
                        EmptyMapsFolder();
                        using (var zip = ZipFile.OpenRead(path))
                        {
                            foreach (var e in zip.Entries.Where(e => e.FullName.StartsWith(MapsFolder + "/", StringComparison.Ordinal) && e.Name.Length > 0))
                            {
                                string target = FilePath(e.FullName);
                                if (target == null)
                                    continue;
                                Directory.CreateDirectory(Path.GetDirectoryName(target));
                                e.ExtractToFile(target, true);
                            }
                        }
                    }
                }
                finally
                {
                    if (File.Exists(tmpDb))
                        File.Delete(tmpDb);
                    if (_store != null && !_store.IsOpen)
                        _store.Open();
                }
                EnsureAdministrator();
                ForgetPanelState();
                ret = 0;
                RecordEvent(NewEvent(EventType.Event, "SrvCore_RestoreCompleted", Path.GetFileName(path)));
            });
            nRet = ret;
            return res;
        }

        // empties the database and the maps; the administrator (admin/admin) is there again
        public CommunicationResult WFactoryResetSystem(User user) => Do("FactoryResetSystem", () =>
        {
            foreach (string table in Store.AllTables)
                _store.Clear(table);
            EmptyMapsFolder();
            EnsureAdministrator();
            ForgetPanelState();
            RecordEvent(NewEvent(EventType.Event, "SrvCore_FactoryReset", "SrvCore_FactoryResetDetails"));
        });

        void EmptyMapsFolder()
        {
            string maps = Path.Combine(_dataFolder, MapsFolder);
            if (Directory.Exists(maps))
                Directory.Delete(maps, true);
            Directory.CreateDirectory(maps);
        }

        static bool IsZip(string path)
        {
            using (var f = File.OpenRead(path))
                return f.ReadByte() == 'P' && f.ReadByte() == 'K';
        }

        static bool IsDatabase(string path)
        {
            try
            {
                using (var db = new SqliteConnection("Data Source=" + path + ";Version=3"))
                {
                    db.Open();
                    using (var cmd = db.CreateCommand())
                    {
                        cmd.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name IN ('Systems','Panels','Devices','Users')";
                        return Convert.ToInt64(cmd.ExecuteScalar()) == 4;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        // ---- e-mail and SMS ----

        // sends through the SMTP server it is given; bOK=false and the error text when it can't
        public CommunicationResult WSendEmail(out string sErrorMsg, out bool bOK, SmtpProperties smtp, string sTo, string sSubject, string sMessage)
        {
            sErrorMsg = "";
            bOK = false;
            if (string.IsNullOrWhiteSpace(smtp.Address) || smtp.Port <= 0 || string.IsNullOrWhiteSpace(smtp.EmailAddress))
            {
                sErrorMsg = "SMTP settings incomplete: a server address, a port and a sender address are needed.";
                return CommunicationResult.Ok;
            }
            try
            {
                using (var client = new SmtpClient(smtp.Address, smtp.Port))
                using (var mail = new MailMessage(smtp.EmailAddress, sTo, sSubject ?? "", sMessage ?? ""))
                {
                    client.EnableSsl = smtp.UseSSL;
                    client.Timeout = 20000;
                    if (!string.IsNullOrEmpty(smtp.EmailPassword))
                        client.Credentials = new NetworkCredential(smtp.EmailAddress, smtp.EmailPassword);
                    client.Send(mail);
                }
                bOK = true;
            }
            catch (Exception ex)
            {
                var texts = new List<string>();
                for (var e = ex; e != null; e = e.InnerException)
                    texts.Add(e.Message);
                sErrorMsg = string.Join(" ", texts);
                _owner.Write("SendEmail failed: " + sErrorMsg);
            }
            return CommunicationResult.Ok;
        }

        public CommunicationResult WSendSMS(out string sErrorMsg, out bool bOK, int nProvider, string sAPIKeyEncoded, string sTo, string sMessage)
        {
            bOK = false;
            sErrorMsg = "SMS not sent: no SMS provider can be reached from this stand-in of the OWL service.";
            return CommunicationResult.Ok;
        }

        // ---- licence: always refused; no key is made or accepted ----

        public CommunicationResult WLicenceCurrentStatus(out CALMLicenceStatus status, out CALMLicenceData licence, RemoteClientInfo ri)
        {
            status = CALMLicenceStatus.NotLicensed;
            licence = new CALMLicenceData { AppID = "", ClientName = "", Limits = new Dictionary<string, int>() };
            return CommunicationResult.Ok;
        }

        public CommunicationResult WLicenceGetHostUID(out string sHostUID)
        {
            string machineId = "";
            try
            {
                if (File.Exists("/etc/machine-id"))
                    machineId = File.ReadAllText("/etc/machine-id").Trim();
            }
            catch (Exception) { }
            using (var sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + machineId));
                sHostUID = string.Join("-", Enumerable.Range(0, 4).Select(i => BitConverter.ToString(hash, i * 2, 2).Replace("-", "")));
            }
            return CommunicationResult.Ok;
        }

        public CommunicationResult WLicenceActivate(out bool bResult, out string sLastError, string sAppId, string sClientName, string sHostUID, bool bUpgrade)
        {
            bResult = false;
            sLastError = "Licence not activated: the licence server cannot be reached from this stand-in of the OWL service.";
            return CommunicationResult.Ok;
        }

        public CommunicationResult WLicenceFileActivate(out bool bResult, out string sLastError, string sFile)
        {
            bResult = false;
            sLastError = "Licence file refused: this stand-in of the OWL service accepts no licence.";
            return CommunicationResult.Ok;
        }

        // ---- connection ----

        public CommunicationResult WVersionCheck(out string sMinClientVersion, out string sServerVersion, out bool bOK, string sClientVersion)
        {
            sMinClientVersion = MinClientVersion;
            sServerVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            bOK = Version.TryParse(sClientVersion ?? "", out var v) && v >= Version.Parse(MinClientVersion);
            return CommunicationResult.Ok;
        }

        public CommunicationResult WKeepAlive(string guid) => CommunicationResult.Ok;

        public CommunicationResult WGetSerialPorts(out string[] list)
        {
            try
            {
                list = System.IO.Ports.SerialPort.GetPortNames();
            }
            catch (Exception)
            {
                list = new string[0];
            }
            return CommunicationResult.Ok;
        }

        // the panels are the stand-in's own: loading, unloading and reloading them has nothing to do
        public CommunicationResult WLoadPanel(Panel sc) => CommunicationResult.Ok;
        public CommunicationResult WUnloadPanel(Panel sc) => CommunicationResult.Ok;
        public CommunicationResult WReloadSystem(QUANOMEXSystem obj) => CommunicationResult.Ok;
        public CommunicationResult WPanelLedDisplayStatusEnabled(long nPanelId, bool bEnable) => CommunicationResult.Ok;

        // no job of the program uses these
        public CommunicationResult WServiceControlStop(bool bRestart) => CommunicationResult.Error;

        public CommunicationResult WQueryAuthorizedClient(out AuthorizedClient[] list, string sSqlFilter)
        {
            list = new AuthorizedClient[0];
            return CommunicationResult.Error;
        }

        public CommunicationResult WDeleteAuthorizedClient(AuthorizedClient obj, User user) => CommunicationResult.Error;
    }
}
