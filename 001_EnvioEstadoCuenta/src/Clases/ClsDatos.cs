/*
 * Builds SQL queries as lists of _mqry entries (a field dictionary whose keys form the select
 * list, a table string and optional WHERE clauses) and runs each through _mn.Sql_Transac,
 * returning the _mdtl list whose first element holds the rows in datos. Most methods open their
 * connection through ConSql.doConexionSQL. Licencia instead rebuilds the parametros dictionary
 * from the encrypted INI file via ParametrosIni, opens a connection from it with procesoSql, and
 * reports how the company's stored license compares with decrypted license rows as _error_model
 * entries. IsValidEmail is a standalone address check.
 */
using EnvioEstadoCuenta.Modelos;
using EnvioEstadoCuenta.Schema;
using sku_6;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net.Mail;

namespace EnvioEstadoCuenta.Clases
{
    partial class ClsDatos
    {
        clsFuncionesConexionSQL ConSql;
        clsFunciones funciones;
        static string pathEvent = string.Empty;

        /// <summary>
        /// INI file read by ParametrosIni; when no file exists at this path, nothing is added to
        /// parametros.
        /// </summary>
        string path;
        /// <summary>
        /// Connection settings filled by ParametrosIni and handed to procesoSql.Crea_Conexion by
        /// Licencia.
        /// </summary>
        Dictionary<string, string> parametros;
        _mn procesoSql;
        List<sku_5._documento_model> docto;
        List<sku_5._error_model> error;
        List<sku_2._mdl> bitacora;
        sku_2._mn logg;
        sku_5.SdkEntry x;
        /// <summary>
        /// Key passed to Desencriptar for every value read from the INI file.
        /// </summary>
        string key;

        bool abierto = false;
        /// <summary>
        /// Each query method declares a local Error that hides this field, so those methods leave
        /// the field unchanged.
        /// </summary>
        bool Error = false;

        /// <summary>
        /// Reads user, password and database from the Conexion section, decrypting each with key,
        /// and adds them to parametros; Dictionary.Add throws if a key is already present, so
        /// callers must clear parametros first.
        /// </summary>
        public void ParametrosIni()
        {
            if (System.IO.File.Exists(this.path))
            {
                Cuenta.clsAccesoINI accIni = new Cuenta.clsAccesoINI(path);

                string usuario = accIni.Desencriptar(accIni.LeerValorINI("Conexion", "Usuario"), key);
                string vacio = accIni.Desencriptar(accIni.LeerValorINI("Conexion", "Pass"), key);
                string baseDatos = accIni.Desencriptar(accIni.LeerValorINI("Conexion", "BasedeDatos"), key);

                parametros.Add("Usuario", usuario);
                // Password stays empty; the value Desencriptar returns for Pass is stored under
                // Password_Encriptado instead.
                parametros.Add("Password", "");
                parametros.Add("Password_Encriptado", vacio);
                parametros.Add("iAuth", "0");
                parametros.Add("Base_de_Datos", baseDatos);
            }

        }

        public List<_mdtl> Empresas()
        {
            _mn mSql = new _mn();
            List<_mqry> qry = new List<_mqry>();
            List<_mdtl> dt = new List<_mdtl>();
            bool Error = false;

            Dictionary<string, string> _fld = new Dictionary<string, string>();
            List<string> _whr = new List<string>();

            // Only the keys matter here: each becomes a selected column, and the values are left
            // empty.
            _fld.Add("B_ACTIVO", "");
            _fld.Add("C_NOMBRECOMPLETO", "");
            _fld.Add("C_RAZONSOCIAL", "");
            _fld.Add("I_LICENCIAS", "");
            _fld.Add("I_IDEMPRESA", "");
            _fld.Add("C_RUTADATOS", "");

            // Restricts the result to active companies.
            _whr.Add("B_ACTIVO = 1"); ;

            qry.Add(new _mqry
            {
                _fld = _fld,
                _tbl = "dbMkAdmin..MK_EMPRESAS",
                _whr = _whr
            });

            SqlConnection odbc = ConSql.doConexionSQL();

            mSql.Sql_Transac(qry, ref dt, ref Error, odbc, 1, Environment.UserName);
            return dt;
        }

