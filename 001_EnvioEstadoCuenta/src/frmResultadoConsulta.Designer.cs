namespace EnvioEstadoCuenta
{
    partial class frmResultadoConsulta
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtBuscar;
        private System.Windows.Forms.Label ltablaBusqueda;
        private System.Windows.Forms.DataGridView dgridConsulta;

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
            this.txtBuscar = new System.Windows.Forms.TextBox();
            this.ltablaBusqueda = new System.Windows.Forms.Label();
            this.dgridConsulta = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgridConsulta)).BeginInit();
            this.SuspendLayout();
            // 
            // txtBuscar
            // 
            this.txtBuscar.Location = new System.Drawing.Point(32, 9);
            this.txtBuscar.Name = nameof(txtBuscar);
            this.txtBuscar.Size = new System.Drawing.Size(256, 20);
            this.txtBuscar.TabIndex = 6;
            this.txtBuscar.TextChanged += new System.EventHandler(this.txtBuscar_TextChanged);
            // 
            // ltablaBusqueda
            // 
            this.ltablaBusqueda.AutoSize = true;
            this.ltablaBusqueda.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltablaBusqueda.Location = new System.Drawing.Point(9, 7);
            this.ltablaBusqueda.Name = nameof(ltablaBusqueda);
            this.ltablaBusqueda.Size = new System.Drawing.Size(0, 20);
            this.ltablaBusqueda.TabIndex = 5;
            // 
            // dgridConsulta
            // 
            this.dgridConsulta.AllowUserToAddRows = false;
            this.dgridConsulta.AllowUserToDeleteRows = false;
            this.dgridConsulta.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgridConsulta.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgridConsulta.BackgroundColor = System.Drawing.Color.White;
            this.dgridConsulta.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgridConsulta.Location = new System.Drawing.Point(12, 37);
            this.dgridConsulta.MultiSelect = false;
            this.dgridConsulta.Name = nameof(dgridConsulta);
            this.dgridConsulta.ReadOnly = true;
            this.dgridConsulta.RowHeadersVisible = false;
            this.dgridConsulta.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgridConsulta.Size = new System.Drawing.Size(361, 349);
            this.dgridConsulta.TabIndex = 4;
            this.dgridConsulta.DoubleClick += new System.EventHandler(this.dgridConsulta_DoubleClick);
            // 
            // frmResultadoConsulta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(383, 393);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.ltablaBusqueda);
            this.Controls.Add(this.dgridConsulta);
            this.MaximizeBox = false;
            this.Name = nameof(frmResultadoConsulta);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.frmResultadoConsulta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgridConsulta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
