/*
 * Describes the T10_Configuraciones settings table as data rather than SQL. It holds a table name,
 * a few column-name and filter strings, and an ordered list of MTablaSql column definitions. Each
 * read of FIELDS builds that list from scratch, so the list order is the column order and nothing
 * is shared between readers. This class only supplies strings and never checks them against the
 * database, so the names here must match the columns that settings rows actually have.
 */
using EnvioEstadoCuenta.Modelos;
using System.Collections.Generic;

namespace EnvioEstadoCuenta.Schema
{
    /// <summary>
    /// Static holder only. Its string fields are public and not readonly, so assigning one of them
    /// changes it for every later caller in the process.
    /// </summary>
    public static class TBL_Configuraciones
    {
        /// <summary>
        /// The table's name in the database differs from the class name by its T10_ prefix; the
        /// mail template class below follows the same pattern with T11_.
        /// </summary>
        public static string DBTABLE = "T10_Configuraciones";
        /// <summary>
        /// This is an aggregate expression over ID rather than a bare column name, so placed in a
        /// select list it yields a row count, not a key value.
        /// </summary>
        public static string COL_PK = "COUNT(ID)";
        /// <summary>
        /// The same name appears as the IdEmpresa entry in FIELDS and inside FLD_EMPRESA, so
        /// renaming the column means changing all three.
        /// </summary>
        public static string COL_empresa = "IdEmpresa";
        /// <summary>
        /// Composite format string for a filter on the company column: string.Format with a company
        /// id of 7 yields "IdEmpresa = 7". The argument is placed without quotes, which fits the
        /// INT type IdEmpresa has in FIELDS.
        /// </summary>
        public static string FLD_EMPRESA = "IdEmpresa = {0}";