        public List<_mdtl> FechaSql()
        {
            _mn mSql = new _mn();
            List<_mqry> qry = new List<_mqry>();
            List<_mdtl> dt = new List<_mdtl>();
            bool Error = false;

            Dictionary<string, string> _fld = new Dictionary<string, string>();
            List<string> _whr = new List<string>();

            // Reads the server clock; SYS_Version only supplies a FROM target, and one GETDATE
            // value comes back per row of that table.
            _fld.Add("GETDATE()", "");

            qry.Add(new _mqry
            {
                _fld = _fld,
                _tbl = "dbMkAdmin..SYS_Version",
                _whr = _whr
            });

            SqlConnection odbc = ConSql.doConexionSQL();

            mSql.Sql_Transac(qry, ref dt, ref Error, odbc, 1, Environment.UserName);
            return dt;
        }

        /// <summary>
        /// Validamos que la licencia exista para el sistema.
        /// </summary>
        public List<_error_model> Licencia(string empresa)
        {
            // Clearing first lets ParametrosIni add its keys again on every call without Add
            // throwing on duplicates.
            parametros.Clear();
            this.ParametrosIni();

            SqlConnection SQLdb = procesoSql.Crea_Conexion(parametros);

            // Checked below to decide whether the expiry date's first two parts must be swapped
            // before parsing.
            string shortDateFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            string patron = "LICENSE_KEY_PLACEHOLDER";
            string licencia = "";

            List<_mqry> qry = new List<_mqry>();
            List<_mdtl> dt = new List<_mdtl>();
            List<_mdtl> dt_licencia = new List<_mdtl>();
            List<_error_model> error = new List<_error_model>();

            bool Error = false;
            //obtiene la licencia de la empresa
            Dictionary<string, string> _fld = new Dictionary<string, string>();
            List<string> _whr = new List<string>();

            _fld.Add("C_LICENCIA", "");
            // The empresa argument is used as the database name; with no WHERE clause every row of
            // MK_EMPRESA is returned, and the loop keeps the last row's C_LICENCIA.
            qry.Add(new _mqry
            {
                _fld = _fld,
                _tbl = $"{empresa}..MK_EMPRESA",
            });
            procesoSql.Sql_Transac(qry, ref dt, ref Error, SQLdb, 1, Environment.UserName);

            if (dt.Count > 0)
            {
                if (dt[0].datos != null && dt[0].datos.Rows.Count > 0)
                {
                    foreach (DataRow estandarRow in dt[0].datos.Rows)
                    {
                        licencia = estandarRow["C_LICENCIA"].ToString();
                    }
                }
            }

            //obtiene la licencia dada por mk
            _fld.Clear();
            // The same _fld dictionary and qry list are reused, so both are cleared before the
            // second query.
            qry.Clear();
            _fld.Add("Licencia", "");
            _fld.Add("Producto", "");
            qry.Add(new _mqry
            {
                _fld = _fld,
                _tbl = $"{DB.DBNAME}..{TBL_DORRIMEXLicencia.DBTABLE}"
            });
            procesoSql.Sql_Transac(qry, ref dt_licencia, ref Error, SQLdb, 1, Environment.UserName);

            if (Error)
            {
                if (dt_licencia.Count > 0)
                {
                    if (dt_licencia[0].datos != null && dt_licencia[0].datos.Rows.Count > 0)
                    {
                        foreach (DataRow estandarRow in dt_licencia[0].datos.Rows)
                        {
                            // Column index 1, the second selected field, is decrypted with patron
                            // and must split on '|' into exactly eight parts: part 0 is compared
                            // with the company's license, part 1 is the product code and part 6
                            // the expiry date.
                            string licenciaSinEncriptar = clsStringCipher.Decrypt(estandarRow[1].ToString().Trim(), patron);
                            string[] partsLicencia = licenciaSinEncriptar.Split('|');

                            string nombreEmpresaTmp = string.Empty;
                            string producto = string.Empty;
                            string fechaVencimiento = string.Empty;

                            if (partsLicencia.Length.Equals(8))
                            {
                                nombreEmpresaTmp = partsLicencia[0].Trim();
                                producto = partsLicencia[1].Trim();

                                // Rows for another company or product code add no entry, so the
                                // returned list can be empty when no row matches.
                                if (licencia.Equals(nombreEmpresaTmp) && producto.Equals("710"))
                                {
                                    fechaVencimiento = partsLicencia[6].Trim();
                                    // For any other short date pattern the first two parts are
                                    // swapped: "25/12/2030" becomes "25-12-2030", splits into 25,
                                    // 12, 2030 and is rebuilt as "12-25-2030".
                                    if (shortDateFormat != "dd-MM-yyyy" && shortDateFormat != "dd/MM/yyyy")
                                    {
                                        fechaVencimiento = fechaVencimiento.Replace('/', '-');
                                        string[] fechaCorrecta = fechaVencimiento.Split('-');
                                        fechaVencimiento = fechaCorrecta[1] + "-" + fechaCorrecta[0] + "-" + fechaCorrecta[2];
                                    }

                                    // Convert.ToDateTime parses with the current culture, which is
                                    // why the order of day and month was adjusted above.
                                    DateTime fechaTmp = Convert.ToDateTime(fechaVencimiento);

                                    // An expiry equal to today still counts as active, since only
                                    // the date part of Now is compared.
                                    if (fechaTmp >= DateTime.Now.Date)
                                    {
                                        // tipo 0 marks success and carries the expiry date and the
                                        // row's encrypted text; break stops at the first valid
                                        // row, but entries added for earlier expired or malformed
                                        // rows stay in the list.
                                        error.Add(new _error_model { tipo = 0, mensaje = $"{fechaTmp.ToString("dd/MM/yyyy")} | {estandarRow[1].ToString().Trim()}" });
                                        Console.WriteLine("Licencia activa");
                                        break;
                                    }
                                    else
                                    {
                                        error.Add(new _error_model { tipo = 1, mensaje = "El número de licencia es incorrecto" });
                                        Console.WriteLine("Licencia vencida");
                                    }
                                }
                            }
                            else
                                error.Add(new _error_model { tipo = 1, mensaje = "El número de licencia es incorrecto" });
                        }
                    }
                    else
                        error.Add(new _error_model { tipo = 1, mensaje = "El número de licencia es incorrecto" });
                }
                else
                    error.Add(new _error_model { tipo = 2, mensaje = "La base de datos no contiene licencias válidas" });
            }
            else
                error.Add(new _error_model { tipo = 2, mensaje = "La base de datos no contiene licencias válidas" });

            // Callers get tipo 0 for an active license, tipo 1 for a row with the wrong number of
            // parts or an expired date, and tipo 2 from the remaining branches.
            return error;
        }

