/*
 * Defines the fields and constructor of a borderless Windows Forms screen for scheduling, with
 * grids for agendas, calendar days, documents and client search. The constructor runs the designer
 * setup first, then takes the window icon from the first entry that ControlCompilado.acceso()
 * returns. It then copies every parameter into a field: company and date-format settings, minimum
 * amounts, per-screen permission flags and mail settings. Fields are filled only at construction,
 * apart from the agentCb property, which reads the tscbAgentes combo's current selection each time
 * it is accessed. The remaining fields are control references and working state that start at
 * fixed defaults.
 */
using EnvioEstadoCuenta.Clases;
using EnvioEstadoCuenta.ConfigGlobal;
using EnvioEstadoCuenta.CustomControls;
using EnvioEstadoCuenta.Modelos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Forms;


namespace EnvioEstadoCuenta
{
    public partial class FrmAgendar : Form
    {   

        #region instancias   

        /// <summary>
        /// Each helper object is created by field initializers when the form is constructed, so
        /// every FrmAgendar instance gets its own copies rather than sharing them.
        /// </summary>
        ClsDatos datos = new ClsDatos();
        EnvioFacturas EF = new EnvioFacturas();
        /// <summary>
        /// Unlike the neighbouring fields it has no initializer, so it stays null; the constructor
        /// does not assign or open it.
        /// </summary>
        SqlConnection conexion;
        clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();

        /// <summary>
        /// Both lists start empty for each new form.
        /// </summary>
        List<MCalendario> calAux = new List<MCalendario>();
        List<string> pathsExcel = new List<string>();
        #endregion

        #region globales

        /// <summary>
        /// Public fields, so code holding the form can read or overwrite them after construction;
        /// the constructor fills each one from the parameter with the matching name and a trailing
        /// 1.
        /// </summary>
        public int idUsuario;
        public string formatoFecha;
        public string formatoFechaPC;
        public string bd;
        public string empresa;
        public string nomEmpresa;
        public string rutaEmp;
        public int idEmpresas;
        public bool bPermisos;
        public int codAlt;
        public string campoExtra;
        public int docNoTim;
        /// <summary>
        /// The zero initializers are replaced in the constructor by importeMin and importeMinExt,
        /// so the defaults only show if a field is read before the constructor body runs.
        /// </summary>
        public double minImp = 0;
        public double minImpExt = 0;

        /// <summary>
        /// The constructor does not touch these three, so they keep -1 and empty strings until
        /// assigned. The -1 for idCliente cannot collide with a real identity value only if those
        /// are non-negative.
        /// </summary>
        public int idCliente = -1;
        public string ccodigoC = "";
        public string razon = "";

        /// <summary>
        /// These are private copies of the server, port, password and SSL values passed to the
        /// constructor, readable only from inside the form.
        /// </summary>
        private string correoG = "", servidorG = "";
        private int puertoG = 0;
        private string passwordG = "";
        private bool sslG = false;

        /// <summary>
        /// Field initializers run before the constructor body, so these capture the year and month
        /// at the moment the form is created. A form created during March gets mes = 3, and that
        /// value does not advance on its own while the form stays open.
        /// </summary>
        private int anio = DateTime.Now.Year;
        private int mes = DateTime.Now.Month;
        /// <summary>
        /// -1 is not a valid DataGridView row index, so a value of -1 can be told apart from any
        /// real row.
        /// </summary>
        private int currentRow = -1, beforeRow = -1;
        /// <summary>
        /// Created with the form but not placed in any container here, so it is not visible until
        /// added to a control's Controls collection.
        /// </summary>
        private CheckBox headerCheckBox = new CheckBox();
        /// <summary>
        /// All four flags start false.
        /// </summary>
        private bool closinContextAg = false, closinContextCl = false, closinContextCo = false, closinContextEf = false;

        /// <summary>
        /// Of these flags, the constructor overwrites calendar, agendados, mAgendados, noAgendados,
        /// mNoAgendados, mReportes, envioEdoCta, generaEdoCta and envioFactura. bTodos, agenNoAgen
        /// and process keep their initial values, with agenNoAgen the only one starting true.
        /// </summary>
        private bool  
                    bTodos = false, 
                    agenNoAgen = true, 
                    calendar = false, 
                    agendados = false, 
                    mAgendados = false,
                    noAgendados = false,
                    mNoAgendados = false, 
                    mReportes = false,
                    envioEdoCta = false,
                    generaEdoCta = false,
                    envioFactura = false,
                    process=false;

