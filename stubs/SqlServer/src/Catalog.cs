// Stands in for SQL Server's list of databases: one SQLite file per database in the data folder
// (<name>.sqlite), names compared without regard to case.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SqlServerStandIn
{
    static class Catalog
    {
        public static string Folder;
        static readonly object Lock = new object();

        public static void Init(string folder)
        {
            Folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(Folder);
            if (Find("master") == null) Create("master");
        }

        /// The database's name as it was created, or null when there is none.
        public static string Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            foreach (var f in Directory.GetFiles(Folder, "*.sqlite"))
            {
                var n = Path.GetFileNameWithoutExtension(f);
                if (string.Equals(n, name, StringComparison.OrdinalIgnoreCase)) return n;
            }
            return null;
        }

        public static string FileOf(string name) => Path.Combine(Folder, name + ".sqlite");

        public static List<(string Name, DateTime Created)> List()
        {
            var l = Directory.GetFiles(Folder, "*.sqlite").Select(f => (Path.GetFileNameWithoutExtension(f), File.GetCreationTime(f))).ToList();
            l.Sort((a, b) => a.Item1 == "master" ? -1 : b.Item1 == "master" ? 1 : a.Item2.CompareTo(b.Item2));
            return l;
        }

        public static void Create(string name)
        {
            // Names containing characters that are invalid in file names, or starting with a dot,
            // fail here with error 102, although SQL Server accepts such names when they are
            // delimited.
            if (name.Length == 0 || name.Length > 128 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.StartsWith("."))
                throw new SqlError(102, "Incorrect syntax near '" + name + "'.", 15);
            lock (Lock)
            {
                if (Find(name) != null) throw new SqlError(1801, "Database '" + name + "' already exists. Choose a different database name.");
                using (var c = new Microsoft.Data.Sqlite.SqliteConnection("Data Source=" + FileOf(name) + ";Pooling=False"))
                {
                    c.Open();
                    using var cmd = c.CreateCommand();
                    cmd.CommandText = "PRAGMA journal_mode=WAL; PRAGMA user_version=1;";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public static void Drop(string name)
        {
            lock (Lock)
            {
                var n = Find(name);
                // Dropping master gives error 3701 here, whereas SQL Server refuses it as a system
                // database.
                if (n == null || n == "master") throw new SqlError(3701, "Cannot drop the database '" + name + "', because it does not exist or you do not have permission.", 11);
                foreach (var suffix in new[] { "", "-wal", "-shm" }) { try { File.Delete(FileOf(n) + suffix); } catch (IOException) { } }
            }
        }
    }
}
