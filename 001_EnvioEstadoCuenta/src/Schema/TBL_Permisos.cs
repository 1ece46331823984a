/*
 * Describes the usuarios_permisos table as plain data: its name, two key column strings, two forms
 * of a user-id filter, and a column list. The static fields are read directly by callers, while
 * the FIELDS getter builds a new List<MTablaSql> on every read. As a result, each caller gets its
 * own list in the order the entries are added, and any changes a caller makes are not seen by
 * later reads. Each entry pairs a column name with an SQL type, a nullability flag and a default
 * value string. Nothing here runs SQL; the definitions only take effect through the code that
 * consumes them.
 */
using System.Collections.Generic;
using EnvioEstadoCuenta.Modelos;

namespace EnvioEstadoCuenta.Schema
{
    /// <summary>
    /// Holds only static members, so it is never instantiated and its values are reached as
    /// TBL_Permisos.X.
    /// </summary>
    public static class TBL_Permisos
    {
        /// <summary>
        /// Table name that the column strings, filters and FIELDS list below all belong to.
        /// </summary>
        public static string DBTABLE = "usuarios_permisos";
        /// <summary>
        /// Bare key column name, for places that select or match the column itself.
        /// </summary>
        public static string COL_pk = "idPermiso";
        /// <summary>
        /// An aggregate expression rather than a column name: selected as a column it yields the
        /// highest idPermiso in the table, or NULL when the table has no rows.
        /// </summary>
        public static string COL_PK = "MAX(idPermiso)";
        public static string COL_fkusuario = "id_usuario";
        /// <summary>
        /// Composite format string for the user filter, so string.Format(FLD_QUERYK_I, 7) gives
        /// "id_usuario = 7".
        /// </summary>
        public static string FLD_QUERYK_I = "id_usuario = {0}";
        /// <summary>
        /// The same filter with no placeholder; the caller appends the value, so "id_usuario = " +
        /// 7 produces the same text as the formatted form above.
        /// </summary>
        public static string FLD_QUERYk_F = "id_usuario = ";
        /// <summary>
        /// Computed property with no backing field, so the list is rebuilt from scratch on each
        /// access.
        /// </summary>
        public static List<MTablaSql> FIELDS
        {
            get
            {
                // Fresh list for this call; the order of the Add calls below is the order callers
                // see the columns in.
                List<MTablaSql> list = new List<MTablaSql>();
                // pk is set to false explicitly here, and no entry in this list sets pk to true,
                // so this definition marks no column as the primary key.
                list.Add(new MTablaSql() { pk = false, name = "id_usuario", type = "int", nulls = false, default_value = "" });
                // catalogo_sucursal is the one int in this first group; every other column through
                // configuraciones_ver_errores is a non-null bit, and all of them pass
                // default_value as an empty string.
                list.Add(new MTablaSql() { name = "catalogo_sucursal", type = "int", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "catalogo_sucursal_nuevo_registro", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "catalogo_sucursal_edicion", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "catalogo_sucursal_eliminar", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "emisores_detalle_ver", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "clientes_busqueda_rapida_consulta", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "clientes_busqueda_rapida_consulta_total", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "clientes_busqueda_rapida_enviar", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "clientes_busqueda_rapida_auto_configuracion", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "clientes_convencional_consulta", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "clientes_convencional_enviar", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "clientes_convencional_calculo", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "clientes_convencional_diskette", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "clientes_convencional_auto_configuracion", type = "bit", nulls = false, default_value = "" });
                // The recibos_* flags split into parcialidades (consulta, details, xml, pdf,
                // enviar) and complemento (pdf, enviar, xml), each a separate non-null bit.
                list.Add(new MTablaSql() { name = "recibos_parcialidades_consulta", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "recibos_parcialidades_details", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "recibos_parcialidades_xml", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "recibos_parcialidades_pdf", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "recibos_parcialidades_enviar", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "recibos_complemento_pdf", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "recibos_complemento_enviar", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "recibos_complemento_xml", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "tipo_relacion_comprobante_opcion_consulta", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "tipo_relacion_comprobante_opcion_alta", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "tipo_relacion_comprobante_opcion_edicion", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "tipo_relacion_comprobante_opcion_eliminacion", type = "bit", nulls = false, default_value = "" });
                // The send_setting_* flags cover consult, new, edit and delete, plus a separate
                // flag for probar_configuraciones.
                list.Add(new MTablaSql() { name = "send_setting_consulta", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "send_setting_nuevo_registro", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "send_setting_edicion", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "send_setting_eliminar", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "send_setting_probar_configuraciones", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "configuraciones_consulta", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "configuraciones_edicion", type = "bit", nulls = false, default_value = "" });
                list.Add(new MTablaSql() { name = "configuraciones_ver_errores", type = "bit", nulls = false, default_value = "" });
                // The row's key (users.idPermiso) and the flags FrmMain.AsignarPermisos shows the menus by.
                list.Add(new MTablaSql() { name = "idPermiso", type = "int", nulls = true });
                // From here to the end, each flag is a non-null bit whose default_value is "0",
                // the cleared value of an SQL bit.
                list.Add(new MTablaSql() { name = "ENVIO", type = "bit", nulls = false, default_value = "0" });
                list.Add(new MTablaSql() { name = "MOD_FAC", type = "bit", nulls = false, default_value = "0" });
                list.Add(new MTablaSql() { name = "AGEN_CE", type = "bit", nulls = false, default_value = "0" });
                list.Add(new MTablaSql() { name = "AGEN_SE", type = "bit", nulls = false, default_value = "0" });
                list.Add(new MTablaSql() { name = "AGEN_EA", type = "bit", nulls = false, default_value = "0" });
                list.Add(new MTablaSql() { name = "VER_AGEN", type = "bit", nulls = false, default_value = "0" });
                list.Add(new MTablaSql() { name = "VER_MAGEN", type = "bit", nulls = false, default_value = "0" });
                list.Add(new MTablaSql() { name = "VER_REP_SEGAGEN", type = "bit", nulls = false, default_value = "0" });
                list.Add(new MTablaSql() { name = "VER_NAGEN", type = "bit", nulls = false, default_value = "0" });
                list.Add(new MTablaSql() { name = "VER_MNAGEN", type = "bit", nulls = false, default_value = "0" });
                list.Add(new MTablaSql() { name = "CALENDARIO_PROMESA", type = "bit", nulls = false, default_value = "0" });
                // CONFIG_SMTP, EDIT_SMTP and CONFIGURAR_SMTP are three separate flags, so each can
                // be granted or withheld on its own.
                list.Add(new MTablaSql() { name = "CONFIG_SMTP", type = "bit", nulls = false, default_value = "0" });
                list.Add(new MTablaSql() { name = "CONFIG_ENVMAS", type = "bit", nulls = false, default_value = "0" });
                list.Add(new MTablaSql() { name = "CONFIG_USU", type = "bit", nulls = false, default_value = "0" });
                list.Add(new MTablaSql() { name = "EDIT_SMTP", type = "bit", nulls = false, default_value = "0" });
                list.Add(new MTablaSql() { name = "MOD_ENVAUTO", type = "bit", nulls = false, default_value = "0" });
                list.Add(new MTablaSql() { name = "BITACORA", type = "bit", nulls = false, default_value = "0" });
                list.Add(new MTablaSql() { name = "STATUS_F_ENTREGA", type = "bit", nulls = false, default_value = "0" });
                list.Add(new MTablaSql() { name = "PERMISOS", type = "bit", nulls = false, default_value = "0" });
                list.Add(new MTablaSql() { name = "URL_ACCESO", type = "bit", nulls = false, default_value = "0" });
                list.Add(new MTablaSql() { name = "CONFIGURAR_SMTP", type = "bit", nulls = false, default_value = "0" });
                // The list is handed over as is; nothing is cached in the class, so the next read
                // builds another one.
                return list;
            }
        }
    }
}
