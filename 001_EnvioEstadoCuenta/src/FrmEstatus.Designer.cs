namespace EnvioEstadoCuenta
{
    partial class FrmEstatus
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEstatus));
            this.cldPaletaColor = new System.Windows.Forms.ColorDialog();
            this.panel18 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblCancelar = new System.Windows.Forms.Label();
            this.picCancelar = new System.Windows.Forms.PictureBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblGuardar = new System.Windows.Forms.Label();
            this.picGuardar = new System.Windows.Forms.PictureBox();
            this.pnlShow = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rtbDescripcion = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblPaleta = new System.Windows.Forms.Label();
            this.picPaleta = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblEliminar = new System.Windows.Forms.Label();
            this.picEliminar = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblAgregar = new System.Windows.Forms.Label();
            this.picAgregar = new System.Windows.Forms.PictureBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblEdit = new System.Windows.Forms.Label();
            this.picEdit = new System.Windows.Forms.PictureBox();
            this.cdgvEstatus = new EnvioEstadoCuenta.CustomControls.CustomDataGridView();
            this.cId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColorHexa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel18.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancelar)).BeginInit();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGuardar)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPaleta)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEliminar)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAgregar)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cdgvEstatus)).BeginInit();
            this.SuspendLayout();
            // 
            // cldPaletaColor
            // 
            this.cldPaletaColor.Color = System.Drawing.Color.Red;
            this.cldPaletaColor.ShowHelp = true;
            this.cldPaletaColor.SolidColorOnly = true;
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.FromArgb(0, 99, 177);
            this.panel18.Controls.Add(this.label16);
            this.panel18.Controls.Add(this.txtNombre);
            this.panel18.Location = new System.Drawing.Point(6, 19);
            this.panel18.Name = Cadenas.Leer(34764);
            this.panel18.Size = new System.Drawing.Size(423, 40);
            this.panel18.TabIndex = 14;
            // 
            // label16
            // 
            this.label16.Cursor = System.Windows.Forms.Cursors.Default;
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Name = Cadenas.Leer(25908);
            this.label16.Size = new System.Drawing.Size(423, 20);
            this.label16.TabIndex = 2;
            this.label16.Text = Cadenas.Leer(68152);
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNombre
            // 
            this.txtNombre.BackColor = System.Drawing.Color.White;
            this.txtNombre.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtNombre.Enabled = false;
            this.txtNombre.Location = new System.Drawing.Point(0, 20);
            this.txtNombre.Name = Cadenas.Leer(34782);
            this.txtNombre.Size = new System.Drawing.Size(423, 20);
            this.txtNombre.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel8);
            this.groupBox1.Controls.Add(this.panel7);
            this.groupBox1.Controls.Add(this.pnlShow);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel18);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new System.Drawing.Point(12, 22);
            this.groupBox1.Name = Cadenas.Leer(2962);
            this.groupBox1.Size = new System.Drawing.Size(436, 163);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = Cadenas.Leer(68192);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lblCancelar);
            this.panel8.Controls.Add(this.picCancelar);
            this.panel8.Location = new System.Drawing.Point(235, 131);
            this.panel8.Name = Cadenas.Leer(5650);
            this.panel8.Size = new System.Drawing.Size(71, 16);
            this.panel8.TabIndex = 19;
            // 
            // lblCancelar
            // 
            this.lblCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancelar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCancelar.Enabled = false;
            this.lblCancelar.ForeColor = System.Drawing.Color.Black;
            this.lblCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCancelar.Location = new System.Drawing.Point(16, 0);
            this.lblCancelar.Name = Cadenas.Leer(49268);
            this.lblCancelar.Size = new System.Drawing.Size(55, 16);
            this.lblCancelar.TabIndex = 2;
            this.lblCancelar.Text = Cadenas.Leer(2646);
            this.lblCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCancelar.Click += new System.EventHandler(this.lblCancelar_Click);
            // 
            // picCancelar
            // 
            this.picCancelar.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.Data_Erase;
            this.picCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picCancelar.Cursor = System.Windows.Forms.Cursors.Default;
            this.picCancelar.Dock = System.Windows.Forms.DockStyle.Left;
            this.picCancelar.Enabled = false;
            this.picCancelar.Location = new System.Drawing.Point(0, 0);
            this.picCancelar.Name = Cadenas.Leer(66704);
            this.picCancelar.Size = new System.Drawing.Size(16, 16);
            this.picCancelar.TabIndex = 3;
            this.picCancelar.TabStop = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblGuardar);
            this.panel7.Controls.Add(this.picGuardar);
            this.panel7.Location = new System.Drawing.Point(327, 131);
            this.panel7.Name = Cadenas.Leer(6800);
            this.panel7.Size = new System.Drawing.Size(102, 16);
            this.panel7.TabIndex = 18;
            // 
            // lblGuardar
            // 
            this.lblGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGuardar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGuardar.Enabled = false;
            this.lblGuardar.ForeColor = System.Drawing.Color.Black;
            this.lblGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblGuardar.Location = new System.Drawing.Point(16, 0);
            this.lblGuardar.Name = Cadenas.Leer(68234);
            this.lblGuardar.Size = new System.Drawing.Size(86, 16);
            this.lblGuardar.TabIndex = 2;
            this.lblGuardar.Text = Cadenas.Leer(68258);
            this.lblGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblGuardar.Click += new System.EventHandler(this.GuardarInformacion);
            // 
            // picGuardar
            // 
            this.picGuardar.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.Save;
            this.picGuardar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picGuardar.Cursor = System.Windows.Forms.Cursors.Default;
            this.picGuardar.Dock = System.Windows.Forms.DockStyle.Left;
            this.picGuardar.Enabled = false;
            this.picGuardar.Location = new System.Drawing.Point(0, 0);
            this.picGuardar.Name = Cadenas.Leer(68292);
            this.picGuardar.Size = new System.Drawing.Size(16, 16);
            this.picGuardar.TabIndex = 3;
            this.picGuardar.TabStop = false;
            // 
            // pnlShow
            // 
            this.pnlShow.Location = new System.Drawing.Point(26, 148);
            this.pnlShow.Name = Cadenas.Leer(68316);
            this.pnlShow.Size = new System.Drawing.Size(80, 5);
            this.pnlShow.TabIndex = 18;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(0, 99, 177);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Location = new System.Drawing.Point(6, 65);
            this.panel2.Name = Cadenas.Leer(4948);
            this.panel2.Size = new System.Drawing.Size(424, 60);
            this.panel2.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = Cadenas.Leer(5450);
            this.label1.Size = new System.Drawing.Size(424, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = Cadenas.Leer(68334);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.rtbDescripcion);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 19);
            this.panel4.Name = Cadenas.Leer(5390);
            this.panel4.Size = new System.Drawing.Size(424, 41);
            this.panel4.TabIndex = 5;
            // 
            // rtbDescripcion
            // 
            this.rtbDescripcion.BackColor = System.Drawing.Color.White;
            this.rtbDescripcion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbDescripcion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbDescripcion.Enabled = false;
            this.rtbDescripcion.Location = new System.Drawing.Point(0, 0);
            this.rtbDescripcion.Name = Cadenas.Leer(68384);
            this.rtbDescripcion.Size = new System.Drawing.Size(422, 39);
            this.rtbDescripcion.TabIndex = 0;
            this.rtbDescripcion.Text = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblPaleta);
            this.panel1.Controls.Add(this.picPaleta);
            this.panel1.Location = new System.Drawing.Point(6, 131);
            this.panel1.Name = Cadenas.Leer(2420);
            this.panel1.Size = new System.Drawing.Size(110, 16);
            this.panel1.TabIndex = 17;
            // 
            // lblPaleta
            // 
            this.lblPaleta.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPaleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPaleta.Enabled = false;
            this.lblPaleta.ForeColor = System.Drawing.Color.Black;
            this.lblPaleta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPaleta.Location = new System.Drawing.Point(16, 0);
            this.lblPaleta.Name = Cadenas.Leer(68416);
            this.lblPaleta.Size = new System.Drawing.Size(94, 16);
            this.lblPaleta.TabIndex = 2;
            this.lblPaleta.Text = Cadenas.Leer(68438);
            this.lblPaleta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPaleta.Click += new System.EventHandler(this.AbrirPaleta);
            // 
            // picPaleta
            // 
            this.picPaleta.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.Palette_01;
            this.picPaleta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picPaleta.Cursor = System.Windows.Forms.Cursors.Default;
            this.picPaleta.Dock = System.Windows.Forms.DockStyle.Left;
            this.picPaleta.Enabled = false;
            this.picPaleta.Location = new System.Drawing.Point(0, 0);
            this.picPaleta.Name = Cadenas.Leer(68476);
            this.picPaleta.Size = new System.Drawing.Size(16, 16);
            this.picPaleta.TabIndex = 3;
            this.picPaleta.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblEliminar);
            this.panel5.Controls.Add(this.picEliminar);
            this.panel5.Location = new System.Drawing.Point(324, 210);
            this.panel5.Name = Cadenas.Leer(6608);
            this.panel5.Size = new System.Drawing.Size(106, 16);
            this.panel5.TabIndex = 16;
            // 
            // lblEliminar
            // 
            this.lblEliminar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEliminar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEliminar.ForeColor = System.Drawing.Color.Black;
            this.lblEliminar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEliminar.Location = new System.Drawing.Point(16, 0);
            this.lblEliminar.Name = Cadenas.Leer(68498);
            this.lblEliminar.Size = new System.Drawing.Size(90, 16);
            this.lblEliminar.TabIndex = 2;
            this.lblEliminar.Text = Cadenas.Leer(68524);
            this.lblEliminar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEliminar.Click += new System.EventHandler(this.EliminarEstatus);
            // 
            // picEliminar
            // 
            this.picEliminar.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.Delete_the_table;
            this.picEliminar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picEliminar.Cursor = System.Windows.Forms.Cursors.Default;
            this.picEliminar.Dock = System.Windows.Forms.DockStyle.Left;
            this.picEliminar.Location = new System.Drawing.Point(0, 0);
            this.picEliminar.Name = Cadenas.Leer(68560);
            this.picEliminar.Size = new System.Drawing.Size(16, 16);
            this.picEliminar.TabIndex = 3;
            this.picEliminar.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblAgregar);
            this.panel3.Controls.Add(this.picAgregar);
            this.panel3.Location = new System.Drawing.Point(18, 210);
            this.panel3.Name = Cadenas.Leer(4328);
            this.panel3.Size = new System.Drawing.Size(136, 16);
            this.panel3.TabIndex = 17;
            // 
            // lblAgregar
            // 
            this.lblAgregar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAgregar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAgregar.ForeColor = System.Drawing.Color.Black;
            this.lblAgregar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAgregar.Location = new System.Drawing.Point(16, 0);
            this.lblAgregar.Name = Cadenas.Leer(68586);
            this.lblAgregar.Size = new System.Drawing.Size(120, 16);
            this.lblAgregar.TabIndex = 2;
            this.lblAgregar.Text = Cadenas.Leer(68610);
            this.lblAgregar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAgregar.Click += new System.EventHandler(this.AgregarEstatus);
            // 
            // picAgregar
            // 
            this.picAgregar.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.Plus2;
            this.picAgregar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picAgregar.Cursor = System.Windows.Forms.Cursors.Default;
            this.picAgregar.Dock = System.Windows.Forms.DockStyle.Left;
            this.picAgregar.Location = new System.Drawing.Point(0, 0);
            this.picAgregar.Name = Cadenas.Leer(68656);
            this.picAgregar.Size = new System.Drawing.Size(16, 16);
            this.picAgregar.TabIndex = 3;
            this.picAgregar.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblEdit);
            this.panel6.Controls.Add(this.picEdit);
            this.panel6.Location = new System.Drawing.Point(160, 210);
            this.panel6.Name = Cadenas.Leer(6422);
            this.panel6.Size = new System.Drawing.Size(158, 16);
            this.panel6.TabIndex = 17;
            // 
            // lblEdit
            // 
            this.lblEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEdit.ForeColor = System.Drawing.Color.Black;
            this.lblEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEdit.Location = new System.Drawing.Point(16, 0);
            this.lblEdit.Name = Cadenas.Leer(68680);
            this.lblEdit.Size = new System.Drawing.Size(142, 16);
            this.lblEdit.TabIndex = 2;
            this.lblEdit.Text = Cadenas.Leer(68698);
            this.lblEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEdit.Click += new System.EventHandler(this.EditaSeleccion);
            // 
            // picEdit
            // 
            this.picEdit.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.File_edit_teal;
            this.picEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.picEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.picEdit.Location = new System.Drawing.Point(0, 0);
            this.picEdit.Name = Cadenas.Leer(68756);
            this.picEdit.Size = new System.Drawing.Size(16, 16);
            this.picEdit.TabIndex = 3;
            this.picEdit.TabStop = false;
            // 
            // cdgvEstatus
            // 
            this.cdgvEstatus.AllowUserToAddRows = false;
            this.cdgvEstatus.AllowUserToDeleteRows = false;
            this.cdgvEstatus.AllowUserToResizeColumns = false;
            this.cdgvEstatus.AllowUserToResizeRows = false;
            this.cdgvEstatus.BackgroundColor = System.Drawing.SystemColors.ActiveCaption;
            this.cdgvEstatus.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.cdgvEstatus.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.cdgvEstatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cdgvEstatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cId,
            this.cNombre,
            this.cDescripcion,
            this.cColor,
            this.cColorHexa});
            this.cdgvEstatus.Location = new System.Drawing.Point(12, 232);
            this.cdgvEstatus.MultiSelect = false;
            this.cdgvEstatus.Name = Cadenas.Leer(68774);
            this.cdgvEstatus.RowHeadersVisible = false;
            this.cdgvEstatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.cdgvEstatus.Size = new System.Drawing.Size(436, 255);
            this.cdgvEstatus.TabIndex = 16;
            this.cdgvEstatus.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.cdgvEstatus_CellFormatting);
            // 
            // cId
            // 
            this.cId.DataPropertyName = Cadenas.Leer(38552);
            this.cId.HeaderText = "";
            this.cId.Name = Cadenas.Leer(38324);
            this.cId.ReadOnly = true;
            this.cId.Visible = false;
            // 
            // cNombre
            // 
            this.cNombre.DataPropertyName = Cadenas.Leer(24792);
            this.cNombre.HeaderText = Cadenas.Leer(3768);
            this.cNombre.Name = Cadenas.Leer(3784);
            this.cNombre.ReadOnly = true;
            // 
            // cDescripcion
            // 
            this.cDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cDescripcion.DataPropertyName = Cadenas.Leer(68800);
            this.cDescripcion.HeaderText = Cadenas.Leer(68826);
            this.cDescripcion.Name = Cadenas.Leer(68852);
            this.cDescripcion.ReadOnly = true;
            // 
            // cColor
            // 
            this.cColor.DataPropertyName = Cadenas.Leer(68880);
            this.cColor.HeaderText = "";
            this.cColor.Name = Cadenas.Leer(68894);
            this.cColor.ReadOnly = true;
            this.cColor.Width = 30;
            // 
            // cColorHexa
            // 
            this.cColorHexa.DataPropertyName = Cadenas.Leer(68910);
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.cColorHexa.DefaultCellStyle = dataGridViewCellStyle1;
            this.cColorHexa.HeaderText = "";
            this.cColorHexa.Name = Cadenas.Leer(68930);
            this.cColorHexa.ReadOnly = true;
            this.cColorHexa.Visible = false;
            // 
            // FrmEstatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(463, 504);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.cdgvEstatus);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Cadenas.Leer(17306))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Cadenas.Leer(68954);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Cadenas.Leer(68610);
            this.Load += new System.EventHandler(this.FrmEstatus_Load);
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCancelar)).EndInit();
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picGuardar)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPaleta)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEliminar)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAgregar)).EndInit();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cdgvEstatus)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ColorDialog cldPaletaColor;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtNombre;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RichTextBox rtbDescripcion;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblPaleta;
        private System.Windows.Forms.PictureBox picPaleta;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblEliminar;
        private System.Windows.Forms.PictureBox picEliminar;
        private System.Windows.Forms.Panel pnlShow;
        private EnvioEstadoCuenta.CustomControls.CustomDataGridView cdgvEstatus;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblAgregar;
        private System.Windows.Forms.PictureBox picAgregar;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblEdit;
        private System.Windows.Forms.PictureBox picEdit;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lblGuardar;
        private System.Windows.Forms.PictureBox picGuardar;
        private System.Windows.Forms.DataGridViewTextBoxColumn cId;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColorHexa;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lblCancelar;
        private System.Windows.Forms.PictureBox picCancelar;
    }
}
