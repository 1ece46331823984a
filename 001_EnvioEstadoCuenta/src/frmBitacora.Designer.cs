namespace EnvioEstadoCuenta
{
    partial class frmBitacora
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBitacora));
            this.dgvBitacora = new System.Windows.Forms.DataGridView();
            this.idBit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idEmpr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cClienteCod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMensaje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsMenuSeleccion = new System.Windows.Forms.ToolStrip();
            this.btnCerrar = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBuscar = new System.Windows.Forms.TextBox();
            this.pn1 = new System.Windows.Forms.Panel();
            this.lb1 = new System.Windows.Forms.Label();
            this.pn2 = new System.Windows.Forms.Panel();
            this.dtpFinal = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpInicio = new System.Windows.Forms.DateTimePicker();
            this.pn16 = new System.Windows.Forms.Panel();
            this.BtnBuscar = new System.Windows.Forms.Button();
            this.pnlExcel = new System.Windows.Forms.Panel();
            this.picExportar = new System.Windows.Forms.PictureBox();
            this.lblTitulo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBitacora)).BeginInit();
            this.tsMenuSeleccion.SuspendLayout();
            this.pn1.SuspendLayout();
            this.pn2.SuspendLayout();
            this.pn16.SuspendLayout();
            this.pnlExcel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExportar)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvBitacora
            // 
            this.dgvBitacora.AllowUserToAddRows = false;
            this.dgvBitacora.AllowUserToDeleteRows = false;
            this.dgvBitacora.AllowUserToOrderColumns = true;
            this.dgvBitacora.AllowUserToResizeColumns = false;
            this.dgvBitacora.AllowUserToResizeRows = false;
            this.dgvBitacora.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvBitacora.BackgroundColor = System.Drawing.SystemColors.ActiveCaption;
            this.dgvBitacora.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBitacora.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idBit,
            this.idEmpr,
            this.idCliente,
            this.cClienteCod,
            this.cNombre,
            this.cMensaje,
            this.cUsuario,
            this.cFecha});
            this.dgvBitacora.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgvBitacora.Location = new System.Drawing.Point(5, 138);
            this.dgvBitacora.Name = "dgvBitacora";
            this.dgvBitacora.ReadOnly = true;
            this.dgvBitacora.RowHeadersVisible = false;
            this.dgvBitacora.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBitacora.Size = new System.Drawing.Size(875, 456);
            this.dgvBitacora.TabIndex = 0;
            // 
            // idBit
            // 
            this.idBit.DataPropertyName = "idBitacora";
            this.idBit.Frozen = true;
            this.idBit.HeaderText = "idBitacora";
            this.idBit.Name = "idBit";
            this.idBit.ReadOnly = true;
            this.idBit.Visible = false;
            // 
            // idEmpr
            // 
            this.idEmpr.DataPropertyName = "idEmpresa";
            this.idEmpr.Frozen = true;
            this.idEmpr.HeaderText = "idEmpresa";
            this.idEmpr.Name = "idEmpr";
            this.idEmpr.ReadOnly = true;
            this.idEmpr.Visible = false;
            // 
            // idCliente
            // 
            this.idCliente.DataPropertyName = "idCliente";
            this.idCliente.Frozen = true;
            this.idCliente.HeaderText = "idCliente";
            this.idCliente.Name = "idCliente";
            this.idCliente.ReadOnly = true;
            this.idCliente.Visible = false;
            // 
            // cClienteCod
            // 
            this.cClienteCod.DataPropertyName = "cClienteCod";
            this.cClienteCod.Frozen = true;
            this.cClienteCod.HeaderText = "CÓDIGO CLIENTE";
            this.cClienteCod.Name = "cClienteCod";
            this.cClienteCod.ReadOnly = true;
            this.cClienteCod.Width = 120;
            // 
            // cNombre
            // 
            this.cNombre.DataPropertyName = "cNombre";
            this.cNombre.HeaderText = "NOMBRE CLIENTE";
            this.cNombre.Name = "cNombre";
            this.cNombre.ReadOnly = true;
            this.cNombre.Width = 300;
            // 
            // cMensaje
            // 
            this.cMensaje.DataPropertyName = "cMensaje";
            this.cMensaje.HeaderText = "";
            this.cMensaje.Name = "cMensaje";
            this.cMensaje.ReadOnly = true;
            this.cMensaje.Width = 450;
            // 
            // cUsuario
            // 
            this.cUsuario.DataPropertyName = "cUsuario";
            this.cUsuario.HeaderText = "CLAVE";
            this.cUsuario.Name = "cUsuario";
            this.cUsuario.ReadOnly = true;
            this.cUsuario.Width = 150;
            // 
            // cFecha
            // 
            this.cFecha.DataPropertyName = "dFecha";
            this.cFecha.HeaderText = "FECHA REGISTRO";
            this.cFecha.Name = "cFecha";
            this.cFecha.ReadOnly = true;
            this.cFecha.Width = 140;
            // 
            // tsMenuSeleccion
            // 
            this.tsMenuSeleccion.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCerrar});
            this.tsMenuSeleccion.Location = new System.Drawing.Point(0, 0);
            this.tsMenuSeleccion.Name = "tsMenuSeleccion";
            this.tsMenuSeleccion.Size = new System.Drawing.Size(884, 25);
            this.tsMenuSeleccion.TabIndex = 2;
            this.tsMenuSeleccion.Text = "toolStrip1";
            // 
            // btnCerrar
            // 
            this.btnCerrar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnCerrar.Image = global::EnvioEstadoCuenta.Properties.Resources.Cancel;
            this.btnCerrar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(59, 22);
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(128, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 20);
            this.label1.TabIndex = 8;
            this.label1.Text = "al";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBuscar
            // 
            this.txtBuscar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBuscar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBuscar.Location = new System.Drawing.Point(5, 30);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new System.Drawing.Size(473, 21);
            this.txtBuscar.TabIndex = 6;
            this.txtBuscar.TextChanged += new System.EventHandler(this.txtBuscar_TextChanged);
            // 
            // pn1
            // 
            this.pn1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pn1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pn1.Controls.Add(this.lb1);
            this.pn1.Controls.Add(this.txtBuscar);
            this.pn1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pn1.Location = new System.Drawing.Point(5, 38);
            this.pn1.Name = "pn1";
            this.pn1.Size = new System.Drawing.Size(485, 57);
            this.pn1.TabIndex = 7;
            // 
            // lb1
            // 
            this.lb1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lb1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.lb1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb1.ForeColor = System.Drawing.Color.White;
            this.lb1.Location = new System.Drawing.Point(5, 5);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(473, 23);
            this.lb1.TabIndex = 1;
            this.lb1.Text = "Buscar";
            this.lb1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pn2
            // 
            this.pn2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pn2.BackColor = System.Drawing.Color.White;
            this.pn2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pn2.Controls.Add(this.dtpFinal);
            this.pn2.Controls.Add(this.label1);
            this.pn2.Controls.Add(this.label4);
            this.pn2.Controls.Add(this.dtpInicio);
            this.pn2.Location = new System.Drawing.Point(508, 38);
            this.pn2.Name = "pn2";
            this.pn2.Size = new System.Drawing.Size(300, 57);
            this.pn2.TabIndex = 8;
            // 
            // dtpFinal
            // 
            this.dtpFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFinal.Location = new System.Drawing.Point(173, 30);
            this.dtpFinal.Name = "dtpFinal";
            this.dtpFinal.Size = new System.Drawing.Size(120, 20);
            this.dtpFinal.TabIndex = 4;
            this.dtpFinal.ValueChanged += new System.EventHandler(this.dtpFinal_ValueChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(5, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(288, 23);
            this.label4.TabIndex = 3;
            this.label4.Text = "Rango de fechas";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtpInicio
            // 
            this.dtpInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInicio.Location = new System.Drawing.Point(5, 30);
            this.dtpInicio.Name = "dtpInicio";
            this.dtpInicio.Size = new System.Drawing.Size(120, 20);
            this.dtpInicio.TabIndex = 2;
            this.dtpInicio.ValueChanged += new System.EventHandler(this.dtpInicio_ValueChanged);
            // 
            // pn16
            // 
            this.pn16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pn16.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pn16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pn16.Controls.Add(this.BtnBuscar);
            this.pn16.Location = new System.Drawing.Point(823, 38);
            this.pn16.Name = "pn16";
            this.pn16.Size = new System.Drawing.Size(57, 57);
            this.pn16.TabIndex = 10;
            // 
            // BtnBuscar
            // 
            this.BtnBuscar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnBuscar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.BtnBuscar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnBuscar.BackgroundImage")));
            this.BtnBuscar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnBuscar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BtnBuscar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OrangeRed;
            this.BtnBuscar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkCyan;
            this.BtnBuscar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnBuscar.Location = new System.Drawing.Point(5, 5);
            this.BtnBuscar.Name = "BtnBuscar";
            this.BtnBuscar.Size = new System.Drawing.Size(45, 45);
            this.BtnBuscar.TabIndex = 1;
            this.BtnBuscar.UseVisualStyleBackColor = false;
            this.BtnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // pnlExcel
            // 
            this.pnlExcel.BackColor = System.Drawing.Color.White;
            this.pnlExcel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlExcel.Controls.Add(this.picExportar);
            this.pnlExcel.Controls.Add(this.lblTitulo);
            this.pnlExcel.Location = new System.Drawing.Point(5, 101);
            this.pnlExcel.Name = "pnlExcel";
            this.pnlExcel.Size = new System.Drawing.Size(133, 30);
            this.pnlExcel.TabIndex = 11;
            // 
            // picExportar
            // 
            this.picExportar.BackColor = System.Drawing.Color.White;
            this.picExportar.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.Excel_Online;
            this.picExportar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picExportar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picExportar.Location = new System.Drawing.Point(100, 0);
            this.picExportar.Name = "picExportar";
            this.picExportar.Size = new System.Drawing.Size(30, 30);
            this.picExportar.TabIndex = 3;
            this.picExportar.TabStop = false;
            this.picExportar.Click += new System.EventHandler(this.picExportar_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.White;
            this.lblTitulo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTitulo.Location = new System.Drawing.Point(3, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(91, 30);
            this.lblTitulo.TabIndex = 4;
            this.lblTitulo.Text = "Exportar a Excel";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmBitacora
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(884, 598);
            this.Controls.Add(this.pnlExcel);
            this.Controls.Add(this.pn16);
            this.Controls.Add(this.pn2);
            this.Controls.Add(this.pn1);
            this.Controls.Add(this.dgvBitacora);
            this.Controls.Add(this.tsMenuSeleccion);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBitacora";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bitácora";
            this.Load += new System.EventHandler(this.frmBitacora_Load);
            this.Resize += new System.EventHandler(this.frmBitacora_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBitacora)).EndInit();
            this.tsMenuSeleccion.ResumeLayout(false);
            this.tsMenuSeleccion.PerformLayout();
            this.pn1.ResumeLayout(false);
            this.pn1.PerformLayout();
            this.pn2.ResumeLayout(false);
            this.pn16.ResumeLayout(false);
            this.pnlExcel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picExportar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dgvBitacora;
        private System.Windows.Forms.ToolStrip tsMenuSeleccion;
        private System.Windows.Forms.ToolStripButton btnCerrar;
        private System.Windows.Forms.TextBox txtBuscar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pn1;
        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.Panel pn2;
        private System.Windows.Forms.DateTimePicker dtpInicio;
        private System.Windows.Forms.DateTimePicker dtpFinal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pn16;
        private System.Windows.Forms.Button BtnBuscar;
        private System.Windows.Forms.DataGridViewTextBoxColumn idBit;
        private System.Windows.Forms.DataGridViewTextBoxColumn idEmpr;
        private System.Windows.Forms.DataGridViewTextBoxColumn idCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClienteCod;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMensaje;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFecha;
        private System.Windows.Forms.Panel pnlExcel;
        private System.Windows.Forms.PictureBox picExportar;
        private System.Windows.Forms.Label lblTitulo;
    }
}
