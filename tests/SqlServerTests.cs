/*
 * Tests check connection opening, database creation, table creation and column addition, and
 * insert, select, update and delete calls against a SQL Server at a fixed local address. All tests
 * share one random database name. M3 and M4 each create that database again, so they depend on the
 * repeat-creation behaviour that M2 asserts. The Select helper only works after CreaBaseYTabla has
 * built the table it reads. Several checks compare names in different letter case, so they assume
 * the server's default case-insensitive collation.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using sku_6;
using Xunit;

namespace Tests
{
    /// 004's four calls (M1-M4) against the SQL Server stand-in that test.sh starts on 127.0.0.1,14333.
    public class SqlServerTests
    {
        /// <summary>
        /// The name is the prefix plus the first 8 hex digits of a new GUID, so each run gets fresh
        /// databases. Being static, it is computed once and shared by every test in the class.
        /// </summary>
        static readonly string Db = "Prueba_" + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Builds the connection settings as name/value pairs for Crea_Conexion. The 5-second
        /// connect timeout makes an unreachable server fail quickly.
        /// </summary>
        static Dictionary<string, string> Par(string catalog = "master") => new Dictionary<string, string>
        {
            { "Data Source", "127.0.0.1,14333" }, { "User ID", "dorrimex" }, { "Password", "Sku-Local1" },
            { "Initial Catalog", catalog }, { "Connect Timeout", "5" },
        };

        static SqlConnection Conexion(string catalog = "master")
        {
            // Asserting non-null here makes any failed open fail the calling test. Callers dispose
            // the connection through using.
            var cn = new _mn().Crea_Conexion(Par(catalog));
            Assert.NotNull(cn);
            return cn;
        }

        /// <summary>
        /// The length text carries its own parentheses, and unused parts are empty strings. With
        /// IDENTITY(1,1), the first insert gets id 1 and the second id 2, which is what M4 relies
        /// on.
        /// </summary>
        static List<_mdl> Columnas(string db, string tabla) => new List<_mdl>
        {
            new _mdl { _nmDb = db, _nmTabla = tabla, _pk = true, _nmColumna = "id", _tipo = "int", _longitud = "", _nulos = "NOT NULL", _default = "", _auto = "IDENTITY(1,1)" },
            new _mdl { _nmDb = db, _nmTabla = tabla, _nmColumna = "nombre", _tipo = "varchar", _longitud = "(50)", _nulos = "NOT NULL", _default = "", _auto = "" },
            new _mdl { _nmDb = db, _nmTabla = tabla, _nmColumna = "activo", _tipo = "bit", _longitud = "", _nulos = "NULL", _default = "", _auto = "" },
        };

        static void CreaBaseYTabla(SqlConnection cn, string tabla)
        {
            var mn = new _mn();
            // Each returned entry must have tipo 0. Across these tests, tipo 0 marks success and 1
            // marks a server error.
            Assert.All(mn.Crea_DB(new List<_mdl> { new _mdl { _nmDb = Db } }, cn), e => Assert.Equal(0, e.tipo));
            Assert.All(mn.Crear_Tabla(Columnas(Db, tabla), cn), e => Assert.Equal(0, e.tipo));
        }

        /// <summary>
        /// Each requested field becomes a key with an empty value, and an optional filter becomes a
        /// one-item list. The table is named in three-part form, and the first result is returned.
        /// </summary>
        static _mdtl Select(SqlConnection cn, string tabla, string where = null, params string[] campos)
        {
            var fld = new Dictionary<string, string>();
            // Dictionary.Add throws if the same field is requested twice.
            foreach (var c in campos) fld.Add(c, "");
            var res = new List<_mdtl>(); bool ok = false;
            new _mn().Sql_Transac(new List<_mqry> { new _mqry { _tbl = Db + ".dbo." + tabla, _fld = fld, _whr = where == null ? null : new List<string> { where } } },
                ref res, ref ok, cn, (int)_mn._enmSel.Select, "r");
            Assert.True(ok);
            return res[0];
        }

        [Fact]
        public void M1_CreaConexionAbreLaBaseIndicada()
        {
            using (var cn = Conexion())
            {
                Assert.Equal(System.Data.ConnectionState.Open, cn.State);
                Assert.Equal("master", cn.Database);
            }
        }

        [Fact]
        public void M1_CatalogoInexistenteDaNullYElServidorResponde4060()
        {
            // For a missing catalog Crea_Conexion returns null instead of throwing. Opening
            // directly then confirms that the server itself rejects the login with error 4060.
            Assert.Null(new _mn().Crea_Conexion(Par("NoExiste_" + Db)));
            var cs = "Data Source=127.0.0.1,14333;User ID=dorrimex;Password=Sku-Local1;Initial Catalog=NoExiste_" + Db + ";Connect Timeout=5";
            var ex = Assert.Throws<SqlException>(() => new SqlConnection(cs).Open());
            Assert.Equal(4060, ex.Number);
        }

        [Fact]
        public void M2_CreaDbCreaLaBaseUnaSolaVez()
        {
            using (var cn = Conexion())
            {
                var mn = new _mn();
                var db = new List<_mdl> { new _mdl { _nmDb = Db + "_m2" } };
                Assert.Equal(0, mn.Crea_DB(db, cn)[0].tipo);
                // A second call on an existing database still reports tipo 0.
                Assert.Equal(0, mn.Crea_DB(db, cn)[0].tipo);   // the IF skips an existing database
                var cmd = new SqlCommand("select count(1) from master.sys.databases where name = @n", cn);
                // The lookup uses _M2 while creation used _m2. A count of exactly 1 shows that no
                // second database was made.
                cmd.Parameters.AddWithValue("@n", Db + "_M2");
                Assert.Equal(1, (int)cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void M2_NombreConEspacioSeCreaYVacioDevuelveElErrorDelServidor()
        {
            using (var cn = Conexion())
            {
                // A database name containing a space is accepted.
                Assert.Equal(0, new _mn().Crea_DB(new List<_mdl> { new _mdl { _nmDb = Db + " m2" } }, cn)[0].tipo);
                var cmd = new SqlCommand("select count(1) from master.sys.databases where name = @n", cn);
                cmd.Parameters.AddWithValue("@n", Db + " m2");
                Assert.Equal(1, (int)cmd.ExecuteScalar());
                // An empty name reaches the server and comes back as tipo 1, with the server's
                // syntax message in mensaje.
                var r = new _mn().Crea_DB(new List<_mdl> { new _mdl { _nmDb = "" } }, cn);
                Assert.Equal(1, r[0].tipo);
                Assert.Contains("Incorrect syntax", r[0].mensaje);
            }
        }

        [Fact]
        public void M3_CrearTablaCreaYAgregaColumnas()
        {
            using (var cn = Conexion())
            {
                CreaBaseYTabla(cn, "tbl_m3");
                // Calling Crear_Tabla on an existing table with new columns adds them. The column
                // "fecha alta" contains a space.
                var extra = new List<_mdl> { new _mdl { _nmDb = Db, _nmTabla = "tbl_m3", _nmColumna = "monto", _tipo = "decimal", _longitud = "(18,2)", _nulos = "NULL", _default = "", _auto = "" },
                    new _mdl { _nmDb = Db, _nmTabla = "tbl_m3", _nmColumna = "fecha alta", _tipo = "datetime", _longitud = "", _nulos = "NULL", _default = "", _auto = "" } };
                Assert.All(new _mn().Crear_Tabla(extra, cn), e => Assert.Equal(0, e.tipo));
                var cols = new SqlCommand("select column_name, data_type from " + Db + ".information_schema.columns where table_name = 'TBL_M3' order by ordinal_position", cn);
                var nombres = new List<string>();
                using (var r = cols.ExecuteReader()) while (r.Read()) nombres.Add(r.GetString(0) + " " + r.GetString(1));
                // Ordinal order shows the added columns follow the original three, in list order.
                Assert.Equal(new[] { "id int", "nombre varchar", "activo bit", "monto decimal", "fecha alta datetime" }, nombres);
            }
        }

        [Fact]
        public void M3_TipoDesconocidoDevuelveElErrorDelServidor()
        {
            using (var cn = Conexion())
            {
                // The table goes in master, with Db appended to its name to keep it unique. DOUBLE
                // is not a SQL Server type.
                var mal = new List<_mdl> { new _mdl { _nmDb = "master", _nmTabla = "tbl_mal_" + Db, _nmColumna = "x", _tipo = "DOUBLE", _longitud = "", _nulos = "NULL", _default = "", _auto = "" } };
                var r = new _mn().Crear_Tabla(mal, cn);
                Assert.Equal(1, r[0].tipo);
                Assert.Contains("Cannot find data type DOUBLE", r[0].mensaje);
            }
        }

        [Fact]
        public void M4_SqlTransacInsertaLeeActualizaYBorra()
        {
            using (var cn = Conexion())
            {
                CreaBaseYTabla(cn, "tbl_m4");
                var mn = new _mn(); var nada = new List<_mdtl>(); bool ok = false;
                // The values include their own SQL quotes, so field values are passed as literal
                // SQL text.
                foreach (var n in new[] { "'Ana'", "'Luis'" })
                {
                    mn.Sql_Transac(new List<_mqry> { new _mqry { _tbl = Db + ".dbo.tbl_m4", _fld = new Dictionary<string, string> { { "nombre", n }, { "activo", "1" } } } },
                        ref nada, ref ok, cn, (int)_mn._enmSel.Insert);
                    Assert.True(ok);
                }
                // Aggregate expressions work as field names. Two inserts give a count of 2 and,
                // from the identity seed, a maximum id of 2.
                var t = Select(cn, "tbl_m4", null, "COUNT(*)", "MAX(id)").datos;
                Assert.Equal(2, t.Rows[0][0]);
                Assert.Equal(2, t.Rows[0][1]);

                // This call uses the "db..table" form. The filter's lowercase 'ana' matches the
                // stored 'Ana' only under case-insensitive comparison.
                mn.Sql_Transac(new List<_mqry> { new _mqry { _tbl = Db + "..tbl_m4", _fld = new Dictionary<string, string> { { "activo", "0" } }, _whr = new List<string> { "nombre = 'ana'" } } },
                    ref nada, ref ok, cn, (int)_mn._enmSel.Update);
                Assert.True(ok);
                var ana = Select(cn, "tbl_m4", "id = 1", "nombre", "activo").datos.Rows[0];
                Assert.Equal("Ana", ana["nombre"]);
                // The bit column reads back as a boolean.
                Assert.Equal(false, ana["activo"]);

                // This call uses the bracketed name form. A delete needs no field list.
                mn.Sql_Transac(new List<_mqry> { new _mqry { _tbl = "[" + Db + "].[dbo].[tbl_m4]", _whr = new List<string> { "id = 2" } } },
                    ref nada, ref ok, cn, (int)_mn._enmSel.Delete);
                Assert.True(ok);
                Assert.Equal(1, Select(cn, "tbl_m4", null, "id").datos.Rows.Count);
            }
        }

        [Fact]
        public void M4_SelectDeTablaInexistenteNoProcesa()
        {
            using (var cn = Conexion())
            {
                // ok starts as true, so the later false result proves that the call set it.
                var res = new List<_mdtl>(); bool ok = true;
                new _mn().Sql_Transac(new List<_mqry> { new _mqry { _tbl = "master.dbo.no_existe", _fld = new Dictionary<string, string> { { "x", "" } } } },
                    ref res, ref ok, cn, (int)_mn._enmSel.Select);
                Assert.False(ok);
                Assert.Empty(res);
                // Error 208 is the server's invalid-object-name error for the missing table.
                var ex = Assert.Throws<SqlException>(() => new SqlCommand("select x from master.dbo.no_existe", cn).ExecuteReader());
                Assert.Equal(208, ex.Number);
            }
        }
    }
}