        /// <summary>
        /// Computed property: every get allocates a new list and new MTablaSql objects. A caller
        /// may add, drop or edit entries without affecting the next caller, but each read pays for
        /// a full rebuild.
        /// </summary>
        public static List<MTablaSql> FIELDS
        {
            get
            {
                var list = new List<MTablaSql>();
                // ID is the only entry flagged pk. It is non-nullable and has no default_value, so
                // this definition leaves its value to whatever inserts the row.
                list.Add(new MTablaSql { pk = true, name = "ID", type = "INT", nulls = false });
                // default_value strings are SQL text, not C# values: "''" is an empty SQL string
                // literal, "0" a numeric literal, and "GETDATE()" a function the server evaluates
                // when the default applies.
                list.Add(new MTablaSql { name = "Nombre", type = "VARCHAR", length = 50, nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "Contenido", type = "VARCHAR", length = 1000, nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "ValorInt", type = "FLOAT", nulls = false, default_value = "0" });
                // ValorString and ValorBool are the only columns before IdEmpresa that accept
                // nulls, and their default_value is set to null explicitly, so they have no
                // default.
                list.Add(new MTablaSql { name = "ValorString", type = "TEXT", nulls = true, default_value = null });
                list.Add(new MTablaSql { name = "ValorBool", type = "TEXT", nulls = true, default_value = null });
                // Flag-like columns such as Activo, Eliminado and the BOL entries are stored as
                // INT with default 0 rather than as a bit type.
                list.Add(new MTablaSql { name = "Activo", type = "INT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "ValorDecimal", type = "FLOAT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "Orden", type = "FLOAT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "UltimoUsuario", type = "INT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "FechaUltimoCambio", type = "DATE", identity_val = new Dictionary<float, float>{ { 18, 1 } }, nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "TimestampControl", type = "VARCHAR", length = 50, nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "SqlEventType", type = "INT", nulls = false, default_value = "0" });
                // FechaCreacion, DT01 and DT02 default to GETDATE(), so a row inserted without
                // them gets the server's current date and time, not the client's.
                list.Add(new MTablaSql { name = "FechaCreacion", type = "DATETIME", nulls = false, default_value = "GETDATE()" });
                list.Add(new MTablaSql { name = "IdentifierDevice", type = "VARCHAR", length = 150, nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "IdentifierLocal", type = "VARCHAR", length = 150, nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "IdentifierGlobal", type = "VARCHAR", length = 150, nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "UpgradeGlobal", type = "VARCHAR", length = 150, nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "LastHashTableGlobal", type = "VARCHAR", length = 150, nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "LastHashTableLocal", type = "VARCHAR", length = 150, nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "LastChangeGlobalAt", type = "VARCHAR", length = 150, nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "LastChangeLocalAt", type = "VARCHAR", length = 150, nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "TransRowsCreated", type = "INT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "TransRowsUpdated", type = "INT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "TransRowsDeleted", type = "INT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "RemitenteNombre", type = "VARCHAR", length = 1000, nulls = false, default_value = "''" });
                // The mail server port is FLOAT with default 0, so a row created from defaults
                // alone holds port 0 until a real value is written alongside the server address
                // and sender.
                list.Add(new MTablaSql { name = "PuertoServidorCorreo", type = "FLOAT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "RemitenteCorreo", type = "VARCHAR", length = 50, nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "DirServidorCorreo", type = "VARCHAR", length = 50, nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "ActivarSSLServidorCorreo", type = "INT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "CuentaPrincipal", type = "FLOAT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "RutaAnexosMensaje", type = "VARCHAR", length = 100, nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "DisableSSLCertificate", type = "FLOAT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "RutaAnexosServer", type = "VARCHAR", length = 50, nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "BD_OrdenCobranza", type = "VARCHAR", length = 50, nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "Ruta_Archivos", type = "VARCHAR", length = 50, nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "ConsolidarCorreosPendientes", type = "FLOAT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "ConsolidarPDFPendientes", type = "FLOAT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "Validar_DNI_RUC_Boletas", type = "FLOAT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "Validar_DNI_RUC_Facturas", type = "FLOAT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "LoginSeviceSunat", type = "FLOAT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "List_HabilitarBaseDatos", type = "FLOAT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "CantidadIntentos_Enviar_Email", type = "FLOAT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "DT01", type = "DATETIME", nulls = false, default_value = "GETDATE()" });
                list.Add(new MTablaSql { name = "DT02", type = "DATETIME", nulls = false, default_value = "GETDATE()" });
                list.Add(new MTablaSql { name = "INT01", type = "INT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "TXT02", type = "VARCHAR", length = 50, nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "INT02", type = "INT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "INT03", type = "INT", nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "INT04", type = "INT", nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "BOL01", type = "INT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "BOL02", type = "INT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "BOL03", type = "INT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "BOL04", type = "INT", nulls = false, default_value = "0" });
                list.Add(new MTablaSql { name = "BD_SERIES_BOLETAS", type = "NTEXT", nulls = false, default_value = "''" });
                list.Add(new MTablaSql { name = "Eliminado", type = "INT", nulls = false, default_value = "0" });
                // NVARCHAR(MAX) is given as the whole type with no length field, while VARCHAR
                // columns carry their size in length; for example, Nombre is VARCHAR with length
                // 50.
                list.Add(new MTablaSql { name = "BD_Recibos", type = "NVARCHAR(MAX)", nulls = false, default_value = "''" });
                // The company the row belongs to (ClsDatos.Parametros, the settings-row check) and the
                // columns the splash reads from it.
                list.Add(new MTablaSql { name = "IdEmpresa", type = "INT", nulls = false, default_value = "0" });
                // From here to the end every column is nullable and none sets default_value, so an
                // insert that omits them stores NULL and readers of these columns must handle it.
                list.Add(new MTablaSql { name = "Sslca", type = "VARCHAR", length = 100, nulls = true });
                list.Add(new MTablaSql { name = "DesDom", type = "VARCHAR", length = 100, nulls = true });
                list.Add(new MTablaSql { name = "clienAcc", type = "VARCHAR", length = 100, nulls = true });
                list.Add(new MTablaSql { name = "Numrec2", type = "VARCHAR", length = 100, nulls = true });
                // ProMePem_iTamPDF, ProMe_iPredeterminadoFormato2 and
                // ProNvo_iNumeracionNotCredTitulo are INT; the other columns in this nullable
                // group are VARCHAR with length 100.
                list.Add(new MTablaSql { name = "ProMePem_iTamPDF", type = "INT", nulls = true });
                list.Add(new MTablaSql { name = "ProMeMe_vRemEmaEdoCta", type = "VARCHAR", length = 100, nulls = true });
                list.Add(new MTablaSql { name = "dirEnvio", type = "VARCHAR", length = 100, nulls = true });
                list.Add(new MTablaSql { name = "ProMe_vUltimosCuatroDigitosTarjeta", type = "VARCHAR", length = 100, nulls = true });
                list.Add(new MTablaSql { name = "ProMe_iPredeterminadoFormato2", type = "INT", nulls = true });
                list.Add(new MTablaSql { name = "ProNvo_iNumeracionNotCredTitulo", type = "INT", nulls = true });
                list.Add(new MTablaSql { name = "ProNvo_vDecomisoMain", type = "VARCHAR", length = 100, nulls = true });
                list.Add(new MTablaSql { name = "ProNvo_vDesMotNota", type = "VARCHAR", length = 100, nulls = true });
                // The list keeps the columns in the order they were added, ending with the
                // nullable group, so any code that matches columns by position relies on this
                // order.
                return list;
            }
        }
    }
}