        /// <summary>
        /// Both selections start at 0.
        /// </summary>
        private int conceptoSeleccionado = 0, 
                    plantillaSeleccionada = 0;

        private string reporteSeleccionado = "";

        /// <summary>
        /// Agente elegido en el menú de agentes (tscbAgentes); -1 cuando no hay ninguno.
        /// </summary>
        private (int idAgente, string nombre) agentCb =>
            (tscbAgentes.ComboBox.SelectedValue == null ? -1 : Convert.ToInt32(tscbAgentes.ComboBox.SelectedValue), tscbAgentes.ComboBox.Text);
        #endregion

        /// <summary>
        /// Starts as a DataTable with no columns or rows, so any reader must cope with an empty
        /// table before it is filled.
        /// </summary>
        private DataTable dtClientes = new DataTable();
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool IsRunning = false;
        /// <summary>
        /// Both colour settings start as empty strings.
        /// </summary>
        private string ColorFechaVig = "", ColorFechaVen = "";

        /// <summary>
        /// Receives the session and company context, the permission flags and the mail settings,
        /// and stores all of them in fields. Parameters whose names match a field are written
        /// through this., because otherwise the assignment would target the parameter itself. For
        /// example, this.agendados = agendados copies the argument into the field. The calendario
        /// parameter is stored in a field named calendar.
        /// </summary>
        public FrmAgendar(int idUsuario1, string formatoFecha1, string formatoFechaPC1, string bd1, string empresa1, string nomEmpresa, string rutaEmp1,
                               int idEmpresas1, bool bPermisos1, int codAlt1, string campoExtra1, int docNoTim1, double importeMin, double importeMinExt,
                               bool calendario, bool agendados, bool mAgendados, bool noAgendados, bool mNoAgendados, bool mReportes,
                               bool envioEdoCta, bool generaEdoCta, bool envioFactura, string correoG, string servidorG, int puertoG, string passwordG, bool sslG)
        {
            // Must come before any code that uses the designer-created controls. Because it runs
            // first, the Icon assigned a few lines below replaces any icon the designer set,
            // rather than the other way round.
            InitializeComponent();
            //Icono
            ControlCompilado comp = new ControlCompilado();
            // The empty list is immediately replaced by the result of acceso(). If that result is
            // empty, infoModulos[0] throws ArgumentOutOfRangeException; if it is null, the indexer
            // throws NullReferenceException. Either way, construction of the form fails.
            List<InformacionControlLogin> infoModulos = new List<InformacionControlLogin>();
            infoModulos = comp.acceso();
            this.Icon = infoModulos[0].icomodulo;
            
            // Each assignment copies one argument; strings and the bool/int/double values are
            // stored as given.
            idUsuario = idUsuario1;
            formatoFecha = formatoFecha1;
            formatoFechaPC = formatoFechaPC1;
            bd = bd1;
            empresa = empresa1;
            this.nomEmpresa = nomEmpresa;
            rutaEmp = rutaEmp1;
            idEmpresas = idEmpresas1;
            bPermisos = bPermisos1;
            codAlt = codAlt1;
            campoExtra = campoExtra1;
            docNoTim = docNoTim1;
            minImp = importeMin;
            minImpExt = importeMinExt;

            calendar = calendario;
            this.agendados = agendados;
            this.mAgendados = mAgendados;
            this.noAgendados = noAgendados;
            this.mNoAgendados = mNoAgendados;
            this.mReportes = mReportes;
            this.envioEdoCta = envioEdoCta;
            this.generaEdoCta = generaEdoCta;
            this.envioFactura = envioFactura;
            this.correoG = correoG;
            this.servidorG = servidorG;
            this.puertoG = puertoG;
            this.passwordG = passwordG;
            this.sslG = sslG;
            // With no border style the form has no title bar or frame, so the operating system
            // gives no drag bar, resize edges or caption buttons for it.
            this.FormBorderStyle = FormBorderStyle.None;
         
        }

