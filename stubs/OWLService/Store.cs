// Stand-in for the OWL service (Belvofen.QUANOMEX.OWLSrv), the Windows service that commands the fire
// panels over serial/TCP and keeps their database. This plain stand-in plays that service and its panels
// so that the program's own code can run.
//
// Store: the database, kept in SQLite through Mono.Data.Sqlite. One table per data contract, its columns
// named after the contract's members, so that the client's filters ("RefSystem=3 ORDER BY PanelNumber",
// "typeRef=2 AND refTo=7", "DateTime>='2026-01-01 00:00:00' AND (Type=1 OR Type=2)") run as the SQL they
// are. Enums and booleans are stored as integers, DateTime as text 'yyyy-MM-dd HH:mm:ss'.
// Not thread-safe: the service calls it under its own lock.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using Mono.Data.Sqlite;
using IxdeRia.WCF;

namespace OWLService
{
    internal sealed class Store : IDisposable
    {
        internal const string Systems = "Systems", Panels = "Panels", Zones = "Zones", Devices = "Devices",
            Maps = "Maps", MapIcons = "MapIcons", Users = "Users", Notifications = "Notifications",
            NotificationTargets = "NotificationTargets", Events = "Events", Variables = "Variables";

        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        static readonly (string Table, Type Type)[] Tables =
        {
            (Systems, typeof(QUANOMEXSystem)), (Panels, typeof(Panel)), (Zones, typeof(Zone)),
            (Devices, typeof(Device)), (Maps, typeof(MapLocal)), (MapIcons, typeof(MapIcon)),
            (Users, typeof(User)), (Notifications, typeof(Notification)),
            (NotificationTargets, typeof(NotificationTarget)), (Events, typeof(Event)),
        };

        readonly string _path;
        SqliteConnection _db;

        internal Store(string path)
        {
            _path = path;
            Open();
        }

        internal string FilePath => _path;
        internal bool IsOpen => _db != null;

        internal void Open()
        {
            _db = new SqliteConnection("Data Source=" + _path + ";Version=3");
            _db.Open();
            foreach (var t in Tables)
            {
                var cols = Members(t.Type).Where(p => p.Name != "Id")
                    .Select(p => Quote(p.Name) + " " + SqlType(p.PropertyType));
                string extra = t.Table == Events ? ", \"Active\" INTEGER NOT NULL DEFAULT 0" : "";
                Exec("CREATE TABLE IF NOT EXISTS " + Quote(t.Table) + " (\"Id\" INTEGER PRIMARY KEY AUTOINCREMENT, "
                    + string.Join(", ", cols) + extra + ")");
            }
            Exec("CREATE TABLE IF NOT EXISTS \"Variables\" (\"Name\" TEXT PRIMARY KEY, \"Value\" TEXT)");
        }

        internal void Close()
        {
            if (_db == null)
                return;
            _db.Close();
            _db.Dispose();
            _db = null;
        }

        public void Dispose() => Close();

        // ---- generic rows ----

        // SELECT * FROM table WHERE <filter>: the filter is the client's SQL as it is (ORDER BY included)
        internal T[] Query<T>(string table, string filter) where T : struct
        {
            return Select<T>("SELECT * FROM " + Quote(table) + Where(filter));
        }

        internal T[] Select<T>(string sql, params object[] args) where T : struct
        {
            var list = new List<T>();
            var props = Members(typeof(T)).ToDictionary(p => p.Name, StringComparer.OrdinalIgnoreCase);
            using (var cmd = Command(sql, args))
            using (var rd = cmd.ExecuteReader())
            {
                while (rd.Read())
                {
                    object row = default(T);
                    for (int i = 0; i < rd.FieldCount; i++)
                    {
                        if (props.TryGetValue(rd.GetName(i), out var p))
                            p.SetValue(row, FromDb(rd.GetValue(i), p.PropertyType));
                    }
                    list.Add((T)row);
                }
            }
            return list.ToArray();
        }

        internal long Insert<T>(string table, T obj) where T : struct
        {
            var props = Members(typeof(T)).Where(p => p.Name != "Id").ToArray();
            string sql = "INSERT INTO " + Quote(table) + " (" + string.Join(", ", props.Select(p => Quote(p.Name)))
                + ") VALUES (" + string.Join(", ", props.Select((p, i) => "@p" + i)) + ")";
            Exec(sql, props.Select(p => ToDb(p.GetValue(obj))).ToArray());
            return Convert.ToInt64(Scalar("SELECT last_insert_rowid()"));
        }

