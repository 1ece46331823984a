/*
 * Holds static report settings shared by every caller and loads per-client values into
 * FuncionesGlobales through a caller-supplied connection. Either loader must run before code that
 * reads those globals, and neither opens or closes the connection.
 */
using System;
using Microsoft.Office.Interop.Excel;
using System.Data.SqlClient;

namespace EnvioEstadoCuenta
{
    partial class ReportesExcel
    {

        public static string encabezado1;
        public static string encabezado2;
        public static string encabezado3;
        public static string encabezado4;
        public static string encabezado5;
        public static string encabezado6;
        public static string encabezado7;
        public static string encabezado8;
        public static string Nombre;
        public static string HeaderColumna1;
        public static string HeaderColumna2;
        public static string HeaderColumna3;
        public static Boolean observaciones = false;
        public static Boolean ExcelUnico = false;

        public static double tc;
        public static double importeMin;
        public static double importeMinExt;

        public static int CantidadClientes;
        public static int i;
        public static int MonedasCnt;
        /// <summary>
        /// Day-first pattern with a four-digit year.
        /// </summary>
        public static string sysFormat = "dd/MM/yyyy";

        public static DateTime fechaExcel;

        public static void DatosCliente(int cliente, SqlConnection conexion)
        {

            clsFunciones functions = new clsFunciones();

            // The guard tests the global id, not the cliente argument, which only feeds the filter
            // text; when the global is zero, both globals keep their earlier values.
            if (FuncionesGlobales.lIdCteProv != 0)
            {

                FuncionesGlobales.dLimiteCredito = functions.getSelectQueryDouble("CONFIGURACIONES_CORREOS", "LIMITE_CREDITO", "WHERE ID_CLIENTE_PROVEEDOR = " + cliente.ToString(), conexion);
                FuncionesGlobales.observacionesReportes = functions.getSelectQueryString("CONFIGURACIONES_CORREOS", "OBSERVACIONES", "WHERE ID_CLIENTE_PROVEEDOR = " + cliente.ToString(), conexion);

            }

        }

        public static void DatosClienteShort(int cliente, SqlConnection conexion)
        {

            // Ids of zero or below skip the query and leave observacionesReportes unchanged; the
            // credit limit is never touched here.
            if (cliente > 0)
            {
                clsFunciones functions = new clsFunciones();
                FuncionesGlobales.observacionesReportes = functions.getSelectQueryString("CONFIGURACIONES_CORREOS", "OBSERVACIONES", "WHERE ID_CLIENTE_PROVEEDOR = " + cliente.ToString(), conexion);
            }

        }

    }


}