        #region Contacto seleccionado    
        /// <summary>
        /// Both permissions start false. IdCliente is a string and is separate from the int field
        /// idCliente; the two names differ only in letter case.
        /// </summary>
        private bool PermisoAccesoYlecturaContacto =false, PermisoModificarContacto = false;
        private string IdCliente = "";
        #endregion

        #region controles
        /// <summary>
        /// Starts null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TabControl tabAgenda;
        private TabPage tbAgendado;
        private GroupBox gpBox1;
        private GroupBox gpBox2;
        private PictureBox picIco;
        private PictureBox pictureBox2;
        private Label lblAgregaAgente;
        private PictureBox picClas;
        private Label lblAgregaClasificaciones;
        private ContextMenuStrip cmsAgentes;
        private ToolStripComboBox tscbAgentes;
        public ContextMenuStrip cmsClasificaciones;
        private ContextMenuStrip cmsContacto;
        private ToolStripTextBox tstxbContNom;
        private ToolStripSeparator tssDivider3;
        private ToolStripMenuItem tsmiGuardado;
        private Label lblAgregaCont;
        private ToolStripMenuItem tsmiSalir;
        private Label lblAbrirGenerarEstado;
        private PictureBox picAbrirGenerarEstado;
        private Label lblEnviarEstado;
        private PictureBox picEnviarEstado;
        private Label lblReagendar;
        private PictureBox picReagendar;
        private Label label5;
        private Label lblEnviarFactura;
        private PictureBox picEnviarFactura;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmCerrar;
        /// <summary>
        /// Uses the project's CustomDataGridView type, as do the calendar and document grids, while
        /// dgvClientes further down is a plain DataGridView.
        /// </summary>
        private CustomDataGridView cdgvAgendados;
        private Label lblBuscarClientes;
        private PictureBox picBusca;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmiSalirAgente;
        private ToolStripMenuItem tsmiBuscarAgente;
        /// <summary>
        /// Six classification combos, matching in count the cls1 to cls6 columns of the client
        /// grid.
        /// </summary>
        private ToolStripComboBox tscbClas1;
        private ToolStripComboBox tscbClas2;
        private ToolStripComboBox tscbClas3;
        private ToolStripComboBox tscbClas4;
        private ToolStripComboBox tscbClas5;
        private ToolStripComboBox tscbClas6;
        private ToolStripMenuItem tsmiFiltro;
        private Label label15;
        private TextBox txtCliente;
        private CheckBox chkMisAgendados;
        private Label lb11;
        private Label label9;
        private Label label13;
        private CheckBox chkAgCUnidades;
        private Label label12;
        private CheckBox chkAgCFecha;
        private Label label11;
        private CheckBox chkAgCPendiente;
        private Label label10;
        private CheckBox chkAgCMoneda;
        private Label label8;
        private CheckBox chkAgCPromesa;
        private Label label1;
        private CheckBox chkAgCVence;
        private Label label14;
        private DateTimePicker dtpFecha;
        private ToolStripSeparator tssDivider1;
        private ToolStripTextBox tstxbCorreo;
        private ToolStripSeparator tssDivider2;
        private ToolStripTextBox tstbxTelefono;
        private ToolStripSeparator toolStripSeparator3;
        private GroupBox gpBox3;
        private Label label7;
        private Label lblDocumentos;
        private Label lblTotalDoc;
        private Label label16;
        private Label label17;
        private Label lblTotalPendiente;
        private RadioButton rbNoAgendados;
        private RadioButton rbAgendados;
        private ContextMenuToolStripTextBox cmstbxNota;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private Label label4;
        private PictureBox pictureBox4;
        private TabPage tbCalendario;
        private Label lblFecha;
        private Panel panel30;
        private Label label24;
        private Panel panel31;
        private ComboBox cmbMonedas;
        private Panel panel32;
        private Label label25;
        private PictureBox pictureBox10;
        private Panel panel33;
        private Label lblRefrescar;
        private PictureBox pictureBox11;
        private Panel panel34;
        private Label lblSiguiente;
        private PictureBox picAdelante;
        private Panel panel35;
        private Label lblAtras;
        private PictureBox picAtras;
        /// <summary>
        /// Its seven day columns are declared Sunday to Saturday, the same order as .NET's
        /// DayOfWeek values 0 to 6.
        /// </summary>
        private CustomDataGridView cdgvCalendario;
        private Panel pnlReporte;
        private Label lblGenerarReporte;
        private PictureBox pictureBox6;
        /// <summary>
        /// One of four BackgroundWorker fields. Work in their DoWork handlers runs off the UI
        /// thread, so control updates from there must go through ReportProgress, RunWorkerCompleted
        /// or Invoke.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwGenerarEdo;
        /// <summary>
        /// The panel and the bar inside it are kept as separate fields, so a message label and a
        /// progress bar can be shown together.
        /// </summary>
        private Panel pnlProgresBar;
        private Label lblMensajeProgress;
        private ProgressBar pbEspera;
        private ContextMenuStrip cmsEnvioFacturas;
        /// <summary>
        /// Three customer-mail items and three agent-mail items, followed by separators and the
        /// send and exit entries of this menu.
        /// </summary>
        private ToolStripMenuItem tsmiCorreo1;
        private ToolStripMenuItem tsmiCorreo2;
        private ToolStripMenuItem tsmiCorreo3;
        private ToolStripMenuItem tsmiCorreoAg1;
        private ToolStripMenuItem tsmiCorreoAg2;
        private ToolStripMenuItem tsmiCorreoAg3;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem tsmiEnviarF;
        private ToolStripMenuItem tsmiSalirEf;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Declared Sunday first, which matches DayOfWeek.Sunday = 0. The position of cMiercoles
        /// corresponds to DayOfWeek.Wednesday = 3.
        /// </summary>
        private DataGridViewTextBoxColumn cDomingo;
        private DataGridViewTextBoxColumn cLunes;
        private DataGridViewTextBoxColumn cMartes;
        private DataGridViewTextBoxColumn cMiercoles;
        private DataGridViewTextBoxColumn cJueves;
        private DataGridViewTextBoxColumn cViernes;
        private DataGridViewTextBoxColumn cSabado;
        private Label lblAplicar;
        private PictureBox picAplicar;
        /// <summary>
        /// Second BackgroundWorker; the same UI-thread rule as bgwGenerarEdo applies.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwReporte;
        private CustomPanel cpnCont;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel7;
        private TableLayoutPanel tableLayoutPanel8;
        private TableLayoutPanel tableLayoutPanel9;
        private TableLayoutPanel tableLayoutPanel10;
        private TableLayoutPanel tableLayoutPanel11;
        private TableLayoutPanel tableLayoutPanel12;
        private TextBox rtbComentario;
        /// <summary>
        /// Third and fourth BackgroundWorkers; the same UI-thread rule applies to both.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwReportePromesa;
        private System.ComponentModel.BackgroundWorker bgwBuscar;
        private Panel PanelLeyendaFacturaVencida;
        private CustomDataGridView cdgvDocumentosAg;
        private Panel PanelLeyendaFacturaVigente;
        private Label LblLeyendaFactura;
        private Label LblLeyendaFacturaVencida;
        private TableLayoutPanel tableLayoutPanel13;
        private ToolTip TtipColores;
        private ContextMenuStrip CmsContactos;
        private ToolStripMenuItem contactosDelClienteToolStripMenuItem;
        private ToolStripMenuItem contactosDeCobranzaToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem salirToolStripMenuItem;
        /// <summary>
        /// Columns of the scheduled-clients grid, from identity and code through classifications,
        /// mail addresses and currencies to the last promise.
        /// </summary>
        private DataGridViewTextBoxColumn cIdCliente;
        private DataGridViewTextBoxColumn cCodigoCliente;
        private DataGridViewTextBoxColumn cTextoCliente;
        private DataGridViewTextBoxColumn cIdAgente;
        private DataGridViewTextBoxColumn cCliente;
        private DataGridViewTextBoxColumn cPendiente;
        private DataGridViewTextBoxColumn cls1;
        private DataGridViewTextBoxColumn cls2;
        private DataGridViewTextBoxColumn cls3;
        private DataGridViewTextBoxColumn cls4;
        private DataGridViewTextBoxColumn cls5;
        private DataGridViewTextBoxColumn cls6;
        private DataGridViewTextBoxColumn cCorreo1;
        private DataGridViewTextBoxColumn cCorreo2;
        private DataGridViewTextBoxColumn cCorreo3;
        private DataGridViewTextBoxColumn cTextoExt1;
        private DataGridViewTextBoxColumn cTextoExt2;
        private DataGridViewTextBoxColumn cTextoExt3;
        private DataGridViewTextBoxColumn cRfc;
        private DataGridViewTextBoxColumn cMoneda1;
        private DataGridViewTextBoxColumn cMoneda2;
        private DataGridViewTextBoxColumn cUltimaPromesa;
        private CheckBox ChkNuevaFecha;
        private TableLayoutPanel tableLayoutPanel14;
        private DataGridViewTextBoxColumn cIdDocumento;
        /// <summary>
        /// The only checkbox column among the document columns. Its cell values come back as
        /// object, so code reading them needs a cast or a Convert call.
        /// </summary>
        private DataGridViewCheckBoxColumn seleccion;
        private DataGridViewTextBoxColumn cConceptoDocumento;
        private DataGridViewTextBoxColumn cSerieFolio;
        private DataGridViewTextBoxColumn cFechaFact;
        private DataGridViewTextBoxColumn cVence;
        private DataGridViewTextBoxColumn cPromesa;
        private DataGridViewTextBoxColumn cMoneda;
        private DataGridViewTextBoxColumn cTotal;
        private DataGridViewTextBoxColumn cUnidades;
        private DataGridViewTextBoxColumn cPendienteDocumento;
        private DataGridViewTextBoxColumn cemail1;
        private DataGridViewTextBoxColumn cemail2;
        private DataGridViewTextBoxColumn cemail3;
        private DataGridViewTextBoxColumn ccorreoext1;
        private DataGridViewTextBoxColumn ccorreoext2;
        private DataGridViewTextBoxColumn ccorreoext3;
        private DataGridViewTextBoxColumn cemailag1;
        private DataGridViewTextBoxColumn cemailag2;
        private DataGridViewTextBoxColumn cemailag3;
        private DataGridViewTextBoxColumn cFechaPromesa;
        private DataGridViewTextBoxColumn cComentario;
        private DataGridViewTextBoxColumn cseriedocumento;
        private DataGridViewTextBoxColumn cfolio;
        private DataGridViewTextBoxColumn ccodigoconcepto;
        private DataGridViewTextBoxColumn cidconceptodocumento;
        private DataGridViewTextBoxColumn cPlantilla;
        private CheckBox chkbIncluirR;
        private ContextMenuStrip contextMenuStrip1;
        private TabPage TabBusqueda;
        private Label lblMensaje;
        /// <summary>
        /// A plain DataGridView, unlike the CustomDataGridView grids above, so it lacks anything
        /// that custom type adds.
        /// </summary>
        private DataGridView dgvClientes;
        /// <summary>
        /// Public, unlike most controls here, so code outside the form can reach the search box
        /// directly.
        /// </summary>
        public TextBox txtBuscar;
        private DataGridViewTextBoxColumn col1;
        private DataGridViewTextBoxColumn col2;
        private DataGridViewTextBoxColumn col3;
        private DataGridViewTextBoxColumn col4;
        private DataGridViewTextBoxColumn cnombrecalle;
        private DataGridViewTextBoxColumn ctextoextra;
        private DataGridViewTextBoxColumn contactos;
        private DataGridViewTextBoxColumn CMAIL1;
        private DataGridViewTextBoxColumn CMAIL2;
        private DataGridViewTextBoxColumn CMAIL3;
        private DataGridViewTextBoxColumn NomCon;
        private DataGridViewTextBoxColumn EmailCon;
        private DataGridViewTextBoxColumn ea1;
        private DataGridViewTextBoxColumn ea2;
        private DataGridViewTextBoxColumn ea3;
        private DataGridViewTextBoxColumn te4obv;
        #endregion
    }
}
