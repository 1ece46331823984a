/*
 * Shows a list of documents in a grid, in one of two modes chosen by whether a document id is
 * given. With idDoc equal to "0", the load handler titles the form with the given date and GetDocs
 * fills the designer's fixed columns from ClsDatos by tipo, status or currency. Otherwise the
 * designer columns are dropped and the grid shows a stored procedure's result for that one
 * document, with serie, folio and total in the labels. GeneraExcel exports whatever DataTable is
 * bound, so it relies on the load path having set the grid's DataSource.
 */
using EnvioEstadoCuenta.Clases;
using EnvioEstadoCuenta.Properties;
using sku_6;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace EnvioEstadoCuenta
{
    public partial class FrmDocumentosEntregaCalendario : Form
    {
        /// <summary>
        /// Filters captured by the constructor and read later by the load handler and GetDocs; -1
        /// is the default for currency and status, and sTipo selects the query.
        /// </summary>
        private String sFecha = "";
        private String sEmpresa = "";
        private String sNomEmpresa = "";
        private String idDoc = "";
        private int sTipo = 0;
        private int sMoneda = -1;
        private int sEstatus = -1;
        ClsDatos datos = new ClsDatos();

        /// <summary>
        /// Only stores arguments; the idDoc default of "0" is what selects the date mode in the
        /// load handler.
        /// </summary>
        public FrmDocumentosEntregaCalendario(String NomEmpresa, String fecha, String empresa, int tipo, int moneda= -1, int idEstatus= -1, String idDoc = "0")
        {
            InitializeComponent();
            sFecha = fecha;
            sEmpresa = empresa;
            sNomEmpresa = NomEmpresa;
            sTipo = tipo;
            sMoneda = moneda;
            sEstatus = idEstatus;
            this.idDoc = idDoc;
        }
        /// <summary>
        /// Evento al cargar documentos 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDocumentosEntrega_Load(object sender, EventArgs e)
        {
            if (idDoc.Equals("0"))
            {
                /*Formatear la fecha*/
                DateTime fechaF = System.Convert.ToDateTime(sFecha);
                // Builds the Spanish long-date text, which is uppercased and placed between the
                // numeric day and the year for the header label.
                String FechaT = new DateTime(fechaF.Year, fechaF.Month, fechaF.Day).ToString("D", CultureInfo.CreateSpecificCulture("es"));
                lbFecha.Text = string.Format("{0} de {1} de {2}", fechaF.Day, FechaT.ToUpper(), fechaF.Year);
                /*Obtenemos los documentos*/
                GetDocs();
            }
            else
            {
                //Ocutarmos columnas
                this.Text = "PENDIENTES";
                lbFecha.Text = "";
                lbMensaje.Text = "";
                lbMensaje.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // Removes all eight designer columns from the highest index down, so each RemoveAt
                // index is still valid; the grid then takes its columns from the bound DataTable
                // instead.
                dgvDocs.Columns.RemoveAt(7);
                dgvDocs.Columns.RemoveAt(6);
                dgvDocs.Columns.RemoveAt(5);
                dgvDocs.Columns.RemoveAt(4);
                dgvDocs.Columns.RemoveAt(3);
                dgvDocs.Columns.RemoveAt(2);
                dgvDocs.Columns.RemoveAt(1);
                dgvDocs.Columns.RemoveAt(0);
                dgvDocs.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvDocs.ReadOnly = true;
                //Obtener los documentos 
                String SP = "SP_GetDocsEntregaMensaje";
                // The ClsDatos helper receives the parameter list and values as strings, with the
                // document id joined into the text.
                DataTable Desglose = datos.GetDataTable(SP, "@Id_Doc", "@Id_Doc=" + idDoc + "", sEmpresa);
                if (Desglose != null && Desglose.Rows.Count > 0)
                {
                    //Mostrar la infomración 
                    dgvDocs.DataSource = Desglose;
                    //Configurar el ancho de las columnas del grid
                    dgvDocs.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    // Indexes 0 to 6 are the columns built from the procedure result; column 1
                    // takes the leftover width, the rest fit their contents.
                    dgvDocs.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dgvDocs.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    dgvDocs.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    dgvDocs.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    dgvDocs.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    dgvDocs.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    //Obtener la fecha y el total 
                    SP = "SP_GetDocsEntregaPendiente";
                    // Runs only when the first query returned rows; its first row supplies the
                    // header and total.
                    Desglose = datos.GetDataTable(SP, "@Id_Doc", "@Pendiente,@Id_Doc=" + idDoc, sEmpresa);
                    if (Desglose != null && Desglose.Rows.Count > 0)
                    {
                        lbFecha.Text = Desglose.Rows[0]["Serie_doc"].ToString() + " " + Desglose.Rows[0]["Folio_doc"].ToString();
                        // N2 gives two decimals with group separators, so 1234.5 shows as 1,234.50
                        // under a culture using commas and points.
                        lbMensaje.Text = "Total: " + double.Parse(Desglose.Rows[0]["Importe_doc"].ToString()).ToString("N2");
                    }
                }
            }
        }
        /// <summary>
        /// Metodo utilizado para obtener los documentos 
        /// </summary>
        private void GetDocs()
        {
            List<_mdtl> Resultados = new List<_mdtl>();
            // Any sTipo other than 1 or 2 leaves the list empty, so the grid stays unbound.
            switch (sTipo)
            {
                case 1:
                    /*Seleccionados*/
                    Resultados = datos.DocumentosEntrega(sEmpresa, sFecha, sEstatus);
                    // The Excel panel is shown only for tipo 1, so the export is reachable only
                    // from that mode.
                    pnlExcel.Visible = true;
                    break;
                case 2:
                    /*Agendados*/
                    Resultados = datos.DocumentosAgendados(sEmpresa, sFecha, sMoneda);
                    break;
            }

            if (Resultados.Count > 0)
            {
                // Only the first result's table is bound; a null or empty table leaves the grid
                // unchanged.
                if (Resultados[0].datos != null && Resultados[0].datos.Rows.Count > 0)
                {
                    dgvDocs.DataSource = Resultados[0].datos;
                }
            }
        }
        /// <summary>
        /// Evento para generar el excel 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GeneraExcel(object sender, EventArgs e)
        {
            if (dgvDocs.Rows.Count > 0)
            {
                // The picture and the label share this handler, so both are disabled to block a
                // second export while one runs.
                picExportar.Enabled = false;
                lblTitulo.Enabled = false;
                ClsGeneraEdoCuenta GeneraExcel = new ClsGeneraEdoCuenta();
                // The cast expects the grid to be bound to a DataTable, as both load paths do.
                DataTable Datos = (DataTable)dgvDocs.DataSource;
                GeneraExcel.ListaDocumentosExcel(Datos, lbFecha.Text, sNomEmpresa);
                picExportar.Enabled = true;
                lblTitulo.Enabled = true;
            }
        }
    }
}
