/*
 * Lets a user pick customers and, for each one, generate or send an account statement through
 * ClsGeneraEdoCuenta, one workbook per customer. It also offers a path with no controls that
 * generates a single statement for the customer on a document id. The constructor stores the
 * company and user context, and builds controls and attaches Load only when origen is 0. Load then
 * creates clientesElegidos, binds it to the grid and fills the combos. btnAgregar merges dialog
 * picks into that table, and btnEjecutar walks it, building each MClientes through Cliente, which
 * goes through the shared FuncionesGlobales email fields. pathsExcel is cleared at the start of
 * each run and filled by the generator through ref.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using EnvioEstadoCuenta.Clases;
using EnvioEstadoCuenta.Modelos;
using sku_6;

namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Envío (o, con generar en true, sólo generación) de estados de cuenta por cliente: los clientes
    /// se eligen con FrmBuscarClientes, el concepto y la plantilla de los catálogos de ClsDatos, y cada
    /// cliente pasa por ClsGeneraEdoCuenta.EnvioEdoCuenta (un libro por cliente).
    /// </summary>
    public class frmEnvioEdoCliente : Form
    {
        private string formatoFecha, empresa, rutaEmp, proceso, campoExtra;
        private int idEmpresa, idUsuario, codAlt, docNoTim, origen;
        private bool unico, generar;

        private ClsDatos datos = new ClsDatos();
        private clsFuncionesConexionSQL conSql = new clsFuncionesConexionSQL();
        /// <summary>
        /// Created only in Load, so it stays null when origen is not 0; the button handlers rely on
        /// Load having run.
        /// </summary>
        private DataTable clientesElegidos;
        private DataGridView dgvClientes;
        private Button btnAgregar, btnQuitar, btnEjecutar;
        private ComboBox cbConcepto, cbPlantilla, cbReporte;
        private Label lblEstado;

        /// <summary>Rutas de los libros escritos en la última ejecución.</summary>
        public List<string> pathsExcel = new List<string>();

        public frmEnvioEdoCliente(string formatoFecha, string empresa, string rutaEmp, int idEmpresa, bool unico, string proceso,
                                  int idUsuario, int codAlt, string campoExtra, int docNoTim, bool generar, int origen)
        {
            this.formatoFecha = formatoFecha;
            this.empresa = empresa;
            this.rutaEmp = rutaEmp;
            this.idEmpresa = idEmpresa;
            this.unico = unico;
            this.proceso = proceso;
            this.idUsuario = idUsuario;
            this.codAlt = codAlt;
            this.campoExtra = campoExtra;
            this.docNoTim = docNoTim;
            this.generar = generar;
            this.origen = origen;
            // Set before the origen check, so the title is right in both modes.
            Text = generar ? "Generar Estados de Cuenta" : "Enviar Estados de Cuenta";
            // Desde la agenda (origen 1) sólo se usa GeneracionSimpleEdoCuenta, fuera del hilo de la
            // interfaz: la forma no se muestra y no construye sus controles.
            if (origen == 0)
            {
                InitializeComponent();
                Load += frmEnvioEdoCliente_Load;
            }
        }

        private void InitializeComponent()
        {
            Name = "frmEnvioEdoCliente";
            ClientSize = new Size(560, 380);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;

            var lbClientes = new Label { Text = "Clientes", Location = new Point(12, 12), AutoSize = true };
            dgvClientes = new DataGridView
            {
                Name = "dgvClientes", Location = new Point(12, 32), Size = new Size(430, 190),
                ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            btnAgregar = new Button { Name = "btnAgregar", Text = "Agregar...", Location = new Point(452, 32), Size = new Size(96, 26) };
            btnQuitar = new Button { Name = "btnQuitar", Text = "Quitar", Location = new Point(452, 64), Size = new Size(96, 26) };
            var lbConcepto = new Label { Text = "Concepto", Location = new Point(12, 236), AutoSize = true };
            cbConcepto = new ComboBox { Name = "cbConcepto", Location = new Point(100, 232), Size = new Size(342, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            var lbPlantilla = new Label { Text = "Plantilla", Location = new Point(12, 268), AutoSize = true };
            cbPlantilla = new ComboBox { Name = "cbPlantilla", Location = new Point(100, 264), Size = new Size(342, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            var lbReporte = new Label { Text = "Reporte", Location = new Point(12, 300), AutoSize = true };
            cbReporte = new ComboBox { Name = "cbReporte", Location = new Point(100, 296), Size = new Size(342, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            cbReporte.Items.AddRange(new object[] { "Original", "TODOS" });
            btnEjecutar = new Button { Name = "btnEjecutar", Text = generar ? "Generar" : "Enviar", Location = new Point(452, 340), Size = new Size(96, 28) };
            lblEstado = new Label { Name = "lblEstado", Location = new Point(12, 344), Size = new Size(430, 20) };

            btnAgregar.Click += btnAgregar_Click;
            btnQuitar.Click += btnQuitar_Click;
            btnEjecutar.Click += btnEjecutar_Click;
            Controls.AddRange(new Control[] { lbClientes, dgvClientes, btnAgregar, btnQuitar, lbConcepto, cbConcepto,
                lbPlantilla, cbPlantilla, lbReporte, cbReporte, btnEjecutar, lblEstado });
        }

        private void frmEnvioEdoCliente_Load(object sender, EventArgs e)
        {
            // CveCliente is typed int so that the Select filters in btnAgregar compare numbers;
            // the other three columns hold the catalog's code, name and RFC.
            clientesElegidos = new DataTable();
            clientesElegidos.Columns.Add("CveCliente", typeof(int));
            clientesElegidos.Columns.Add("cCodigoCliente");
            clientesElegidos.Columns.Add("cRazonSocial");
            clientesElegidos.Columns.Add("cRFC");
            dgvClientes.DataSource = clientesElegidos;

            LlenarConceptos(datos, cbConcepto, cbPlantilla, empresa, idEmpresa, formatoFecha);
            // Index 0 makes "Original" the default, and its text is what btnEjecutar passes as the
            // report.
            cbReporte.SelectedIndex = 0;
        }

        /// <summary>
        /// Llena los combos de concepto y plantilla de la empresa (tambien los de FrmEdoCtaSimple y
        /// FrmGenerarEdoCuenta).
        /// </summary>
        internal static void LlenarConceptos(ClsDatos datos, ComboBox cbConcepto, ComboBox cbPlantilla, string empresa, int idEmpresa, string formatoFecha)
        {
            // Only the entry with alias "conceptos1" fills the concept combo and only "all_asunto"
            // fills the template combo; if several match, the last one wins, since each call
            // replaces the DataSource.
            foreach (_mdtl item in datos.Conceptos(empresa, "estado_cuenta_fac"))
                if (item.alias == "conceptos1") Llenar(cbConcepto, item.datos);
            foreach (_mdtl item in datos.ConceptosPlantilla(empresa, idEmpresa, formatoFecha))
                if (item.alias == "all_asunto") Llenar(cbPlantilla, item.datos);
        }

        private static void Llenar(ComboBox combo, DataTable tabla)
        {
            // A null table leaves the combo unbound, so its SelectedValue is null and btnEjecutar
            // parses it as 0.
            if (tabla == null) return;
            combo.DataSource = tabla;
            combo.DisplayMember = "descripcion";
            combo.ValueMember = "concepto";
        }

        /// <summary>Clientes de la empresa con las columnas que FrmBuscarClientes muestra.</summary>
        private DataTable CatalogoClientes()
        {
            DataTable tabla = new DataTable();
            SqlConnection conexion = conSql.doConexionSQLBDComercial(empresa);
            // With no connection the dialog receives an empty catalog and nothing can be picked.
            if (conexion == null) return tabla;
            // DiaCredito is the constant 0 and is not copied into clientesElegidos.
            using (var adaptador = new SqlDataAdapter("SELECT CIDCLIENTEPROVEEDOR AS CveCliente, CCODIGOCLIENTE AS cCodigoCliente, CRAZONSOCIAL AS cRazonSocial, 0 AS DiaCredito, CRFC AS cRFC FROM admClientesProveedores ORDER BY CRAZONSOCIAL", conexion))
                adaptador.Fill(tabla);
            conSql.doCerrarConexionSQL(conexion);
            return tabla;
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            DataTable catalogo = CatalogoClientes();
            using (FrmBuscarClientes buscar = new FrmBuscarClientes())
            {
                buscar.clientes = catalogo;
                buscar.ShowDialog(this);
                // A null infoCliente means the dialog returned no choice, and the list stays as it
                // was.
                if (buscar.infoCliente == null) return;
                foreach (DataRow elegido in buscar.infoCliente.Rows)
                {
                    // Picks carry the id under CveProveedor, so each one is looked up in the
                    // catalog again to copy code, name and RFC from there.
                    foreach (DataRow cli in catalogo.Select("CveCliente = " + NumeroFiltro(elegido["CveProveedor"])))
                    {
                        // Skips customers already listed, so adding the same pick twice keeps a
                        // single row.
                        if (clientesElegidos.Select("CveCliente = " + cli["CveCliente"]).Length == 0)
                            clientesElegidos.Rows.Add(cli["CveCliente"], cli["cCodigoCliente"], cli["cRazonSocial"], cli["cRFC"]);
                    }
                }
            }
        }

        private static string NumeroFiltro(object valor)
        {
            int numero;
            // Keeps the filter expression numeric: "42" gives "42", while "abc" or DBNull gives
            // "-1".
            return int.TryParse(Convert.ToString(valor), out numero) ? numero.ToString() : "-1";
        }

        private void btnQuitar_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow fila in dgvClientes.SelectedRows)
                ((DataRowView)fila.DataBoundItem).Row.Delete();
            // Commits the deletions, so Rows.Count and the duplicate check see only the remaining
            // customers.
            clientesElegidos.AcceptChanges();
        }

        private void btnEjecutar_Click(object sender, EventArgs e)
        {
            if (clientesElegidos.Rows.Count == 0)
            {
                MessageBox.Show(this, "Seleccione un cliente de la lista", "Envío Masivo Estado de Cuenta",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            int concepto, plantilla;
            // A null or non-numeric value leaves concepto at 0, and the same goes for plantilla on
            // the next line.
            int.TryParse(Convert.ToString(cbConcepto.SelectedValue), out concepto);
            int.TryParse(Convert.ToString(cbPlantilla.SelectedValue), out plantilla);
            ClsGeneraEdoCuenta genera = new ClsGeneraEdoCuenta();
            // Cleared once per run, so the paths from every customer in this run accumulate.
            pathsExcel.Clear();
            int correctos = 0;
            // Un libro por cliente: EnvioEdoCuenta recibe una lista de un solo cliente.
            foreach (DataRow cli in clientesElegidos.Rows)
            {
                MClientes cliente = Cliente(empresa, idUsuario, Convert.ToInt32(cli["CveCliente"]), cli["cCodigoCliente"].ToString(),
                    cli["cRazonSocial"].ToString(), cli["cRFC"].ToString(), plantilla, concepto);
                // Counts a customer as done only when the generator returns true; the fifth
                // argument is the negation of generar.
                if (genera.EnvioEdoCuenta(empresa, new List<MClientes> { cliente }, cbReporte.Text, idEmpresa, !generar, unico, true,
                        ref pathsExcel, "", docNoTim.ToString()))
                    correctos++;
            }
            // For example, 3 successes over 4 listed customers shows "3 de 4 clientes procesados."
            lblEstado.Text = string.Format("{0} de {1} clientes procesados.", correctos, clientesElegidos.Rows.Count);
        }

        /// <summary>
        /// El cliente como lo recibe ClsGeneraEdoCuenta: sus seis correos (los tres del cliente y los
        /// tres extra, vacíos cuando no hay) salen de EnviarCorreo.DatosCliente.
        /// </summary>
        internal static MClientes Cliente(string empresa, int idUsuario, int id, string codigo, string razon, string rfc, int plantilla, int concepto)
        {
            // The order matters: the shared fields are set and blanked first, DatosCliente fills
            // them, and then they are read. Without the reset, a customer with no emails would
            // inherit the previous customer's addresses.
            FuncionesGlobales.lIdCteProv = id;
            FuncionesGlobales.sEmail1 = FuncionesGlobales.sEmail2 = FuncionesGlobales.sEmail3 = "";
            FuncionesGlobales.EmailExtra1 = FuncionesGlobales.EmailExtra2 = FuncionesGlobales.EmailExtra3 = "";
            EnviarCorreo.DatosCliente(id, empresa);
            return new MClientes
            {
                CIDCLIENTEPROVEEDOR = id,
                CCODIGOCLIENTE = codigo,
                CRAZONSOCIAL = razon,
                CRFC = rfc,
                correos = new List<string> { FuncionesGlobales.sEmail1, FuncionesGlobales.sEmail2, FuncionesGlobales.sEmail3,
                    FuncionesGlobales.EmailExtra1, FuncionesGlobales.EmailExtra2, FuncionesGlobales.EmailExtra3 },
                idPlantilla = plantilla,
                idUsuario = idUsuario,
                concepto = concepto
            };
        }

        /// <summary>
        /// Genera (sin enviar) el estado de cuenta del cliente del documento elegido en la agenda. La
        /// agenda lo llama desde su BackgroundWorker, así que no toca controles.
        /// </summary>
        public void GeneracionSimpleEdoCuenta(int docNoTim, string serie, string nroDoc, string fechaVence, int idDocumento, int idAlias,
                                              int concepto, int plantilla, string reporte)
        {
            // Stays 0 if no document row matches, which makes the method return at the check after
            // the query without clearing pathsExcel.
            int idCliente = 0;
            string codigo = "", razon = "", rfc = "";
            SqlConnection conexion = conSql.doConexionSQLBDComercial(empresa);
            if (conexion == null) return;
            using (var comando = new SqlCommand("SELECT c.CIDCLIENTEPROVEEDOR, c.CCODIGOCLIENTE, c.CRAZONSOCIAL, c.CRFC FROM admDocumentos d INNER JOIN admClientesProveedores c ON c.CIDCLIENTEPROVEEDOR = d.CIDCLIENTEPROVEEDOR WHERE d.CIDDOCUMENTO = @idDocumento", conexion))
            {
                // The document id is sent as a parameter instead of being concatenated into the
                // SQL.
                comando.Parameters.AddWithValue("@idDocumento", idDocumento);
                using (SqlDataReader lector = comando.ExecuteReader())
                {
                    if (lector.Read())
                    {
                        // Only the first row is read; the join gives one customer per document.
                        idCliente = Convert.ToInt32(lector[0]);
                        codigo = lector[1].ToString();
                        razon = lector[2].ToString();
                        rfc = lector[3].ToString();
                    }
                }
            }
            conSql.doCerrarConexionSQL(conexion);
            if (idCliente == 0) return;
            MClientes cliente = Cliente(empresa, idUsuario, idCliente, codigo, razon, rfc, plantilla, concepto);
            pathsExcel.Clear();
            // Passes false where btnEjecutar passes !generar and unico.
            new ClsGeneraEdoCuenta().EnvioEdoCuentaSimpleAgenda(empresa, new List<MClientes> { cliente }, reporte, idEmpresa, false, false, true,
                ref pathsExcel, "", docNoTim.ToString());
        }
    }
}
