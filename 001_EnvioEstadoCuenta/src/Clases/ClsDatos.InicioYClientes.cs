using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using sku_6;

namespace EnvioEstadoCuenta.Clases
{
    partial class ClsDatos
    {
        /// <summary>
        /// Consultas ocultas del reporte general: el elemento i es "#" seguido de i.
        /// </summary>
        private static readonly string[] CTRAB3 = Enumerable.Range(0, 37).Select(i => "#" + i).ToArray();

        public ClsDatos()
        {
            ConSql = new clsFuncionesConexionSQL();
            funciones = new clsFunciones();
            procesoSql = new _mn();
            parametros = new Dictionary<string, string>();
            path = Path.GetDirectoryName(Application.ExecutablePath) + "\\ConfigVc.ini";
            key = Cuenta.clsAccesoINI.Llave;
            x = new sku_5.SdkEntry();
            docto = new List<sku_5._documento_model>();
            error = new List<sku_5._error_model>();
            logg = new sku_2._mn();
            bitacora = new List<sku_2._mdl>();
            if (pathEvent == string.Empty)
            {
                pathEvent = Path.GetDirectoryName(Application.ExecutablePath) + "\\Logs";
            }
        }

        /// <summary>
        /// Clientes de la empresa: codigo (columna 0) y razon social (columna 1). Sin conexion o sin
        /// clientes devuelve una tabla vacia.
        /// </summary>
        public DataTable GetClientes(string empresa)
        {
            DataTable clientes = new DataTable();
            SqlConnection conexion = ConSql.doConexionSQLBDComercial(empresa);
            if (conexion == null)
            {
                return clientes;
            }
            using (SqlDataAdapter adaptador = new SqlDataAdapter("SELECT CCODIGOCLIENTE, CRAZONSOCIAL FROM admClientesProveedores ORDER BY CRAZONSOCIAL", conexion))
            {
                adaptador.Fill(clientes);
            }
            ConSql.doCerrarConexionSQL(conexion);
            return clientes;
        }

        /// <summary>
        /// Los clientes agendados de la empresa (la tabla "Cliente" de ClientesAgendados), sin
        /// bloquear la pantalla que espera.
        /// </summary>
        public Task<_mdtl> ObtenerEnvios_c(string empresa)
        {
            return Task.Run(() =>
            {
                foreach (_mdtl item in ClientesAgendados(empresa, " 0", " 0"))
                {
                    if (item.alias == "Cliente")
                    {
                        return item;
                    }
                }
                return new _mdtl { alias = "Cliente", datos = new DataTable() };
            });
        }

        /// <summary>
        /// Vuelve a llenar el combo de conceptos con la tabla de InformacionFechaEntrega que trae sus
        /// columnas (DisplayMember y ValueMember). Sin edicion queda en -1 (todos los conceptos);
        /// en edicion se conserva el concepto elegido.
        /// </summary>
        public void llenarComboEntrega(ref ComboBox combo, string empresa, int iEmpresa, bool edicion)
        {
            object elegido = combo.SelectedValue;
            foreach (_mdtl item in InformacionFechaEntrega(empresa, iEmpresa))
            {
                if (item.datos != null && item.datos.Columns.Contains(combo.DisplayMember) && item.datos.Columns.Contains(combo.ValueMember))
                {
                    string display = combo.DisplayMember, value = combo.ValueMember;
                    combo.DataSource = item.datos;
                    combo.DisplayMember = display;
                    combo.ValueMember = value;
                    break;
                }
            }
            combo.SelectedValue = edicion && elegido != null ? elegido : -1;
        }
    }
}