        /// <summary>
        /// Returns the joined user and permission columns for the row matching both name and
        /// password; an empty result table means no such user.
        /// </summary>
        public List<_mdtl> ValidaUsuario(string usr, string pass)
        {
            _mn mSql = new _mn();
            List<_mqry> qry = new List<_mqry>();
            List<_mdtl> dt = new List<_mdtl>();
            bool Error = false;
            SqlConnection odbc = ConSql.doConexionSQL();

            Dictionary<string, string> _fld = new Dictionary<string, string>();
            List<string> _whr = new List<string>();

            System.Text.StringBuilder from = new System.Text.StringBuilder();
            // The whole join goes into _tbl, aliasing users as u and permissions as p; the LEFT
            // join keeps users without a permission row, with the p columns null.
            from.AppendLine($"{DB.DBNAME}..{TBL_Usuarios.DBTABLE} u LEFT OUTER JOIN {DB.DBNAME}..{TBL_Permisos.DBTABLE} p ON u.idPermiso = p.idPermiso");
            from.AppendLine(" ");

            foreach (MTablaSql FIELD in EnvioEstadoCuenta.Schema.TBL_Usuarios.FIELDS)
            {
                // Each column is selected under its bare name, so result columns are read without
                // the u. or p. prefix.
                _fld.Add($"u.{FIELD.name} {FIELD.name}", "");
            }

            foreach (MTablaSql FIELD in EnvioEstadoCuenta.Schema.TBL_Permisos.FIELDS)
            {
                _fld.Add($"p.{FIELD.name} {FIELD.name}", "");
            }

            // Single quotes are doubled so a quote in the value stays inside the SQL string
            // literal; a null name yields an empty literal ''.
            _whr.Add($"u.Nombre_Usuario = '{usr?.Replace("'", "''")}'");
            _whr.Add($"u.Password = '{pass?.Replace("'", "''")}'");

            qry.Add(new _mqry
            {
                _fld = _fld,
                _tbl = from.ToString(),
                _whr = _whr
            });

            mSql.Sql_Transac(qry, ref dt, ref Error, odbc, 1, Environment.UserName);
            return dt;
        }

        /// <summary>
        /// Returns the configuration rows of one company; the table name is used as is, without the
        /// DB.DBNAME.. prefix the other queries add.
        /// </summary>
        public List<_mdtl> Parametros(int idEmpresa)
        {
            _mn mSql = new _mn();
            List<_mqry> qry = new List<_mqry>();
            List<_mdtl> dt = new List<_mdtl>();
            bool Error = false;
            SqlConnection odbc = ConSql.doConexionSQL();

            Dictionary<string, string> _fld = new Dictionary<string, string>();
            List<string> _whr = new List<string>();

            foreach (MTablaSql FIELD in TBL_Configuraciones.FIELDS)
            {
                _fld.Add($"{FIELD.name} {FIELD.name}", "");
            }

            // idEmpresa is an int, so the interpolated clause is always a plain number.
            _whr.Add($"idEmpresa = {idEmpresa}");

            qry.Add(new _mqry
            {
                _fld = _fld,
                _tbl = TBL_Configuraciones.DBTABLE,
                _whr = _whr
            });

            mSql.Sql_Transac(qry, ref dt, ref Error, odbc, 1, Environment.UserName);
            return dt;
        }

        /// <summary>
        /// MailAddress throws on malformed or null input, and the catch turns that into false.
        /// </summary>
        public bool IsValidEmail(string email)
        {
            try
            {
                var addr = new System.Net.Mail.MailAddress(email);
                return addr.Address == email;
            }
            catch
            {
                return false;
            }

        }

        public List<_mdtl> ParametrosCorreo(int idUsuario)
        {
            Dictionary<string, string> _fld = new Dictionary<string, string>();
            SqlConnection odbc = ConSql.doConexionSQL();
            _mn mSql = new _mn();
            List<_mqry> qry = new List<_mqry>();
            List<_mdtl> dt = new List<_mdtl>();
            List<string> _whr = new List<string>();
            bool Error = false;

            _fld.Add("Correos_CC", "");
            _fld.Add("Correos_CCO", "");
            // Entries with a second word alias the column, so the result exposes CCORREO,
            // CPASSWORD and CSERVIDORSMTP instead of Correo, Password and SMTP.
            _fld.Add("Correo CCORREO", "");
            _fld.Add("Usuario", "");
            _fld.Add("Password CPASSWORD", "");
            _fld.Add("SMTP CSERVIDORSMTP", "");
            _fld.Add("CEJECUTARSSL", "");
            _fld.Add("CPUERTOSMTP", "");

            // Reads the mail settings stored on the users table row whose id matches idUsuario.
            _whr.Add($"id = {idUsuario}");

            qry.Add(new _mqry
            {
                _fld = _fld,
                _tbl = $"{DB.DBNAME}..{TBL_Usuarios.DBTABLE}",
                _whr = _whr
            });

            mSql.Sql_Transac(qry, ref dt, ref Error, odbc, 1, Environment.UserName);
            return dt;
        }


    }
}
