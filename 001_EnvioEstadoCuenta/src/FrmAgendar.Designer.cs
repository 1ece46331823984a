// Parte de diseñador de FrmAgendar: crea los controles que usa su código y les conecta sus manejadores.
namespace EnvioEstadoCuenta
{
    partial class FrmAgendar
    {
        private System.Windows.Forms.Label lblImporteVencido;
        private System.Windows.Forms.Label lblImporteActual;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAliasCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAliasClienteAux;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRazonSocial;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCodAlt;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIdClienteTexto;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDocNoTimbrado;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNuevaFecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn cComentarioGuardado;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cSelctAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIdEstatusDoc;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIdClienteDoc;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabAgenda = new System.Windows.Forms.TabControl();
            this.tbAgendado = new System.Windows.Forms.TabPage();
            this.gpBox1 = new System.Windows.Forms.GroupBox();
            this.gpBox2 = new System.Windows.Forms.GroupBox();
            this.picIco = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblAgregaAgente = new System.Windows.Forms.Label();
            this.picClas = new System.Windows.Forms.PictureBox();
            this.lblAgregaClasificaciones = new System.Windows.Forms.Label();
            this.cmsAgentes = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tscbAgentes = new System.Windows.Forms.ToolStripComboBox();
            this.cmsClasificaciones = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsContacto = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tstxbContNom = new System.Windows.Forms.ToolStripTextBox();
            this.tssDivider3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiGuardado = new System.Windows.Forms.ToolStripMenuItem();
            this.lblAgregaCont = new System.Windows.Forms.Label();
            this.tsmiSalir = new System.Windows.Forms.ToolStripMenuItem();
            this.lblAbrirGenerarEstado = new System.Windows.Forms.Label();
            this.picAbrirGenerarEstado = new System.Windows.Forms.PictureBox();
            this.lblEnviarEstado = new System.Windows.Forms.Label();
            this.picEnviarEstado = new System.Windows.Forms.PictureBox();
            this.lblReagendar = new System.Windows.Forms.Label();
            this.picReagendar = new System.Windows.Forms.PictureBox();
            this.lblEnviarFactura = new System.Windows.Forms.Label();
            this.picEnviarFactura = new System.Windows.Forms.PictureBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmCerrar = new System.Windows.Forms.ToolStripMenuItem();
            this.cdgvAgendados = new EnvioEstadoCuenta.CustomControls.CustomDataGridView();
            this.lblBuscarClientes = new System.Windows.Forms.Label();
            this.picBusca = new System.Windows.Forms.PictureBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSalirAgente = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBuscarAgente = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbClas1 = new System.Windows.Forms.ToolStripComboBox();
            this.tscbClas2 = new System.Windows.Forms.ToolStripComboBox();
            this.tscbClas3 = new System.Windows.Forms.ToolStripComboBox();
            this.tscbClas4 = new System.Windows.Forms.ToolStripComboBox();
            this.tscbClas5 = new System.Windows.Forms.ToolStripComboBox();
            this.tscbClas6 = new System.Windows.Forms.ToolStripComboBox();
            this.tsmiFiltro = new System.Windows.Forms.ToolStripMenuItem();
            this.label15 = new System.Windows.Forms.Label();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.chkMisAgendados = new System.Windows.Forms.CheckBox();
            this.chkAgCUnidades = new System.Windows.Forms.CheckBox();
            this.chkAgCFecha = new System.Windows.Forms.CheckBox();
            this.chkAgCPendiente = new System.Windows.Forms.CheckBox();
            this.chkAgCMoneda = new System.Windows.Forms.CheckBox();
            this.chkAgCPromesa = new System.Windows.Forms.CheckBox();
            this.chkAgCVence = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.dtpFecha = new System.Windows.Forms.DateTimePicker();
            this.tssDivider1 = new System.Windows.Forms.ToolStripSeparator();
            this.tstxbCorreo = new System.Windows.Forms.ToolStripTextBox();
            this.tssDivider2 = new System.Windows.Forms.ToolStripSeparator();
            this.tstbxTelefono = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.gpBox3 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblDocumentos = new System.Windows.Forms.Label();
            this.lblTotalDoc = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblTotalPendiente = new System.Windows.Forms.Label();
            this.rbNoAgendados = new System.Windows.Forms.RadioButton();
            this.rbAgendados = new System.Windows.Forms.RadioButton();
            this.cmstbxNota = new EnvioEstadoCuenta.CustomControls.ContextMenuToolStripTextBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.tbCalendario = new System.Windows.Forms.TabPage();
            this.lblFecha = new System.Windows.Forms.Label();
            this.panel30 = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbMonedas = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.lblRefrescar = new System.Windows.Forms.Label();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.lblSiguiente = new System.Windows.Forms.Label();
            this.picAdelante = new System.Windows.Forms.PictureBox();
            this.lblAtras = new System.Windows.Forms.Label();
            this.picAtras = new System.Windows.Forms.PictureBox();
            this.cdgvCalendario = new EnvioEstadoCuenta.CustomControls.CustomDataGridView();
            this.pnlReporte = new System.Windows.Forms.Panel();
            this.lblGenerarReporte = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.bgwGenerarEdo = new System.ComponentModel.BackgroundWorker();
            this.pnlProgresBar = new System.Windows.Forms.Panel();
            this.lblMensajeProgress = new System.Windows.Forms.Label();
            this.pbEspera = new System.Windows.Forms.ProgressBar();
            this.cmsEnvioFacturas = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCorreo1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCorreo2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCorreo3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCorreoAg1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCorreoAg2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCorreoAg3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEnviarF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSalirEf = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.cDomingo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cLunes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMartes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMiercoles = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cJueves = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cViernes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSabado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblAplicar = new System.Windows.Forms.Label();
            this.picAplicar = new System.Windows.Forms.PictureBox();
            this.bgwReporte = new System.ComponentModel.BackgroundWorker();
            this.rtbComentario = new System.Windows.Forms.TextBox();
            this.bgwReportePromesa = new System.ComponentModel.BackgroundWorker();
            this.bgwBuscar = new System.ComponentModel.BackgroundWorker();
            this.PanelLeyendaFacturaVencida = new System.Windows.Forms.Panel();
            this.cdgvDocumentosAg = new EnvioEstadoCuenta.CustomControls.CustomDataGridView();
            this.PanelLeyendaFacturaVigente = new System.Windows.Forms.Panel();
            this.LblLeyendaFactura = new System.Windows.Forms.Label();
            this.LblLeyendaFacturaVencida = new System.Windows.Forms.Label();
            this.TtipColores = new System.Windows.Forms.ToolTip(this.components);
            this.CmsContactos = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contactosDelClienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactosDeCobranzaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.salirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cIdCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCodigoCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTextoCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIdAgente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPendiente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cls1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cls2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cls3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cls4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cls5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cls6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCorreo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCorreo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCorreo3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTextoExt1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTextoExt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTextoExt3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRfc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMoneda1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMoneda2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUltimaPromesa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChkNuevaFecha = new System.Windows.Forms.CheckBox();
            this.cIdDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.seleccion = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cConceptoDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSerieFolio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFechaFact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cVence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPromesa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMoneda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUnidades = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPendienteDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cemail1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cemail2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cemail3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ccorreoext1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ccorreoext2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ccorreoext3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cemailag1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cemailag2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cemailag3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFechaPromesa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cComentario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cseriedocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cfolio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ccodigoconcepto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cidconceptodocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPlantilla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkbIncluirR = new System.Windows.Forms.CheckBox();
            this.TabBusqueda = new System.Windows.Forms.TabPage();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.dgvClientes = new System.Windows.Forms.DataGridView();
            this.txtBuscar = new System.Windows.Forms.TextBox();
            this.col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cnombrecalle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctextoextra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CMAIL1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CMAIL2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CMAIL3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NomCon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmailCon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ea1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ea2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ea3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.te4obv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblImporteVencido = new System.Windows.Forms.Label();
            this.lblImporteActual = new System.Windows.Forms.Label();
            this.cAliasCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAliasClienteAux = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRazonSocial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCodAlt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIdClienteTexto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDocNoTimbrado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNuevaFecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cComentarioGuardado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSelctAll = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cIdEstatusDoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIdClienteDoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuspendLayout();
            //
            // tabAgenda
            //
            this.tabAgenda.Name = "tabAgenda";
            this.tabAgenda.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // tbAgendado
            //
            this.tbAgendado.Name = "tbAgendado";
            this.tbAgendado.Text = "Agenda";
            this.tbAgendado.Location = new System.Drawing.Point(8, 8);
            this.tbAgendado.Size = new System.Drawing.Size(200, 100);
            //
            // gpBox1
            //
            this.gpBox1.Name = "gpBox1";
            this.gpBox1.Location = new System.Drawing.Point(8, 6);
            this.gpBox1.Size = new System.Drawing.Size(1320, 96);
            this.gpBox1.Text = "Clientes";
            //
            // gpBox2
            //
            this.gpBox2.Name = "gpBox2";
            this.gpBox2.Location = new System.Drawing.Point(656, 108);
            this.gpBox2.Size = new System.Drawing.Size(672, 380);
            this.gpBox2.Text = "Documentos";
            //
            // picIco
            //
            this.picIco.Name = "picIco";
            this.picIco.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picIco.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picIco.Location = new System.Drawing.Point(8, 8);
            this.picIco.Size = new System.Drawing.Size(24, 24);
            //
            // pictureBox2
            //
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Location = new System.Drawing.Point(38, 8);
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            //
            // lblAgregaAgente
            //
            this.lblAgregaAgente.Name = "lblAgregaAgente";
            this.lblAgregaAgente.Text = "Agentes";
            this.lblAgregaAgente.Size = new System.Drawing.Size(100, 24);
            this.lblAgregaAgente.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAgregaAgente.Location = new System.Drawing.Point(68, 8);
            //
            // picClas
            //
            this.picClas.Name = "picClas";
            this.picClas.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picClas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClas.Location = new System.Drawing.Point(174, 8);
            this.picClas.Size = new System.Drawing.Size(24, 24);
            //
            // lblAgregaClasificaciones
            //
            this.lblAgregaClasificaciones.Name = "lblAgregaClasificaciones";
            this.lblAgregaClasificaciones.Text = "Clasificaciones";
            this.lblAgregaClasificaciones.Size = new System.Drawing.Size(100, 24);
            this.lblAgregaClasificaciones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAgregaClasificaciones.Location = new System.Drawing.Point(204, 8);
            //
            // cmsAgentes
            //
            this.cmsAgentes.Name = "cmsAgentes";
            //
            // tscbAgentes
            //
            this.tscbAgentes.Name = "tscbAgentes";
            //
            // cmsClasificaciones
            //
            this.cmsClasificaciones.Name = "cmsClasificaciones";
            //
            // cmsContacto
            //
            this.cmsContacto.Name = "cmsContacto";
            //
            // tstxbContNom
            //
            this.tstxbContNom.Name = "tstxbContNom";
            //
            // tssDivider3
            //
            this.tssDivider3.Name = "tssDivider3";
            //
            // tsmiGuardado
            //
            this.tsmiGuardado.Name = "tsmiGuardado";
            this.tsmiGuardado.Text = "Guardar";
            //
            // lblAgregaCont
            //
            this.lblAgregaCont.Name = "lblAgregaCont";
            this.lblAgregaCont.Text = "Contacto";
            this.lblAgregaCont.Size = new System.Drawing.Size(100, 24);
            this.lblAgregaCont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAgregaCont.Location = new System.Drawing.Point(310, 8);
            //
            // tsmiSalir
            //
            this.tsmiSalir.Name = "tsmiSalir";
            this.tsmiSalir.Text = "Salir";
            //
            // lblAbrirGenerarEstado
            //
            this.lblAbrirGenerarEstado.Name = "lblAbrirGenerarEstado";
            this.lblAbrirGenerarEstado.Text = "Generar Estado de Cuenta";
            this.lblAbrirGenerarEstado.Size = new System.Drawing.Size(160, 24);
            this.lblAbrirGenerarEstado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAbrirGenerarEstado.Location = new System.Drawing.Point(8, 8);
            //
            // picAbrirGenerarEstado
            //
            this.picAbrirGenerarEstado.Name = "picAbrirGenerarEstado";
            this.picAbrirGenerarEstado.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAbrirGenerarEstado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAbrirGenerarEstado.Location = new System.Drawing.Point(174, 8);
            this.picAbrirGenerarEstado.Size = new System.Drawing.Size(24, 24);
            //
            // lblEnviarEstado
            //
            this.lblEnviarEstado.Name = "lblEnviarEstado";
            this.lblEnviarEstado.Text = "Enviar Estado de Cuenta";
            this.lblEnviarEstado.Size = new System.Drawing.Size(160, 24);
            this.lblEnviarEstado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEnviarEstado.Location = new System.Drawing.Point(204, 8);
            //
            // picEnviarEstado
            //
            this.picEnviarEstado.Name = "picEnviarEstado";
            this.picEnviarEstado.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEnviarEstado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picEnviarEstado.Location = new System.Drawing.Point(370, 8);
            this.picEnviarEstado.Size = new System.Drawing.Size(24, 24);
            //
            // lblReagendar
            //
            this.lblReagendar.Name = "lblReagendar";
            this.lblReagendar.Text = "Reagendar";
            this.lblReagendar.Size = new System.Drawing.Size(160, 24);
            this.lblReagendar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblReagendar.Location = new System.Drawing.Point(400, 8);
            //
            // picReagendar
            //
            this.picReagendar.Name = "picReagendar";
            this.picReagendar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picReagendar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picReagendar.Location = new System.Drawing.Point(566, 8);
            this.picReagendar.Size = new System.Drawing.Size(24, 24);
            //
            // lblEnviarFactura
            //
            this.lblEnviarFactura.Name = "lblEnviarFactura";
            this.lblEnviarFactura.Text = "Enviar Factura";
            this.lblEnviarFactura.Size = new System.Drawing.Size(160, 24);
            this.lblEnviarFactura.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEnviarFactura.Location = new System.Drawing.Point(596, 8);
            //
            // picEnviarFactura
            //
            this.picEnviarFactura.Name = "picEnviarFactura";
            this.picEnviarFactura.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEnviarFactura.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picEnviarFactura.Location = new System.Drawing.Point(762, 8);
            this.picEnviarFactura.Size = new System.Drawing.Size(24, 24);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            //
            // tsmCerrar
            //
            this.tsmCerrar.Name = "tsmCerrar";
            this.tsmCerrar.Text = "Cerrar";
            //
            // cdgvAgendados
            //
            this.cdgvAgendados.Name = "cdgvAgendados";
            this.cdgvAgendados.Location = new System.Drawing.Point(8, 108);
            this.cdgvAgendados.Size = new System.Drawing.Size(640, 380);
            this.cdgvAgendados.AllowUserToAddRows = false;
            this.cdgvAgendados.RowHeadersVisible = false;
            this.cdgvAgendados.ReadOnly = true;
            this.cdgvAgendados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.cdgvAgendados.AutoGenerateColumns = false;
            //
            // lblBuscarClientes
            //
            this.lblBuscarClientes.Name = "lblBuscarClientes";
            this.lblBuscarClientes.Text = "Buscar";
            this.lblBuscarClientes.Size = new System.Drawing.Size(100, 24);
            this.lblBuscarClientes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBuscarClientes.Location = new System.Drawing.Point(416, 8);
            //
            // picBusca
            //
            this.picBusca.Name = "picBusca";
            this.picBusca.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBusca.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBusca.Image = EnvioEstadoCuenta.Properties.Resources.Circle_Block;
            this.picBusca.Location = new System.Drawing.Point(522, 8);
            this.picBusca.Size = new System.Drawing.Size(24, 24);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            //
            // tsmiSalirAgente
            //
            this.tsmiSalirAgente.Name = "tsmiSalirAgente";
            this.tsmiSalirAgente.Text = "Salir";
            //
            // tsmiBuscarAgente
            //
            this.tsmiBuscarAgente.Name = "tsmiBuscarAgente";
            this.tsmiBuscarAgente.Text = "Buscar";
            //
            // tscbClas1
            //
            this.tscbClas1.Name = "tscbClas1";
            //
            // tscbClas2
            //
            this.tscbClas2.Name = "tscbClas2";
            //
            // tscbClas3
            //
            this.tscbClas3.Name = "tscbClas3";
            //
            // tscbClas4
            //
            this.tscbClas4.Name = "tscbClas4";
            //
            // tscbClas5
            //
            this.tscbClas5.Name = "tscbClas5";
            //
            // tscbClas6
            //
            this.tscbClas6.Name = "tscbClas6";
            //
            // tsmiFiltro
            //
            this.tsmiFiltro.Name = "tsmiFiltro";
            this.tsmiFiltro.Text = "Filtrar";
            //
            // label15
            //
            this.label15.Name = "label15";
            this.label15.Text = "Cliente:";
            this.label15.Size = new System.Drawing.Size(60, 20);
            this.label15.Location = new System.Drawing.Point(552, 8);
            //
            // txtCliente
            //
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.Location = new System.Drawing.Point(618, 8);
            this.txtCliente.Size = new System.Drawing.Size(180, 20);
            //
            // chkMisAgendados
            //
            this.chkMisAgendados.Name = "chkMisAgendados";
            this.chkMisAgendados.Text = "Mis agendados";
            this.chkMisAgendados.Location = new System.Drawing.Point(804, 8);
            this.chkMisAgendados.Size = new System.Drawing.Size(130, 20);
            //
            // chkAgCUnidades
            //
            this.chkAgCUnidades.Name = "chkAgCUnidades";
            this.chkAgCUnidades.Text = "Unidades";
            this.chkAgCUnidades.Size = new System.Drawing.Size(90, 20);
            this.chkAgCUnidades.Location = new System.Drawing.Point(792, 8);
            //
            // chkAgCFecha
            //
            this.chkAgCFecha.Name = "chkAgCFecha";
            this.chkAgCFecha.Text = "Fecha";
            this.chkAgCFecha.Size = new System.Drawing.Size(90, 20);
            this.chkAgCFecha.Location = new System.Drawing.Point(888, 8);
            //
            // chkAgCPendiente
            //
            this.chkAgCPendiente.Name = "chkAgCPendiente";
            this.chkAgCPendiente.Text = "Pendiente";
            this.chkAgCPendiente.Size = new System.Drawing.Size(90, 20);
            this.chkAgCPendiente.Location = new System.Drawing.Point(984, 8);
            //
            // chkAgCMoneda
            //
            this.chkAgCMoneda.Name = "chkAgCMoneda";
            this.chkAgCMoneda.Text = "Moneda";
            this.chkAgCMoneda.Size = new System.Drawing.Size(90, 20);
            this.chkAgCMoneda.Location = new System.Drawing.Point(1080, 8);
            //
            // chkAgCPromesa
            //
            this.chkAgCPromesa.Name = "chkAgCPromesa";
            this.chkAgCPromesa.Text = "Promesa";
            this.chkAgCPromesa.Size = new System.Drawing.Size(90, 20);
            this.chkAgCPromesa.Location = new System.Drawing.Point(1176, 8);
            //
            // chkAgCVence
            //
            this.chkAgCVence.Name = "chkAgCVence";
            this.chkAgCVence.Text = "Vence";
            this.chkAgCVence.Size = new System.Drawing.Size(90, 20);
            this.chkAgCVence.Location = new System.Drawing.Point(8, 38);
            //
            // label14
            //
            this.label14.Name = "label14";
            this.label14.Text = "Promesa:";
            this.label14.Location = new System.Drawing.Point(104, 38);
            this.label14.Size = new System.Drawing.Size(110, 20);
            //
            // dtpFecha
            //
            this.dtpFecha.Name = "dtpFecha";
            this.dtpFecha.Location = new System.Drawing.Point(220, 38);
            this.dtpFecha.Size = new System.Drawing.Size(180, 20);
            //
            // tssDivider1
            //
            this.tssDivider1.Name = "tssDivider1";
            //
            // tstxbCorreo
            //
            this.tstxbCorreo.Name = "tstxbCorreo";
            //
            // tssDivider2
            //
            this.tssDivider2.Name = "tssDivider2";
            //
            // tstbxTelefono
            //
            this.tstbxTelefono.Name = "tstbxTelefono";
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            //
            // gpBox3
            //
            this.gpBox3.Name = "gpBox3";
            this.gpBox3.Location = new System.Drawing.Point(8, 494);
            this.gpBox3.Size = new System.Drawing.Size(1320, 170);
            this.gpBox3.Text = "Acciones";
            //
            // label7
            //
            this.label7.Name = "label7";
            this.label7.Text = "Comentario:";
            this.label7.Location = new System.Drawing.Point(406, 38);
            this.label7.Size = new System.Drawing.Size(110, 20);
            //
            // lblDocumentos
            //
            this.lblDocumentos.Name = "lblDocumentos";
            this.lblDocumentos.Text = "Documentos";
            this.lblDocumentos.Location = new System.Drawing.Point(522, 38);
            this.lblDocumentos.Size = new System.Drawing.Size(110, 20);
            //
            // lblTotalDoc
            //
            this.lblTotalDoc.Name = "lblTotalDoc";
            this.lblTotalDoc.Text = "$0.00";
            this.lblTotalDoc.Location = new System.Drawing.Point(638, 38);
            this.lblTotalDoc.Size = new System.Drawing.Size(110, 20);
            //
            // label16
            //
            this.label16.Name = "label16";
            this.label16.Text = "Total:";
            this.label16.Location = new System.Drawing.Point(754, 38);
            this.label16.Size = new System.Drawing.Size(110, 20);
            //
            // label17
            //
            this.label17.Name = "label17";
            this.label17.Text = "Pendiente:";
            this.label17.Location = new System.Drawing.Point(870, 38);
            this.label17.Size = new System.Drawing.Size(110, 20);
            //
            // lblTotalPendiente
            //
            this.lblTotalPendiente.Name = "lblTotalPendiente";
            this.lblTotalPendiente.Text = "$0.00";
            this.lblTotalPendiente.Location = new System.Drawing.Point(986, 38);
            this.lblTotalPendiente.Size = new System.Drawing.Size(110, 20);
            //
            // rbNoAgendados
            //
            this.rbNoAgendados.Name = "rbNoAgendados";
            this.rbNoAgendados.Text = "Clientes No Agendados";
            this.rbNoAgendados.Location = new System.Drawing.Point(940, 8);
            this.rbNoAgendados.Size = new System.Drawing.Size(140, 20);
            //
            // rbAgendados
            //
            this.rbAgendados.Name = "rbAgendados";
            this.rbAgendados.Text = "Clientes Agendados";
            this.rbAgendados.Checked = true;
            this.rbAgendados.Location = new System.Drawing.Point(1086, 8);
            this.rbAgendados.Size = new System.Drawing.Size(140, 20);
            //
            // cmstbxNota
            //
            this.cmstbxNota.Name = "cmstbxNota";
            this.cmstbxNota.Size = new System.Drawing.Size(200, 100);
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            //
            // toolStripSeparator6
            //
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            //
            // toolStripSeparator7
            //
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            //
            // toolStripSeparator8
            //
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            //
            // label4
            //
            this.label4.Name = "label4";
            this.label4.Text = "Limpiar";
            this.label4.Size = new System.Drawing.Size(100, 24);
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.Location = new System.Drawing.Point(8, 38);
            //
            // pictureBox4
            //
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox4.Location = new System.Drawing.Point(114, 38);
            this.pictureBox4.Size = new System.Drawing.Size(24, 24);
            //
            // tbCalendario
            //
            this.tbCalendario.Name = "tbCalendario";
            this.tbCalendario.Text = "Calendario";
            this.tbCalendario.Location = new System.Drawing.Point(214, 8);
            this.tbCalendario.Size = new System.Drawing.Size(200, 100);
            //
            // lblFecha
            //
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Text = "";
            this.lblFecha.Size = new System.Drawing.Size(200, 24);
            this.lblFecha.Location = new System.Drawing.Point(8, 8);
            //
            // panel30
            //
            this.panel30.Name = "panel30";
            this.panel30.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel30.Size = new System.Drawing.Size(1320, 40);
            //
            // label24
            //
            this.label24.Name = "label24";
            this.label24.Text = "Moneda:";
            this.label24.Location = new System.Drawing.Point(214, 8);
            this.label24.Size = new System.Drawing.Size(110, 20);
            //
            // cmbMonedas
            //
            this.cmbMonedas.Name = "cmbMonedas";
            this.cmbMonedas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonedas.Location = new System.Drawing.Point(330, 8);
            this.cmbMonedas.Size = new System.Drawing.Size(180, 21);
            //
            // label25
            //
            this.label25.Name = "label25";
            this.label25.Text = "Exportar a Excel";
            this.label25.Location = new System.Drawing.Point(516, 8);
            this.label25.Size = new System.Drawing.Size(110, 20);
            //
            // pictureBox10
            //
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox10.Location = new System.Drawing.Point(632, 8);
            this.pictureBox10.Size = new System.Drawing.Size(24, 24);
            //
            // lblRefrescar
            //
            this.lblRefrescar.Name = "lblRefrescar";
            this.lblRefrescar.Text = "Refrescar";
            this.lblRefrescar.Location = new System.Drawing.Point(662, 8);
            this.lblRefrescar.Size = new System.Drawing.Size(110, 20);
            //
            // pictureBox11
            //
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox11.Location = new System.Drawing.Point(778, 8);
            this.pictureBox11.Size = new System.Drawing.Size(24, 24);
            //
            // lblSiguiente
            //
            this.lblSiguiente.Name = "lblSiguiente";
            this.lblSiguiente.Text = "Siguiente";
            this.lblSiguiente.Location = new System.Drawing.Point(808, 8);
            this.lblSiguiente.Size = new System.Drawing.Size(110, 20);
            //
            // picAdelante
            //
            this.picAdelante.Name = "picAdelante";
            this.picAdelante.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAdelante.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAdelante.Location = new System.Drawing.Point(924, 8);
            this.picAdelante.Size = new System.Drawing.Size(24, 24);
            //
            // lblAtras
            //
            this.lblAtras.Name = "lblAtras";
            this.lblAtras.Text = "Anterior";
            this.lblAtras.Location = new System.Drawing.Point(954, 8);
            this.lblAtras.Size = new System.Drawing.Size(110, 20);
            //
            // picAtras
            //
            this.picAtras.Name = "picAtras";
            this.picAtras.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAtras.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAtras.Location = new System.Drawing.Point(1070, 8);
            this.picAtras.Size = new System.Drawing.Size(24, 24);
            //
            // cdgvCalendario
            //
            this.cdgvCalendario.Name = "cdgvCalendario";
            this.cdgvCalendario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cdgvCalendario.AllowUserToAddRows = false;
            this.cdgvCalendario.RowHeadersVisible = false;
            this.cdgvCalendario.ReadOnly = true;
            this.cdgvCalendario.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.cdgvCalendario.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.cdgvCalendario.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            //
            // pnlReporte
            //
            this.pnlReporte.Name = "pnlReporte";
            this.pnlReporte.Size = new System.Drawing.Size(170, 30);
            this.pnlReporte.Location = new System.Drawing.Point(144, 38);
            //
            // lblGenerarReporte
            //
            this.lblGenerarReporte.Name = "lblGenerarReporte";
            this.lblGenerarReporte.Text = "Reporte de promesas";
            this.lblGenerarReporte.Size = new System.Drawing.Size(130, 24);
            this.lblGenerarReporte.Location = new System.Drawing.Point(8, 8);
            //
            // pictureBox6
            //
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox6.Location = new System.Drawing.Point(8, 38);
            this.pictureBox6.Size = new System.Drawing.Size(24, 24);
            //
            // bgwGenerarEdo
            //
            //
            // pnlProgresBar
            //
            this.pnlProgresBar.Name = "pnlProgresBar";
            this.pnlProgresBar.Location = new System.Drawing.Point(400, 250);
            this.pnlProgresBar.Size = new System.Drawing.Size(450, 90);
            this.pnlProgresBar.Visible = false;
            this.pnlProgresBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            //
            // lblMensajeProgress
            //
            this.lblMensajeProgress.Name = "lblMensajeProgress";
            this.lblMensajeProgress.Text = "Procesando...";
            this.lblMensajeProgress.Size = new System.Drawing.Size(420, 24);
            this.lblMensajeProgress.Location = new System.Drawing.Point(8, 8);
            //
            // pbEspera
            //
            this.pbEspera.Name = "pbEspera";
            this.pbEspera.Location = new System.Drawing.Point(8, 38);
            this.pbEspera.Size = new System.Drawing.Size(420, 20);
            //
            // cmsEnvioFacturas
            //
            this.cmsEnvioFacturas.Name = "cmsEnvioFacturas";
            //
            // tsmiCorreo1
            //
            this.tsmiCorreo1.Name = "tsmiCorreo1";
            this.tsmiCorreo1.Text = "Correo 1";
            //
            // tsmiCorreo2
            //
            this.tsmiCorreo2.Name = "tsmiCorreo2";
            this.tsmiCorreo2.Text = "Correo 2";
            //
            // tsmiCorreo3
            //
            this.tsmiCorreo3.Name = "tsmiCorreo3";
            this.tsmiCorreo3.Text = "Correo 3";
            //
            // tsmiCorreoAg1
            //
            this.tsmiCorreoAg1.Name = "tsmiCorreoAg1";
            this.tsmiCorreoAg1.Text = "Correo agente 1";
            //
            // tsmiCorreoAg2
            //
            this.tsmiCorreoAg2.Name = "tsmiCorreoAg2";
            this.tsmiCorreoAg2.Text = "Correo agente 2";
            //
            // tsmiCorreoAg3
            //
            this.tsmiCorreoAg3.Name = "tsmiCorreoAg3";
            this.tsmiCorreoAg3.Text = "Correo agente 3";
            //
            // toolStripSeparator9
            //
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            //
            // tsmiEnviarF
            //
            this.tsmiEnviarF.Name = "tsmiEnviarF";
            this.tsmiEnviarF.Text = "Enviar";
            //
            // tsmiSalirEf
            //
            this.tsmiSalirEf.Name = "tsmiSalirEf";
            this.tsmiSalirEf.Text = "Salir";
            //
            // toolStripSeparator10
            //
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            //
            // toolStripSeparator11
            //
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            //
            // toolStripSeparator12
            //
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            //
            // cDomingo
            //
            this.cDomingo.Name = "cDomingo";
            this.cDomingo.HeaderText = "Domingo";
            this.cDomingo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // cLunes
            //
            this.cLunes.Name = "cLunes";
            this.cLunes.HeaderText = "Lunes";
            this.cLunes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // cMartes
            //
            this.cMartes.Name = "cMartes";
            this.cMartes.HeaderText = "Martes";
            this.cMartes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // cMiercoles
            //
            this.cMiercoles.Name = "cMiercoles";
            this.cMiercoles.HeaderText = "Miércoles";
            this.cMiercoles.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // cJueves
            //
            this.cJueves.Name = "cJueves";
            this.cJueves.HeaderText = "Jueves";
            this.cJueves.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // cViernes
            //
            this.cViernes.Name = "cViernes";
            this.cViernes.HeaderText = "Viernes";
            this.cViernes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // cSabado
            //
            this.cSabado.Name = "cSabado";
            this.cSabado.HeaderText = "Sábado";
            this.cSabado.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // lblAplicar
            //
            this.lblAplicar.Name = "lblAplicar";
            this.lblAplicar.Text = "Aplicar";
            this.lblAplicar.Size = new System.Drawing.Size(160, 24);
            this.lblAplicar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAplicar.Location = new System.Drawing.Point(1102, 38);
            //
            // picAplicar
            //
            this.picAplicar.Name = "picAplicar";
            this.picAplicar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAplicar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAplicar.Location = new System.Drawing.Point(1268, 38);
            this.picAplicar.Size = new System.Drawing.Size(24, 24);
            //
            // bgwReporte
            //
            //
            // rtbComentario
            //
            this.rtbComentario.Name = "rtbComentario";
            this.rtbComentario.Multiline = true;
            this.rtbComentario.Size = new System.Drawing.Size(300, 40);
            this.rtbComentario.Location = new System.Drawing.Point(8, 68);
            //
            // bgwReportePromesa
            //
            //
            // bgwBuscar
            //
            //
            // PanelLeyendaFacturaVencida
            //
            this.PanelLeyendaFacturaVencida.Name = "PanelLeyendaFacturaVencida";
            this.PanelLeyendaFacturaVencida.Size = new System.Drawing.Size(20, 20);
            this.PanelLeyendaFacturaVencida.Location = new System.Drawing.Point(314, 68);
            //
            // cdgvDocumentosAg
            //
            this.cdgvDocumentosAg.Name = "cdgvDocumentosAg";
            this.cdgvDocumentosAg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cdgvDocumentosAg.AllowUserToAddRows = false;
            this.cdgvDocumentosAg.RowHeadersVisible = false;
            this.cdgvDocumentosAg.AutoGenerateColumns = false;
            //
            // PanelLeyendaFacturaVigente
            //
            this.PanelLeyendaFacturaVigente.Name = "PanelLeyendaFacturaVigente";
            this.PanelLeyendaFacturaVigente.Size = new System.Drawing.Size(20, 20);
            this.PanelLeyendaFacturaVigente.Location = new System.Drawing.Point(340, 68);
            //
            // LblLeyendaFactura
            //
            this.LblLeyendaFactura.Name = "LblLeyendaFactura";
            this.LblLeyendaFactura.Text = "Vigente";
            this.LblLeyendaFactura.Location = new System.Drawing.Point(366, 68);
            this.LblLeyendaFactura.Size = new System.Drawing.Size(110, 20);
            //
            // LblLeyendaFacturaVencida
            //
            this.LblLeyendaFacturaVencida.Name = "LblLeyendaFacturaVencida";
            this.LblLeyendaFacturaVencida.Text = "Vencida";
            this.LblLeyendaFacturaVencida.Location = new System.Drawing.Point(482, 68);
            this.LblLeyendaFacturaVencida.Size = new System.Drawing.Size(110, 20);
            //
            // TtipColores
            //
            //
            // CmsContactos
            //
            this.CmsContactos.Name = "CmsContactos";
            //
            // contactosDelClienteToolStripMenuItem
            //
            this.contactosDelClienteToolStripMenuItem.Name = "contactosDelClienteToolStripMenuItem";
            this.contactosDelClienteToolStripMenuItem.Text = "Contactos del cliente";
            //
            // contactosDeCobranzaToolStripMenuItem
            //
            this.contactosDeCobranzaToolStripMenuItem.Name = "contactosDeCobranzaToolStripMenuItem";
            this.contactosDeCobranzaToolStripMenuItem.Text = "Contactos de cobranza";
            //
            // toolStripSeparator13
            //
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            //
            // salirToolStripMenuItem
            //
            this.salirToolStripMenuItem.Name = "salirToolStripMenuItem";
            this.salirToolStripMenuItem.Text = "Salir";
            //
            // cIdCliente
            //
            this.cIdCliente.Name = "idCliente";
            this.cIdCliente.DataPropertyName = "ID";
            this.cIdCliente.HeaderText = "Id";
            this.cIdCliente.ReadOnly = true;
            //
            // cCodigoCliente
            //
            this.cCodigoCliente.Name = "ccodigoc";
            this.cCodigoCliente.DataPropertyName = "ID";
            this.cCodigoCliente.HeaderText = "Código";
            this.cCodigoCliente.Visible = false;
            this.cCodigoCliente.ReadOnly = true;
            //
            // cCliente
            //
            this.cCliente.Name = "nombreComercial";
            this.cCliente.DataPropertyName = "RS";
            this.cCliente.HeaderText = "Razón social";
            this.cCliente.ReadOnly = true;
            //
            // cRfc
            //
            this.cRfc.Name = "cRfc";
            this.cRfc.DataPropertyName = "CRFC";
            this.cRfc.HeaderText = "RFC";
            this.cRfc.ReadOnly = true;
            //
            // cTextoCliente
            //
            this.cTextoCliente.Name = "cTextoCliente";
            this.cTextoCliente.DataPropertyName = "CGLOSA";
            this.cTextoCliente.HeaderText = "Agente";
            this.cTextoCliente.ReadOnly = true;
            //
            // cIdAgente
            //
            this.cIdAgente.Name = "cDiaCobro";
            this.cIdAgente.DataPropertyName = "CDIACOB";
            this.cIdAgente.HeaderText = "Día de cobro";
            this.cIdAgente.ReadOnly = true;
            //
            // cPendiente
            //
            this.cPendiente.Name = "cIdClienteContacto";
            this.cPendiente.DataPropertyName = "ID";
            this.cPendiente.HeaderText = "Id contacto";
            this.cPendiente.Visible = false;
            this.cPendiente.ReadOnly = true;
            //
            // cUltimaPromesa
            //
            this.cUltimaPromesa.Name = "colDoUltCon";
            this.cUltimaPromesa.DataPropertyName = "CENVIO";
            this.cUltimaPromesa.HeaderText = "Último envío";
            this.cUltimaPromesa.ReadOnly = true;
            //
            // cls1
            //
            this.cls1.Name = "cUsuario";
            this.cls1.DataPropertyName = "USUARIO";
            this.cls1.HeaderText = "Usuario";
            this.cls1.ReadOnly = true;
            //
            // cls2
            //
            this.cls2.Name = "cEstatus";
            this.cls2.DataPropertyName = "ESTATUS";
            this.cls2.HeaderText = "Estatus";
            this.cls2.ReadOnly = true;
            //
            // cAliasCliente
            //
            this.cAliasCliente.Name = "Cliente alias";
            this.cAliasCliente.DataPropertyName = "ID";
            this.cAliasCliente.HeaderText = "Cliente alias";
            this.cAliasCliente.Visible = false;
            this.cAliasCliente.ReadOnly = true;
            //
            // cAliasClienteAux
            //
            this.cAliasClienteAux.Name = "Cliente alias auxiliar";
            this.cAliasClienteAux.DataPropertyName = "ID";
            this.cAliasClienteAux.HeaderText = "Cliente alias auxiliar";
            this.cAliasClienteAux.Visible = false;
            this.cAliasClienteAux.ReadOnly = true;
            //
            // cCodigo
            //
            this.cCodigo.Name = "Código";
            this.cCodigo.DataPropertyName = "ID";
            this.cCodigo.HeaderText = "Código";
            this.cCodigo.Visible = false;
            this.cCodigo.ReadOnly = true;
            //
            // cRazonSocial
            //
            this.cRazonSocial.Name = "Razón Social";
            this.cRazonSocial.DataPropertyName = "RS";
            this.cRazonSocial.HeaderText = "Razón Social";
            this.cRazonSocial.Visible = false;
            this.cRazonSocial.ReadOnly = true;
            //
            // cCodAlt
            //
            this.cCodAlt.Name = "CodAlt";
            this.cCodAlt.DataPropertyName = "CRFC";
            this.cCodAlt.HeaderText = "CodAlt";
            this.cCodAlt.Visible = false;
            this.cCodAlt.ReadOnly = true;
            //
            // cIdClienteTexto
            //
            this.cIdClienteTexto.Name = "IdCliente";
            this.cIdClienteTexto.DataPropertyName = "ID";
            this.cIdClienteTexto.HeaderText = "IdCliente";
            this.cIdClienteTexto.Visible = false;
            this.cIdClienteTexto.ReadOnly = true;
            //
            // cDocNoTimbrado
            //
            this.cDocNoTimbrado.Name = "DocNoTimbrado";
            this.cDocNoTimbrado.DataPropertyName = "ID";
            this.cDocNoTimbrado.HeaderText = "DocNoTimbrado";
            this.cDocNoTimbrado.Visible = false;
            this.cDocNoTimbrado.ReadOnly = true;
            //
            // ChkNuevaFecha
            //
            this.ChkNuevaFecha.Name = "ChkNuevaFecha";
            this.ChkNuevaFecha.Text = "Nueva fecha";
            this.ChkNuevaFecha.Location = new System.Drawing.Point(598, 68);
            this.ChkNuevaFecha.Size = new System.Drawing.Size(130, 20);
            //
            // cIdDocumento
            //
            this.cIdDocumento.Name = "cIdDocumento";
            this.cIdDocumento.DataPropertyName = "ID";
            this.cIdDocumento.HeaderText = "Id";
            this.cIdDocumento.Visible = false;
            this.cIdDocumento.ReadOnly = true;
            //
            // seleccion
            //
            this.seleccion.Name = "chAg";
            this.seleccion.HeaderText = "";
            this.seleccion.ReadOnly = false;
            //
            // cSerieFolio
            //
            this.cSerieFolio.Name = "cSerieFolio";
            this.cSerieFolio.DataPropertyName = "Folio";
            this.cSerieFolio.HeaderText = "Folio";
            this.cSerieFolio.ReadOnly = true;
            //
            // cConceptoDocumento
            //
            this.cConceptoDocumento.Name = "cRazonSocialDoc";
            this.cConceptoDocumento.DataPropertyName = "CRAZONSOCIAL";
            this.cConceptoDocumento.HeaderText = "Cliente";
            this.cConceptoDocumento.ReadOnly = true;
            //
            // cFechaFact
            //
            this.cFechaFact.Name = "colFecha";
            this.cFechaFact.DataPropertyName = "CFECHA";
            this.cFechaFact.HeaderText = "Fecha";
            this.cFechaFact.ReadOnly = true;
            //
            // cVence
            //
            this.cVence.Name = "colVenceD";
            this.cVence.DataPropertyName = "cvence";
            this.cVence.HeaderText = "Vence";
            this.cVence.ReadOnly = true;
            //
            // cPromesa
            //
            this.cPromesa.Name = "colP";
            this.cPromesa.DataPropertyName = "estatus";
            this.cPromesa.HeaderText = "Promesa";
            this.cPromesa.ReadOnly = true;
            //
            // cMoneda
            //
            this.cMoneda.Name = "colMon";
            this.cMoneda.DataPropertyName = "CMONEDA";
            this.cMoneda.HeaderText = "Moneda";
            this.cMoneda.ReadOnly = true;
            //
            // cTotal
            //
            this.cTotal.Name = "colTotal";
            this.cTotal.DataPropertyName = "CTOTAL";
            this.cTotal.HeaderText = "Total";
            this.cTotal.ReadOnly = true;
            //
            // cUnidades
            //
            this.cUnidades.Name = "colR";
            this.cUnidades.DataPropertyName = "CTIPO";
            this.cUnidades.HeaderText = "Tipo";
            this.cUnidades.ReadOnly = true;
            //
            // cPendienteDocumento
            //
            this.cPendienteDocumento.Name = "colSaldo";
            this.cPendienteDocumento.DataPropertyName = "saldo";
            this.cPendienteDocumento.HeaderText = "Pendiente";
            this.cPendienteDocumento.ReadOnly = true;
            //
            // cNuevaFecha
            //
            this.cNuevaFecha.Name = "cNuevaFecha";
            this.cNuevaFecha.HeaderText = "Nueva promesa";
            this.cNuevaFecha.ReadOnly = false;
            //
            // cComentario
            //
            this.cComentario.Name = "cComentario";
            this.cComentario.HeaderText = "Comentario";
            this.cComentario.ReadOnly = false;
            //
            // cseriedocumento
            //
            this.cseriedocumento.Name = "cseriedocumento";
            this.cseriedocumento.DataPropertyName = "CSERIE";
            this.cseriedocumento.HeaderText = "Serie";
            this.cseriedocumento.Visible = false;
            this.cseriedocumento.ReadOnly = true;
            //
            // cfolio
            //
            this.cfolio.Name = "cfolio";
            this.cfolio.DataPropertyName = "CFOLIOFISCAL";
            this.cfolio.HeaderText = "Folio fiscal";
            this.cfolio.Visible = false;
            this.cfolio.ReadOnly = true;
            //
            // ccodigoconcepto
            //
            this.ccodigoconcepto.Name = "ccodigoconcepto";
            this.ccodigoconcepto.DataPropertyName = "CUUID";
            this.ccodigoconcepto.HeaderText = "UUID";
            this.ccodigoconcepto.Visible = false;
            this.ccodigoconcepto.ReadOnly = true;
            //
            // cidconceptodocumento
            //
            this.cidconceptodocumento.Name = "cidconceptodocumento";
            this.cidconceptodocumento.DataPropertyName = "CMETODOPAGO";
            this.cidconceptodocumento.HeaderText = "Método de pago";
            this.cidconceptodocumento.Visible = false;
            this.cidconceptodocumento.ReadOnly = true;
            //
            // cPlantilla
            //
            this.cPlantilla.Name = "cPlantilla";
            this.cPlantilla.DataPropertyName = "CTERMINOS";
            this.cPlantilla.HeaderText = "Términos";
            this.cPlantilla.Visible = false;
            this.cPlantilla.ReadOnly = true;
            //
            // cFechaPromesa
            //
            this.cFechaPromesa.Name = "cFechaPromesa";
            this.cFechaPromesa.HeaderText = "Promesa guardada";
            this.cFechaPromesa.ReadOnly = true;
            //
            // cIdEstatusDoc
            //
            this.cIdEstatusDoc.Name = "idestatus";
            this.cIdEstatusDoc.DataPropertyName = "idestatus";
            this.cIdEstatusDoc.HeaderText = "Id estatus";
            this.cIdEstatusDoc.Visible = false;
            this.cIdEstatusDoc.ReadOnly = true;
            //
            // cSelctAll
            //
            this.cSelctAll.Name = "selctAll";
            this.cSelctAll.HeaderText = "Reagendado";
            this.cSelctAll.ReadOnly = true;
            this.cSelctAll.TrueValue = 1;
            this.cSelctAll.FalseValue = 0;
            //
            // cIdClienteDoc
            //
            this.cIdClienteDoc.Name = "cIdClienteDoc";
            this.cIdClienteDoc.DataPropertyName = "CIDCLIENTE";
            this.cIdClienteDoc.HeaderText = "Id cliente";
            this.cIdClienteDoc.ReadOnly = true;
            //
            // cComentarioGuardado
            //
            this.cComentarioGuardado.Name = "cComentarioGuardado";
            this.cComentarioGuardado.HeaderText = "Comentario guardado";
            this.cComentarioGuardado.ReadOnly = true;
            //
            // cemail1
            //
            this.cemail1.Name = "cemail1";
            this.cemail1.DataPropertyName = "cemail1";
            this.cemail1.HeaderText = "cemail1";
            this.cemail1.Visible = false;
            this.cemail1.ReadOnly = true;
            //
            // cemail2
            //
            this.cemail2.Name = "cemail2";
            this.cemail2.DataPropertyName = "cemail2";
            this.cemail2.HeaderText = "cemail2";
            this.cemail2.Visible = false;
            this.cemail2.ReadOnly = true;
            //
            // cemail3
            //
            this.cemail3.Name = "cemail3";
            this.cemail3.DataPropertyName = "cemail3";
            this.cemail3.HeaderText = "cemail3";
            this.cemail3.Visible = false;
            this.cemail3.ReadOnly = true;
            //
            // ccorreoext1
            //
            this.ccorreoext1.Name = "ccorreoext1";
            this.ccorreoext1.DataPropertyName = "ccorreoext1";
            this.ccorreoext1.HeaderText = "ccorreoext1";
            this.ccorreoext1.Visible = false;
            this.ccorreoext1.ReadOnly = true;
            //
            // ccorreoext2
            //
            this.ccorreoext2.Name = "ccorreoext2";
            this.ccorreoext2.DataPropertyName = "ccorreoext2";
            this.ccorreoext2.HeaderText = "ccorreoext2";
            this.ccorreoext2.Visible = false;
            this.ccorreoext2.ReadOnly = true;
            //
            // ccorreoext3
            //
            this.ccorreoext3.Name = "ccorreoext3";
            this.ccorreoext3.DataPropertyName = "ccorreoext3";
            this.ccorreoext3.HeaderText = "ccorreoext3";
            this.ccorreoext3.Visible = false;
            this.ccorreoext3.ReadOnly = true;
            //
            // cemailag1
            //
            this.cemailag1.Name = "cemailag1";
            this.cemailag1.DataPropertyName = "cemailag1";
            this.cemailag1.HeaderText = "cemailag1";
            this.cemailag1.Visible = false;
            this.cemailag1.ReadOnly = true;
            //
            // cemailag2
            //
            this.cemailag2.Name = "cemailag2";
            this.cemailag2.DataPropertyName = "cemailag2";
            this.cemailag2.HeaderText = "cemailag2";
            this.cemailag2.Visible = false;
            this.cemailag2.ReadOnly = true;
            //
            // cemailag3
            //
            this.cemailag3.Name = "cemailag3";
            this.cemailag3.DataPropertyName = "cemailag3";
            this.cemailag3.HeaderText = "cemailag3";
            this.cemailag3.Visible = false;
            this.cemailag3.ReadOnly = true;
            //
            // chkbIncluirR
            //
            this.chkbIncluirR.Name = "chkbIncluirR";
            this.chkbIncluirR.Text = "Incluir remisiones";
            this.chkbIncluirR.Location = new System.Drawing.Point(320, 38);
            this.chkbIncluirR.Size = new System.Drawing.Size(130, 20);
            //
            // TabBusqueda
            //
            this.TabBusqueda.Name = "TabBusqueda";
            this.TabBusqueda.Text = "Búsqueda de Clientes";
            this.TabBusqueda.Size = new System.Drawing.Size(1320, 600);
            this.TabBusqueda.Location = new System.Drawing.Point(8, 114);
            //
            // lblMensaje
            //
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Text = "Escriba al menos 4 caracteres del cliente";
            this.lblMensaje.Visible = false;
            this.lblMensaje.Size = new System.Drawing.Size(300, 20);
            this.lblMensaje.Location = new System.Drawing.Point(8, 8);
            //
            // dgvClientes
            //
            this.dgvClientes.Name = "dgvClientes";
            this.dgvClientes.Location = new System.Drawing.Point(8, 40);
            this.dgvClientes.Size = new System.Drawing.Size(1300, 560);
            this.dgvClientes.AllowUserToAddRows = false;
            this.dgvClientes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvClientes.RowHeadersVisible = false;
            //
            // txtBuscar
            //
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new System.Drawing.Size(300, 20);
            this.txtBuscar.Location = new System.Drawing.Point(314, 8);
            //
            // col1
            //
            this.col1.Name = "col1";
            this.col1.DataPropertyName = "col1";
            this.col1.HeaderText = "col1";
            //
            // col2
            //
            this.col2.Name = "col2";
            this.col2.DataPropertyName = "col2";
            this.col2.HeaderText = "col2";
            //
            // col3
            //
            this.col3.Name = "col3";
            this.col3.DataPropertyName = "col3";
            this.col3.HeaderText = "col3";
            //
            // col4
            //
            this.col4.Name = "col4";
            this.col4.DataPropertyName = "col4";
            this.col4.HeaderText = "col4";
            //
            // cnombrecalle
            //
            this.cnombrecalle.Name = "cnombrecalle";
            this.cnombrecalle.DataPropertyName = "cnombrecalle";
            this.cnombrecalle.HeaderText = "cnombrecalle";
            //
            // ctextoextra
            //
            this.ctextoextra.Name = "ctextoextra";
            this.ctextoextra.DataPropertyName = "ctextoextra";
            this.ctextoextra.HeaderText = "ctextoextra";
            //
            // contactos
            //
            this.contactos.Name = "contactos";
            this.contactos.DataPropertyName = "contactos";
            this.contactos.HeaderText = "contactos";
            //
            // CMAIL1
            //
            this.CMAIL1.Name = "CMAIL1";
            this.CMAIL1.DataPropertyName = "CMAIL1";
            this.CMAIL1.HeaderText = "CMAIL1";
            //
            // CMAIL2
            //
            this.CMAIL2.Name = "CMAIL2";
            this.CMAIL2.DataPropertyName = "CMAIL2";
            this.CMAIL2.HeaderText = "CMAIL2";
            //
            // CMAIL3
            //
            this.CMAIL3.Name = "CMAIL3";
            this.CMAIL3.DataPropertyName = "CMAIL3";
            this.CMAIL3.HeaderText = "CMAIL3";
            //
            // NomCon
            //
            this.NomCon.Name = "NomCon";
            this.NomCon.DataPropertyName = "NomCon";
            this.NomCon.HeaderText = "NomCon";
            //
            // EmailCon
            //
            this.EmailCon.Name = "EmailCon";
            this.EmailCon.DataPropertyName = "EmailCon";
            this.EmailCon.HeaderText = "EmailCon";
            //
            // ea1
            //
            this.ea1.Name = "ea1";
            this.ea1.DataPropertyName = "ea1";
            this.ea1.HeaderText = "ea1";
            //
            // ea2
            //
            this.ea2.Name = "ea2";
            this.ea2.DataPropertyName = "ea2";
            this.ea2.HeaderText = "ea2";
            //
            // ea3
            //
            this.ea3.Name = "ea3";
            this.ea3.DataPropertyName = "ea3";
            this.ea3.HeaderText = "ea3";
            //
            // te4obv
            //
            this.te4obv.Name = "te4obv";
            this.te4obv.DataPropertyName = "te4obv";
            this.te4obv.HeaderText = "te4obv";
            //
            // lblImporteVencido
            //
            this.lblImporteVencido.Name = "lblImporteVencido";
            this.lblImporteVencido.Text = "$ 0.00";
            this.lblImporteVencido.Location = new System.Drawing.Point(620, 8);
            this.lblImporteVencido.Size = new System.Drawing.Size(110, 20);
            //
            // lblImporteActual
            //
            this.lblImporteActual.Name = "lblImporteActual";
            this.lblImporteActual.Text = "$ 0.00";
            this.lblImporteActual.Location = new System.Drawing.Point(736, 8);
            this.lblImporteActual.Size = new System.Drawing.Size(110, 20);
            this.tabAgenda.Controls.Add(this.tbAgendado);
            this.tabAgenda.Controls.Add(this.tbCalendario);
            this.tabAgenda.Controls.Add(this.TabBusqueda);
            this.tbAgendado.Controls.Add(this.gpBox1);
            this.tbAgendado.Controls.Add(this.gpBox2);
            this.tbAgendado.Controls.Add(this.cdgvAgendados);
            this.tbAgendado.Controls.Add(this.gpBox3);
            this.gpBox1.Controls.Add(this.picIco);
            this.gpBox1.Controls.Add(this.pictureBox2);
            this.gpBox1.Controls.Add(this.lblAgregaAgente);
            this.gpBox1.Controls.Add(this.picClas);
            this.gpBox1.Controls.Add(this.lblAgregaClasificaciones);
            this.gpBox1.Controls.Add(this.lblAgregaCont);
            this.gpBox1.Controls.Add(this.lblBuscarClientes);
            this.gpBox1.Controls.Add(this.picBusca);
            this.gpBox1.Controls.Add(this.label15);
            this.gpBox1.Controls.Add(this.txtCliente);
            this.gpBox1.Controls.Add(this.chkMisAgendados);
            this.gpBox1.Controls.Add(this.rbNoAgendados);
            this.gpBox1.Controls.Add(this.rbAgendados);
            this.gpBox1.Controls.Add(this.label4);
            this.gpBox1.Controls.Add(this.pictureBox4);
            this.gpBox1.Controls.Add(this.pnlReporte);
            this.gpBox1.Controls.Add(this.chkbIncluirR);
            this.cmsAgentes.Items.Add(this.tscbAgentes);
            this.cmsAgentes.Items.Add(this.toolStripSeparator2);
            this.cmsAgentes.Items.Add(this.tsmiSalirAgente);
            this.cmsAgentes.Items.Add(this.tsmiBuscarAgente);
            this.cmsContacto.Items.Add(this.tstxbContNom);
            this.cmsContacto.Items.Add(this.tssDivider3);
            this.cmsContacto.Items.Add(this.tsmiGuardado);
            this.cmsContacto.Items.Add(this.tsmiSalir);
            this.cmsContacto.Items.Add(this.tssDivider1);
            this.cmsContacto.Items.Add(this.tstxbCorreo);
            this.cmsContacto.Items.Add(this.tssDivider2);
            this.cmsContacto.Items.Add(this.tstbxTelefono);
            this.cmsContacto.Items.Add(this.toolStripSeparator3);
            this.cmsContacto.Items.Add(this.cmstbxNota);
            this.gpBox3.Controls.Add(this.lblAbrirGenerarEstado);
            this.gpBox3.Controls.Add(this.picAbrirGenerarEstado);
            this.gpBox3.Controls.Add(this.lblEnviarEstado);
            this.gpBox3.Controls.Add(this.picEnviarEstado);
            this.gpBox3.Controls.Add(this.lblReagendar);
            this.gpBox3.Controls.Add(this.picReagendar);
            this.gpBox3.Controls.Add(this.lblEnviarFactura);
            this.gpBox3.Controls.Add(this.picEnviarFactura);
            this.gpBox3.Controls.Add(this.chkAgCUnidades);
            this.gpBox3.Controls.Add(this.chkAgCFecha);
            this.gpBox3.Controls.Add(this.chkAgCPendiente);
            this.gpBox3.Controls.Add(this.chkAgCMoneda);
            this.gpBox3.Controls.Add(this.chkAgCPromesa);
            this.gpBox3.Controls.Add(this.chkAgCVence);
            this.gpBox3.Controls.Add(this.label14);
            this.gpBox3.Controls.Add(this.dtpFecha);
            this.gpBox3.Controls.Add(this.label7);
            this.gpBox3.Controls.Add(this.lblDocumentos);
            this.gpBox3.Controls.Add(this.lblTotalDoc);
            this.gpBox3.Controls.Add(this.label16);
            this.gpBox3.Controls.Add(this.label17);
            this.gpBox3.Controls.Add(this.lblTotalPendiente);
            this.gpBox3.Controls.Add(this.lblAplicar);
            this.gpBox3.Controls.Add(this.picAplicar);
            this.gpBox3.Controls.Add(this.rtbComentario);
            this.gpBox3.Controls.Add(this.PanelLeyendaFacturaVencida);
            this.gpBox3.Controls.Add(this.PanelLeyendaFacturaVigente);
            this.gpBox3.Controls.Add(this.LblLeyendaFactura);
            this.gpBox3.Controls.Add(this.LblLeyendaFacturaVencida);
            this.gpBox3.Controls.Add(this.ChkNuevaFecha);
            this.cmsClasificaciones.Items.Add(this.toolStripSeparator1);
            this.cmsClasificaciones.Items.Add(this.tsmCerrar);
            this.cmsClasificaciones.Items.Add(this.tscbClas1);
            this.cmsClasificaciones.Items.Add(this.tscbClas2);
            this.cmsClasificaciones.Items.Add(this.tscbClas3);
            this.cmsClasificaciones.Items.Add(this.tscbClas4);
            this.cmsClasificaciones.Items.Add(this.tscbClas5);
            this.cmsClasificaciones.Items.Add(this.tscbClas6);
            this.cmsClasificaciones.Items.Add(this.tsmiFiltro);
            this.cmsClasificaciones.Items.Add(this.toolStripSeparator4);
            this.cmsClasificaciones.Items.Add(this.toolStripSeparator5);
            this.cmsClasificaciones.Items.Add(this.toolStripSeparator6);
            this.cmsClasificaciones.Items.Add(this.toolStripSeparator7);
            this.cmsClasificaciones.Items.Add(this.toolStripSeparator8);
            this.panel30.Controls.Add(this.lblFecha);
            this.panel30.Controls.Add(this.label24);
            this.panel30.Controls.Add(this.cmbMonedas);
            this.panel30.Controls.Add(this.label25);
            this.panel30.Controls.Add(this.pictureBox10);
            this.panel30.Controls.Add(this.lblRefrescar);
            this.panel30.Controls.Add(this.pictureBox11);
            this.panel30.Controls.Add(this.lblSiguiente);
            this.panel30.Controls.Add(this.picAdelante);
            this.panel30.Controls.Add(this.lblAtras);
            this.panel30.Controls.Add(this.picAtras);
            this.tbCalendario.Controls.Add(this.panel30);
            this.tbCalendario.Controls.Add(this.cdgvCalendario);
            this.pnlReporte.Controls.Add(this.lblGenerarReporte);
            this.pnlReporte.Controls.Add(this.pictureBox6);
            this.pnlProgresBar.Controls.Add(this.lblMensajeProgress);
            this.pnlProgresBar.Controls.Add(this.pbEspera);
            this.cmsEnvioFacturas.Items.Add(this.tsmiCorreo1);
            this.cmsEnvioFacturas.Items.Add(this.tsmiCorreo2);
            this.cmsEnvioFacturas.Items.Add(this.tsmiCorreo3);
            this.cmsEnvioFacturas.Items.Add(this.tsmiCorreoAg1);
            this.cmsEnvioFacturas.Items.Add(this.tsmiCorreoAg2);
            this.cmsEnvioFacturas.Items.Add(this.tsmiCorreoAg3);
            this.cmsEnvioFacturas.Items.Add(this.toolStripSeparator9);
            this.cmsEnvioFacturas.Items.Add(this.tsmiEnviarF);
            this.cmsEnvioFacturas.Items.Add(this.tsmiSalirEf);
            this.cmsEnvioFacturas.Items.Add(this.toolStripSeparator10);
            this.cmsEnvioFacturas.Items.Add(this.toolStripSeparator11);
            this.cmsEnvioFacturas.Items.Add(this.toolStripSeparator12);
            this.cdgvCalendario.Columns.Add(this.cDomingo);
            this.cdgvCalendario.Columns.Add(this.cLunes);
            this.cdgvCalendario.Columns.Add(this.cMartes);
            this.cdgvCalendario.Columns.Add(this.cMiercoles);
            this.cdgvCalendario.Columns.Add(this.cJueves);
            this.cdgvCalendario.Columns.Add(this.cViernes);
            this.cdgvCalendario.Columns.Add(this.cSabado);
            this.gpBox2.Controls.Add(this.cdgvDocumentosAg);
            this.CmsContactos.Items.Add(this.contactosDelClienteToolStripMenuItem);
            this.CmsContactos.Items.Add(this.contactosDeCobranzaToolStripMenuItem);
            this.CmsContactos.Items.Add(this.toolStripSeparator13);
            this.CmsContactos.Items.Add(this.salirToolStripMenuItem);
            this.cdgvAgendados.Columns.Add(this.cIdCliente);
            this.cdgvAgendados.Columns.Add(this.cCodigoCliente);
            this.cdgvAgendados.Columns.Add(this.cCliente);
            this.cdgvAgendados.Columns.Add(this.cRfc);
            this.cdgvAgendados.Columns.Add(this.cTextoCliente);
            this.cdgvAgendados.Columns.Add(this.cIdAgente);
            this.cdgvAgendados.Columns.Add(this.cPendiente);
            this.cdgvAgendados.Columns.Add(this.cUltimaPromesa);
            this.cdgvAgendados.Columns.Add(this.cls1);
            this.cdgvAgendados.Columns.Add(this.cls2);
            this.cdgvAgendados.Columns.Add(this.cAliasCliente);
            this.cdgvAgendados.Columns.Add(this.cAliasClienteAux);
            this.cdgvAgendados.Columns.Add(this.cCodigo);
            this.cdgvAgendados.Columns.Add(this.cRazonSocial);
            this.cdgvAgendados.Columns.Add(this.cCodAlt);
            this.cdgvAgendados.Columns.Add(this.cIdClienteTexto);
            this.cdgvAgendados.Columns.Add(this.cDocNoTimbrado);
            this.cdgvDocumentosAg.Columns.Add(this.cIdClienteDoc);
            this.cdgvDocumentosAg.Columns.Add(this.seleccion);
            this.cdgvDocumentosAg.Columns.Add(this.cSerieFolio);
            this.cdgvDocumentosAg.Columns.Add(this.cConceptoDocumento);
            this.cdgvDocumentosAg.Columns.Add(this.cFechaFact);
            this.cdgvDocumentosAg.Columns.Add(this.cVence);
            this.cdgvDocumentosAg.Columns.Add(this.cPromesa);
            this.cdgvDocumentosAg.Columns.Add(this.cMoneda);
            this.cdgvDocumentosAg.Columns.Add(this.cTotal);
            this.cdgvDocumentosAg.Columns.Add(this.cUnidades);
            this.cdgvDocumentosAg.Columns.Add(this.cPendienteDocumento);
            this.cdgvDocumentosAg.Columns.Add(this.cNuevaFecha);
            this.cdgvDocumentosAg.Columns.Add(this.cComentario);
            this.cdgvDocumentosAg.Columns.Add(this.cseriedocumento);
            this.cdgvDocumentosAg.Columns.Add(this.cfolio);
            this.cdgvDocumentosAg.Columns.Add(this.ccodigoconcepto);
            this.cdgvDocumentosAg.Columns.Add(this.cidconceptodocumento);
            this.cdgvDocumentosAg.Columns.Add(this.cPlantilla);
            this.cdgvDocumentosAg.Columns.Add(this.cFechaPromesa);
            this.cdgvDocumentosAg.Columns.Add(this.cIdEstatusDoc);
            this.cdgvDocumentosAg.Columns.Add(this.cSelctAll);
            this.cdgvDocumentosAg.Columns.Add(this.cIdDocumento);
            this.cdgvDocumentosAg.Columns.Add(this.cComentarioGuardado);
            this.cdgvDocumentosAg.Columns.Add(this.cemail1);
            this.cdgvDocumentosAg.Columns.Add(this.cemail2);
            this.cdgvDocumentosAg.Columns.Add(this.cemail3);
            this.cdgvDocumentosAg.Columns.Add(this.ccorreoext1);
            this.cdgvDocumentosAg.Columns.Add(this.ccorreoext2);
            this.cdgvDocumentosAg.Columns.Add(this.ccorreoext3);
            this.cdgvDocumentosAg.Columns.Add(this.cemailag1);
            this.cdgvDocumentosAg.Columns.Add(this.cemailag2);
            this.cdgvDocumentosAg.Columns.Add(this.cemailag3);
            this.TabBusqueda.Controls.Add(this.lblMensaje);
            this.TabBusqueda.Controls.Add(this.dgvClientes);
            this.TabBusqueda.Controls.Add(this.txtBuscar);
            this.TabBusqueda.Controls.Add(this.lblImporteVencido);
            this.TabBusqueda.Controls.Add(this.lblImporteActual);
            this.dgvClientes.Columns.Add(this.col1);
            this.dgvClientes.Columns.Add(this.col2);
            this.dgvClientes.Columns.Add(this.col3);
            this.dgvClientes.Columns.Add(this.col4);
            this.dgvClientes.Columns.Add(this.cnombrecalle);
            this.dgvClientes.Columns.Add(this.ctextoextra);
            this.dgvClientes.Columns.Add(this.contactos);
            this.dgvClientes.Columns.Add(this.CMAIL1);
            this.dgvClientes.Columns.Add(this.CMAIL2);
            this.dgvClientes.Columns.Add(this.CMAIL3);
            this.dgvClientes.Columns.Add(this.NomCon);
            this.dgvClientes.Columns.Add(this.EmailCon);
            this.dgvClientes.Columns.Add(this.ea1);
            this.dgvClientes.Columns.Add(this.ea2);
            this.dgvClientes.Columns.Add(this.ea3);
            this.dgvClientes.Columns.Add(this.te4obv);
            this.ClientSize = new System.Drawing.Size(1340, 700);
            this.Name = "frmAgendar";
            this.Text = "Agenda";
            this.Controls.Add(this.pnlProgresBar);
            this.Controls.Add(this.tabAgenda);
            this.Load += new System.EventHandler(this.FrmAgendar_Load);
            this.Resize += new System.EventHandler(this.FrmAgendar_Resize);
            this.lblAgregaCont.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblAgregaCont_MouseClick);
            this.pictureBox2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblAgregaCont_MouseClick);
            this.lblAgregaAgente.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AgenteMenu);
            this.picIco.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AgenteMenu);
            this.lblAgregaClasificaciones.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ClasificacionMenu);
            this.picClas.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ClasificacionMenu);
            this.tsmiSalir.Click += new System.EventHandler(this.tsmiSalir_Click);
            this.tsmCerrar.Click += new System.EventHandler(this.tsmCerrar_Click);
            this.tsmiSalirAgente.Click += new System.EventHandler(this.tsmiSalirAgente_Click);
            this.tsmiFiltro.Click += new System.EventHandler(this.tsmiFiltro_Click);
            this.tsmiGuardado.Click += new System.EventHandler(this.GuardarContacto);
            this.tsmiBuscarAgente.Click += new System.EventHandler(this.BuscarClientesFiltro);
            this.tsmiEnviarF.Click += new System.EventHandler(this.tsmiEnviarF_Click);
            this.tsmiSalirEf.Click += new System.EventHandler(this.tsmiSalirEf_Click);
            this.salirToolStripMenuItem.Click += new System.EventHandler(this.salirToolStripMenuItem_Click);
            this.contactosDeCobranzaToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.contactosDeCobranzaToolStripMenuItem_MouseDown);
            this.contactosDelClienteToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.contactosDelClienteToolStripMenuItem_MouseDown);
            this.cmsClasificaciones.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.cmsClasificaciones_Closing);
            this.cmsAgentes.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.cmsAgentes_Closing);
            this.cmsContacto.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.cmsContacto_Closing);
            this.tscbAgentes.SelectedIndexChanged += new System.EventHandler(this.tscbAgentes_SelectedIndexChanged);
            this.tstbxTelefono.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tstbxTelefono_KeyPress);
            this.lblBuscarClientes.Click += new System.EventHandler(this.BuscarClientesAgendados);
            this.picBusca.Click += new System.EventHandler(this.BuscarClientesAgendados);
            this.txtCliente.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FilterBox);
            this.cdgvAgendados.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BuscarDocumentos);
            this.rbAgendados.CheckedChanged += new System.EventHandler(this.rbAgendados_CheckedChanged);
            this.rbNoAgendados.CheckedChanged += new System.EventHandler(this.rbNoAgendados_CheckedChanged);
            this.label4.Click += new System.EventHandler(this.ReiniciarFormulario);
            this.pictureBox4.Click += new System.EventHandler(this.ReiniciarFormulario);
            this.lblGenerarReporte.Click += new System.EventHandler(this.GenerarReporte);
            this.pictureBox6.Click += new System.EventHandler(this.GenerarReporte);
            this.lblReagendar.Click += new System.EventHandler(this.ReagendarDocumentos);
            this.picReagendar.Click += new System.EventHandler(this.ReagendarDocumentos);
            this.lblAplicar.Click += new System.EventHandler(this.AplicarSinGuardar);
            this.picAplicar.Click += new System.EventHandler(this.AplicarSinGuardar);
            this.lblAbrirGenerarEstado.Click += new System.EventHandler(this.AbrirGenerarEstado);
            this.picAbrirGenerarEstado.Click += new System.EventHandler(this.AbrirGenerarEstado);
            this.lblEnviarEstado.Click += new System.EventHandler(this.AbrirEnviarEstado);
            this.picEnviarEstado.Click += new System.EventHandler(this.AbrirEnviarEstado);
            this.lblEnviarFactura.Click += new System.EventHandler(this.lblEnviarFactura_Click_1);
            this.picEnviarFactura.Click += new System.EventHandler(this.lblEnviarFactura_Click_1);
            this.lblEnviarFactura.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblEnviarFactura_MouseClick);
            this.PanelLeyendaFacturaVigente.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PanelLeyendaFacturaVigente_MouseMove);
            this.PanelLeyendaFacturaVencida.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PanelLeyendaFacturaVencida_MouseMove);
            this.cdgvDocumentosAg.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.cdgvDocumentosAg_CellContentClick);
            this.cdgvDocumentosAg.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.cdgvDocumentosAg_EditingControlShowing);
            this.cdgvDocumentosAg.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.cdgvDocumentosAg_DataError);
            this.cdgvDocumentosAg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.cdgvDocumentosAg_CellDoubleClick);
            this.cdgvDocumentosAg.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.cdgvDocumentosAg_CellMouseDoubleClick);
            this.cdgvDocumentosAg.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.cdgvDocumentosAg_DataBindingComplete);
            this.cdgvDocumentosAg.Sorted += new System.EventHandler(this.cdgvDocumentosAg_Sorted);
            this.cdgvDocumentosAg.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.cdgvDocumentosAg_CellValueChanged);
            this.chkAgCVence.Click += new System.EventHandler(this.VisualizaColumnas);
            this.chkAgCPromesa.Click += new System.EventHandler(this.VisualizaColumnas);
            this.chkAgCMoneda.Click += new System.EventHandler(this.VisualizaColumnas);
            this.chkAgCPendiente.Click += new System.EventHandler(this.VisualizaColumnas);
            this.chkAgCFecha.Click += new System.EventHandler(this.VisualizaColumnas);
            this.chkAgCUnidades.Click += new System.EventHandler(this.VisualizaColumnas);
            this.cdgvCalendario.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GetInfoDocumentos);
            this.lblAtras.Click += new System.EventHandler(this.RetrocederMes);
            this.picAtras.Click += new System.EventHandler(this.RetrocederMes);
            this.lblSiguiente.Click += new System.EventHandler(this.AvanzarMes);
            this.picAdelante.Click += new System.EventHandler(this.AvanzarMes);
            this.lblRefrescar.Click += new System.EventHandler(this.RecargarCalendario);
            this.pictureBox11.Click += new System.EventHandler(this.RecargarCalendario);
            this.label25.Click += new System.EventHandler(this.ExportarExcel);
            this.pictureBox10.Click += new System.EventHandler(this.ExportarExcel);
            this.cmbMonedas.SelectionChangeCommitted += new System.EventHandler(this.cmbMonedas_SelectionChangeCommitted);
            this.tabAgenda.SelectedIndexChanged += new System.EventHandler(this.tabAgenda_SelectedIndexChanged);
            this.tabAgenda.SelectedIndexChanged += new System.EventHandler(this.TabAgenda_SelectedIndexChanged);
            this.txtBuscar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBuscar_KeyPress);
            this.txtBuscar.MouseHover += new System.EventHandler(this.txtBuscar_MouseHover);
            this.txtBuscar.MouseLeave += new System.EventHandler(this.txtBuscar_MouseLeave);
            this.txtBuscar.TextChanged += new System.EventHandler(this.txtBuscar_TextChanged);
            this.dgvClientes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvClientes_CellDoubleClick);
            this.dgvClientes.CurrentCellDirtyStateChanged += new System.EventHandler(this.DgvClientes_CurrentCellDirtyStateChanged);
            this.bgwGenerarEdo.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwGenerarEdo_DoWork);
            this.bgwReporte.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwReporte_DoWork);
            this.bgwReportePromesa.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwReportePromesa_DoWork);
            this.bgwBuscar.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwBuscar_DoWork);
            this.bgwGenerarEdo.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwGenerarEdo_RunWorkerCompleted);
            this.bgwReporte.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwReporte_RunWorkerCompleted);
            this.bgwReportePromesa.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwReportePromesa_RunWorkerCompleted);
            this.bgwBuscar.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwBuscar_RunWorkerCompleted);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
