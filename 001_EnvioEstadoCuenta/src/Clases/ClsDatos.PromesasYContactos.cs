/*
 * Data-access methods for a collections screen, run against a per-company commercial database and
 * a separate permissions database. They record payment promises and contact notes, read client
 * dates for a calendar, read a user's permission row, and start external report programs. Each
 * method builds SQL fragments as strings: a field list, a table and a WHERE clause. It hands them
 * to helpers on funciones to run, and wraps result tables in _mdtl items keyed by an alias. Text
 * values are passed through EscaparSql before being spliced into quotes. Some methods open a
 * closed connection first, while the query methods skip their work unless ConSql already returned
 * an open connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using sku_2;
using sku_6;


namespace EnvioEstadoCuenta.Clases
{
    partial class ClsDatos
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
        /// d'a becomes d''a. Null passes through as null.
        /// </summary>
        private static string EscaparSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// The ref parameter promesa is only reassigned on the path that inserts with a computed
        /// promise number; otherwise the caller's value comes back unchanged. The return value is
        /// whatever the last update or insert on the taken path reported.
        /// </summary>
        public bool ProcesarPromesa(string empresa, string idDocumento, string comentario, string fechaP, int idUsuario, ref int promesa, int idCliente)
        {
            SqlConnection connectionbdEmpresa = ConSql.doConexionSQLBDComercial(empresa);
            bool resultado = false;
            // An aggregate with no GROUP BY yields one row even when no document matches, so the
            // row-count check below mainly separates a failed query from a successful one.
            string campos = "max(promesaPago) as promesaPago";
            string tablaN = "NDocumentos";
            string where = "WHERE idDocumento = '" + EscaparSql(idDocumento) + "'";
            string tabla = "";
            // The connection is opened here so the select below can run. Later branches repeat the
            // open check because the helpers may leave it closed.
            if (connectionbdEmpresa != null)
            {
                if (connectionbdEmpresa.State != ConnectionState.Open)
                {
                    connectionbdEmpresa.Open();
                }
            }

            DataTable dtBuscarPromesa = funciones.getSelectQueryBusquedaGrid(tablaN, campos, where, connectionbdEmpresa, "");
            if (dtBuscarPromesa != null && dtBuscarPromesa.Rows.Count > 0)
            {
                //actualizar ultimo proceso en esta factura
                if (connectionbdEmpresa.State != ConnectionState.Open)
                {
                    connectionbdEmpresa.Open();
                }

                string valores = "envioEstadoCuenta = 1";
                resultado = funciones.setUpdateQuery(tablaN, valores, where, connectionbdEmpresa);

                if (!resultado)
                {
                    // The next promise number is the document's current maximum plus one. For
                    // example, a stored maximum of 2 gives promesa 3, which is written into the
                    // event row.
                    promesa = Convert.ToInt32(dtBuscarPromesa.Rows[0][0].ToString()) + 1; //aqui le sumamos 1 , equivale para get datos/
                    //arma el envio del evento
                    string valoresEvento = string.Format("'{0}','{1}','{2}',{3},{4},{5},getdate(),1", EscaparSql(idDocumento), EscaparSql(fechaP), EscaparSql(comentario), promesa, idUsuario, idCliente);
                    tabla = "dEventoCobrar";
                    resultado = funciones.setInsertQuery(tabla, "idDocumento, fechaPromesa, comentario, promesa, idUsuario, idCliente, fechaEvento, transacciones", valoresEvento, connectionbdEmpresa);
                }
            }
            else
            {
                //actualizar ultimo proceso en esta factura
                if (connectionbdEmpresa != null)
                {
                    if (connectionbdEmpresa.State != ConnectionState.Open)
                    {
                        connectionbdEmpresa.Open();
                    }
                    
                    // This event row carries no promise number, so the column list below omits
                    // promesa and has one fewer placeholder than the other insert.
                    string valoresEvento = string.Format("'{0}','{1}','{2}',{3},{4},getdate(),1", EscaparSql(idDocumento), EscaparSql(fechaP), EscaparSql(comentario), idUsuario, idCliente);
                    tabla = "dEventoCobrar";
                    resultado = funciones.setInsertQuery(tabla, "idDocumento, fechaPromesa, comentario, idUsuario, idCliente, fechaEvento, transacciones", valoresEvento, connectionbdEmpresa);
                }
            }

            //sacar las fechas de envio 
            string fechaUltEnvio = funciones.getSelectQueryString("clientes", "fHistorico", string.Format("WHERE idCliente = {0}", idCliente), connectionbdEmpresa);
            string fechaUltEnvioM = funciones.getSelectQueryString("clientes", "fHistoricoMensajeria", string.Format("WHERE idCliente = {0}", idCliente), connectionbdEmpresa);

            DateTime ultFechaEnvioE = Convert.ToDateTime(fechaUltEnvio);
            DateTime ultFechaEnvioM = Convert.ToDateTime(fechaUltEnvioM);

            funciones.setUpdateQuery("clientes", "fHistorico = '" + ultFechaEnvioE.ToString("yyyyMMdd") + "' ,fHistoricoMensajeria = '" + ultFechaEnvioM.ToString("yyyyMMdd") + "'", string.Format("WHERE idCliente = {0}", idCliente), connectionbdEmpresa);
            return resultado;
        }

        /// <summary>
        /// Returns a list with one dtContacto item holding the client's note and date. The list is
        /// empty if the connection is null or not already open, because this method never opens it.
        /// </summary>
        public List<_mdtl> DatosContacto(string empresa, string idCliente)
        {
            List<_mdtl> dtDatos = new List<_mdtl>();
            SqlConnection connectionbdEmpresa = ConSql.doConexionSQLBDComercial(empresa);
            StringBuilder campos = new StringBuilder();
            StringBuilder tabla = new StringBuilder();
            StringBuilder where = new StringBuilder();
            where.AppendLine("WHERE idCliente = '" + EscaparSql(idCliente) + "'");

            if (connectionbdEmpresa != null && connectionbdEmpresa.State == ConnectionState.Open)
            {
                campos.AppendLine("observacionConsulta");
                campos.AppendLine(",fecha");

                tabla.AppendLine("observacionConsulta");

                DataTable dtCustomerB = funciones.getSelectQueryBusquedaGrid(tabla.ToString(), campos.ToString(), where.ToString(), connectionbdEmpresa, "");

                dtDatos.Add(new _mdtl
                {
                    alias = "dtContacto",
                    datos = dtCustomerB
                });
            }

            return dtDatos;
        }

        /// <summary>
        /// Keeps one note per client: an existing observacionConsulta row for idCliente is updated
        /// with the new text and the current server time, otherwise a new row is inserted. Returns
        /// false when the connection is null and no row was found.
        /// </summary>
        public bool InsertarContacto(string empresa, string idCliente, string comentario)
        {
            SqlConnection connectionbdEmpresa = ConSql.doConexionSQLBDComercial(empresa);
            bool resultado = false;
            string campos = "idCliente";
            string tabla = "observacionConsulta";
            string where = "WHERE idCliente = '" + EscaparSql(idCliente) + "'";

            if (connectionbdEmpresa != null)
            {
                if (connectionbdEmpresa.State != ConnectionState.Open)
                {
                    connectionbdEmpresa.Open();
                }
            }
            DataTable dtVerificaOCon = funciones.getSelectQueryBusquedaGrid(tabla, campos, where, connectionbdEmpresa, "");
            // A null table means the lookup itself failed, and that case falls through to the
            // insert branch just like an empty result.
            if (dtVerificaOCon != null && dtVerificaOCon.Rows.Count > 0)//SI NO ES nula  o mayor a 0 registros
            {
                //el registro existe y se va a actualizar.
                if (connectionbdEmpresa.State != ConnectionState.Open)
                {
                    connectionbdEmpresa.Open();
                }

                string Valores = "fecha = GETDATE(), observacionConsulta = '" + EscaparSql(comentario) + "'";
                resultado = funciones.setUpdateQuery(tabla, Valores, where, connectionbdEmpresa);
            }
            else //SI no hubo registro en la tabla
            {
                string CamposI = "idCliente, fecha , observacionConsulta";
                string ValoresI = "'" + EscaparSql(idCliente) + "', GETDATE() , '" + EscaparSql(comentario) + "'";
                if (connectionbdEmpresa != null)
                {
                    if (connectionbdEmpresa.State != ConnectionState.Open)
                    {
                        connectionbdEmpresa.Open();
                    }
                    resultado = funciones.setInsertQuery(tabla, CamposI, ValoresI, connectionbdEmpresa);
                }
            }

            return resultado;
        }

        /// <summary>
        /// Produces a dtFechas item only when the connection is already open; otherwise the
        /// returned list is empty.
        /// </summary>
        public List<_mdtl> CalendarioAgenda(string empresa, int anio, int mes, int diaFinal, int moneda)
        {
            List<string> wherelist = new List<string>();
            List<_mdtl> dtcalendarioAgenda = new List<_mdtl>();
            SqlConnection connectionbdEmpresa = ConSql.doConexionSQLBDComercial(empresa);
            StringBuilder campos = new StringBuilder();
            StringBuilder tablatr = new StringBuilder();

            wherelist.Add(string.Format("YEAR(fechaLimite) = {0} and month(fechaLimite)= {1}", anio, mes));
            // The conditions are joined with AND, so this day condition narrows the month
            // condition above to the single date anio-mes-diaFinal.
            wherelist.Add(string.Format("YEAR(fechaLimite) = {0} and month(fechaLimite)= {1} and day(fechaLimite)={2}", anio, mes, diaFinal));
            // A negative moneda leaves out the currency filter, so clients in every currency are
            // included.
            if (moneda >= 0)
            {
                wherelist.Add(string.Format("mon ={0}", moneda)); 
            }
            wherelist.Add("saldo > 0 ");
            wherelist.Add("baja = 0 ");
            wherelist.Add("tipoDocumento in('FA','FAX','ND','NAX') ");
            // The GROUP BY is appended after the WHERE text because the query helper receives only
            // one trailing clause string.
            string where = "WHERE " + string.Join(" and ", wherelist) + " group by idCliente";

            if (connectionbdEmpresa != null && connectionbdEmpresa.State == ConnectionState.Open)
            {
                campos.AppendLine("fEnvio");
                campos.AppendLine(",fMensajeria");
                campos.AppendLine(",idCliente");
                campos.AppendLine(",envioTrg");
                tablatr.AppendLine("clientes");
                tablatr.AppendLine("");
                DataTable dtcalendario = funciones.getSelectQueryBusquedaGrid(tablatr.ToString(), campos.ToString(), where, connectionbdEmpresa, "");

                dtcalendarioAgenda.Add(new _mdtl
                {
                    alias = "dtFechas",
                    datos = dtcalendario
                });
            }

            return dtcalendarioAgenda;
        }

        /// <summary>
        /// Launches external report programs found under the install folder read from the
        /// local-machine registry. _Reportes.exe is started only if no process of that name is
        /// running, then _ReportesBusqueda.exe is started with the report path and connection
        /// parameters. Any exception, such as a missing registry value, is shown in a message box
        /// instead of being thrown.
        /// </summary>
        public void generarReporte(string bdEmpresa, string pathRep, int idUsuario)
        {
            try
            {
                RegistryKey regKey = Registry.LocalMachine.OpenSubKey(@"Software\Velrara SA de CV\ZDocumentos");
                if (regKey != null)
                {
                    //se apertura el reportes
                    string dirInstalacion = regKey.GetValue("DirInstalacion").ToString();
                    regKey.Close();
                    string ConexionReportes = ConSql.getParamConxReportes();
                    if (File.Exists(dirInstalacion + "\\_Reportes.exe"))
                    {
                        if (Process.GetProcessesByName("_Reportes").Length == 0)
                        {
                            Process.Start(dirInstalacion + "\\_Reportes.exe");
                        }
                    }
                    // The report connection setting must split into at least four comma-separated
                    // parts, because indexes 0 to 3 are used below. Fewer parts throw, and the
                    // catch block reports the error.
                    string[] arrayCnx = ConexionReportes.Split(',');

                    dirInstalacion += "\\_ReportesBusqueda.exe";
                    pathRep = "'" + pathRep + "'";
                    // The argument is the quoted path, a comma, then pipe-separated fields with a
                    // trailing pipe. For example, path C:\r.rpt, parts a,b,c,d, database bd and
                    // user 7 give 'C:\r.rpt',a|bd|b|c|d|7|.
                    pathRep = pathRep + "," + arrayCnx[0] + "|" + bdEmpresa + "|" + arrayCnx[1] + "|" + arrayCnx[2] + "|" + arrayCnx[3] + "|" + idUsuario.ToString() + "|";
                    Process.Start(dirInstalacion, pathRep);

                }
                else
                {
                    MessageBox.Show("Problemas al recuperar la información del registro de Windows, favor de validar notificación a soporte Sku (SKU v4.0.2.10)");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al generar el reporte.... intente de nuevo... "+ ex.ToString());
            }
        }

        /// <summary>
        /// Reads from the connection returned by ConSql.doConexionSQL rather than a company
        /// database. The key condition comes from the schema's format string filled with idUsuario.
        /// </summary>
        public List<_mdtl> Permisos(int idUsuario)
        {
            List<_mdtl> dtDatos = new List<_mdtl>();
            SqlConnection connectionZeus = ConSql.doConexionSQL();
            StringBuilder campos = new StringBuilder();
            StringBuilder tabla = new StringBuilder();
            List<string> wherelist = new List<string>();

            if (connectionZeus != null && connectionZeus.State == ConnectionState.Open)
            {
                // The user's own permission row: the flag columns FrmMain.AsignarPermisos reads.
                campos.Append("*");
                tabla.Append(EnvioEstadoCuenta.Schema.TBL_Permisos.DBTABLE);

                wherelist.Add(string.Format(EnvioEstadoCuenta.Schema.TBL_Permisos.FLD_QUERYK_I, idUsuario));

                string where = "WHERE " + string.Join(" and ", wherelist);
                DataTable dtPermisos = funciones.getSelectQueryBusquedaGrid(tabla.ToString(), campos.ToString(), where, connectionZeus, "");

                dtDatos.Add(new _mdtl
                {
                    alias = "dtPermisos",
                    datos = dtPermisos,
                });
            }
            return dtDatos;
        }

        /// <summary>
        /// Builds an Excel report of scheduled collection events between inicio and fin, optionally
        /// limited to one agent. Nothing is generated if the connection is not open or the first
        /// query returns no rows.
        /// </summary>
        public void generarReporteAgendados(string empresa, DateTime fechaActual, DateTime fechaFinal, string agente, string nombreAgente,int codAlt,string formatoFecha, string inicio, string fin, DataTable dtAgendados, string razonSocial)
        {
            string textoTitulo = "";
            textoTitulo += "REGISTROS AGENDADOS DESDE EL " + fechaActual.ToShortDateString() + " HASTA EL " + fechaFinal.ToShortDateString();
            List<string> listwhere = new List<string>();
            List<_mdtl> dtdatos = new List<_mdtl>();
            SqlConnection connectionbdEmpresa = ConSql.doConexionSQLBDComercial(empresa);
            StringBuilder campos = new StringBuilder();
            List<string> whereListEnv = new List<string>();
            StringBuilder tablatr = new StringBuilder();


            campos.AppendLine("A.[Agente]");
            campos.AppendLine(",A.[Nombre del Agente]");
            campos.AppendLine(",A.[Nombre del Cliente]");
            campos.AppendLine(",A.[Limite de Credito]");
            campos.AppendLine(",A.[Saldo Vencido]");
            campos.AppendLine(",A.[Agente del Cliente]");
            campos.AppendLine(",A.[Nombre del Agente del Cliente]");
            campos.AppendLine(",A.[fechaEvento]");
            campos.AppendLine(",A.[Transacciones]");
            campos.AppendLine(",A.[Promesa]");
            campos.AppendLine(",A.[Hora]");
            campos.AppendLine(",A.[comentario]");
            campos.AppendLine(",A.[mensajeComp]");
            campos.AppendLine(",A.[Codigo Cliente]");

            tablatr.AppendLine("[dbo].[spErepBusquedaAgendado]");
            tablatr.AppendLine(" A");

            listwhere.Add("tipoDocumento in('FA','FAX','ND','NAX') ");
            listwhere.Add("fechaEvento between '" + EscaparSql(inicio) + "' and '" + EscaparSql(fin) + "' ");
            listwhere.Add("saldo > 0");
            listwhere.Add("baja = 0");
            whereListEnv.Add("SELECT transacciones FROM dEventoCobrar");

            if (agente != "TODOS" && agente != "SIN_AGENTE")
            {
                listwhere.Add("[Agente] = '" + EscaparSql(agente) + "'");
            }

            int totalRegistro = 0;
            string grupoAct = "";
            // This distinct-transactions query text is passed as the last argument of the first
            // search call, in the slot the other calls fill with an empty string.
            string names = "SELECT distinct transacciones [name] FROM (" + string.Join(",", whereListEnv) + ")x";
            string where = "WHERE " + string.Join(" and ", listwhere);
            if (connectionbdEmpresa != null && connectionbdEmpresa.State == ConnectionState.Open)
            {
                DataTable dtrep = funciones.getSelectQueryBusquedaGrid(tablatr.ToString(), campos.ToString(), where, connectionbdEmpresa,names);

                dtdatos.Add(new _mdtl
                {
                    alias = "dtrep",
                    datos = dtrep
                });
            }

            if (dtdatos.Count > 0)
            {
                if (dtdatos[0].datos != null)
                {
                    if (dtdatos[0].datos.Rows.Count > 0)
                    {

                        campos.Clear();
                        tablatr.Clear();
                        listwhere.Clear();

                        campos.AppendLine("DISTINCT transacciones [name]");
                        campos.AppendLine(",ROW_NUMBER()over(ORDER BY transacciones asc)-1");
                        campos.AppendLine("as");
                        campos.AppendLine("[text]");

                        tablatr.AppendLine("[dbo].[spErepBusquedaAgendado] A");

                        // Column 8 is Transacciones in the field order above. A value is added
                        // only when it differs from the previous row, so repeats in consecutive
                        // rows collapse into one entry. The values are placed in the IN list
                        // without quotes.
                        foreach (DataRow row in dtdatos[0].datos.Rows)
                        {
                            if (grupoAct != row[8].ToString())
                            {
                                grupoAct = row[8].ToString();
                                listwhere.Add(grupoAct ?? "");
                            }
                        }
                        where = "WHERE transacciones in (" + string.Join(",", listwhere) + ")";

                        {
                            DataTable dtTran = funciones.getSelectQueryBusquedaGrid(tablatr.ToString(), campos.ToString(), where, connectionbdEmpresa, "");

                            // Matrix layout: the first index is the field slot and the second is
                            // the scheduled client. Slots 0 to 3 hold client data, slots 4 to 3+T
                            // are one flag per transaction type (T = dtTran rows), and the last
                            // slot, 4+T, flags any match. For example, T=2 and 3 scheduled clients
                            // give a 7 by 3 matrix.
                            string[,] arreglo = new string[4 + dtTran.Rows.Count + 1, dtAgendados.Rows.Count];
                            // Length divided by the first dimension equals GetLength(1), the
                            // number of scheduled clients, so this loop clears every cell to an
                            // empty string.
                            for (int i = 0; i <= (arreglo.Length / arreglo.GetLength(0)) - 1; i++)
                            {
                                for (int j = 0; j <= 3 + dtTran.Rows.Count; j++)
                                {
                                    arreglo[j, i] = "";
                                }
                            }

                            foreach (DataRow row in dtAgendados.Rows)
                            {
                                arreglo[0, totalRegistro] = row[0].ToString();
                                arreglo[1, totalRegistro] = row[1].ToString();
                                arreglo[2, totalRegistro] = row[3].ToString();
                                if (codAlt == 1)
                                {
                                    arreglo[3, totalRegistro] = row.ToString();
                                }
                                else
                                {
                                    arreglo[3, totalRegistro] = "";
                                }
                                arreglo[4 + dtTran.Rows.Count, totalRegistro] = "";

                                totalRegistro++;
                            }

                            // Marks an X when the report row's column 13 (Codigo Cliente) equals
                            // the client's slot 0 and its column 8 equals the transaction name.
                            // Any such match also sets the last slot.
                            for (int TotalR = 0; TotalR <= dtAgendados.Rows.Count - 1; TotalR++)
                            {
                                for (int transacciones = 0; transacciones <= dtTran.Rows.Count - 1; transacciones++)
                                {
                                    for (int consulta = 0; consulta <= dtdatos[0].datos.Rows.Count - 1; consulta++)
                                    {
                                        if (arreglo[0, TotalR] == dtdatos[0].datos.Rows[consulta][13].ToString())
                                        {
                                            if (dtTran.Rows[transacciones][0].ToString() == dtdatos[0].datos.Rows[consulta][8].ToString())
                                            {
                                                arreglo[4 + transacciones, TotalR] = "X";
                                                arreglo[4 + dtTran.Rows.Count, TotalR] = "X";
                                            }

                                        }
                                    }
                                }

                            }

                            //BORRAMOS ELEMENTOS QUE NO TENIA "X"
                            int borr = 0;
                            // The first pass counts the clients whose last slot holds X, so the
                            // compacted array can be sized exactly. The second pass copies those
                            // columns in their original order.
                            for (int i2 = 0; i2 <= (arreglo.Length / arreglo.GetLength(0)) - 1; i2++)
                            {
                                if (arreglo[(arreglo.GetLength(0)) - 1, i2] == "X")
                                {
                                    borr++;
                                }
                            }

                            string[,] arregloBrr = new string[arreglo.GetLength(0), borr];
                            borr = 0;
                            for (int i2 = 0; i2 <= (arreglo.Length / arreglo.GetLength(0)) - 1; i2++)
                            {
                                if (arreglo[arreglo.GetLength(0) - 1, i2] == "X")
                                {
                                    for (int j = 0; j <= arreglo.GetLength(0) - 1; j++)
                                    {
                                        arregloBrr[j, borr] = arreglo[j, i2];
                                    }
                                    borr++;
                                }
                            }

                            // An empty textoTitulo column is added to the transaction table before
                            // it goes to the Excel writer together with the compacted matrix.
                            dtTran.Columns.Add("textoTitulo", typeof(System.String));
                            ReportesExcel.generarReporteAgendados(empresa, empresa, formatoFecha, dtdatos[0].datos, dtTran, textoTitulo, nombreAgente, arregloBrr, razonSocial);
                        }
                    }
                }
            }
        }
    }
}
