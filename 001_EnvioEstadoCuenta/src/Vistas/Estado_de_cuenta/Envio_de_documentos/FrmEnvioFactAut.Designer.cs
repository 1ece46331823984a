namespace EnvioEstadoCuenta.Vistas.Estado_de_cuenta.Envio_de_documentos
{
    partial class FrmEnvioFactAut
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEnvioFactAut));
            this.gbConfigEnvio = new System.Windows.Forms.GroupBox();
            this.lblTimer = new System.Windows.Forms.Label();
            this.nudTiempoEmi = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblEstado = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCarpeta = new System.Windows.Forms.Button();
            this.txtCarpetaDestino = new System.Windows.Forms.TextBox();
            this.pnl5 = new System.Windows.Forms.Panel();
            this.lblPlantCorreo = new System.Windows.Forms.Label();
            this.pnc2 = new System.Windows.Forms.Panel();
            this.cbPlantillas = new System.Windows.Forms.ComboBox();
            this.pnl1 = new System.Windows.Forms.Panel();
            this.lblConceptoFact = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.cbConceptos = new System.Windows.Forms.ComboBox();
            this.nudIntervalo = new System.Windows.Forms.NumericUpDown();
            this.lblGuardar = new System.Windows.Forms.Label();
            this.lblIniciarProc = new System.Windows.Forms.Label();
            this.picEnvio = new System.Windows.Forms.PictureBox();
            this.lblTiempo = new System.Windows.Forms.Label();
            this.tProcesar = new System.Windows.Forms.Timer(this.components);
            this.dgvProcesadas = new System.Windows.Forms.DataGridView();
            this.CidDoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Estado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Concepto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Serie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Folio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RazonSocial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FechaEnvio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Observaciones = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.gbConfigEnvio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTiempoEmi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnl5.SuspendLayout();
            this.pnc2.SuspendLayout();
            this.pnl1.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnvio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProcesadas)).BeginInit();
            this.SuspendLayout();
            // 
            // gbConfigEnvio
            // 
            this.gbConfigEnvio.Controls.Add(this.lblTimer);
            this.gbConfigEnvio.Controls.Add(this.nudTiempoEmi);
            this.gbConfigEnvio.Controls.Add(this.label2);
            this.gbConfigEnvio.Controls.Add(this.pictureBox1);
            this.gbConfigEnvio.Controls.Add(this.lblEstado);
            this.gbConfigEnvio.Controls.Add(this.panel1);
            this.gbConfigEnvio.Controls.Add(this.pnl5);
            this.gbConfigEnvio.Controls.Add(this.pnl1);
            this.gbConfigEnvio.Controls.Add(this.nudIntervalo);
            this.gbConfigEnvio.Controls.Add(this.lblGuardar);
            this.gbConfigEnvio.Controls.Add(this.lblIniciarProc);
            this.gbConfigEnvio.Controls.Add(this.picEnvio);
            this.gbConfigEnvio.Controls.Add(this.lblTiempo);
            this.gbConfigEnvio.Location = new System.Drawing.Point(12, 12);
            this.gbConfigEnvio.Name = "gbConfigEnvio";
            this.gbConfigEnvio.Size = new System.Drawing.Size(799, 116);
            this.gbConfigEnvio.TabIndex = 0;
            this.gbConfigEnvio.TabStop = false;
            this.gbConfigEnvio.Text = "Configuración de envío";
            this.gbConfigEnvio.Enter += new System.EventHandler(this.gbConfigEnvio_Enter);
            // 
            // lblTimer
            // 
            this.lblTimer.AutoSize = true;
            this.lblTimer.Location = new System.Drawing.Point(688, 72);
            this.lblTimer.Name = "lblTimer";
            this.lblTimer.Size = new System.Drawing.Size(49, 13);
            this.lblTimer.TabIndex = 17;
            this.lblTimer.Text = "00:00:00";
            // 
            // nudTiempoEmi
            // 
            this.nudTiempoEmi.Location = new System.Drawing.Point(499, 39);
            this.nudTiempoEmi.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.nudTiempoEmi.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudTiempoEmi.Name = "nudTiempoEmi";
            this.nudTiempoEmi.Size = new System.Drawing.Size(100, 20);
            this.nudTiempoEmi.TabIndex = 1;
            this.nudTiempoEmi.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(499, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.TabIndex = 15;
            this.label2.Text = "Tiempo entre enviadas";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.Save;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox1.Location = new System.Drawing.Point(610, 43);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // lblEstado
            // 
            this.lblEstado.AutoSize = true;
            this.lblEstado.Location = new System.Drawing.Point(688, 92);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(89, 13);
            this.lblEstado.TabIndex = 13;
            this.lblEstado.Text = "Cancelado por ...";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(6, 65);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(593, 40);
            this.panel1.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(593, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Ruta de almacenamiento";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.btnCarpeta);
            this.panel2.Controls.Add(this.txtCarpetaDestino);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 20);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(593, 20);
            this.panel2.TabIndex = 10;
            // 
            // btnCarpeta
            // 
            this.btnCarpeta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCarpeta.Image = global::EnvioEstadoCuenta.Properties.Resources.Open;
            this.btnCarpeta.Location = new System.Drawing.Point(563, -1);
            this.btnCarpeta.Name = "btnCarpeta";
            this.btnCarpeta.Size = new System.Drawing.Size(29, 20);
            this.btnCarpeta.TabIndex = 0;
            this.btnCarpeta.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCarpeta.UseVisualStyleBackColor = true;
            this.btnCarpeta.Click += new System.EventHandler(this.btnCarpeta_Click);
            // 
            // txtCarpetaDestino
            // 
            this.txtCarpetaDestino.Location = new System.Drawing.Point(-1, -1);
            this.txtCarpetaDestino.Name = "txtCarpetaDestino";
            this.txtCarpetaDestino.ReadOnly = true;
            this.txtCarpetaDestino.Size = new System.Drawing.Size(565, 20);
            this.txtCarpetaDestino.TabIndex = 1;
            // 
            // pnl5
            // 
            this.pnl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.pnl5.Controls.Add(this.lblPlantCorreo);
            this.pnl5.Controls.Add(this.pnc2);
            this.pnl5.Location = new System.Drawing.Point(206, 19);
            this.pnl5.Name = "pnl5";
            this.pnl5.Size = new System.Drawing.Size(191, 40);
            this.pnl5.TabIndex = 11;
            // 
            // lblPlantCorreo
            // 
            this.lblPlantCorreo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPlantCorreo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPlantCorreo.ForeColor = System.Drawing.Color.White;
            this.lblPlantCorreo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPlantCorreo.Location = new System.Drawing.Point(0, 0);
            this.lblPlantCorreo.Name = "lblPlantCorreo";
            this.lblPlantCorreo.Size = new System.Drawing.Size(191, 20);
            this.lblPlantCorreo.TabIndex = 0;
            this.lblPlantCorreo.Text = "Plantilla del correo";
            this.lblPlantCorreo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnc2
            // 
            this.pnc2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnc2.Controls.Add(this.cbPlantillas);
            this.pnc2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnc2.Location = new System.Drawing.Point(0, 20);
            this.pnc2.Name = "pnc2";
            this.pnc2.Size = new System.Drawing.Size(191, 20);
            this.pnc2.TabIndex = 10;
            // 
            // cbPlantillas
            // 
            this.cbPlantillas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPlantillas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlantillas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPlantillas.FormattingEnabled = true;
            this.cbPlantillas.Location = new System.Drawing.Point(0, 0);
            this.cbPlantillas.Name = "cbPlantillas";
            this.cbPlantillas.Size = new System.Drawing.Size(189, 21);
            this.cbPlantillas.TabIndex = 0;
            // 
            // pnl1
            // 
            this.pnl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.pnl1.Controls.Add(this.lblConceptoFact);
            this.pnl1.Controls.Add(this.panel7);
            this.pnl1.Location = new System.Drawing.Point(6, 19);
            this.pnl1.Name = "pnl1";
            this.pnl1.Size = new System.Drawing.Size(191, 40);
            this.pnl1.TabIndex = 10;
            // 
            // lblConceptoFact
            // 
            this.lblConceptoFact.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblConceptoFact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblConceptoFact.ForeColor = System.Drawing.Color.White;
            this.lblConceptoFact.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblConceptoFact.Location = new System.Drawing.Point(0, 0);
            this.lblConceptoFact.Name = "lblConceptoFact";
            this.lblConceptoFact.Size = new System.Drawing.Size(191, 20);
            this.lblConceptoFact.TabIndex = 0;
            this.lblConceptoFact.Text = "Conceptos de documentos";
            this.lblConceptoFact.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.cbConceptos);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 20);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(191, 20);
            this.panel7.TabIndex = 10;
            // 
            // cbConceptos
            // 
            this.cbConceptos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbConceptos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConceptos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbConceptos.FormattingEnabled = true;
            this.cbConceptos.Location = new System.Drawing.Point(0, 0);
            this.cbConceptos.Name = "cbConceptos";
            this.cbConceptos.Size = new System.Drawing.Size(189, 21);
            this.cbConceptos.TabIndex = 0;
            // 
            // nudIntervalo
            // 
            this.nudIntervalo.Location = new System.Drawing.Point(403, 39);
            this.nudIntervalo.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.nudIntervalo.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudIntervalo.Name = "nudIntervalo";
            this.nudIntervalo.Size = new System.Drawing.Size(90, 20);
            this.nudIntervalo.TabIndex = 0;
            this.nudIntervalo.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // lblGuardar
            // 
            this.lblGuardar.AutoSize = true;
            this.lblGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGuardar.Location = new System.Drawing.Point(632, 44);
            this.lblGuardar.Name = "lblGuardar";
            this.lblGuardar.Size = new System.Drawing.Size(112, 13);
            this.lblGuardar.TabIndex = 3;
            this.lblGuardar.Text = "Actualizar configuración";
            this.lblGuardar.Click += new System.EventHandler(this.lblGuardar_Click);
            // 
            // lblIniciarProc
            // 
            this.lblIniciarProc.AutoSize = true;
            this.lblIniciarProc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblIniciarProc.Location = new System.Drawing.Point(632, 17);
            this.lblIniciarProc.Name = "lblIniciarProc";
            this.lblIniciarProc.Size = new System.Drawing.Size(76, 13);
            this.lblIniciarProc.TabIndex = 2;
            this.lblIniciarProc.Text = "Iniciar proceso";
            this.lblIniciarProc.Click += new System.EventHandler(this.lblIniciarProc_Click);
            // 
            // picEnvio
            // 
            this.picEnvio.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.Mail__03;
            this.picEnvio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picEnvio.Cursor = System.Windows.Forms.Cursors.Default;
            this.picEnvio.Location = new System.Drawing.Point(610, 17);
            this.picEnvio.Name = "picEnvio";
            this.picEnvio.Size = new System.Drawing.Size(16, 16);
            this.picEnvio.TabIndex = 6;
            this.picEnvio.TabStop = false;
            // 
            // lblTiempo
            // 
            this.lblTiempo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.lblTiempo.ForeColor = System.Drawing.Color.White;
            this.lblTiempo.Location = new System.Drawing.Point(403, 19);
            this.lblTiempo.Name = "lblTiempo";
            this.lblTiempo.Size = new System.Drawing.Size(90, 20);
            this.lblTiempo.TabIndex = 5;
            this.lblTiempo.Text = "Tiempo procesar";
            this.lblTiempo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tProcesar
            // 
            this.tProcesar.Tick += new System.EventHandler(this.tProcesar_Tick);
            // 
            // dgvProcesadas
            // 
            this.dgvProcesadas.AllowUserToAddRows = false;
            this.dgvProcesadas.AllowUserToDeleteRows = false;
            this.dgvProcesadas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvProcesadas.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProcesadas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProcesadas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProcesadas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CidDoc,
            this.Estado,
            this.Concepto,
            this.Serie,
            this.Folio,
            this.Codigo,
            this.RazonSocial,
            this.FechaEnvio,
            this.Observaciones});
            this.dgvProcesadas.Location = new System.Drawing.Point(12, 134);
            this.dgvProcesadas.MultiSelect = false;
            this.dgvProcesadas.Name = "dgvProcesadas";
            this.dgvProcesadas.ReadOnly = true;
            this.dgvProcesadas.RowHeadersVisible = false;
            this.dgvProcesadas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProcesadas.Size = new System.Drawing.Size(799, 237);
            this.dgvProcesadas.TabIndex = 1;
            // 
            // CidDoc
            // 
            this.CidDoc.DataPropertyName = "ciddocumento";
            this.CidDoc.HeaderText = "ciddocumento";
            this.CidDoc.Name = "CidDoc";
            this.CidDoc.ReadOnly = true;
            this.CidDoc.Visible = false;
            // 
            // Estado
            // 
            this.Estado.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Estado.DataPropertyName = "estado";
            this.Estado.HeaderText = "Estado";
            this.Estado.Name = "Estado";
            this.Estado.ReadOnly = true;
            this.Estado.Width = 65;
            // 
            // Concepto
            // 
            this.Concepto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Concepto.DataPropertyName = "concepto";
            this.Concepto.HeaderText = "Concepto";
            this.Concepto.Name = "Concepto";
            this.Concepto.ReadOnly = true;
            this.Concepto.Width = 78;
            // 
            // Serie
            // 
            this.Serie.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Serie.DataPropertyName = "serie";
            this.Serie.HeaderText = "Serie";
            this.Serie.Name = "Serie";
            this.Serie.ReadOnly = true;
            this.Serie.Width = 56;
            // 
            // Folio
            // 
            this.Folio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Folio.DataPropertyName = "folio";
            this.Folio.HeaderText = "Folio";
            this.Folio.Name = "Folio";
            this.Folio.ReadOnly = true;
            this.Folio.Width = 54;
            // 
            // Codigo
            // 
            this.Codigo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Codigo.DataPropertyName = "codigo";
            this.Codigo.HeaderText = "Código cliente";
            this.Codigo.Name = "Codigo";
            this.Codigo.ReadOnly = true;
            this.Codigo.Width = 65;
            // 
            // RazonSocial
            // 
            this.RazonSocial.DataPropertyName = "razonsocial";
            this.RazonSocial.HeaderText = "Razón social";
            this.RazonSocial.Name = "RazonSocial";
            this.RazonSocial.ReadOnly = true;
            // 
            // FechaEnvio
            // 
            this.FechaEnvio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.FechaEnvio.DataPropertyName = "fecha";
            this.FechaEnvio.HeaderText = "Fecha de operación";
            this.FechaEnvio.Name = "FechaEnvio";
            this.FechaEnvio.ReadOnly = true;
            this.FechaEnvio.Width = 94;
            // 
            // Observaciones
            // 
            this.Observaciones.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Observaciones.DataPropertyName = "observaciones";
            this.Observaciones.HeaderText = "Observaciones";
            this.Observaciones.Name = "Observaciones";
            this.Observaciones.ReadOnly = true;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmEnvioFactAut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(821, 383);
            this.Controls.Add(this.dgvProcesadas);
            this.Controls.Add(this.gbConfigEnvio);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(837, 422);
            this.Name = "FrmEnvioFactAut";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración para envío automático de documentos";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEnvioFactAut_FormClosing);
            this.Load += new System.EventHandler(this.FrmEnvioFactAut_Load);
            this.gbConfigEnvio.ResumeLayout(false);
            this.gbConfigEnvio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTiempoEmi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnl5.ResumeLayout(false);
            this.pnc2.ResumeLayout(false);
            this.pnl1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnvio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProcesadas)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbConfigEnvio;
        private System.Windows.Forms.Label lblTiempo;
        private System.Windows.Forms.Label lblIniciarProc;
        private System.Windows.Forms.PictureBox picEnvio;
        private System.Windows.Forms.Label lblGuardar;
        private System.Windows.Forms.NumericUpDown nudIntervalo;
        private System.Windows.Forms.Panel pnl1;
        private System.Windows.Forms.Label lblConceptoFact;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.ComboBox cbConceptos;
        private System.Windows.Forms.Panel pnl5;
        private System.Windows.Forms.Label lblPlantCorreo;
        private System.Windows.Forms.Panel pnc2;
        private System.Windows.Forms.ComboBox cbPlantillas;
        private System.Windows.Forms.Timer tProcesar;
        private System.Windows.Forms.DataGridView dgvProcesadas;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnCarpeta;
        private System.Windows.Forms.TextBox txtCarpetaDestino;
        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CidDoc;
        private System.Windows.Forms.DataGridViewTextBoxColumn Estado;
        private System.Windows.Forms.DataGridViewTextBoxColumn Concepto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Serie;
        private System.Windows.Forms.DataGridViewTextBoxColumn Folio;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn RazonSocial;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaEnvio;
        private System.Windows.Forms.DataGridViewTextBoxColumn Observaciones;
        private System.Windows.Forms.NumericUpDown nudTiempoEmi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblTimer;
    }
}
