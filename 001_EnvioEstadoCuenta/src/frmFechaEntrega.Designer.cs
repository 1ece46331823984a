// Parte de diseñador de frmFechaEntrega: crea los controles que usa su código y les conecta sus manejadores.
namespace EnvioEstadoCuenta
{
    partial class frmFechaEntrega
    {
        private System.Windows.Forms.TextBox txtMonto;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbConcepto = new System.Windows.Forms.ComboBox();
            this.dtpFecha = new System.Windows.Forms.DateTimePicker();
            this.txtFolio = new System.Windows.Forms.TextBox();
            this.txtSerie = new System.Windows.Forms.TextBox();
            this.lbDoctos = new System.Windows.Forms.Label();
            this.lb9 = new System.Windows.Forms.Label();
            this.dtpFechaEntrega = new System.Windows.Forms.DateTimePicker();
            this.txtFechaVence = new System.Windows.Forms.TextBox();
            this.cmbVencimiento = new System.Windows.Forms.ComboBox();
            this.cbxFecha = new System.Windows.Forms.CheckBox();
            this.txtCli = new System.Windows.Forms.TextBox();
            this.lbCleanCli = new System.Windows.Forms.Label();
            this.cbxFacturas = new System.Windows.Forms.CheckBox();
            this.cbxPedidos = new System.Windows.Forms.CheckBox();
            this.cbxCotizacion = new System.Windows.Forms.CheckBox();
            this.lb10 = new System.Windows.Forms.Label();
            this.lb13 = new System.Windows.Forms.Label();
            this.cbxRemision = new System.Windows.Forms.CheckBox();
            this.lb11 = new System.Windows.Forms.Label();
            this.lb12 = new System.Windows.Forms.Label();
            this.cmbEstatus = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rtbComentario = new System.Windows.Forms.RichTextBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.lblBuscar = new System.Windows.Forms.Label();
            this.picBusca = new System.Windows.Forms.PictureBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lblLimpiar = new System.Windows.Forms.Label();
            this.picLimpiar = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblAplicar = new System.Windows.Forms.Label();
            this.picGuardar = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.picBuscarCli = new System.Windows.Forms.PictureBox();
            this.panel22 = new System.Windows.Forms.Panel();
            this.pnlProgresBar = new System.Windows.Forms.Panel();
            this.lblMensajeProgress = new System.Windows.Forms.Label();
            this.pbEspera = new System.Windows.Forms.ProgressBar();
            this.bgwSearch = new System.ComponentModel.BackgroundWorker();
            this.panel31 = new System.Windows.Forms.Panel();
            this.lblCalendario = new System.Windows.Forms.Label();
            this.picCalendario = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbEstatusFiltro = new System.Windows.Forms.ComboBox();
            this.lblSumaImporte = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSumaCantidad = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblEditar = new System.Windows.Forms.Label();
            this.picEditar = new System.Windows.Forms.PictureBox();
            this.bgwSave = new System.ComponentModel.BackgroundWorker();
            this.cpnl18 = new EnvioEstadoCuenta.Clases.CustomPanel();
            this.cdgvDocumentos = new EnvioEstadoCuenta.CustomControls.CustomDataGridView();
            this.gpbPn1 = new System.Windows.Forms.GroupBox();
            this.tblPnl = new EnvioEstadoCuenta.CustomControls.CustomTableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbResponsable = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbRol = new System.Windows.Forms.ComboBox();
            this.pnl1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.pnl2 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.pnl3 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.pnl4 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.pnl5 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.pnl6 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.pnl7 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.pnl8 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.lbl8 = new System.Windows.Forms.Label();
            this.pnl9 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.lbl9 = new System.Windows.Forms.Label();
            this.pnl10 = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.lbl10 = new System.Windows.Forms.Label();
            this.pnl11 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.lbl11 = new System.Windows.Forms.Label();
            this.pnl12 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.lbl12 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbAsignarResponsable = new System.Windows.Forms.ComboBox();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.txtEt1 = new System.Windows.Forms.TextBox();
            this.txtEt2 = new System.Windows.Forms.TextBox();
            this.txtEt8 = new System.Windows.Forms.TextBox();
            this.txtEt7 = new System.Windows.Forms.TextBox();
            this.txtEt6 = new System.Windows.Forms.TextBox();
            this.txtEt5 = new System.Windows.Forms.TextBox();
            this.txtEt4 = new System.Windows.Forms.TextBox();
            this.txtEt3 = new System.Windows.Forms.TextBox();
            this.txtEt9 = new System.Windows.Forms.TextBox();
            this.txtEt10 = new System.Windows.Forms.TextBox();
            this.txtEt12 = new System.Windows.Forms.TextBox();
            this.txtEt11 = new System.Windows.Forms.TextBox();
            this.cbxDoctosCon = new System.Windows.Forms.CheckBox();
            this.lb14 = new System.Windows.Forms.Label();
            this.cmsSeleccionSinEstatus = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSeleccionar = new System.Windows.Forms.ToolStripMenuItem();
            this.bgwEnter = new System.ComponentModel.BackgroundWorker();
            this.bgwLimpiar = new System.ComponentModel.BackgroundWorker();
            this.chkFechEntr = new System.Windows.Forms.CheckBox();
            this.cId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cChecks = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cIdCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSerie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFolio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cConcepto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cEntrega = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cVencimiento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMoneda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUnidades = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIdEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCorreo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCorreo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCorreo3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtMonto = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            //
            // cmbConcepto
            //
            this.cmbConcepto.Name = "cmbConcepto";
            this.cmbConcepto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConcepto.Location = new System.Drawing.Point(8, 8);
            this.cmbConcepto.Size = new System.Drawing.Size(180, 21);
            //
            // dtpFecha
            //
            this.dtpFecha.Name = "dtpFecha";
            this.dtpFecha.Location = new System.Drawing.Point(194, 8);
            this.dtpFecha.Size = new System.Drawing.Size(180, 20);
            //
            // txtFolio
            //
            this.txtFolio.Name = "txtFolio";
            this.txtFolio.Location = new System.Drawing.Point(8, 35);
            this.txtFolio.Size = new System.Drawing.Size(180, 20);
            //
            // txtSerie
            //
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Location = new System.Drawing.Point(194, 35);
            this.txtSerie.Size = new System.Drawing.Size(180, 20);
            //
            // lbDoctos
            //
            this.lbDoctos.Name = "lbDoctos";
            this.lbDoctos.Text = "Documentos";
            this.lbDoctos.Size = new System.Drawing.Size(200, 20);
            this.lbDoctos.Location = new System.Drawing.Point(8, 8);
            //
            // lb9
            //
            this.lb9.Name = "lb9";
            this.lb9.Text = "Serie:";
            this.lb9.Size = new System.Drawing.Size(80, 20);
            this.lb9.Location = new System.Drawing.Point(8, 61);
            //
            // dtpFechaEntrega
            //
            this.dtpFechaEntrega.Name = "dtpFechaEntrega";
            this.dtpFechaEntrega.Enabled = false;
            this.dtpFechaEntrega.Location = new System.Drawing.Point(8, 8);
            this.dtpFechaEntrega.Size = new System.Drawing.Size(180, 20);
            //
            // txtFechaVence
            //
            this.txtFechaVence.Name = "txtFechaVence";
            this.txtFechaVence.ReadOnly = true;
            this.txtFechaVence.Location = new System.Drawing.Point(194, 8);
            this.txtFechaVence.Size = new System.Drawing.Size(180, 20);
            //
            // cmbVencimiento
            //
            this.cmbVencimiento.Name = "cmbVencimiento";
            this.cmbVencimiento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVencimiento.Location = new System.Drawing.Point(8, 34);
            this.cmbVencimiento.Size = new System.Drawing.Size(180, 21);
            //
            // cbxFecha
            //
            this.cbxFecha.Name = "cbxFecha";
            this.cbxFecha.Text = "Fecha:";
            this.cbxFecha.Size = new System.Drawing.Size(100, 20);
            this.cbxFecha.Location = new System.Drawing.Point(94, 61);
            //
            // txtCli
            //
            this.txtCli.Name = "txtCli";
            this.txtCli.Location = new System.Drawing.Point(200, 61);
            this.txtCli.Size = new System.Drawing.Size(180, 20);
            //
            // lbCleanCli
            //
            this.lbCleanCli.Name = "lbCleanCli";
            this.lbCleanCli.Text = "X";
            this.lbCleanCli.Visible = false;
            this.lbCleanCli.Size = new System.Drawing.Size(20, 20);
            this.lbCleanCli.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbCleanCli.Location = new System.Drawing.Point(386, 61);
            //
            // cbxFacturas
            //
            this.cbxFacturas.Name = "cbxFacturas";
            this.cbxFacturas.Text = "Facturas";
            this.cbxFacturas.Size = new System.Drawing.Size(100, 20);
            this.cbxFacturas.Checked = true;
            this.cbxFacturas.Location = new System.Drawing.Point(8, 87);
            //
            // cbxPedidos
            //
            this.cbxPedidos.Name = "cbxPedidos";
            this.cbxPedidos.Text = "Pedidos";
            this.cbxPedidos.Size = new System.Drawing.Size(100, 20);
            this.cbxPedidos.Location = new System.Drawing.Point(114, 87);
            //
            // cbxCotizacion
            //
            this.cbxCotizacion.Name = "cbxCotizacion";
            this.cbxCotizacion.Text = "Cotizaciones";
            this.cbxCotizacion.Size = new System.Drawing.Size(100, 20);
            this.cbxCotizacion.Location = new System.Drawing.Point(220, 87);
            //
            // lb10
            //
            this.lb10.Name = "lb10";
            this.lb10.Text = "Folio:";
            this.lb10.Size = new System.Drawing.Size(80, 20);
            this.lb10.Location = new System.Drawing.Point(326, 87);
            //
            // lb13
            //
            this.lb13.Name = "lb13";
            this.lb13.Text = "Estatus:";
            this.lb13.Size = new System.Drawing.Size(80, 20);
            this.lb13.Location = new System.Drawing.Point(8, 113);
            //
            // cbxRemision
            //
            this.cbxRemision.Name = "cbxRemision";
            this.cbxRemision.Text = "Remisiones";
            this.cbxRemision.Size = new System.Drawing.Size(100, 20);
            this.cbxRemision.Location = new System.Drawing.Point(94, 113);
            //
            // lb11
            //
            this.lb11.Name = "lb11";
            this.lb11.Text = "Concepto:";
            this.lb11.Size = new System.Drawing.Size(80, 20);
            this.lb11.Location = new System.Drawing.Point(200, 113);
            //
            // lb12
            //
            this.lb12.Name = "lb12";
            this.lb12.Text = "Cliente:";
            this.lb12.Size = new System.Drawing.Size(80, 20);
            this.lb12.Location = new System.Drawing.Point(286, 113);
            //
            // cmbEstatus
            //
            this.cmbEstatus.Name = "cmbEstatus";
            this.cmbEstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEstatus.Location = new System.Drawing.Point(194, 34);
            this.cmbEstatus.Size = new System.Drawing.Size(180, 21);
            //
            // groupBox1
            //
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Size = new System.Drawing.Size(440, 250);
            this.groupBox1.Text = "Búsqueda de documentos";
            //
            // label1
            //
            this.label1.Name = "label1";
            this.label1.Text = "Comentario:";
            this.label1.Size = new System.Drawing.Size(90, 20);
            this.label1.Location = new System.Drawing.Point(8, 61);
            //
            // rtbComentario
            //
            this.rtbComentario.Name = "rtbComentario";
            this.rtbComentario.Size = new System.Drawing.Size(330, 40);
            this.rtbComentario.Location = new System.Drawing.Point(104, 61);
            //
            // panel13
            //
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(190, 30);
            this.panel13.Location = new System.Drawing.Point(8, 139);
            //
            // lblBuscar
            //
            this.lblBuscar.Name = "lblBuscar";
            this.lblBuscar.Text = "Buscar";
            this.lblBuscar.Size = new System.Drawing.Size(150, 24);
            this.lblBuscar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBuscar.Location = new System.Drawing.Point(8, 8);
            //
            // picBusca
            //
            this.picBusca.Name = "picBusca";
            this.picBusca.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBusca.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBusca.Location = new System.Drawing.Point(8, 38);
            this.picBusca.Size = new System.Drawing.Size(24, 24);
            //
            // panel12
            //
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(190, 30);
            this.panel12.Location = new System.Drawing.Point(204, 139);
            //
            // lblLimpiar
            //
            this.lblLimpiar.Name = "lblLimpiar";
            this.lblLimpiar.Text = "Limpiar";
            this.lblLimpiar.Size = new System.Drawing.Size(150, 24);
            this.lblLimpiar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLimpiar.Location = new System.Drawing.Point(8, 8);
            //
            // picLimpiar
            //
            this.picLimpiar.Name = "picLimpiar";
            this.picLimpiar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLimpiar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picLimpiar.Location = new System.Drawing.Point(8, 38);
            this.picLimpiar.Size = new System.Drawing.Size(24, 24);
            //
            // panel5
            //
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(190, 30);
            this.panel5.Location = new System.Drawing.Point(8, 107);
            //
            // lblAplicar
            //
            this.lblAplicar.Name = "lblAplicar";
            this.lblAplicar.Text = "Aplicar";
            this.lblAplicar.Size = new System.Drawing.Size(150, 24);
            this.lblAplicar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAplicar.Location = new System.Drawing.Point(8, 8);
            //
            // picGuardar
            //
            this.picGuardar.Name = "picGuardar";
            this.picGuardar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picGuardar.Location = new System.Drawing.Point(8, 38);
            this.picGuardar.Size = new System.Drawing.Size(24, 24);
            //
            // groupBox2
            //
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Location = new System.Drawing.Point(456, 8);
            this.groupBox2.Size = new System.Drawing.Size(440, 250);
            this.groupBox2.Text = "Fecha de entrega y estatus";
            //
            // label3
            //
            this.label3.Name = "label3";
            this.label3.Text = "Vence:";
            this.label3.Size = new System.Drawing.Size(90, 20);
            this.label3.Location = new System.Drawing.Point(204, 107);
            //
            // label14
            //
            this.label14.Name = "label14";
            this.label14.Text = "Vencimiento:";
            this.label14.Size = new System.Drawing.Size(90, 20);
            this.label14.Location = new System.Drawing.Point(300, 107);
            //
            // picBuscarCli
            //
            this.picBuscarCli.Name = "picBuscarCli";
            this.picBuscarCli.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBuscarCli.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBuscarCli.Location = new System.Drawing.Point(400, 139);
            this.picBuscarCli.Size = new System.Drawing.Size(24, 24);
            //
            // panel22
            //
            this.panel22.Name = "panel22";
            this.panel22.Location = new System.Drawing.Point(8, 674);
            this.panel22.Size = new System.Drawing.Size(888, 30);
            //
            // pnlProgresBar
            //
            this.pnlProgresBar.Name = "pnlProgresBar";
            this.pnlProgresBar.Location = new System.Drawing.Point(230, 420);
            this.pnlProgresBar.Size = new System.Drawing.Size(450, 90);
            this.pnlProgresBar.Visible = false;
            this.pnlProgresBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            //
            // lblMensajeProgress
            //
            this.lblMensajeProgress.Name = "lblMensajeProgress";
            this.lblMensajeProgress.Size = new System.Drawing.Size(420, 40);
            this.lblMensajeProgress.Text = "Buscando...";
            this.lblMensajeProgress.Location = new System.Drawing.Point(8, 8);
            //
            // pbEspera
            //
            this.pbEspera.Name = "pbEspera";
            this.pbEspera.Location = new System.Drawing.Point(8, 54);
            this.pbEspera.Size = new System.Drawing.Size(420, 20);
            //
            // bgwSearch
            //
            //
            // panel31
            //
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(190, 30);
            this.panel31.Location = new System.Drawing.Point(8, 143);
            //
            // lblCalendario
            //
            this.lblCalendario.Name = "lblCalendario";
            this.lblCalendario.Text = "Calendario";
            this.lblCalendario.Size = new System.Drawing.Size(150, 24);
            this.lblCalendario.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCalendario.Location = new System.Drawing.Point(8, 8);
            //
            // picCalendario
            //
            this.picCalendario.Name = "picCalendario";
            this.picCalendario.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCalendario.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCalendario.Location = new System.Drawing.Point(8, 38);
            this.picCalendario.Size = new System.Drawing.Size(24, 24);
            //
            // label8
            //
            this.label8.Name = "label8";
            this.label8.Text = "Estatus:";
            this.label8.Size = new System.Drawing.Size(90, 20);
            this.label8.Location = new System.Drawing.Point(204, 143);
            //
            // cmbEstatusFiltro
            //
            this.cmbEstatusFiltro.Name = "cmbEstatusFiltro";
            this.cmbEstatusFiltro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEstatusFiltro.Location = new System.Drawing.Point(8, 175);
            this.cmbEstatusFiltro.Size = new System.Drawing.Size(180, 21);
            //
            // lblSumaImporte
            //
            this.lblSumaImporte.Name = "lblSumaImporte";
            this.lblSumaImporte.Text = "$0.00";
            this.lblSumaImporte.Location = new System.Drawing.Point(214, 8);
            this.lblSumaImporte.Size = new System.Drawing.Size(110, 20);
            //
            // label4
            //
            this.label4.Name = "label4";
            this.label4.Text = "Importe:";
            this.label4.Location = new System.Drawing.Point(330, 8);
            this.label4.Size = new System.Drawing.Size(110, 20);
            //
            // lblSumaCantidad
            //
            this.lblSumaCantidad.Name = "lblSumaCantidad";
            this.lblSumaCantidad.Text = "$0.00";
            this.lblSumaCantidad.Location = new System.Drawing.Point(446, 8);
            this.lblSumaCantidad.Size = new System.Drawing.Size(110, 20);
            //
            // label5
            //
            this.label5.Name = "label5";
            this.label5.Text = "Cantidad:";
            this.label5.Location = new System.Drawing.Point(562, 8);
            this.label5.Size = new System.Drawing.Size(110, 20);
            //
            // panel6
            //
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(190, 30);
            this.panel6.Location = new System.Drawing.Point(8, 179);
            //
            // lblEditar
            //
            this.lblEditar.Name = "lblEditar";
            this.lblEditar.Text = "Editar Seleccionados";
            this.lblEditar.Size = new System.Drawing.Size(150, 24);
            this.lblEditar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEditar.Location = new System.Drawing.Point(8, 8);
            //
            // picEditar
            //
            this.picEditar.Name = "picEditar";
            this.picEditar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEditar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picEditar.Location = new System.Drawing.Point(8, 38);
            this.picEditar.Size = new System.Drawing.Size(24, 24);
            //
            // bgwSave
            //
            //
            // cpnl18
            //
            this.cpnl18.Name = "cpnl18";
            this.cpnl18.Location = new System.Drawing.Point(8, 450);
            this.cpnl18.Size = new System.Drawing.Size(888, 220);
            //
            // cdgvDocumentos
            //
            this.cdgvDocumentos.Name = "cdgvDocumentos";
            this.cdgvDocumentos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cdgvDocumentos.AllowUserToAddRows = false;
            this.cdgvDocumentos.RowHeadersVisible = false;
            this.cdgvDocumentos.ContextMenuStrip = this.cmsSeleccionSinEstatus;
            //
            // gpbPn1
            //
            this.gpbPn1.Name = "gbpar";
            this.gpbPn1.Location = new System.Drawing.Point(8, 264);
            this.gpbPn1.Size = new System.Drawing.Size(888, 180);
            this.gpbPn1.Text = "Responsable y etiquetas";
            //
            // tblPnl
            //
            this.tblPnl.Name = "tlpResponsable";
            this.tblPnl.Location = new System.Drawing.Point(6, 44);
            this.tblPnl.Size = new System.Drawing.Size(876, 130);
            this.tblPnl.ColumnCount = 4;
            this.tblPnl.RowCount = 3;
            //
            // label6
            //
            this.label6.Name = "label6";
            this.label6.Text = "Responsable:";
            this.label6.Size = new System.Drawing.Size(90, 20);
            this.label6.Location = new System.Drawing.Point(8, 8);
            //
            // cmbResponsable
            //
            this.cmbResponsable.Name = "cmbResponsable";
            this.cmbResponsable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResponsable.Enabled = false;
            this.cmbResponsable.Location = new System.Drawing.Point(104, 8);
            this.cmbResponsable.Size = new System.Drawing.Size(180, 21);
            //
            // label2
            //
            this.label2.Name = "label2";
            this.label2.Text = "Rol:";
            this.label2.Size = new System.Drawing.Size(40, 20);
            this.label2.Location = new System.Drawing.Point(290, 8);
            //
            // cmbRol
            //
            this.cmbRol.Name = "cmbRol";
            this.cmbRol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRol.Enabled = false;
            this.cmbRol.Location = new System.Drawing.Point(336, 8);
            this.cmbRol.Size = new System.Drawing.Size(180, 21);
            //
            // pnl1
            //
            this.pnl1.Name = "pnlTag1";
            this.pnl1.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label7
            //
            this.label7.Name = "label7";
            this.label7.Text = "";
            this.label7.Location = new System.Drawing.Point(2, 18);
            this.label7.Size = new System.Drawing.Size(200, 1);
            //
            // lbl1
            //
            this.lbl1.Name = "lbl1";
            this.lbl1.Text = "Etiqueta1";
            this.lbl1.Location = new System.Drawing.Point(2, 2);
            this.lbl1.Size = new System.Drawing.Size(200, 16);
            //
            // pnl2
            //
            this.pnl2.Name = "pnlTag2";
            this.pnl2.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label9
            //
            this.label9.Name = "label9";
            this.label9.Text = "";
            this.label9.Location = new System.Drawing.Point(2, 18);
            this.label9.Size = new System.Drawing.Size(200, 1);
            //
            // lbl2
            //
            this.lbl2.Name = "lbl2";
            this.lbl2.Text = "Etiqueta2";
            this.lbl2.Location = new System.Drawing.Point(2, 2);
            this.lbl2.Size = new System.Drawing.Size(200, 16);
            //
            // pnl3
            //
            this.pnl3.Name = "pnlTag3";
            this.pnl3.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label10
            //
            this.label10.Name = "label10";
            this.label10.Text = "";
            this.label10.Location = new System.Drawing.Point(2, 18);
            this.label10.Size = new System.Drawing.Size(200, 1);
            //
            // lbl3
            //
            this.lbl3.Name = "lbl3";
            this.lbl3.Text = "Etiqueta3";
            this.lbl3.Location = new System.Drawing.Point(2, 2);
            this.lbl3.Size = new System.Drawing.Size(200, 16);
            //
            // pnl4
            //
            this.pnl4.Name = "pnlTag4";
            this.pnl4.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label18
            //
            this.label18.Name = "label18";
            this.label18.Text = "";
            this.label18.Location = new System.Drawing.Point(2, 18);
            this.label18.Size = new System.Drawing.Size(200, 1);
            //
            // lbl4
            //
            this.lbl4.Name = "lbl4";
            this.lbl4.Text = "Etiqueta4";
            this.lbl4.Location = new System.Drawing.Point(2, 2);
            this.lbl4.Size = new System.Drawing.Size(200, 16);
            //
            // pnl5
            //
            this.pnl5.Name = "pnlTag5";
            this.pnl5.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label19
            //
            this.label19.Name = "label19";
            this.label19.Text = "";
            this.label19.Location = new System.Drawing.Point(2, 18);
            this.label19.Size = new System.Drawing.Size(200, 1);
            //
            // lbl5
            //
            this.lbl5.Name = "lbl5";
            this.lbl5.Text = "Etiqueta5";
            this.lbl5.Location = new System.Drawing.Point(2, 2);
            this.lbl5.Size = new System.Drawing.Size(200, 16);
            //
            // pnl6
            //
            this.pnl6.Name = "pnlTag6";
            this.pnl6.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label20
            //
            this.label20.Name = "label20";
            this.label20.Text = "";
            this.label20.Location = new System.Drawing.Point(2, 18);
            this.label20.Size = new System.Drawing.Size(200, 1);
            //
            // lbl6
            //
            this.lbl6.Name = "lbl6";
            this.lbl6.Text = "Etiqueta6";
            this.lbl6.Location = new System.Drawing.Point(2, 2);
            this.lbl6.Size = new System.Drawing.Size(200, 16);
            //
            // pnl7
            //
            this.pnl7.Name = "pnlTag7";
            this.pnl7.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label21
            //
            this.label21.Name = "label21";
            this.label21.Text = "";
            this.label21.Location = new System.Drawing.Point(2, 18);
            this.label21.Size = new System.Drawing.Size(200, 1);
            //
            // lbl7
            //
            this.lbl7.Name = "lbl7";
            this.lbl7.Text = "Etiqueta7";
            this.lbl7.Location = new System.Drawing.Point(2, 2);
            this.lbl7.Size = new System.Drawing.Size(200, 16);
            //
            // pnl8
            //
            this.pnl8.Name = "pnlTag8";
            this.pnl8.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label22
            //
            this.label22.Name = "label22";
            this.label22.Text = "";
            this.label22.Location = new System.Drawing.Point(2, 18);
            this.label22.Size = new System.Drawing.Size(200, 1);
            //
            // lbl8
            //
            this.lbl8.Name = "lbl8";
            this.lbl8.Text = "Etiqueta8";
            this.lbl8.Location = new System.Drawing.Point(2, 2);
            this.lbl8.Size = new System.Drawing.Size(200, 16);
            //
            // pnl9
            //
            this.pnl9.Name = "pnlTag9";
            this.pnl9.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label23
            //
            this.label23.Name = "label23";
            this.label23.Text = "";
            this.label23.Location = new System.Drawing.Point(2, 18);
            this.label23.Size = new System.Drawing.Size(200, 1);
            //
            // lbl9
            //
            this.lbl9.Name = "lbl9";
            this.lbl9.Text = "Etiqueta9";
            this.lbl9.Location = new System.Drawing.Point(2, 2);
            this.lbl9.Size = new System.Drawing.Size(200, 16);
            //
            // pnl10
            //
            this.pnl10.Name = "pnlTag10";
            this.pnl10.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label24
            //
            this.label24.Name = "label24";
            this.label24.Text = "";
            this.label24.Location = new System.Drawing.Point(2, 18);
            this.label24.Size = new System.Drawing.Size(200, 1);
            //
            // lbl10
            //
            this.lbl10.Name = "lbl10";
            this.lbl10.Text = "Etiqueta10";
            this.lbl10.Location = new System.Drawing.Point(2, 2);
            this.lbl10.Size = new System.Drawing.Size(200, 16);
            //
            // pnl11
            //
            this.pnl11.Name = "pnlTag11";
            this.pnl11.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label25
            //
            this.label25.Name = "label25";
            this.label25.Text = "";
            this.label25.Location = new System.Drawing.Point(2, 18);
            this.label25.Size = new System.Drawing.Size(200, 1);
            //
            // lbl11
            //
            this.lbl11.Name = "lbl11";
            this.lbl11.Text = "Etiqueta11";
            this.lbl11.Location = new System.Drawing.Point(2, 2);
            this.lbl11.Size = new System.Drawing.Size(200, 16);
            //
            // pnl12
            //
            this.pnl12.Name = "pnlTag12";
            this.pnl12.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label26
            //
            this.label26.Name = "label26";
            this.label26.Text = "";
            this.label26.Location = new System.Drawing.Point(2, 18);
            this.label26.Size = new System.Drawing.Size(200, 1);
            //
            // lbl12
            //
            this.lbl12.Name = "lbl12";
            this.lbl12.Text = "Etiqueta12";
            this.lbl12.Location = new System.Drawing.Point(2, 2);
            this.lbl12.Size = new System.Drawing.Size(200, 16);
            //
            // label27
            //
            this.label27.Name = "label27";
            this.label27.Text = "Responsable:";
            this.label27.Size = new System.Drawing.Size(90, 20);
            this.label27.Location = new System.Drawing.Point(204, 179);
            //
            // cmbAsignarResponsable
            //
            this.cmbAsignarResponsable.Name = "cmbAsignarResponsable";
            this.cmbAsignarResponsable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAsignarResponsable.Location = new System.Drawing.Point(8, 215);
            this.cmbAsignarResponsable.Size = new System.Drawing.Size(180, 21);
            //
            // picLogo
            //
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(120, 40);
            this.picLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picLogo.Location = new System.Drawing.Point(194, 215);
            //
            // txtEt1
            //
            this.txtEt1.Name = "txtEt1";
            this.txtEt1.Location = new System.Drawing.Point(2, 20);
            this.txtEt1.Size = new System.Drawing.Size(200, 20);
            this.txtEt1.Enabled = false;
            //
            // txtEt2
            //
            this.txtEt2.Name = "txtEt2";
            this.txtEt2.Location = new System.Drawing.Point(2, 20);
            this.txtEt2.Size = new System.Drawing.Size(200, 20);
            this.txtEt2.Enabled = false;
            //
            // txtEt8
            //
            this.txtEt8.Name = "txtEt8";
            this.txtEt8.Location = new System.Drawing.Point(2, 20);
            this.txtEt8.Size = new System.Drawing.Size(200, 20);
            this.txtEt8.Enabled = false;
            //
            // txtEt7
            //
            this.txtEt7.Name = "txtEt7";
            this.txtEt7.Location = new System.Drawing.Point(2, 20);
            this.txtEt7.Size = new System.Drawing.Size(200, 20);
            this.txtEt7.Enabled = false;
            //
            // txtEt6
            //
            this.txtEt6.Name = "txtEt6";
            this.txtEt6.Location = new System.Drawing.Point(2, 20);
            this.txtEt6.Size = new System.Drawing.Size(200, 20);
            this.txtEt6.Enabled = false;
            //
            // txtEt5
            //
            this.txtEt5.Name = "txtEt5";
            this.txtEt5.Location = new System.Drawing.Point(2, 20);
            this.txtEt5.Size = new System.Drawing.Size(200, 20);
            this.txtEt5.Enabled = false;
            //
            // txtEt4
            //
            this.txtEt4.Name = "txtEt4";
            this.txtEt4.Location = new System.Drawing.Point(2, 20);
            this.txtEt4.Size = new System.Drawing.Size(200, 20);
            this.txtEt4.Enabled = false;
            //
            // txtEt3
            //
            this.txtEt3.Name = "txtEt3";
            this.txtEt3.Location = new System.Drawing.Point(2, 20);
            this.txtEt3.Size = new System.Drawing.Size(200, 20);
            this.txtEt3.Enabled = false;
            //
            // txtEt9
            //
            this.txtEt9.Name = "txtEt9";
            this.txtEt9.Location = new System.Drawing.Point(2, 20);
            this.txtEt9.Size = new System.Drawing.Size(200, 20);
            this.txtEt9.Enabled = false;
            //
            // txtEt10
            //
            this.txtEt10.Name = "txtEt10";
            this.txtEt10.Location = new System.Drawing.Point(2, 20);
            this.txtEt10.Size = new System.Drawing.Size(200, 20);
            this.txtEt10.Enabled = false;
            //
            // txtEt12
            //
            this.txtEt12.Name = "txtEt12";
            this.txtEt12.Location = new System.Drawing.Point(2, 20);
            this.txtEt12.Size = new System.Drawing.Size(200, 20);
            this.txtEt12.Enabled = false;
            //
            // txtEt11
            //
            this.txtEt11.Name = "txtEt11";
            this.txtEt11.Location = new System.Drawing.Point(2, 20);
            this.txtEt11.Size = new System.Drawing.Size(200, 20);
            this.txtEt11.Enabled = false;
            //
            // cbxDoctosCon
            //
            this.cbxDoctosCon.Name = "cbxDoctosCon";
            this.cbxDoctosCon.Text = "Con saldo";
            this.cbxDoctosCon.Size = new System.Drawing.Size(100, 20);
            this.cbxDoctosCon.Location = new System.Drawing.Point(194, 175);
            //
            // lb14
            //
            this.lb14.Name = "lb14";
            this.lb14.Text = "Monto:";
            this.lb14.Size = new System.Drawing.Size(80, 20);
            this.lb14.Location = new System.Drawing.Point(300, 175);
            //
            // cmsSeleccionSinEstatus
            //
            this.cmsSeleccionSinEstatus.Name = "cmsSeleccionSinEstatus";
            //
            // tsmiSeleccionar
            //
            this.tsmiSeleccionar.Name = "tsmiSeleccionar";
            this.tsmiSeleccionar.Text = "Seleccionar documentos sin estatus";
            //
            // bgwEnter
            //
            //
            // bgwLimpiar
            //
            //
            // chkFechEntr
            //
            this.chkFechEntr.Name = "chkFechEntr";
            this.chkFechEntr.Text = "Fecha de entrega:";
            this.chkFechEntr.Size = new System.Drawing.Size(130, 20);
            this.chkFechEntr.Location = new System.Drawing.Point(8, 261);
            //
            // cId
            //
            this.cId.Name = "cId";
            this.cId.DataPropertyName = "cId";
            this.cId.HeaderText = "cId";
            this.cId.Visible = false;
            //
            // cChecks
            //
            this.cChecks.Name = "cbxSeleccionarFila";
            this.cChecks.DataPropertyName = "cbxSeleccionarFila";
            this.cChecks.HeaderText = "cbxSeleccionarFila";
            //
            // cIdCliente
            //
            this.cIdCliente.Name = "cIdCliente";
            this.cIdCliente.DataPropertyName = "cIdCliente";
            this.cIdCliente.HeaderText = "cIdCliente";
            this.cIdCliente.Visible = false;
            //
            // cCodigo
            //
            this.cCodigo.Name = "cCodigo";
            this.cCodigo.DataPropertyName = "cCodigo";
            this.cCodigo.HeaderText = "cCodigo";
            //
            // cSerie
            //
            this.cSerie.Name = "cSerie";
            this.cSerie.DataPropertyName = "cSerie";
            this.cSerie.HeaderText = "cSerie";
            //
            // cFolio
            //
            this.cFolio.Name = "cFolio";
            this.cFolio.DataPropertyName = "cFolio";
            this.cFolio.HeaderText = "cFolio";
            //
            // cConcepto
            //
            this.cConcepto.Name = "cConcepto";
            this.cConcepto.DataPropertyName = "cConcepto";
            this.cConcepto.HeaderText = "cConcepto";
            //
            // cCliente
            //
            this.cCliente.Name = "cCliente";
            this.cCliente.DataPropertyName = "cCliente";
            this.cCliente.HeaderText = "cCliente";
            //
            // cFecha
            //
            this.cFecha.Name = "cFecha";
            this.cFecha.DataPropertyName = "cFecha";
            this.cFecha.HeaderText = "cFecha";
            //
            // cEntrega
            //
            this.cEntrega.Name = "cEntrega";
            this.cEntrega.DataPropertyName = "cEntrega";
            this.cEntrega.HeaderText = "cEntrega";
            //
            // cVencimiento
            //
            this.cVencimiento.Name = "cVencimiento";
            this.cVencimiento.DataPropertyName = "cVencimiento";
            this.cVencimiento.HeaderText = "cVencimiento";
            //
            // cNota
            //
            this.cNota.Name = "cNota";
            this.cNota.DataPropertyName = "cNota";
            this.cNota.HeaderText = "cNota";
            //
            // cMoneda
            //
            this.cMoneda.Name = "cMoneda";
            this.cMoneda.DataPropertyName = "cMoneda";
            this.cMoneda.HeaderText = "cMoneda";
            //
            // cUnidades
            //
            this.cUnidades.Name = "cUnidades";
            this.cUnidades.DataPropertyName = "cUnidades";
            this.cUnidades.HeaderText = "cUnidades";
            //
            // cImporte
            //
            this.cImporte.Name = "cImporte";
            this.cImporte.DataPropertyName = "cImporte";
            this.cImporte.HeaderText = "cImporte";
            //
            // cDias
            //
            this.cDias.Name = "cDias";
            this.cDias.DataPropertyName = "cDias";
            this.cDias.HeaderText = "cDias";
            //
            // cEstatus
            //
            this.cEstatus.Name = "bEntregado";
            this.cEstatus.DataPropertyName = "bEntregado";
            this.cEstatus.HeaderText = "bEntregado";
            //
            // cColor
            //
            this.cColor.Name = "cColor";
            this.cColor.DataPropertyName = "cColor";
            this.cColor.HeaderText = "cColor";
            this.cColor.Visible = false;
            //
            // cIdEstatus
            //
            this.cIdEstatus.Name = "cIdEstatus";
            this.cIdEstatus.DataPropertyName = "cIdEstatus";
            this.cIdEstatus.HeaderText = "cIdEstatus";
            this.cIdEstatus.Visible = false;
            //
            // cCorreo1
            //
            this.cCorreo1.Name = "cCorreo1";
            this.cCorreo1.DataPropertyName = "cCorreo1";
            this.cCorreo1.HeaderText = "cCorreo1";
            //
            // cCorreo2
            //
            this.cCorreo2.Name = "cCorreo2";
            this.cCorreo2.DataPropertyName = "cCorreo2";
            this.cCorreo2.HeaderText = "cCorreo2";
            //
            // cCorreo3
            //
            this.cCorreo3.Name = "cCorreo3";
            this.cCorreo3.DataPropertyName = "cCorreo3";
            this.cCorreo3.HeaderText = "cCorreo3";
            //
            // txtMonto
            //
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.Text = "$0.00";
            this.txtMonto.Location = new System.Drawing.Point(8, 202);
            this.txtMonto.Size = new System.Drawing.Size(180, 20);
            this.groupBox1.Controls.Add(this.cmbConcepto);
            this.groupBox1.Controls.Add(this.dtpFecha);
            this.groupBox1.Controls.Add(this.txtFolio);
            this.groupBox1.Controls.Add(this.txtSerie);
            this.groupBox1.Controls.Add(this.lb9);
            this.groupBox1.Controls.Add(this.cbxFecha);
            this.groupBox1.Controls.Add(this.txtCli);
            this.groupBox1.Controls.Add(this.lbCleanCli);
            this.groupBox1.Controls.Add(this.cbxFacturas);
            this.groupBox1.Controls.Add(this.cbxPedidos);
            this.groupBox1.Controls.Add(this.cbxCotizacion);
            this.groupBox1.Controls.Add(this.lb10);
            this.groupBox1.Controls.Add(this.lb13);
            this.groupBox1.Controls.Add(this.cbxRemision);
            this.groupBox1.Controls.Add(this.lb11);
            this.groupBox1.Controls.Add(this.lb12);
            this.groupBox1.Controls.Add(this.panel13);
            this.groupBox1.Controls.Add(this.panel12);
            this.groupBox1.Controls.Add(this.picBuscarCli);
            this.groupBox1.Controls.Add(this.cmbEstatusFiltro);
            this.groupBox1.Controls.Add(this.cbxDoctosCon);
            this.groupBox1.Controls.Add(this.lb14);
            this.groupBox1.Controls.Add(this.txtMonto);
            this.panel22.Controls.Add(this.lbDoctos);
            this.panel22.Controls.Add(this.lblSumaImporte);
            this.panel22.Controls.Add(this.label4);
            this.panel22.Controls.Add(this.lblSumaCantidad);
            this.panel22.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.dtpFechaEntrega);
            this.groupBox2.Controls.Add(this.txtFechaVence);
            this.groupBox2.Controls.Add(this.cmbVencimiento);
            this.groupBox2.Controls.Add(this.cmbEstatus);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.rtbComentario);
            this.groupBox2.Controls.Add(this.panel5);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.panel31);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.panel6);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.cmbAsignarResponsable);
            this.groupBox2.Controls.Add(this.picLogo);
            this.groupBox2.Controls.Add(this.chkFechEntr);
            this.panel13.Controls.Add(this.lblBuscar);
            this.panel13.Controls.Add(this.picBusca);
            this.panel12.Controls.Add(this.lblLimpiar);
            this.panel12.Controls.Add(this.picLimpiar);
            this.panel5.Controls.Add(this.lblAplicar);
            this.panel5.Controls.Add(this.picGuardar);
            this.pnlProgresBar.Controls.Add(this.lblMensajeProgress);
            this.pnlProgresBar.Controls.Add(this.pbEspera);
            this.panel31.Controls.Add(this.lblCalendario);
            this.panel31.Controls.Add(this.picCalendario);
            this.panel6.Controls.Add(this.lblEditar);
            this.panel6.Controls.Add(this.picEditar);
            this.cpnl18.Controls.Add(this.cdgvDocumentos);
            this.gpbPn1.Controls.Add(this.tblPnl);
            this.gpbPn1.Controls.Add(this.label6);
            this.gpbPn1.Controls.Add(this.cmbResponsable);
            this.gpbPn1.Controls.Add(this.label2);
            this.gpbPn1.Controls.Add(this.cmbRol);
            this.tblPnl.Controls.Add(this.pnl1);
            this.tblPnl.Controls.Add(this.pnl2);
            this.tblPnl.Controls.Add(this.pnl3);
            this.tblPnl.Controls.Add(this.pnl4);
            this.tblPnl.Controls.Add(this.pnl5);
            this.tblPnl.Controls.Add(this.pnl6);
            this.tblPnl.Controls.Add(this.pnl7);
            this.tblPnl.Controls.Add(this.pnl8);
            this.tblPnl.Controls.Add(this.pnl9);
            this.tblPnl.Controls.Add(this.pnl10);
            this.tblPnl.Controls.Add(this.pnl11);
            this.tblPnl.Controls.Add(this.pnl12);
            this.pnl1.Controls.Add(this.txtEt1);
            this.pnl1.Controls.Add(this.label7);
            this.pnl1.Controls.Add(this.lbl1);
            this.pnl2.Controls.Add(this.txtEt2);
            this.pnl2.Controls.Add(this.label9);
            this.pnl2.Controls.Add(this.lbl2);
            this.pnl3.Controls.Add(this.txtEt3);
            this.pnl3.Controls.Add(this.label10);
            this.pnl3.Controls.Add(this.lbl3);
            this.pnl4.Controls.Add(this.txtEt4);
            this.pnl4.Controls.Add(this.label18);
            this.pnl4.Controls.Add(this.lbl4);
            this.pnl5.Controls.Add(this.txtEt5);
            this.pnl5.Controls.Add(this.label19);
            this.pnl5.Controls.Add(this.lbl5);
            this.pnl6.Controls.Add(this.txtEt6);
            this.pnl6.Controls.Add(this.label20);
            this.pnl6.Controls.Add(this.lbl6);
            this.pnl7.Controls.Add(this.txtEt7);
            this.pnl7.Controls.Add(this.label21);
            this.pnl7.Controls.Add(this.lbl7);
            this.pnl8.Controls.Add(this.txtEt8);
            this.pnl8.Controls.Add(this.label22);
            this.pnl8.Controls.Add(this.lbl8);
            this.pnl9.Controls.Add(this.txtEt9);
            this.pnl9.Controls.Add(this.label23);
            this.pnl9.Controls.Add(this.lbl9);
            this.pnl10.Controls.Add(this.txtEt10);
            this.pnl10.Controls.Add(this.label24);
            this.pnl10.Controls.Add(this.lbl10);
            this.pnl11.Controls.Add(this.txtEt11);
            this.pnl11.Controls.Add(this.label25);
            this.pnl11.Controls.Add(this.lbl11);
            this.pnl12.Controls.Add(this.txtEt12);
            this.pnl12.Controls.Add(this.label26);
            this.pnl12.Controls.Add(this.lbl12);
            this.cmsSeleccionSinEstatus.Items.Add(this.tsmiSeleccionar);
            this.cdgvDocumentos.Columns.Add(this.cId);
            this.cdgvDocumentos.Columns.Add(this.cChecks);
            this.cdgvDocumentos.Columns.Add(this.cIdCliente);
            this.cdgvDocumentos.Columns.Add(this.cCodigo);
            this.cdgvDocumentos.Columns.Add(this.cSerie);
            this.cdgvDocumentos.Columns.Add(this.cFolio);
            this.cdgvDocumentos.Columns.Add(this.cConcepto);
            this.cdgvDocumentos.Columns.Add(this.cCliente);
            this.cdgvDocumentos.Columns.Add(this.cFecha);
            this.cdgvDocumentos.Columns.Add(this.cEntrega);
            this.cdgvDocumentos.Columns.Add(this.cVencimiento);
            this.cdgvDocumentos.Columns.Add(this.cNota);
            this.cdgvDocumentos.Columns.Add(this.cMoneda);
            this.cdgvDocumentos.Columns.Add(this.cUnidades);
            this.cdgvDocumentos.Columns.Add(this.cImporte);
            this.cdgvDocumentos.Columns.Add(this.cDias);
            this.cdgvDocumentos.Columns.Add(this.cEstatus);
            this.cdgvDocumentos.Columns.Add(this.cColor);
            this.cdgvDocumentos.Columns.Add(this.cIdEstatus);
            this.cdgvDocumentos.Columns.Add(this.cCorreo1);
            this.cdgvDocumentos.Columns.Add(this.cCorreo2);
            this.cdgvDocumentos.Columns.Add(this.cCorreo3);
            this.ClientSize = new System.Drawing.Size(904, 710);
            this.Text = "Calendarizar Fechas de Entrega";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Controls.Add(this.pnlProgresBar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel22);
            this.Controls.Add(this.cpnl18);
            this.Controls.Add(this.gpbPn1);
            this.Load += new System.EventHandler(this.frmFechaEntrega_Load);
            this.Resize += new System.EventHandler(this.frmFechaEntrega_Resize);
            this.lblLimpiar.Click += new System.EventHandler(this.btnLimpiar_Click);
            this.picLimpiar.Click += new System.EventHandler(this.btnLimpiar_Click);
            this.lblAplicar.Click += new System.EventHandler(this.btnAplicar_Click);
            this.picGuardar.Click += new System.EventHandler(this.btnAplicar_Click);
            this.lblBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            this.picBusca.Click += new System.EventHandler(this.btnBuscar_Click);
            this.picBuscarCli.Click += new System.EventHandler(this.btnBuscarCli_Click);
            this.lbCleanCli.Click += new System.EventHandler(this.lbCleanCli_Click);
            this.lblCalendario.Click += new System.EventHandler(this.AbreCalendario);
            this.picCalendario.Click += new System.EventHandler(this.AbreCalendario);
            this.lblEditar.Click += new System.EventHandler(this.EditarSeleccionados);
            this.picEditar.Click += new System.EventHandler(this.EditarSeleccionados);
            this.tsmiSeleccionar.Click += new System.EventHandler(this.SelecionaSinEstatus);
            this.cmbConcepto.SelectionChangeCommitted += new System.EventHandler(this.cmbConcepto_SelectionChangeCommitted);
            this.cmbAsignarResponsable.SelectionChangeCommitted += new System.EventHandler(this.cmbAsignarResponsable_SelectionChangeCommitted);
            this.cmbResponsable.SelectionChangeCommitted += new System.EventHandler(this.cmbResponsable_SelectionChangeCommitted);
            this.cmbRol.SelectionChangeCommitted += new System.EventHandler(this.cmbRol_SelectionChangeCommitted);
            this.cdgvDocumentos.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvDocumentos_CellFormatting);
            this.cdgvDocumentos.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDocumentos_CellMouseDoubleClick);
            this.cdgvDocumentos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.cdgvDocumentos_CellDoubleClick);
            this.chkFechEntr.CheckedChanged += new System.EventHandler(this.chkFechEntr_CheckedChanged);
            this.txtCli.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCli_KeyDown);
            this.txtSerie.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSerie_KeyPress);
            this.txtFolio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFolio_KeyPress);
            this.dtpFechaEntrega.ValueChanged += new System.EventHandler(this.dtpFechaEntrega_ValueChanged);
            this.bgwSearch.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwSearch_DoWork);
            this.bgwSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwSave_DoWork);
            this.bgwEnter.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwEnter_DoWork);
            this.bgwLimpiar.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLimpiar_DoWork);
            this.bgwSearch.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwSearch_RunWorkerCompleted);
            this.bgwSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwSave_RunWorkerCompleted);
            this.bgwEnter.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwEnter_RunWorkerCompleted);
            this.bgwLimpiar.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLimpiar_RunWorkerCompleted);
            this.bgwEnter.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwEnter_ProgressChanged);
            this.bgwLimpiar.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwLimpiar_ProgressChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
