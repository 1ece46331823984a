namespace EnvioEstadoCuenta
{
    partial class FrmDocumentosEntregaCalendario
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
            System.Windows.Forms.DataGridViewCellStyle estiloTotal = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDocumentosEntregaCalendario));
            this.dgvDocs = new System.Windows.Forms.DataGridView();
            this.cSerie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFolio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cConcepto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRazon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMoneda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cVence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbFecha = new System.Windows.Forms.Label();
            this.lbMensaje = new System.Windows.Forms.Label();
            this.picExportar = new System.Windows.Forms.PictureBox();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.pnlExcel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExportar)).BeginInit();
            this.pnlExcel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvDocs
            // 
            this.dgvDocs.AllowUserToAddRows = false;
            this.dgvDocs.AllowUserToDeleteRows = false;
            this.dgvDocs.AllowUserToOrderColumns = true;
            this.dgvDocs.AllowUserToResizeColumns = false;
            this.dgvDocs.AllowUserToResizeRows = false;
            this.dgvDocs.BackgroundColor = System.Drawing.SystemColors.ActiveCaption;
            this.dgvDocs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDocs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cSerie,
            this.cFolio,
            this.cConcepto,
            this.cRazon,
            this.cMoneda,
            this.cFecha,
            this.cVence,
            this.cTotal});
            this.dgvDocs.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvDocs.Location = new System.Drawing.Point(0, 93);
            this.dgvDocs.MultiSelect = false;
            this.dgvDocs.Name = "dgvDocs";
            this.dgvDocs.RowHeadersVisible = false;
            this.dgvDocs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDocs.Size = new System.Drawing.Size(897, 207);
            this.dgvDocs.TabIndex = 0;
            // 
            // cSerie
            // 
            this.cSerie.DataPropertyName = "Serie_doc";
            this.cSerie.Frozen = true;
            this.cSerie.HeaderText = "";
            this.cSerie.Name = "cSerie";
            this.cSerie.ReadOnly = true;
            this.cSerie.Width = 80;
            // 
            // cFolio
            // 
            this.cFolio.DataPropertyName = "Folio_doc";
            this.cFolio.Frozen = true;
            this.cFolio.HeaderText = "";
            this.cFolio.Name = "cFolio";
            this.cFolio.ReadOnly = true;
            this.cFolio.Width = 80;
            // 
            // cConcepto
            // 
            this.cConcepto.DataPropertyName = "";
            this.cConcepto.HeaderText = "";
            this.cConcepto.Name = "cConcepto";
            this.cConcepto.ReadOnly = true;
            // 
            // cRazon
            // 
            this.cRazon.DataPropertyName = "";
            this.cRazon.HeaderText = "";
            this.cRazon.Name = "cRazon";
            this.cRazon.ReadOnly = true;
            this.cRazon.Width = 500;
            // 
            // cMoneda
            // 
            this.cMoneda.DataPropertyName = "";
            this.cMoneda.HeaderText = "";
            this.cMoneda.Name = "cMoneda";
            this.cMoneda.ReadOnly = true;
            this.cMoneda.Width = 110;
            // 
            // cFecha
            // 
            this.cFecha.DataPropertyName = "";
            this.cFecha.HeaderText = "";
            this.cFecha.Name = "cFecha";
            this.cFecha.ReadOnly = true;
            // 
            // cVence
            // 
            this.cVence.DataPropertyName = "";
            this.cVence.HeaderText = "";
            this.cVence.Name = "cVence";
            this.cVence.ReadOnly = true;
            this.cVence.Width = 80;
            // 
            // cTotal
            // 
            this.cTotal.DataPropertyName = "Importe_doc";
            estiloTotal.Format = "";
            estiloTotal.NullValue = "0";
            this.cTotal.DefaultCellStyle = estiloTotal;
            this.cTotal.HeaderText = "";
            this.cTotal.Name = "cTotal";
            this.cTotal.ReadOnly = true;
            this.cTotal.Width = 80;
            // 
            // lbFecha
            // 
            this.lbFecha.BackColor = System.Drawing.Color.Silver;
            this.lbFecha.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFecha.Location = new System.Drawing.Point(-5, 9);
            this.lbFecha.Name = "lbFecha";
            this.lbFecha.Size = new System.Drawing.Size(902, 49);
            this.lbFecha.TabIndex = 1;
            this.lbFecha.Text = "";
            this.lbFecha.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbMensaje
            // 
            this.lbMensaje.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbMensaje.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMensaje.Location = new System.Drawing.Point(0, 70);
            this.lbMensaje.Name = "lbMensaje";
            this.lbMensaje.Size = new System.Drawing.Size(897, 23);
            this.lbMensaje.TabIndex = 2;
            this.lbMensaje.Text = "";
            this.lbMensaje.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picExportar
            // 
            this.picExportar.BackColor = System.Drawing.Color.Silver;
            this.picExportar.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.Excel_Online;
            this.picExportar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picExportar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picExportar.Location = new System.Drawing.Point(30, 2);
            this.picExportar.Name = "picExportar";
            this.picExportar.Size = new System.Drawing.Size(30, 30);
            this.picExportar.TabIndex = 3;
            this.picExportar.TabStop = false;
            this.picExportar.Click += new System.EventHandler(this.GeneraExcel);
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.Silver;
            this.lblTitulo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTitulo.Location = new System.Drawing.Point(0, 33);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(90, 16);
            this.lblTitulo.TabIndex = 4;
            this.lblTitulo.Text = "";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitulo.Click += new System.EventHandler(this.GeneraExcel);
            // 
            // pnlExcel
            // 
            this.pnlExcel.BackColor = System.Drawing.Color.Silver;
            this.pnlExcel.Controls.Add(this.picExportar);
            this.pnlExcel.Controls.Add(this.lblTitulo);
            this.pnlExcel.Location = new System.Drawing.Point(0, 9);
            this.pnlExcel.Name = "pnlExcel";
            this.pnlExcel.Size = new System.Drawing.Size(90, 49);
            this.pnlExcel.TabIndex = 5;
            this.pnlExcel.Visible = false;
            // 
            // FrmDocumentosEntregaCalendario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(897, 300);
            this.Controls.Add(this.pnlExcel);
            this.Controls.Add(this.lbMensaje);
            this.Controls.Add(this.lbFecha);
            this.Controls.Add(this.dgvDocs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmDocumentosEntregaCalendario";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new System.EventHandler(this.frmDocumentosEntrega_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExportar)).EndInit();
            this.pnlExcel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvDocs;
        private System.Windows.Forms.Label lbFecha;
        private System.Windows.Forms.Label lbMensaje;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSerie;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFolio;
        private System.Windows.Forms.DataGridViewTextBoxColumn cConcepto;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRazon;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMoneda;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn cVence;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTotal;
        private System.Windows.Forms.PictureBox picExportar;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Panel pnlExcel;
    }
}
