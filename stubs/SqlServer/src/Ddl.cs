// Stands in for SQL Server's schema statements (CREATE/DROP DATABASE, CREATE/ALTER/DROP TABLE
// with IDENTITY, DEFAULT, PRIMARY KEY) and its catalog views (sys.databases, sys.tables,
// sys.columns, information_schema.tables / columns), kept on SQLite.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    partial class Session
    {
        static readonly HashSet<string> TableConstraintWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "CONSTRAINT", "PRIMARY", "UNIQUE", "CHECK", "FOREIGN", "INDEX" };

        (string Schema, string Table, string Full) TableName(Node n)
        {
            if (n == null || !n.IsName || n.Parts.Last() == null) throw new SqlError(102, "Incorrect syntax near '" + n + "'.", 15);
            var full = string.Join(".", n.Parts.Select(p => p ?? ""));
            var tr = new Translator(this).Rewrite(new List<Node> { n });
            var m = tr[0];
            if (m.Parts.Count == 1) return ("main", m.Parts[0], full);
            return (m.Parts[0], m.Parts[1], full);
        }

        string Q(string schema, string table) => Sql.Quote(schema) + "." + Sql.Quote(table);

        string ExistingTable(string schema, string table)
        {
            var r = Step("SELECT name FROM " + Sql.Quote(schema) + ".sqlite_master WHERE type = 'table' AND name = " + Sql.QuoteStr(table) + " COLLATE NOCASE", true);
            return r.Rows.Count > 0 ? (string)r.Rows[0][0] : null;
        }

        void Create(List<Node> s)
        {
            if (s.Count > 2 && s[1].IsWord("DATABASE"))
            {
                if (!s[2].IsName || s[2].Parts.Count != 1) throw new SqlError(102, "Incorrect syntax near '" + s[2] + "'.", 15);
                if (s.Count > 3 && !(s[3].IsWord("ON") || s[3].IsWord("COLLATE") || s[3].IsWord("WITH") || s[3].IsWord("CONTAINMENT")))
                    throw new SqlError(102, "Incorrect syntax near '" + s[3] + "'.", 15);
                if (inTran) throw new SqlError(226, "CREATE DATABASE statement not allowed within multi-statement transaction.");
                // The ON, COLLATE, WITH or CONTAINMENT clause after the name is checked by its
                // first word only and is not passed on to Catalog.Create, so its files, collation
                // and options have no effect here, whereas SQL Server applies them.
                Catalog.Create(s[2].Parts[0]);
                Done(0, 0, false);
                return;
            }
            if (s.Count > 3 && s[1].IsWord("TABLE")) { CreateTable(s); return; }
            if (s.Count > 2 && (s[1].IsWord("INDEX") || s[1].IsWord("UNIQUE") || s[1].IsWord("CLUSTERED") || s[1].IsWord("NONCLUSTERED")))
            {
                var l = s.Where(n => !n.IsWord("CLUSTERED") && !n.IsWord("NONCLUSTERED")).ToList();
                int on = Sql.IndexOfWord(l, "ON");
                if (on < 0 || on + 1 >= l.Count) throw new SqlError(102, "Incorrect syntax near 'INDEX'.", 15);
                var (schema, table, _) = TableName(l[on + 1]);
                if (ExistingTable(schema, table) == null) throw new SqlError(1088, "Cannot find the object \"" + table + "\" because it does not exist or you do not have permissions.");
                var idx = l[on - 1].Parts[0];
                Exec("CREATE " + (l[1].IsWord("UNIQUE") ? "UNIQUE " : "") + "INDEX " + Sql.Quote(schema) + "." + Sql.Quote(table + "_" + idx) + " ON " + Sql.Quote(table) + " " + Sql.Emit(l.Skip(on + 2).ToList()));
                Done(0, 0, false);
                return;
            }
            if (s.Count > 2 && s[1].IsWord("VIEW")) { Dml(s, 0); return; }
            throw new SqlError(102, "Incorrect syntax near '" + (s.Count > 1 ? s[1].ToString() : "CREATE") + "'.", 15);
        }

        class ColumnDef { public string Name, Sql; public bool NotNull, HasDefault, Identity; }

        /// Translates one T-SQL column definition into SQLite's.
        ColumnDef Column(List<Node> def, int ordinal, List<string> pk, out List<string> extraConstraints)
        {
            extraConstraints = new List<string>();
            if (def.Count < 2 || !def[0].IsName || def[0].Parts.Count != 1)
                throw new SqlError(102, "Incorrect syntax near '" + (def.Count > 0 ? def[0].ToString() : ")") + "'.", 15);
            var c = new ColumnDef { Name = def[0].Parts[0] };
            int i = 1;
            if (!def[i].IsName || def[i].Parts.Count != 1) throw new SqlError(102, "Incorrect syntax near '" + def[i] + "'.", 15);
            string typeName = def[i].Parts[0]; i++;
            if (typeName.Equals("double", StringComparison.OrdinalIgnoreCase) && i < def.Count && def[i].IsWord("PRECISION")) { typeName = "float"; i++; }
            string args = null;
            if (i < def.Count && def[i].IsGroup) { args = Sql.Emit(def[i].Children).Replace(" ", ""); i++; }
            if (!SqlType.IsKnown(typeName)) throw new SqlError(2715, "Column, parameter, or variable #" + ordinal + ": Cannot find data type " + typeName + ".");
            var type = SqlType.Parse(typeName + (args != null ? "(" + args + ")" : ""));
            string dflt = null; bool colPk = false;
            var checks = new List<string>();
            var tr = new Translator(this);
            while (i < def.Count)
            {
                var n = def[i];
                // REFERENCES, COLLATE, ROWGUIDCOL and SPARSE clauses and constraint names are read
                // past and dropped below, so no foreign key is created or enforced and the named
                // collation is not used, unlike SQL Server, which enforces the reference and
                // applies the collation.
                var w = n.Word;
                if (w == "NOT" && i + 1 < def.Count && def[i + 1].IsWord("NULL")) { c.NotNull = true; i += 2; }
                else if (w == "NULL") { i++; }
                else if (w == "DEFAULT" && i + 1 < def.Count)
                {
                    int st = i + 1, e = st + 1;
                    if (def[st].IsOp("-") || def[st].IsOp("+")) e++;
                    if (e < def.Count && def[e].IsGroup && def[e - 1].IsName) e++;
                    dflt = tr.Translate(def.GetRange(st, e - st)); c.HasDefault = true; i = e;
                }
                else if (w == "IDENTITY") { c.Identity = true; i++; if (i < def.Count && def[i].IsGroup) i++; }
                else if (w == "PRIMARY" && i + 1 < def.Count && def[i + 1].IsWord("KEY"))
                {
                    colPk = true; i += 2;
                    if (i < def.Count && (def[i].IsWord("CLUSTERED") || def[i].IsWord("NONCLUSTERED"))) i++;
                }
                else if (w == "UNIQUE") { extraConstraints.Add("UNIQUE (" + Sql.Quote(c.Name) + ")"); i++; if (i < def.Count && (def[i].IsWord("CLUSTERED") || def[i].IsWord("NONCLUSTERED"))) i++; }
                else if (w == "CONSTRAINT" && i + 1 < def.Count) i += 2;
                else if (w == "COLLATE" && i + 1 < def.Count) i += 2;
                else if (w == "CHECK" && i + 1 < def.Count && def[i + 1].IsGroup) { checks.Add("CHECK (" + tr.Translate(def[i + 1].Children) + ")"); i += 2; }
                else if (w == "REFERENCES") { i += 2; if (i < def.Count && def[i].IsGroup) i++; }
                else if (w == "ROWGUIDCOL" || w == "SPARSE") i++;
                else throw new SqlError(102, "Incorrect syntax near '" + n + "'.", 15);
            }
            if (colPk) { if (pk.Count > 0) throw new SqlError(8110, "Cannot add multiple PRIMARY KEY constraints."); pk.Add(c.Name); }
            string decl = type.Spec();
            if (c.Identity && type.Kind != TypeKind.Int && type.Kind != TypeKind.BigInt && type.Kind != TypeKind.SmallInt && type.Kind != TypeKind.TinyInt && type.Kind != TypeKind.Decimal)
                throw new SqlError(2749, "Identity column '" + c.Name + "' must be of data type int, bigint, smallint, tinyint, or decimal or numeric with a scale of 0, and constrained to be nonnullable.");
            c.Sql = Sql.Quote(c.Name) + " " + (c.Identity ? "INTEGER" : decl)
                + (c.NotNull && !c.Identity ? " NOT NULL" : "")
                + (dflt != null ? " DEFAULT (" + dflt + ")" : "")
                + (type.IsChar ? " COLLATE NOCASE" : "")
                + (checks.Count > 0 ? " " + string.Join(" ", checks) : "");
            return c;
        }

        /// Column definitions and table constraints, as SQLite text, of a T-SQL column list.
        List<string> Definitions(List<List<Node>> items, List<ColumnDef> cols, List<string> pk, int firstOrdinal, string table)
        {
            var extra = new List<string>();
            int ord = firstOrdinal;
            foreach (var item in items)
            {
                if (item.Count == 0) throw new SqlError(102, "Incorrect syntax near ')'.", 15);
                int i = 0;
                if (item[0].IsWord("CONSTRAINT")) i = 2;
                if (i < item.Count && TableConstraintWords.Contains(item[i].Word ?? ""))
                {
                    var w0 = item[i].Word;
                    var grp = item.Skip(i).FirstOrDefault(n => n.IsGroup);
                    if (w0 == "PRIMARY")
                    {
                        if (pk.Count > 0) throw new SqlError(8110, "Cannot add multiple PRIMARY KEY constraints to table '" + table + "'.");
                        if (grp == null) throw new SqlError(102, "Incorrect syntax near 'KEY'.", 15);
                        foreach (var part in Sql.SplitCommas(grp.Children)) pk.Add(part[0].Parts[0]);
                    }
                    else if (w0 == "UNIQUE" && grp != null) extra.Add("UNIQUE (" + string.Join(", ", Sql.SplitCommas(grp.Children).Select(p => Sql.Quote(p[0].Parts[0]))) + ")");
                    else if (w0 == "CHECK" && grp != null) extra.Add("CHECK (" + new Translator(this).Translate(grp.Children) + ")");
                    // A table-level FOREIGN KEY or INDEX item, and a UNIQUE or CHECK item with no
                    // parenthesized list, is accepted and dropped here, where SQL Server would
                    // create the foreign key, index or constraint.
                    continue;
                }
                var c = Column(item, ord++, pk, out var ex);
                if (cols.Any(o => o.Name.Equals(c.Name, StringComparison.OrdinalIgnoreCase)))
                    throw new SqlError(2705, "Column names in each table must be unique. Column name '" + c.Name + "' in table '" + table + "' is specified more than once.");
                cols.Add(c); extra.AddRange(ex);
            }
            return extra;
        }

        string TableSql(string table, List<ColumnDef> cols, List<string> pk, List<string> extra)
        {
            var parts = new List<string>();
            var ident = cols.FirstOrDefault(c => c.Identity);
            bool rowidPk = ident != null && pk.Count == 1 && pk[0].Equals(ident.Name, StringComparison.OrdinalIgnoreCase);
            foreach (var c in cols)
                parts.Add(rowidPk && c == ident ? Sql.Quote(c.Name) + " INTEGER PRIMARY KEY AUTOINCREMENT" : c.Sql);
            foreach (var p in pk) if (!cols.Any(c => c.Name.Equals(p, StringComparison.OrdinalIgnoreCase)))
                    throw new SqlError(1911, "Column name '" + p + "' does not exist in the target table or view.");
            if (pk.Count > 0 && !rowidPk) parts.Add("PRIMARY KEY (" + string.Join(", ", pk.Select(Sql.Quote)) + ")");
            parts.AddRange(extra);
            return "(" + string.Join(", ", parts) + ")";
        }

        /// An identity column that is not the rowid gets the next number from a trigger.
        void IdentityTriggers(string schema, string table, List<ColumnDef> cols, List<string> pk)
        {
            foreach (var c in cols.Where(c => c.Identity))
            {
                if (pk.Count == 1 && pk[0].Equals(c.Name, StringComparison.OrdinalIgnoreCase)) continue;
                // The next value is one more than the column's current maximum, and the
                // IDENTITY(seed, increment) group is skipped in Column, so numbering starts at 1,
                // steps by 1 and can give a deleted top row's number again; the trigger also keeps
                // an explicit value without IDENTITY_INSERT. SQL Server starts at the seed, steps
                // by the increment, does not reuse numbers and rejects an explicit value unless
                // IDENTITY_INSERT is on.
                Exec("CREATE TRIGGER " + Sql.Quote(schema) + "." + Sql.Quote("__identity_" + table + "_" + c.Name) + " AFTER INSERT ON " + Sql.Quote(table)
                    + " WHEN NEW." + Sql.Quote(c.Name) + " IS NULL BEGIN UPDATE " + Sql.Quote(table) + " SET " + Sql.Quote(c.Name)
                    + " = (SELECT IFNULL(MAX(" + Sql.Quote(c.Name) + "), 0) + 1 FROM " + Sql.Quote(table) + ") WHERE rowid = NEW.rowid; END");
            }
        }

        void CreateTable(List<Node> s)
        {
            var (schema, table, full) = TableName(s[2]);
            if (!s[3].IsGroup) throw new SqlError(102, "Incorrect syntax near '" + s[3] + "'.", 15);
            if (table.StartsWith("#")) schema = "temp";
            if (ExistingTable(schema, table) != null) throw new SqlError(2714, "There is already an object named '" + table + "' in the database.");
            var cols = new List<ColumnDef>(); var pk = new List<string>();
            var extra = Definitions(Sql.SplitCommas(s[3].Children), cols, pk, 1, table);
            Exec("CREATE TABLE " + Q(schema, table) + " " + TableSql(table, cols, pk, extra));
            IdentityTriggers(schema, table, cols, pk);
            Done(0, 0, false);
        }

        /// The stand-in's own CREATE TABLE text, split into column and constraint parts.
        List<List<Node>> StoredParts(string schema, string table, out string realName)
        {
            realName = ExistingTable(schema, table);
            if (realName == null) throw new SqlError(4902, "Cannot find the object \"" + table + "\" because it does not exist or you do not have permissions.");
            var r = Step("SELECT sql FROM " + Sql.Quote(schema) + ".sqlite_master WHERE type = 'table' AND name = " + Sql.QuoteStr(realName), true);
            var nodes = Sql.Parse((string)r.Rows[0][0]);
            var grp = nodes.First(n => n.IsGroup);
            return Sql.SplitCommas(grp.Children);
        }

        static bool IsConstraintPart(List<Node> p) => p.Count > 0 && (p[0].IsWord("PRIMARY") || p[0].IsWord("UNIQUE") || p[0].IsWord("CHECK") || p[0].IsWord("CONSTRAINT") || p[0].IsWord("FOREIGN"));
        static string PartName(List<Node> p) => p[0].IsName ? p[0].Parts[0] : p[0].Text;

        void AlterTable(List<Node> s)
        {
            var (schema, table, full) = TableName(s[2]);
            var parts = StoredParts(schema, table, out var real);
            var colParts = parts.Where(p => !IsConstraintPart(p)).ToList();
            var conParts = parts.Where(IsConstraintPart).ToList();
            var oldNames = colParts.Select(PartName).ToList();
            if (s.Count < 4) throw new SqlError(102, "Incorrect syntax near '" + table + "'.", 15);
            bool rowidPk = colParts.Any(p => Sql.Emit(p).Contains("AUTOINCREMENT"));
            var newCols = colParts.Select(p => Sql.Emit(p)).ToList();
            var newCons = conParts.Select(p => Sql.Emit(p)).ToList();
            var copy = new List<string>(oldNames);
            var addCols = new List<ColumnDef>();

            if (s[3].IsWord("ADD"))
            {
                var rest = s.Skip(4).ToList();
                if (rest.Count > 3 && rest[0].IsWord("CONSTRAINT") && rest[2].IsWord("DEFAULT"))
                {
                    // ADD CONSTRAINT name DEFAULT expr FOR column
                    int f = Sql.IndexOfWord(rest, "FOR");
                    if (f < 0 || f + 1 >= rest.Count) throw new SqlError(102, "Incorrect syntax near 'DEFAULT'.", 15);
                    var col = rest[f + 1].Parts[0];
                    int at = oldNames.FindIndex(n => n.Equals(col, StringComparison.OrdinalIgnoreCase));
                    if (at < 0) throw new SqlError(1752, "Column '" + col + "' in table '" + table + "' is invalid for creating a default constraint.");
                    var p = colParts[at];
                    int d = Sql.IndexOfWord(p, "DEFAULT");
                    if (d >= 0) throw new SqlError(1781, "Column already has a DEFAULT bound to it.");
                    newCols[at] = Sql.Emit(p) + " DEFAULT (" + new Translator(this).Translate(rest.GetRange(3, f - 3)) + ")";
                }
                else
                {
                    var pk = new List<string>();
                    var existing = oldNames.Select(n => new ColumnDef { Name = n }).ToList();
                    var all = new List<ColumnDef>(existing);
                    var extra = Definitions(Sql.SplitCommas(rest), all, pk, oldNames.Count + 1, table);
                    if (pk.Count > 0 && (rowidPk || conParts.Any(p => p[0].IsWord("PRIMARY"))))
                        throw new SqlError(1779, "Table '" + table + "' already has a primary key defined on it.");
                    addCols = all.Skip(existing.Count).ToList();
                    long rows = (long)Step("SELECT COUNT(*) FROM " + Q(schema, real), true).Rows[0][0];
                    foreach (var c in addCols)
                        if (c.NotNull && !c.HasDefault && !c.Identity && rows > 0)
                            throw new SqlError(4901, "ALTER TABLE only allows columns to be added that can contain nulls, or have a DEFAULT definition specified, or the column being added is an identity or timestamp column, or alternatively if none of the previous conditions are satisfied the table must be empty to allow addition of this column. Column '" + c.Name + "' cannot be added to non-empty table '" + table + "' because it does not satisfy these conditions.");
                    newCols.AddRange(addCols.Select(c => c.Sql));
                    if (pk.Count > 0) newCons.Add("PRIMARY KEY (" + string.Join(", ", pk.Select(Sql.Quote)) + ")");
                    newCons.AddRange(extra);
                }
            }
            else if (s[3].IsWord("ALTER") && s.Count > 5 && s[4].IsWord("COLUMN"))
            {
                var def = s.Skip(5).ToList();
                var col = def[0].Parts[0];
                int at = oldNames.FindIndex(n => n.Equals(col, StringComparison.OrdinalIgnoreCase));
                if (at < 0) throw new SqlError(4924, "ALTER TABLE ALTER COLUMN failed because column '" + col + "' does not exist in table '" + table + "'.");
                var c = Column(def, at + 1, new List<string>(), out _);
                var old = colParts[at]; int d = Sql.IndexOfWord(old, "DEFAULT");
                newCols[at] = c.Sql + (d >= 0 && !c.HasDefault ? " DEFAULT " + Sql.Emit(new List<Node> { old[d + 1] }) : "");
            }
            else if (s[3].IsWord("DROP"))
            {
                int i = 4;
                if (i < s.Count && s[i].IsWord("COLUMN")) i++;
                else if (i < s.Count && s[i].IsWord("CONSTRAINT")) { Done(0, 0, false); return; }
                foreach (var part in Sql.SplitCommas(s.Skip(i).ToList()))
                {
                    var col = part[0].Parts[0];
                    int at = oldNames.FindIndex(n => n.Equals(col, StringComparison.OrdinalIgnoreCase));
                    if (at < 0) throw new SqlError(4924, "ALTER TABLE DROP COLUMN failed because column '" + col + "' does not exist in table '" + table + "'.");
                    Exec("ALTER TABLE " + Q(schema, real) + " DROP COLUMN " + Sql.Quote(oldNames[at]));
                }
                Done(0, 0, false);
                return;
            }
            else throw new SqlError(102, "Incorrect syntax near '" + s[3] + "'.", 15);

            Rebuild(schema, real, newCols.Concat(newCons).ToList(), copy);
            if (addCols.Count > 0) IdentityTriggers(schema, real, addCols, new List<string>());
            Done(0, 0, false);
        }

        /// Re-creates a table with new definitions, keeping its rows.
        void Rebuild(string schema, string table, List<string> defs, List<string> copyCols)
        {
            var trig = Step("SELECT sql FROM " + Sql.Quote(schema) + ".sqlite_master WHERE type = 'trigger' AND tbl_name = " + Sql.QuoteStr(table), true)
                .Rows.Select(r => (string)r[0]).ToList();
            var tmp = "__rebuild_" + table;
            var cols = string.Join(", ", copyCols.Select(Sql.Quote));
            Exec("SAVEPOINT rebuild");
            try
            {
                Exec("CREATE TABLE " + Q(schema, tmp) + " (" + string.Join(", ", defs) + ")");
                Exec("INSERT INTO " + Q(schema, tmp) + " (" + cols + ") SELECT " + cols + " FROM " + Q(schema, table));
                Exec("DROP TABLE " + Q(schema, table));
                Exec("ALTER TABLE " + Q(schema, tmp) + " RENAME TO " + Sql.Quote(table));
                foreach (var t in trig)
                {
                    var p = t.IndexOf("TRIGGER ", StringComparison.OrdinalIgnoreCase) + 8;
                    Exec(t.Substring(0, p) + Sql.Quote(schema) + "." + t.Substring(p));
                }
                Exec("RELEASE rebuild");
            }
            catch { Exec("ROLLBACK TO rebuild"); Exec("RELEASE rebuild"); throw; }
        }

        void Drop(List<Node> s)
        {
            if (s.Count > 2 && s[1].IsWord("DATABASE"))
            {
                var name = s[2].Parts[0];
                var real = Catalog.Find(name);
                if (real != null && real.Equals(currentDb, StringComparison.OrdinalIgnoreCase))
                    throw new SqlError(3702, "Cannot drop database \"" + real + "\" because it is currently in use.");
                if (real != null && attached.Contains(real)) { Exec("DETACH DATABASE " + Sql.Quote(real)); attached.Remove(real); }
                Catalog.Drop(name);
                Done(0, 0, false);
                return;
            }
            if (s.Count > 2 && s[1].IsWord("TABLE"))
            {
                int i = 2; bool ifExists = false;
                if (s.Count > 4 && s[2].IsWord("IF") && s[3].IsWord("EXISTS")) { i = 4; ifExists = true; }
                foreach (var part in Sql.SplitCommas(s.Skip(i).ToList()))
                {
                    var (schema, table, full) = TableName(part[0]);
                    if (table.StartsWith("#")) schema = "temp";
                    var real = ExistingTable(schema, table);
                    if (real == null)
                    {
                        if (ifExists) continue;
                        throw new SqlError(3701, "Cannot drop the table '" + full + "', because it does not exist or you do not have permission.", 11);
                    }
                    Exec("DROP TABLE " + Q(schema, real));
                }
                Done(0, 0, false);
                return;
            }
            if (s.Count > 2 && (s[1].IsWord("VIEW") || s[1].IsWord("INDEX"))) { Dml(s, 0); return; }
            throw new SqlError(102, "Incorrect syntax near '" + (s.Count > 1 ? s[1].ToString() : "DROP") + "'.", 15);
        }

        // ---- catalog views ----
        public string ViewFor(string db, string schema, string view, string fullName)
        {
            string real = db == null ? currentDb : Catalog.Find(db) ?? throw new SqlError(208, "Invalid object name '" + fullName + "'.");
            var key = (schema + "." + view).ToLowerInvariant();
            var tmp = "__" + real.ToLowerInvariant() + "_" + key.Replace('.', '_');
            string src() => string.Equals(real, currentDb, StringComparison.OrdinalIgnoreCase) ? "main" : SchemaFor(real, fullName);
            const string T = "nvarchar(128) COLLATE NOCASE";
            List<object[]> rows = new List<object[]>();
            string cols;
            List<(string Name, int Id)> Tables()
            {
                // Names starting with two underscores are left out to hide this stub's helper
                // tables, so a user table named that way is also missing from every catalog view
                // here, while SQL Server lists it.
                var l = Step("SELECT name, rowid FROM " + Sql.Quote(src()) + ".sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' AND name NOT LIKE '\\_\\_%' ESCAPE '\\' ORDER BY rowid", true);
                return l.Rows.Select(r => ((string)r[0], (int)(long)r[1])).ToList();
            }
            switch (key)
            {
                case "sys.databases":
                    cols = "name " + T + ", database_id int, create_date datetime, state int, compatibility_level int, collation_name " + T;
                    int id = 1;
                    // Every database reports state 0, compatibility level 150 and one fixed
                    // collation, and database_id is its position in Catalog.List, whereas SQL
                    // Server reports each database's own values and keeps the id it gave the
                    // database.
                    foreach (var (name, created) in Catalog.List()) rows.Add(new object[] { name, (long)id++, SqlType.DateText(created), 0L, 150L, "SQL_Latin1_General_CP1_CI_AS" });
                    break;
                case "information_schema.tables":
                    cols = "TABLE_CATALOG " + T + ", TABLE_SCHEMA " + T + ", TABLE_NAME " + T + ", TABLE_TYPE " + T;
                    // Only tables are listed, each under schema dbo; SQL Server's view also lists
                    // views with TABLE_TYPE 'VIEW' and gives each object's own schema.
                    foreach (var (name, _) in Tables()) rows.Add(new object[] { real, "dbo", name, "BASE TABLE" });
                    break;
                case "sys.tables": case "sys.objects":
                    cols = "name " + T + ", object_id int, schema_id int, type " + T + ", type_desc " + T;
                    // sys.objects gets the same user-table rows as sys.tables, while SQL Server's
                    // sys.objects also holds views, constraints, procedures and other
                    // schema-scoped objects.
                    foreach (var (name, oid) in Tables()) rows.Add(new object[] { name, (long)oid, 1L, "U", "USER_TABLE" });
                    break;
                case "information_schema.columns": case "sys.columns":
                    cols = key == "sys.columns"
                        ? "object_id int, name " + T + ", column_id int, is_nullable bit, is_identity bit, system_type_name " + T
                        : "TABLE_CATALOG " + T + ", TABLE_SCHEMA " + T + ", TABLE_NAME " + T + ", COLUMN_NAME " + T + ", ORDINAL_POSITION int, COLUMN_DEFAULT " + T
                          + ", IS_NULLABLE " + T + ", DATA_TYPE " + T + ", CHARACTER_MAXIMUM_LENGTH int, NUMERIC_PRECISION int, NUMERIC_SCALE int";
                    foreach (var (name, oid) in Tables())
                    {
                        var info = Step("SELECT name, type, \"notnull\", dflt_value, pk FROM pragma_table_info(" + Sql.QuoteStr(name) + ", " + Sql.QuoteStr(src()) + ")", true);
                        int pos = 1;
                        foreach (var r in info.Rows)
                        {
                            var decl = (string)r[1] ?? "";
                            bool identity = decl.Equals("INTEGER", StringComparison.OrdinalIgnoreCase);
                            var t = SqlType.Parse(decl) ?? SqlType.NVarCharT;
                            bool nullable = (long)r[2] == 0 && !((long)r[4] > 0);
                            // sys.columns here has only these six columns and names the type as
                            // text, whereas SQL Server's view gives types by system_type_id and
                            // user_type_id and has many more columns; in the information_schema
                            // branch below, smallint, tinyint and float columns get a null
                            // NUMERIC_PRECISION, where SQL Server reports their precision.
                            if (key == "sys.columns") rows.Add(new object[] { (long)oid, r[0], (long)pos++, nullable ? 1L : 0L, identity ? 1L : 0L, t.Name });
                            else rows.Add(new object[] { real, "dbo", name, r[0], (long)pos++, r[3], nullable ? "YES" : "NO", t.Name,
                                t.IsChar ? (object)(long)t.Length : null,
                                t.Kind == TypeKind.Decimal ? (long)t.Precision : t.Kind == TypeKind.Int ? 10L : t.Kind == TypeKind.BigInt ? 19L : (object)null,
                                t.Kind == TypeKind.Decimal ? (long)t.Scale : t.Kind == TypeKind.Int || t.Kind == TypeKind.BigInt ? 0L : (object)null });
                        }
                    }
                    break;
                default: throw new SqlError(208, "Invalid object name '" + fullName + "'.");
            }
            Exec("DROP TABLE IF EXISTS temp." + Sql.Quote(tmp));
            Exec("CREATE TEMP TABLE " + Sql.Quote(tmp) + " (" + cols + ")");
            int ncol = cols.Split(',').Length;
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "INSERT INTO temp." + Sql.Quote(tmp) + " VALUES (" + string.Join(", ", Enumerable.Range(0, ncol).Select(i => "$p" + i)) + ")";
                for (int i = 0; i < ncol; i++) cmd.Parameters.Add(new SqliteParameter("$p" + i, null));
                foreach (var r in rows)
                {
                    for (int i = 0; i < ncol; i++) cmd.Parameters[i].Value = r[i] ?? DBNull.Value;
                    cmd.ExecuteNonQuery();
                }
            }
            return tmp;
        }
    }
}
