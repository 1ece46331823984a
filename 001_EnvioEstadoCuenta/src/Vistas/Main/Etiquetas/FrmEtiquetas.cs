using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EnvioEstadoCuenta.Clases;
using sku_6;

namespace EnvioEstadoCuenta.Vistas.Main.Etiquetas
{
    /// <summary>
    /// Etiquetas: lista, alta, cambio y baja (BuscarEtiquetas, InsertarEtiquetas, ActualizaEtiquetas,
    /// EliminaEtiquetas).
    /// </summary>
    public class FrmEtiquetas : Form
    {
        private string empresa;
        private ClsDatos datos = new ClsDatos();
        // -1: alta; otro valor: Id de la etiqueta en edición.
        private int idEtiqueta = -1;

        private DataGridView dgvEtiquetas;
        private Label lblCodigo;
        private TextBox txtCodigo;
        private Label lblDescripcion;
        private TextBox txtDescripcion;
        private Button btnGuardar;
        private Button btnEditar;
        private Button btnEliminar;
        private Button btnLimpiar;

        public FrmEtiquetas(string empresa)
        {
            this.empresa = empresa;
            InitializeComponent();
        }

        private void FrmEtiquetas_Load(object sender, EventArgs e)
        {
            CargarEtiquetas();
        }

        public void CargarEtiquetas()
        {
            DataTable tabla = null;
            foreach (_mdtl item in datos.BuscarEtiquetas(empresa))
            {
                if (item.alias == "Datos")
                    tabla = item.datos;
            }
            dgvEtiquetas.DataSource = tabla;
        }

        private void Guardar(object sender, EventArgs e)
        {
            string codigo = txtCodigo.Text.Trim();
            string descripcion = txtDescripcion.Text.Trim();
            if (codigo == "")
            {
                MessageBox.Show(null, "Ingrese el código de la etiqueta.", "Etiquetas", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            bool error;
            if (idEtiqueta == -1)
            {
                // InsertarEtiquetas pone los valores tal cual: van como literales de SQL.
                var info = new Dictionary<string, string>();
                info.Add("Codigo", "'" + codigo.Replace("'", "''") + "'");
                info.Add("Nombre", "'" + codigo.Replace("'", "''") + "'");
                info.Add("Descripcion", "'" + descripcion.Replace("'", "''") + "'");
                error = datos.InsertarEtiquetas(empresa, info, codigo);
                if (error)
                {
                    MessageBox.Show(null, "La etiqueta ya existe o no se pudo guardar.", "Etiquetas", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                // ActualizaEtiquetas entrecomilla los valores.
                var info = new Dictionary<string, string>();
                info.Add("Codigo", codigo);
                info.Add("Nombre", codigo);
                info.Add("Descripcion", descripcion);
                error = datos.ActualizaEtiquetas(empresa, info, idEtiqueta);
                if (error)
                {
                    MessageBox.Show(null, "No se pudo modificar la etiqueta.", "Etiquetas", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            Limpiar(null, null);
            CargarEtiquetas();
        }

        private void Editar(object sender, EventArgs e)
        {
            if (dgvEtiquetas.CurrentRow == null)
            {
                MessageBox.Show(null, "Seleccione una etiqueta.", "Etiquetas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int id = Convert.ToInt32(dgvEtiquetas.CurrentRow.Cells["Id"].Value);
            foreach (_mdtl item in datos.BuscarEtiquetas(empresa, id, true))
            {
                if (item.alias == "Datos" && item.datos != null && item.datos.Rows.Count > 0)
                {
                    idEtiqueta = id;
                    txtCodigo.Text = item.datos.Rows[0]["Codigo"].ToString();
                    txtDescripcion.Text = item.datos.Rows[0]["Descripcion"].ToString();
                }
            }
        }

        private void Eliminar(object sender, EventArgs e)
        {
            if (dgvEtiquetas.CurrentRow == null)
            {
                MessageBox.Show(null, "Seleccione una etiqueta.", "Etiquetas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int id = Convert.ToInt32(dgvEtiquetas.CurrentRow.Cells["Id"].Value);
            // EliminaEtiquetas responde true cuando la etiqueta tiene documentos adjuntos o el borrado falla.
            if (datos.EliminaEtiquetas(empresa, id))
            {
                MessageBox.Show(null, "La etiqueta está asignada a documentos o no se pudo eliminar.", "Etiquetas", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Limpiar(null, null);
            CargarEtiquetas();
        }

        private void Limpiar(object sender, EventArgs e)
        {
            idEtiqueta = -1;
            txtCodigo.Text = "";
            txtDescripcion.Text = "";
        }

        private void InitializeComponent()
        {
            this.dgvEtiquetas = new DataGridView();
            this.lblCodigo = new Label();
            this.txtCodigo = new TextBox();
            this.lblDescripcion = new Label();
            this.txtDescripcion = new TextBox();
            this.btnGuardar = new Button();
            this.btnEditar = new Button();
            this.btnEliminar = new Button();
            this.btnLimpiar = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEtiquetas)).BeginInit();
            this.SuspendLayout();
            //
            // lblCodigo / txtCodigo
            //
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Text = "Código";
            this.lblCodigo.Location = new Point(12, 15);
            this.lblCodigo.Size = new Size(80, 20);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Location = new Point(95, 12);
            this.txtCodigo.Size = new Size(150, 20);
            this.txtCodigo.MaxLength = 20;
            //
            // lblDescripcion / txtDescripcion
            //
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Text = "Descripción";
            this.lblDescripcion.Location = new Point(12, 41);
            this.lblDescripcion.Size = new Size(80, 20);
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Location = new Point(95, 38);
            this.txtDescripcion.Size = new Size(380, 20);
            this.txtDescripcion.MaxLength = 100;
            //
            // botones
            //
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Location = new Point(12, 68);
            this.btnGuardar.Size = new Size(90, 25);
            this.btnGuardar.Click += new EventHandler(this.Guardar);
            this.btnEditar.Name = "btnEditar";
            this.btnEditar.Text = "Editar";
            this.btnEditar.Location = new Point(108, 68);
            this.btnEditar.Size = new Size(90, 25);
            this.btnEditar.Click += new EventHandler(this.Editar);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.Location = new Point(204, 68);
            this.btnEliminar.Size = new Size(90, 25);
            this.btnEliminar.Click += new EventHandler(this.Eliminar);
            this.btnLimpiar.Name = "btnLimpiar";
            this.btnLimpiar.Text = "Limpiar";
            this.btnLimpiar.Location = new Point(300, 68);
            this.btnLimpiar.Size = new Size(90, 25);
            this.btnLimpiar.Click += new EventHandler(this.Limpiar);
            //
            // dgvEtiquetas
            //
            this.dgvEtiquetas.Name = "dgvEtiquetas";
            this.dgvEtiquetas.Location = new Point(12, 102);
            this.dgvEtiquetas.Size = new Size(560, 300);
            this.dgvEtiquetas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvEtiquetas.ReadOnly = true;
            this.dgvEtiquetas.AllowUserToAddRows = false;
            this.dgvEtiquetas.AllowUserToDeleteRows = false;
            this.dgvEtiquetas.MultiSelect = false;
            this.dgvEtiquetas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvEtiquetas.DoubleClick += new EventHandler(this.Editar);
            //
            // FrmEtiquetas
            //
            this.ClientSize = new Size(584, 414);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblDescripcion);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.btnEditar);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.btnLimpiar);
            this.Controls.Add(this.dgvEtiquetas);
            this.Name = "FrmEtiquetas";
            this.Text = "Etiquetas";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.FrmEtiquetas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEtiquetas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
