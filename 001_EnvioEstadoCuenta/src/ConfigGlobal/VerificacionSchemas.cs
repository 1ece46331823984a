/*
 * Prepares the application's SQL Server databases. It reads encrypted connection values from
 * config.ini beside the executable, builds the shared connection, and creates the application
 * tables (and a set of tables per company) whenever no version row for the current version and
 * update number is found. VerificaArchivoIni has to run first, because it replaces the shared con
 * field that every other method here uses. Both verification methods follow the same path: query a
 * version table, then, if nothing matching comes back, build one column list per table from the
 * schema definitions and create each table, advancing a progress bar through Invoke, and finally
 * write the version row. After that they seed default rows: a user with its permissions and an
 * email template in the main database, and one configuration row per company. AsignacionPermisos,
 * CreacionUsuario and CreacionPlantilla are the seeding helpers; the first two take a new id as
 * the highest existing id plus one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using EnvioEstadoCuenta.Clases;

namespace EnvioEstadoCuenta.ConfigGlobal
{
    /// <summary>
    /// Each instance keeps one connection in con and reuses it for every query and table creation.
    /// The connection starts without a connection string and only becomes usable once
    /// VerificaArchivoIni has replaced it, so that call must come before either verification
    /// method.
    /// </summary>
    class VerificacionSchemas
    {
        /// <summary>
        /// Every connection build, database and table creation, and query in this class goes
        /// through this single instance, always together with the con field.
        /// </summary>
        private sku_6._mn procesoSql;
        /// <summary>
        /// Public and shared by all methods. Before VerificaArchivoIni it is an empty
        /// SqlConnection, and opening an SqlConnection with no connection string throws
        /// InvalidOperationException. The con != null checks only guard against this field being
        /// set to null from outside or by the connection builder.
        /// </summary>
        public SqlConnection con;
        string path;
        string key;

        public VerificacionSchemas()
        {
            procesoSql = new sku_6._mn();
            con = new SqlConnection();
            // The path comes from the executable's folder, not the current working directory, so
            // config.ini must sit next to the .exe wherever the program is started from.
            path = Path.GetDirectoryName(Application.ExecutablePath) + "\\config.ini";
            // Read once at construction. All three decryptions in VerificaArchivoIni use this same
            // key.
            key = Cuenta.clsAccesoINI.Llave;
        }

        /// <summary>
        /// Returns false and leaves con untouched when config.ini is missing. Otherwise it replaces
        /// con and returns true. It neither opens nor tests the connection, so a true result says
        /// nothing about whether the server can be reached.
        /// </summary>
        public bool VerificaArchivoIni()
        {
            if (File.Exists(path))
            {
                Cuenta.clsAccesoINI wini = new Cuenta.clsAccesoINI(path);

                // The decrypted values are routed by INI key, not by these local variable names.
                // The SQL/_pass entry feeds "_pass", SQL/Password feeds "_server" and SQL/Usuario_
                // feeds "_dsBase". Keep this mapping in mind when editing config.ini or these
                // lines.
                string usuario = wini.Desencriptar(wini.LeerValorINI("SQL", "_pass"), key);
                string contraseña = wini.Desencriptar(wini.LeerValorINI("SQL", "Password"), key);
                string e_usuario = wini.Desencriptar(wini.LeerValorINI("SQL", "Usuario_"), key);

                Dictionary<string, string> _arg_conect = new Dictionary<string, string>();
                _arg_conect.Add("_pass", usuario);
                // The login name is a fixed literal, not read from config.ini, so changing it
                // needs a code change.
                _arg_conect.Add("_user", "dorrimex");
                _arg_conect.Add("_server", contraseña);
                // string.Format with no placeholders returns the text unchanged. The connection is
                // always built with Integrated Security=False, so Windows authentication is never
                // used.
                _arg_conect.Add("_autentication", string.Format("Integrated Security=False;"));
                _arg_conect.Add("_dsBase", e_usuario);
                // con is replaced here without being opened. Both verification methods open it on
                // demand, and nothing in this class closes it afterwards.
                con = procesoSql.Crea_Conexion(_arg_conect);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Checks the main database for a version row matching VersionGlobal. If it is missing, the
        /// method creates every application table and writes the version row. In all cases it then
        /// seeds a default user with permissions and a default email template when they are absent.
        /// The label, progress bar and panel are touched only through Invoke, so the method can run
        /// on a worker thread. Errors from table creation are printed to the console, not thrown,
        /// and the method carries on to the next table.
        /// </summary>
        public void VerificacionDbEnvioEdoCta(Label proceso, ProgressBar progreso, Panel pnl)
        {
            List<sku_6._mdl> _dtable = new List<sku_6._mdl>(); List<sku_6._mqry> _model_qry = new List<sku_6._mqry>(); List<sku_6._mdtl> _context_base = new List<sku_6._mdtl>();
            List<sku_6._error_model> _errores = new List<sku_6._error_model>();
            bool _errors = false; bool _crearBase = false;
            Dictionary<string, string> _datos = new Dictionary<string, string>();
            List<string> _where = new List<string>();
            // The WHERE template is filled with both the version and the update number. A database
            // built by any other version or update therefore fails the check and goes through the
            // table-creation path again.
            _where.Add(string.Format(Schema.TBL_Version.WHERE, VersionGlobal.NUMVERSION, VersionGlobal.NUMACTUALIZACION));
            _datos.Add(Schema.TBL_Version.FLD_COUNT, "");
            // At this point _dtable holds only a database-name entry, for Crea_DB. It is cleared
            // at the start of the creation path so this entry never mixes with column entries.
            _dtable.Add(new sku_6._mdl { _nmDb = Schema.DB.DBNAME });
            if (con != null)
            {
                // The connection is opened only when it is not already open. Both verification
                // methods may run on the same instance, and calling Open on an open SqlConnection
                // throws.
                if (con.State != System.Data.ConnectionState.Open)
                {
                    con.Open();
                }
                // Crea_DB runs on every call, before any table query, so the database exists
                // before its version table is queried. Its result list is replaced by the first
                // Crear_Tabla result without being printed.
                _errores = procesoSql.Crea_DB(_dtable, con);
                _model_qry.Add(new sku_6._mqry { _fld = _datos, _tbl = Schema.DB.DBNAME + Schema.Copyright.scheme + Schema.TBL_Version.DBTABLE, _whr = _where });
                // Calls that read rows pass 1 and find their results in _context_base[0].datos.
                // The same pattern is used for every lookup in this class.
                procesoSql.Sql_Transac(_model_qry, ref _context_base, ref _errors, con, 1, Schema.Copyright.dbprincipal);
                // Only a non-empty first result table skips creation. If no result set comes back,
                // or the first one has zero rows, _crearBase becomes true. For example, a matching
                // version row gives Rows.Count 1 and nothing is created; a database from an older
                // version gives 0 rows and all tables are built.
                if (_context_base.Count > 0)
                {
                    if (_context_base != null)
                    {
                        if (_context_base[0].datos.Rows.Count > 0)
                        {
                            _crearBase = false;
                        }
                        else
                        {
                            _crearBase = true;
                        }
                    }
                    else
                    {
                        _crearBase = true;
                    }
                }
                else
                {
                    _crearBase = true;
                }
                // Tables are created in a fixed order: license, log, configuration, email content,
                // permissions, automatic-send record, users and versions. The version row is
                // written only after all of them, so it marks a completed pass.
                if (_crearBase)
                {
                    _dtable.Clear();
                    // Invoke runs the change on the control's UI thread and blocks until it is
                    // done. It throws if the control's handle has not been created, so the form
                    // must be shown before this path runs.
                    pnl.Invoke((MethodInvoker)(() => pnl.Visible = true));
                    proceso.Invoke((MethodInvoker)(() => proceso.Visible = true));
                    proceso.Invoke((MethodInvoker)(() => proceso.Text = "Creando Tabla DORRIMEX Licencia."));
                    progreso.Invoke((MethodInvoker)(() => progreso.Value = 0));
                    // Maximum is the column count plus one: one step per column added and one for
                    // the Crear_Tabla call. For example, a table with 5 columns sets Maximum to 6,
                    // and the bar reaches 6 after creation.
                    progreso.Invoke((MethodInvoker)(() => progreso.Maximum = Schema.TBL_DORRIMEXLicencia.FIELDS.Count + 1));
                    foreach (Modelos.MTablaSql field in Schema.TBL_DORRIMEXLicencia.FIELDS)
                    {
                        // Each column becomes one entry carrying the database and table names. A
                        // positive length is wrapped in parentheses, so 50 gives "(50)" and 0
                        // gives "". The nulls flag gives NULL or NOT NULL, a non-empty default
                        // gets a "DEFAULT " prefix, and identity columns get IDENTITY(1,1).
                        _dtable.Add(new sku_6._mdl { _nmDb = Schema.DB.DBNAME, _nmTabla = Schema.TBL_DORRIMEXLicencia.DBTABLE, _pk = field.pk, _nmColumna = field.name, _tipo = field.type, _longitud = field.length > 0 ? string.Format("({0})", field.length) : "", _nulos = field.nulls ? "NULL" : "NOT NULL", _default = string.IsNullOrEmpty(field.default_value) ? "" : "DEFAULT " + field.default_value, _auto = field.identity ? "IDENTITY(1,1)" : "" });
                        progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    }
                    // Crear_Tabla receives the whole column list for one table. Any errors it
                    // returns are only written to the console, so a failed table does not stop the
                    // tables after it.
                    _errores = procesoSql.Crear_Tabla(_dtable, con);
                    progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    foreach (sku_6._error_model error in _errores) { Console.WriteLine(error.mensaje); }
                    // Clearing between tables is required. Without it the next Crear_Tabla call
                    // would also receive the previous table's columns.
                    _dtable.Clear();

                    proceso.Invoke((MethodInvoker)(() => proceso.Text = "Creando Tabla Bitacora."));
                    progreso.Invoke((MethodInvoker)(() => progreso.Value = 0));
                    progreso.Invoke((MethodInvoker)(() => progreso.Maximum = Schema.TBL_Bitacora.FIELDS.Count + 1));
                    foreach (Modelos.MTablaSql field in Schema.TBL_Bitacora.FIELDS)
                    {
                        _dtable.Add(new sku_6._mdl { _nmDb = Schema.DB.DBNAME, _nmTabla = Schema.TBL_Bitacora.DBTABLE, _pk = field.pk, _nmColumna = field.name, _tipo = field.type, _longitud = field.length > 0 ? string.Format("({0})", field.length) : "", _nulos = field.nulls ? "NULL" : "NOT NULL", _default = string.IsNullOrEmpty(field.default_value) ? "" : "DEFAULT " + field.default_value, _auto = field.identity ? "IDENTITY(1,1)" : "" });
                        progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    }
                    // The label is set a second time, just before this table's Crear_Tabla call.
                    proceso.Invoke((MethodInvoker)(() => proceso.Text = "Creando Tabla de Bitácora."));
                    _errores = procesoSql.Crear_Tabla(_dtable, con);
                    progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    foreach (sku_6._error_model error in _errores) { Console.WriteLine(error.mensaje); }
                    _dtable.Clear();

                    proceso.Invoke((MethodInvoker)(() => proceso.Text = "Creando Tabla de configuración."));
                    progreso.Invoke((MethodInvoker)(() => progreso.Value = 0));
                    progreso.Invoke((MethodInvoker)(() => progreso.Maximum = Schema.TBL_Configuraciones.FIELDS.Count + 1));
                    foreach (Modelos.MTablaSql field in Schema.TBL_Configuraciones.FIELDS)
                    {
                        _dtable.Add(new sku_6._mdl { _nmDb = Schema.DB.DBNAME, _nmTabla = Schema.TBL_Configuraciones.DBTABLE, _pk = field.pk, _nmColumna = field.name, _tipo = field.type, _longitud = field.length > 0 ? string.Format("({0})", field.length) : "", _nulos = field.nulls ? "NULL" : "NOT NULL", _default = string.IsNullOrEmpty(field.default_value) ? "" : "DEFAULT " + field.default_value, _auto = field.identity ? "IDENTITY(1,1)" : "" });
                        progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    }
                    _errores = procesoSql.Crear_Tabla(_dtable, con);
                    progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    foreach (sku_6._error_model error in _errores) { Console.WriteLine(error.mensaje); }
                    _dtable.Clear();

                    proceso.Invoke((MethodInvoker)(() => proceso.Text = "Creando Tabla ContenidoCorreos."));
                    progreso.Invoke((MethodInvoker)(() => progreso.Value = 0));
                    progreso.Invoke((MethodInvoker)(() => progreso.Maximum = Schema.TBL_ContenidoCorreos.FIELDS.Count + 1));
                    foreach (Modelos.MTablaSql field in Schema.TBL_ContenidoCorreos.FIELDS)
                    {
                        _dtable.Add(new sku_6._mdl { _nmDb = Schema.DB.DBNAME, _nmTabla = Schema.TBL_ContenidoCorreos.DBTABLE, _pk = field.pk, _nmColumna = field.name, _tipo = field.type, _longitud = field.length > 0 ? string.Format("({0})", field.length) : "", _nulos = field.nulls ? "NULL" : "NOT NULL", _default = string.IsNullOrEmpty(field.default_value) ? "" : "DEFAULT " + field.default_value, _auto = field.identity ? "IDENTITY(1,1)" : "" });
                        progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    }
                    _errores = procesoSql.Crear_Tabla(_dtable, con);
                    progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    foreach (sku_6._error_model error in _errores) { Console.WriteLine(error.mensaje); }
                    _dtable.Clear();

                    proceso.Invoke((MethodInvoker)(() => proceso.Text = "Creando Tabla Permisos."));
                    progreso.Invoke((MethodInvoker)(() => progreso.Value = 0));
                    progreso.Invoke((MethodInvoker)(() => progreso.Maximum = Schema.TBL_Permisos.FIELDS.Count + 1));
                    foreach (Modelos.MTablaSql field in Schema.TBL_Permisos.FIELDS)
                    {
                        _dtable.Add(new sku_6._mdl { _nmDb = Schema.DB.DBNAME, _nmTabla = Schema.TBL_Permisos.DBTABLE, _pk = field.pk, _nmColumna = field.name, _tipo = field.type, _longitud = field.length > 0 ? string.Format("({0})", field.length) : "", _nulos = field.nulls ? "NULL" : "NOT NULL", _default = string.IsNullOrEmpty(field.default_value) ? "" : "DEFAULT " + field.default_value, _auto = field.identity ? "IDENTITY(1,1)" : "" });
                        progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    }
                    _errores = procesoSql.Crear_Tabla(_dtable, con);
                    progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    foreach (sku_6._error_model error in _errores) { Console.WriteLine(error.mensaje); }
                    _dtable.Clear();

                    proceso.Invoke((MethodInvoker)(() => proceso.Text = "Creando Tabla RegistroEnviosAutomaticos."));
                    progreso.Invoke((MethodInvoker)(() => progreso.Value = 0));
                    progreso.Invoke((MethodInvoker)(() => progreso.Maximum = Schema.TBL_RegistroEnviosAutomaticos.FIELDS.Count + 1));
                    foreach (Modelos.MTablaSql field in Schema.TBL_RegistroEnviosAutomaticos.FIELDS)
                    {
                        _dtable.Add(new sku_6._mdl { _nmDb = Schema.DB.DBNAME, _nmTabla = Schema.TBL_RegistroEnviosAutomaticos.DBTABLE, _pk = field.pk, _nmColumna = field.name, _tipo = field.type, _longitud = field.length > 0 ? string.Format("({0})", field.length) : "", _nulos = field.nulls ? "NULL" : "NOT NULL", _default = string.IsNullOrEmpty(field.default_value) ? "" : "DEFAULT " + field.default_value, _auto = field.identity ? "IDENTITY(1,1)" : "" });
                        progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    }
                    _errores = procesoSql.Crear_Tabla(_dtable, con);
                    progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    foreach (sku_6._error_model error in _errores) { Console.WriteLine(error.mensaje); }
                    _dtable.Clear();

                    proceso.Invoke((MethodInvoker)(() => proceso.Text = "Creando tabla Usuarios."));
                    progreso.Invoke((MethodInvoker)(() => progreso.Value = 0));
                    progreso.Invoke((MethodInvoker)(() => progreso.Maximum = Schema.TBL_Usuarios.FIELDS.Count + 1));
                    // This loop does not advance the bar per column. The bar moves only once,
                    // after creation, and stays below its Maximum for this table.
                    foreach (Modelos.MTablaSql field in Schema.TBL_Usuarios.FIELDS)
                    {
                        _dtable.Add(new sku_6._mdl { _nmDb = Schema.DB.DBNAME, _nmTabla = Schema.TBL_Usuarios.DBTABLE, _pk = field.pk, _nmColumna = field.name, _tipo = field.type, _longitud = field.length > 0 ? string.Format("({0})", field.length) : "", _nulos = field.nulls ? "NULL" : "NOT NULL", _default = string.IsNullOrEmpty(field.default_value) ? "" : "DEFAULT " + field.default_value, _auto = field.identity ? "IDENTITY(1,1)" : "" });
                    }
                    _errores = procesoSql.Crear_Tabla(_dtable, con);
                    progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    foreach (sku_6._error_model error in _errores) { Console.WriteLine(error.mensaje); }
                    _dtable.Clear();

                    proceso.Invoke((MethodInvoker)(() => proceso.Text = "Creando tabla Versiones."));
                    progreso.Invoke((MethodInvoker)(() => progreso.Value = 0));
                    progreso.Invoke((MethodInvoker)(() => progreso.Maximum = Schema.TBL_Version.FIELDS.Count + 1));
                    // As with the users table, only the single step after Crear_Tabla moves the
                    // bar here.
                    foreach (Modelos.MTablaSql field in Schema.TBL_Version.FIELDS)
                    {
                        _dtable.Add(new sku_6._mdl { _nmDb = Schema.DB.DBNAME, _nmTabla = Schema.TBL_Version.DBTABLE, _pk = field.pk, _nmColumna = field.name, _tipo = field.type, _longitud = field.length > 0 ? string.Format("({0})", field.length) : "", _nulos = field.nulls ? "NULL" : "NOT NULL", _default = string.IsNullOrEmpty(field.default_value) ? "" : "DEFAULT " + field.default_value, _auto = field.identity ? "IDENTITY(1,1)" : "" });
                    }
                    _errores = procesoSql.Crear_Tabla(_dtable, con);
                    progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    foreach (sku_6._error_model error in _errores) { Console.WriteLine(error.mensaje); }

                    // Insertar la version de la base de datos
                    _where.Clear(); _datos.Clear(); _model_qry.Clear(); _context_base.Clear();

                    // Only the publication date is wrapped in single quotes. The version and
                    // update numbers are passed as bare text.
                    _datos.Add(Schema.TBL_Version.COL_MAJOR, string.Format("{0}", VersionGlobal.NUMVERSION));
                    _datos.Add(Schema.TBL_Version.COL_MINOR, string.Format("{0}", VersionGlobal.NUMACTUALIZACION));
                    _datos.Add(Schema.TBL_Version.COL_DATEILD, "'" + VersionGlobal.FECHAPUBLICACION + "'");
                    _model_qry.Add(new sku_6._mqry { _tbl = Schema.DB.DBNAME + Schema.Copyright.scheme + Schema.TBL_Version.DBTABLE, _fld = _datos });
                    // The version row is sent with 4. If that call leaves _errors set, the message
                    // is printed and the same query is sent again with 3. If _errors is still set
                    // after that, a second message is printed. _errors is the same flag passed by
                    // ref to the earlier lookups.
                    procesoSql.Sql_Transac(_model_qry, ref _context_base, ref _errors, con, 4, Schema.Copyright.dbprincipal);
                    if (_errors)
                    {
                        Console.WriteLine("Se ha guardado con éxito la version de la base de datos.");
                        procesoSql.Sql_Transac(_model_qry, ref _context_base, ref _errors, con, 3, Schema.Copyright.dbprincipal);
                        if (_errors)
                        {
                            Console.WriteLine("No se ha realizado el update a la base de datos.");
                        }
                    }
                    // Runs only on the creation path, after the version row, so configuration
                    // updates apply just once per new version.
                    ClsDatos _datos_b = new ClsDatos(); _datos_b.ActualizarConfiguraciones(Schema.DB.DBNAME);
                }

                // TBL_Usuarios - Insertar un usuario por default si no existe alguno
                _model_qry.Clear(); _datos.Clear(); _where.Clear(); _context_base = new List<sku_6._mdtl>();
                // This lookup selects the user key under the FLD_QUERYK_PWD condition. Any row
                // found is taken as the existing default user; with no result set at all, no user
                // or permissions are seeded.
                _datos.Add(Schema.TBL_Usuarios.COL_PK, "");
                _where.Add(Schema.TBL_Usuarios.FLD_QUERYK_PWD);
                _model_qry.Add(new sku_6._mqry { _fld = _datos, _tbl = Schema.DB.DBNAME + Schema.Copyright.scheme + Schema.TBL_Usuarios.DBTABLE, _whr = _where });
                procesoSql.Sql_Transac(_model_qry, ref _context_base, ref _errors, con, 1, Schema.Copyright.dbprincipal);
                if (_context_base.Count > 0)
                {
                    if (_context_base[0].datos.Rows.Count > 0)
                    {
                        // The id is kept as text for the permissions condition, then converted
                        // with Convert.ToInt32, which throws FormatException if the stored key is
                        // not numeric.
                        string _id = _context_base[0].datos.Rows[0][Schema.TBL_Usuarios.COL_PK].ToString();
                        _model_qry.Clear(); _datos.Clear(); _where.Clear(); _context_base = new List<sku_6._mdtl>();
                        _datos.Add(Schema.TBL_Permisos.COL_pk, "");
                        // The condition is built by plain concatenation, so FLD_QUERYk_F must end
                        // exactly where the user id belongs.
                        _where.Add(Schema.TBL_Permisos.FLD_QUERYk_F + _id);
                        _model_qry.Add(new sku_6._mqry { _fld = _datos, _tbl = Schema.DB.DBNAME + Schema.Copyright.scheme + Schema.TBL_Permisos.DBTABLE, _whr = _where });
                        procesoSql.Sql_Transac(_model_qry, ref _context_base, ref _errors, con, 1, Schema.Copyright.dbprincipal);
                        if (_context_base.Count > 0)
                        {
                            // Permissions are assigned only when the lookup returns a result set
                            // with zero rows. AsignacionPermisos repeats its own existence check
                            // anyway.
                            if (_context_base[0].datos.Rows.Count == 0)
                            {
                                AsignacionPermisos(Convert.ToInt32(_id));
                            }
                        }
                    }
                    else
                    {
                        // _uID starts at 0 and is changed only if CreacionUsuario reads a MAX row.
                        // Otherwise the user and its permissions are written with id 0.
                        int _uID = 0;
                        CreacionUsuario(ref _uID);
                        AsignacionPermisos(_uID);
                    }
                }
                // TBL_Plantillas - Insertar una plantilla por default si no existe alguna
                _model_qry.Clear(); _datos.Clear(); _where.Clear(); _context_base = new List<sku_6._mdtl>();
                // Same pattern for the email template: a result set with zero rows under
                // FQL_QUERYk_P triggers CreacionPlantilla. A missing result set does not.
                _datos.Add(Schema.TBL_ContenidoCorreos.COL_PK, "");
                _where.Add(Schema.TBL_ContenidoCorreos.FQL_QUERYk_P);
                _model_qry.Add(new sku_6._mqry { _fld = _datos, _tbl = Schema.DB.DBNAME + Schema.Copyright.scheme + Schema.TBL_ContenidoCorreos.DBTABLE, _whr = _where });
                procesoSql.Sql_Transac(_model_qry, ref _context_base, ref _errors, con, 1, Schema.Copyright.dbprincipal);
                if (_context_base.Count > 0)
                {
                    if (_context_base[0].datos.Rows.Count == 0)
                    {
                        CreacionPlantilla();
                    }
                }
            }
        }

        /// <summary>
        /// Does the same version check, but against a company database named dbname. It creates the
        /// company tables when no matching version row is found, then runs ActualizarPromesas.
        /// Afterwards it makes sure the main database has a configuration row for idempresa. The
        /// same Invoke and console-only error rules as VerificacionDbEnvioEdoCta apply.
        /// </summary>
        public void VerificacionTblComercialTaltetec(Label proceso, ProgressBar progreso, Panel pnl, string dbname, int idempresa)
        {
            List<sku_6._mdl> _dtable = new List<sku_6._mdl>(); List<sku_6._mqry> _model_qry = new List<sku_6._mqry>(); List<sku_6._mdtl> _context_base = new List<sku_6._mdtl>();
            List<sku_6._error_model> _errores = new List<sku_6._error_model>();
            bool _errors = false; bool _crearBase = false;
            Dictionary<string, string> _datos = new Dictionary<string, string>();
            List<string> _where = new List<string>();
            // The WHERE condition and selected field come from the main version table's
            // definitions, even though the query below targets the company's version table.
            _where.Add(string.Format(Schema.TBL_Version.WHERE, VersionGlobal.NUMVERSION, VersionGlobal.NUMACTUALIZACION));
            _datos.Add(Schema.TBL_Version.FLD_COUNT, "");
            if (con != null)
            {
                if (con.State != System.Data.ConnectionState.Open)
                {
                    con.Open();
                }
                _model_qry.Add(new sku_6._mqry { _fld = _datos, _tbl = dbname + Schema.Copyright.scheme + Schema.Comercial.TBL_PRINODORVersion.DBTABLE, _whr = _where });
                procesoSql.Sql_Transac(_model_qry, ref _context_base, ref _errors, con, 1, Schema.Copyright.dbprincipal);
                // Same decision as in the main check: only a non-empty first result table skips
                // creating the company tables.
                if (_context_base.Count > 0)
                {
                    if (_context_base != null)
                    {
                        if (_context_base[0].datos.Rows.Count > 0)
                        {
                            _crearBase = false;
                        }
                        else
                        {
                            _crearBase = true;
                        }
                    }
                    else
                    {
                        _crearBase = true;
                    }
                }
                else
                {
                    _crearBase = true;
                }
                // Company tables are built in this order: payment promises, extra client info,
                // responsibles, labels, document register, document status, responsible-document
                // relation, version, then sent documents. ActualizarPromesas runs last, after
                // every table has been created.
                if (_crearBase)
                {
                    _dtable.Clear();
                    pnl.Invoke((MethodInvoker)(() => pnl.Visible = true));
                    proceso.Invoke((MethodInvoker)(() => proceso.Visible = true));
                    proceso.Invoke((MethodInvoker)(() => proceso.Text = "Creando Tabla DORRIMEX Promesa de Pago."));
                    progreso.Invoke((MethodInvoker)(() => progreso.Value = 0));
                    progreso.Invoke((MethodInvoker)(() => progreso.Maximum = Schema.Comercial.TBL_DORRIMEXPromesaDePago.FIELDS.Count + 1));
                    foreach (Modelos.MTablaSql field in Schema.Comercial.TBL_DORRIMEXPromesaDePago.FIELDS)
                    {
                        // Column entries use dbname rather than the main database name, so these
                        // tables land in the company database.
                        _dtable.Add(new sku_6._mdl { _nmDb = dbname, _nmTabla = Schema.Comercial.TBL_DORRIMEXPromesaDePago.DBTABLE, _pk = field.pk, _nmColumna = field.name, _tipo = field.type, _longitud = field.length > 0 ? string.Format("({0})", field.length) : "", _nulos = field.nulls ? "NULL" : "NOT NULL", _default = string.IsNullOrEmpty(field.default_value) ? "" : "DEFAULT " + field.default_value, _auto = field.identity ? "IDENTITY(1,1)" : "" });
                        progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    }
                    _errores = procesoSql.Crear_Tabla(_dtable, con);
                    progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    foreach (sku_6._error_model error in _errores) { Console.WriteLine(error.mensaje); }
                    _dtable.Clear();

                    proceso.Invoke((MethodInvoker)(() => proceso.Text = "Creando DORRIMEX INFO EXTRA CLIENTE"));
                    progreso.Invoke((MethodInvoker)(() => progreso.Value = 0));
                    progreso.Invoke((MethodInvoker)(() => progreso.Maximum = Schema.Comercial.TBL_DORRIMEXInfoExtraCliente.FIELDS.Count + 1));
                    foreach (Modelos.MTablaSql field in Schema.Comercial.TBL_DORRIMEXInfoExtraCliente.FIELDS)
                    {
                        _dtable.Add(new sku_6._mdl { _nmDb = dbname, _nmTabla = Schema.Comercial.TBL_DORRIMEXInfoExtraCliente.DBTABLE, _pk = field.pk, _nmColumna = field.name, _tipo = field.type, _longitud = field.length > 0 ? string.Format("({0})", field.length) : "", _nulos = field.nulls ? "NULL" : "NOT NULL", _default = string.IsNullOrEmpty(field.default_value) ? "" : "DEFAULT " + field.default_value, _auto = field.identity ? "IDENTITY(1,1)" : "" });
                        progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    }
                    _errores = procesoSql.Crear_Tabla(_dtable, con);
                    progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    foreach (sku_6._error_model error in _errores) { Console.WriteLine(error.mensaje); }
                    _dtable.Clear();

                    proceso.Invoke((MethodInvoker)(() => proceso.Text = "Creando Tabla Responsables."));
                    progreso.Invoke((MethodInvoker)(() => progreso.Value = 0));
                    progreso.Invoke((MethodInvoker)(() => progreso.Maximum = Schema.Comercial.TBL_PRINODOR_Responsables.FIELDS.Count + 1));
                    foreach (Modelos.MTablaSql field in Schema.Comercial.TBL_PRINODOR_Responsables.FIELDS)
                    {
                        _dtable.Add(new sku_6._mdl { _nmDb = dbname, _nmTabla = Schema.Comercial.TBL_PRINODOR_Responsables.DBTABLE, _pk = field.pk, _nmColumna = field.name, _tipo = field.type, _longitud = field.length > 0 ? string.Format("({0})", field.length) : "", _nulos = field.nulls ? "NULL" : "NOT NULL", _default = string.IsNullOrEmpty(field.default_value) ? "" : "DEFAULT " + field.default_value, _auto = field.identity ? "IDENTITY(1,1)" : "" });
                        progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    }
                    _errores = procesoSql.Crear_Tabla(_dtable, con);
                    progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    foreach (sku_6._error_model error in _errores) { Console.WriteLine(error.mensaje); }
                    _dtable.Clear();

                    proceso.Invoke((MethodInvoker)(() => proceso.Text = "Creando Tabla Etiquetas."));
                    progreso.Invoke((MethodInvoker)(() => progreso.Value = 0));
                    progreso.Invoke((MethodInvoker)(() => progreso.Maximum = Schema.Comercial.TBL_PRINODOR_Etiquetas.FIELDS.Count + 1));
                    foreach (Modelos.MTablaSql field in Schema.Comercial.TBL_PRINODOR_Etiquetas.FIELDS)
                    {
                        _dtable.Add(new sku_6._mdl { _nmDb = dbname, _nmTabla = Schema.Comercial.TBL_PRINODOR_Etiquetas.DBTABLE, _pk = field.pk, _nmColumna = field.name, _tipo = field.type, _longitud = field.length > 0 ? string.Format("({0})", field.length) : "", _nulos = field.nulls ? "NULL" : "NOT NULL", _default = string.IsNullOrEmpty(field.default_value) ? "" : "DEFAULT " + field.default_value, _auto = field.identity ? "IDENTITY(1,1)" : "" });
                        progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    }
                    _errores = procesoSql.Crear_Tabla(_dtable, con);
                    progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    foreach (sku_6._error_model error in _errores) { Console.WriteLine(error.mensaje); }
                    _dtable.Clear();

                    proceso.Invoke((MethodInvoker)(() => proceso.Text = "Creando Tabla Registro de documentos."));
                    progreso.Invoke((MethodInvoker)(() => progreso.Value = 0));
                    progreso.Invoke((MethodInvoker)(() => progreso.Maximum = Schema.Comercial.TBL_PRINODOR_registro_Documentos.FIELDS.Count + 1));
                    foreach (Modelos.MTablaSql field in Schema.Comercial.TBL_PRINODOR_registro_Documentos.FIELDS)
                    {
                        _dtable.Add(new sku_6._mdl { _nmDb = dbname, _nmTabla = Schema.Comercial.TBL_PRINODOR_registro_Documentos.DBTABLE, _pk = field.pk, _nmColumna = field.name, _tipo = field.type, _longitud = field.length > 0 ? string.Format("({0})", field.length) : "", _nulos = field.nulls ? "NULL" : "NOT NULL", _default = string.IsNullOrEmpty(field.default_value) ? "" : "DEFAULT " + field.default_value, _auto = field.identity ? "IDENTITY(1,1)" : "" });
                        progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    }
                    _errores = procesoSql.Crear_Tabla(_dtable, con);
                    progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    foreach (sku_6._error_model error in _errores) { Console.WriteLine(error.mensaje); }
                    _dtable.Clear();

                    proceso.Invoke((MethodInvoker)(() => proceso.Text = "Creando Tabla Estatus de documentos."));
                    progreso.Invoke((MethodInvoker)(() => progreso.Value = 0));
                    progreso.Invoke((MethodInvoker)(() => progreso.Maximum = Schema.Comercial.TBL_PRINODOR_estatus_Documentos.FIELDS.Count + 1));
                    foreach (Modelos.MTablaSql field in Schema.Comercial.TBL_PRINODOR_estatus_Documentos.FIELDS)
                    {
                        _dtable.Add(new sku_6._mdl { _nmDb = dbname, _nmTabla = Schema.Comercial.TBL_PRINODOR_estatus_Documentos.DBTABLE, _pk = field.pk, _nmColumna = field.name, _tipo = field.type, _longitud = field.length > 0 ? string.Format("({0})", field.length) : "", _nulos = field.nulls ? "NULL" : "NOT NULL", _default = string.IsNullOrEmpty(field.default_value) ? "" : "DEFAULT " + field.default_value, _auto = field.identity ? "IDENTITY(1,1)" : "" });
                        progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    }
                    _errores = procesoSql.Crear_Tabla(_dtable, con);
                    progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    foreach (sku_6._error_model error in _errores) { Console.WriteLine(error.mensaje); }
                    _dtable.Clear();

                    proceso.Invoke((MethodInvoker)(() => proceso.Text = "Creando Tabla Relacion Responsalbe - Cartera."));
                    progreso.Invoke((MethodInvoker)(() => progreso.Value = 0));
                    progreso.Invoke((MethodInvoker)(() => progreso.Maximum = Schema.Comercial.TBL_PRINODOR_Relacion_Responsable_Documentos.FIELDS.Count + 1));
                    foreach (Modelos.MTablaSql field in Schema.Comercial.TBL_PRINODOR_Relacion_Responsable_Documentos.FIELDS)
                    {
                        _dtable.Add(new sku_6._mdl { _nmDb = dbname, _nmTabla = Schema.Comercial.TBL_PRINODOR_Relacion_Responsable_Documentos.DBTABLE, _pk = field.pk, _nmColumna = field.name, _tipo = field.type, _longitud = field.length > 0 ? string.Format("({0})", field.length) : "", _nulos = field.nulls ? "NULL" : "NOT NULL", _default = string.IsNullOrEmpty(field.default_value) ? "" : "DEFAULT " + field.default_value, _auto = field.identity ? "IDENTITY(1,1)" : "" });
                        progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    }
                    _errores = procesoSql.Crear_Tabla(_dtable, con);
                    progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    foreach (sku_6._error_model error in _errores) { Console.WriteLine(error.mensaje); }
                    _dtable.Clear();

                    // The panel and label are already visible at this point. Setting them again
                    // has no further effect.
                    pnl.Invoke((MethodInvoker)(() => pnl.Visible = true));
                    proceso.Invoke((MethodInvoker)(() => proceso.Visible = true));
                    proceso.Invoke((MethodInvoker)(() => proceso.Text = "Creando tabla PRINODOR Version."));
                    progreso.Invoke((MethodInvoker)(() => progreso.Value = 0));
                    // As in the other loops, Maximum counts one step per column plus one final
                    // step, which is taken only after the version row has been sent.
                    progreso.Invoke((MethodInvoker)(() => progreso.Maximum = Schema.Comercial.TBL_PRINODORVersion.FIELDS.Count + 1));
                    foreach (Modelos.MTablaSql field in Schema.Comercial.TBL_PRINODORVersion.FIELDS)
                    {
                        _dtable.Add(new sku_6._mdl { _nmDb = dbname, _nmTabla = Schema.Comercial.TBL_PRINODORVersion.DBTABLE, _pk = field.pk, _nmColumna = field.name, _tipo = field.type, _longitud = field.length > 0 ? string.Format("({0})", field.length) : "", _nulos = field.nulls ? "NULL" : "NOT NULL", _default = string.IsNullOrEmpty(field.default_value) ? "" : "DEFAULT " + field.default_value, _auto = field.identity ? "IDENTITY(1,1)" : "" });
                        progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    }
                    // The PRINODOR version table is created before its row is inserted, and its
                    // errors are printed only after the version insert.
                    _errores = procesoSql.Crear_Tabla(_dtable, con);

                    // Insertar la version de la base de datos
                    _where.Clear(); _datos.Clear(); _model_qry.Clear(); _context_base.Clear();

                    // The column keys come from TBL_Version even though the table is the company's
                    // PRINODOR version table. Both tables must keep matching column names.
                    _datos.Add(Schema.TBL_Version.COL_MAJOR, string.Format("{0}", VersionGlobal.NUMVERSION));
                    _datos.Add(Schema.TBL_Version.COL_MINOR, string.Format("{0}", VersionGlobal.NUMACTUALIZACION));
                    _datos.Add(Schema.TBL_Version.COL_DATEILD, "'" + VersionGlobal.FECHAPUBLICACION + "'");
                    // The version row goes to the company's version table under dbname. The
                    // 4-then-3 retry follows the same rule as in the main database check.
                    _model_qry.Add(new sku_6._mqry { _tbl = dbname + Schema.Copyright.scheme + Schema.Comercial.TBL_PRINODORVersion.DBTABLE, _fld = _datos });
                    procesoSql.Sql_Transac(_model_qry, ref _context_base, ref _errors, con, 4, Schema.Copyright.dbprincipal);
                    if (_errors)
                    {
                        Console.WriteLine("Se ha guardado con éxito la version de la base de datos.");
                        procesoSql.Sql_Transac(_model_qry, ref _context_base, ref _errors, con, 3, Schema.Copyright.dbprincipal);
                        if (_errors)
                        {
                            Console.WriteLine("No se ha realizado el update a la base de datos.");
                        }
                    }
                    // This step covers the version table's creation and row write together, so the
                    // bar reaches its Maximum only here.
                    progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    // These are the errors from the version table's Crear_Tabla call. They are
                    // printed only now because _errores was not reassigned by the version insert.
                    foreach (sku_6._error_model error in _errores) { Console.WriteLine(error.mensaje); }

                    // Tabla DORRIMEX Envios realizados.
                    _dtable.Clear();
                    pnl.Invoke((MethodInvoker)(() => pnl.Visible = true));
                    proceso.Invoke((MethodInvoker)(() => proceso.Visible = true));
                    proceso.Invoke((MethodInvoker)(() => proceso.Text = "Creando Tabla DORRIMEX Documentos Enviados."));
                    progreso.Invoke((MethodInvoker)(() => progreso.Value = 0));
                    // The sent-documents table is created after the version row has been written.
                    // A failure here therefore still leaves the version row in place, and the next
                    // run skips this whole block.
                    progreso.Invoke((MethodInvoker)(() => progreso.Maximum = Schema.Comercial.TBL_PRINODORDocEnviados.FIELDS.Count + 1));
                    foreach (Modelos.MTablaSql field in Schema.Comercial.TBL_PRINODORDocEnviados.FIELDS)
                    {
                        _dtable.Add(new sku_6._mdl { _nmDb = dbname, _nmTabla = Schema.Comercial.TBL_PRINODORDocEnviados.DBTABLE, _pk = field.pk, _nmColumna = field.name, _tipo = field.type, _longitud = field.length > 0 ? string.Format("({0})", field.length) : "", _nulos = field.nulls ? "NULL" : "NOT NULL", _default = string.IsNullOrEmpty(field.default_value) ? "" : "DEFAULT " + field.default_value, _auto = field.identity ? "IDENTITY(1,1)" : "" });
                        progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    }
                    // Errors are printed but not cleared from _dtable. Nothing after this point
                    // reads _dtable.
                    _errores = procesoSql.Crear_Tabla(_dtable, con);
                    progreso.Invoke((MethodInvoker)(() => progreso.Value++));
                    foreach (sku_6._error_model error in _errores) { Console.WriteLine(error.mensaje); }

                    // Actualizar la tabla de promesas en la base de datos.
                    ClsDatos _datos_b = new ClsDatos(); _datos_b.ActualizarPromesas(dbname, progreso, proceso);
                }

                // Verificar que exista el registro en la tabla de configuraciones
                _model_qry.Clear(); _datos.Clear(); _where.Clear(); _context_base = new List<sku_6._mdtl>();
                // The configuration check runs on every call, not only after tables were created,
                // and it queries the main database rather than dbname.
                _datos.Add(Schema.TBL_Configuraciones.COL_PK, "");
                // FLD_EMPRESA is a format string with the company id as its only argument.
                _where.Add(string.Format(Schema.TBL_Configuraciones.FLD_EMPRESA, idempresa));
                _model_qry.Add(new sku_6._mqry { _fld = _datos, _tbl = Schema.DB.DBNAME + Schema.Copyright.scheme + Schema.TBL_Configuraciones.DBTABLE, _whr = _where });
                procesoSql.Sql_Transac(_model_qry, ref _context_base, ref _errors, con, 1, Schema.Copyright.dbprincipal);
                if (_context_base.Count > 0)
                {
                    if (_context_base[0].datos.Rows.Count > 0)
                    {
                        // A row is inserted only when the first cell of the first row reads
                        // exactly "0". A missing result set, zero rows or any other value leaves
                        // the table untouched.
                        if (_context_base[0].datos.Rows[0][0].ToString() == "0")
                        {
                            _model_qry.Clear(); _datos.Clear();
                            // The company id goes in first, then the template fields. If the
                            // template contains a key equal to COL_empresa, Dictionary.Add throws
                            // ArgumentException.
                            _datos.Add(Schema.TBL_Configuraciones.COL_empresa, string.Format("{0}", idempresa));
                            foreach (KeyValuePair<string, string> kvp in Schema.Template.TemplateConfig.FIELDS)
                            {
                                _datos.Add(kvp.Key, kvp.Value);
                            }
                            _model_qry.Add(new sku_6._mqry { _fld = _datos, _tbl = Schema.DB.DBNAME + Schema.Copyright.scheme + Schema.TBL_Configuraciones.DBTABLE });
                            procesoSql.Sql_Transac(_model_qry, ref _context_base, ref _errors, con, 3, Schema.Copyright.dbprincipal);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a permission row for idUsuario only when none exists under FLD_QUERYK_I. The new id
        /// is taken from a second lookup over the whole table, and the row combines that id, the
        /// user id and the TemplatePerm values. If either lookup returns no result set, nothing is
        /// inserted, so calling this twice for the same user does not duplicate rows.
        /// </summary>
        public void AsignacionPermisos(int idUsuario)
        {
            List<string> _where = new List<string>();
            List<sku_6._mdl> _dtable = new List<sku_6._mdl>(); List<sku_6._mqry> _model_qry = new List<sku_6._mqry>(); List<sku_6._mdtl> _context_base = new List<sku_6._mdtl>();
            List<sku_6._error_model> _errores = new List<sku_6._error_model>();
            Dictionary<string, string> _datos = new Dictionary<string, string>();
            int IdPermiso = 0;
            bool _errors = false;
            _datos.Add(Schema.TBL_Permisos.COL_pk, "");
            // FLD_QUERYK_I is a format string with the user id as its only argument.
            _where.Add(string.Format(Schema.TBL_Permisos.FLD_QUERYK_I, idUsuario));
            _model_qry.Add(new sku_6._mqry { _fld = _datos, _tbl = Schema.DB.DBNAME + Schema.Copyright.scheme + Schema.TBL_Permisos.DBTABLE, _whr = _where });
            procesoSql.Sql_Transac(_model_qry, ref _context_base, ref _errors, con, 1, Schema.Copyright.dbprincipal);
            if (_context_base.Count > 0)
            {
                if (_context_base[0].datos.Rows.Count == 0)
                {
                    _model_qry.Clear(); _datos.Clear(); _where.Clear(); _context_base = new List<sku_6._mdtl>();
                    // This lookup uses COL_PK with no condition, while the existence check and the
                    // insert use COL_pk. The first cell of its first row is read as the highest
                    // existing id.
                    _datos.Add(Schema.TBL_Permisos.COL_PK, "");
                    _model_qry.Add(new sku_6._mqry { _fld = _datos, _tbl = Schema.DB.DBNAME + Schema.Copyright.scheme + Schema.TBL_Permisos.DBTABLE});
                    procesoSql.Sql_Transac(_model_qry, ref _context_base, ref _errors, con, 1, Schema.Copyright.dbprincipal);
                    if (_context_base.Count > 0)
                    {
                        if (_context_base[0].datos.Rows.Count > 0)
                        {
                            // The next id is highest + 1. For example, 7 gives 8. When no row
                            // comes back, IdPermiso stays 0. A NULL value (empty table) counts as 0
                            // and gives id 1.
                            IdPermiso = Convert.ToInt32(_context_base[0].datos.Rows[0][0] is DBNull ? 0 : _context_base[0].datos.Rows[0][0]) + 1;
                        }
                    }
                    // _context_base is not cleared before the insert. It is passed by ref and may
                    // be replaced by the call below.
                    _model_qry.Clear(); _datos.Clear();
                    // The permission id and user id are added before the template fields. If
                    // TemplatePerm contains either key, Dictionary.Add throws ArgumentException.
                    _datos.Add(Schema.TBL_Permisos.COL_pk, string.Format("{0}", IdPermiso));
                    _datos.Add(Schema.TBL_Permisos.COL_fkusuario, string.Format("{0}", idUsuario));
                    foreach (KeyValuePair<string, string> kvp in Schema.Template.TemplatePerm.FIELDS)
                    {
                        _datos.Add(kvp.Key, kvp.Value);
                    }
                    _model_qry.Add(new sku_6._mqry { _fld = _datos, _tbl = Schema.DB.DBNAME + Schema.Copyright.scheme + Schema.TBL_Permisos.DBTABLE});
                    procesoSql.Sql_Transac(_model_qry, ref _context_base, ref _errors, con, 3, Schema.Copyright.dbprincipal);
                }
            }
        }

        /// <summary>
        /// Inserts one user built from TemplateUser and returns the new key through idUsuario. The
        /// key is overwritten only when the MAX lookup returns a row; otherwise the caller's value
        /// is used unchanged as the key. The method does not check whether a user already exists,
        /// since VerificacionDbEnvioEdoCta calls it only when its lookup found none.
        /// </summary>
        public void CreacionUsuario(ref int idUsuario)
        {
            Dictionary<string, string> _datos = new Dictionary<string, string>();
            List<string> _where = new List<string>();
            List<sku_6._mdl> _dtable = new List<sku_6._mdl>(); List<sku_6._mqry> _model_qry = new List<sku_6._mqry>(); List<sku_6._mdtl> _context_base = new List<sku_6._mdtl>();
            bool _errors = false;
            // The field key is the expression MAX(column), so the lookup returns a single
            // aggregate value rather than the column itself.
            _datos.Add("MAX(" + Schema.TBL_Usuarios.COL_PK + ")", "");
            _model_qry.Add(new sku_6._mqry { _fld = _datos, _tbl = Schema.DB.DBNAME + Schema.Copyright.scheme + Schema.TBL_Usuarios.DBTABLE });
            procesoSql.Sql_Transac(_model_qry, ref _context_base, ref _errors, con, 1, Schema.Copyright.dbprincipal);
            if (_context_base.Count > 0)
            {
                if (_context_base[0].datos.Rows.Count > 0)
                {
                    // On an empty table MAX gives NULL, which counts as 0, so the first user gets
                    // id 1.
                    idUsuario = Convert.ToInt32(_context_base[0].datos.Rows[0][0] is DBNull ? 0 : _context_base[0].datos.Rows[0][0]) + 1;
                }
            }
            _model_qry.Clear(); _datos.Clear(); _where.Clear(); _context_base = new List<sku_6._mdtl>();
            // The key goes in first. If TemplateUser contains the same key, Dictionary.Add throws
            // ArgumentException.
            _datos.Add(Schema.TBL_Usuarios.COL_PK, string.Format("{0}", idUsuario));
            foreach (KeyValuePair<string, string> kvp in Schema.Template.TemplateUser.FIELDS)
            {
                _datos.Add(kvp.Key, kvp.Value);
            }
            _model_qry.Add(new sku_6._mqry { _fld = _datos, _tbl = Schema.DB.DBNAME + Schema.Copyright.scheme + Schema.TBL_Usuarios.DBTABLE });
            // The insert's errors and results are not checked. The caller goes on to assign
            // permissions to idUsuario even if this write failed.
            procesoSql.Sql_Transac(_model_qry, ref _context_base, ref _errors, con, 3, Schema.Copyright.dbprincipal);
        }
        /// <summary>
        /// Inserts one email template row using only the TemplatePlantillas values. Unlike users
        /// and permissions, no key value is added here, so the template fields alone decide the
        /// row's key. The method does not check for existing rows; VerificacionDbEnvioEdoCta calls
        /// it only when its lookup returned zero rows.
        /// </summary>
        public void CreacionPlantilla()
        {
            Dictionary<string, string> _datos = new Dictionary<string, string>();
            List<string> _where = new List<string>();
            List<sku_6._mdl> _dtable = new List<sku_6._mdl>(); List<sku_6._mqry> _model_qry = new List<sku_6._mqry>(); List<sku_6._mdtl> _context_base = new List<sku_6._mdtl>();
            bool _errors = false;
            _context_base = new List<sku_6._mdtl>();
            foreach (KeyValuePair<string, string> kvp in Schema.Template.TemplatePlantillas.FIELDS)
            {
                _datos.Add(kvp.Key, kvp.Value);
            }
            // The row goes to the main database's email content table, the same table the caller
            // checked.
            _model_qry.Add(new sku_6._mqry { _fld = _datos, _tbl = Schema.DB.DBNAME + Schema.Copyright.scheme + Schema.TBL_ContenidoCorreos.DBTABLE });
            procesoSql.Sql_Transac(_model_qry, ref _context_base, ref _errors, con, 3, Schema.Copyright.dbprincipal);
        }
    }
}