        // writes every member but Id (and those named in keep) to the row with obj's Id
        internal bool Update<T>(string table, T obj, params string[] keep) where T : struct
        {
            var props = Members(typeof(T)).Where(p => p.Name != "Id" && !keep.Contains(p.Name)).ToArray();
            string sql = "UPDATE " + Quote(table) + " SET " + string.Join(", ", props.Select((p, i) => Quote(p.Name) + "=@p" + i))
                + " WHERE \"Id\"=@p" + props.Length;
            var args = props.Select(p => ToDb(p.GetValue(obj))).ToList();
            args.Add(typeof(T).GetProperty("Id").GetValue(obj));
            return Exec(sql, args.ToArray()) > 0;
        }

        internal bool Delete(string table, long id)
        {
            return Exec("DELETE FROM " + Quote(table) + " WHERE \"Id\"=@p0", id) > 0;
        }

        internal T? Get<T>(string table, long id) where T : struct
        {
            var rows = Select<T>("SELECT * FROM " + Quote(table) + " WHERE \"Id\"=@p0", id);
            return rows.Length > 0 ? rows[0] : (T?)null;
        }

        internal void Clear(string table)
        {
            Exec("DELETE FROM " + Quote(table));
        }

        internal static IEnumerable<string> AllTables => Tables.Select(t => t.Table).Concat(new[] { Variables });

        // ---- variables ----

        internal string GetVariable(string name)
        {
            return Scalar("SELECT \"Value\" FROM \"Variables\" WHERE \"Name\"=@p0", name) as string;
        }

        internal void SetVariable(string name, string value)
        {
            Exec("INSERT OR REPLACE INTO \"Variables\" (\"Name\", \"Value\") VALUES (@p0, @p1)", name, value ?? "");
        }

        internal bool DeleteVariable(string name)
        {
            return Exec("DELETE FROM \"Variables\" WHERE \"Name\"=@p0", name) > 0;
        }

        // ---- plain SQL ----

        internal int Exec(string sql, params object[] args)
        {
            using (var cmd = Command(sql, args))
                return cmd.ExecuteNonQuery();
        }

        internal object Scalar(string sql, params object[] args)
        {
            using (var cmd = Command(sql, args))
            {
                object o = cmd.ExecuteScalar();
                return o is DBNull ? null : o;
            }
        }

        internal static string Where(string filter)
        {
            if (string.IsNullOrWhiteSpace(filter))
                return "";
            if (filter.TrimStart().StartsWith("ORDER BY", StringComparison.OrdinalIgnoreCase))
                return " " + filter;
            return " WHERE " + filter;
        }

        SqliteCommand Command(string sql, object[] args)
        {
            var cmd = _db.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, ToDb(args[i]));
            return cmd;
        }

        static string Quote(string name) => "\"" + name + "\"";

        static IEnumerable<PropertyInfo> Members(Type t)
        {
            return t.GetProperties().Where(p => p.IsDefined(typeof(DataMemberAttribute), false)
                && (p.PropertyType.IsPrimitive || p.PropertyType.IsEnum || p.PropertyType == typeof(string) || p.PropertyType == typeof(DateTime)));
        }

        static string SqlType(Type t)
        {
            if (t == typeof(string))
                return "TEXT NOT NULL DEFAULT ''";
            if (t == typeof(DateTime))
                return "TEXT NOT NULL DEFAULT ''";
            return "INTEGER NOT NULL DEFAULT 0";
        }

        static object ToDb(object v)
        {
            switch (v)
            {
                case null: return "";
                case bool b: return b ? 1L : 0L;
                case Enum e: return Convert.ToInt64(e);
                case DateTime d: return d.ToString(DateFormat, CultureInfo.InvariantCulture);
                default: return v;
            }
        }

        static object FromDb(object v, Type t)
        {
            if (t == typeof(string))
                return v is DBNull ? "" : Convert.ToString(v, CultureInfo.InvariantCulture);
            if (t == typeof(DateTime))
            {
                DateTime.TryParseExact(v as string ?? "", DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d);
                return DateTime.SpecifyKind(d, DateTimeKind.Local);
            }
            long n = v is DBNull ? 0 : Convert.ToInt64(v, CultureInfo.InvariantCulture);
            if (t == typeof(bool))
                return n != 0;
            if (t.IsEnum)
                return Enum.ToObject(t, n);
            return Convert.ChangeType(n, t, CultureInfo.InvariantCulture);
        }
    }
}
