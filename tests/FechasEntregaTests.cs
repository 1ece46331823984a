// Issue 11: J16 Etiquetas, J17 Responsables, J18 Estatus, from FrmMain's menu as the user runs them.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using EnvioEstadoCuenta;
using EnvioEstadoCuenta.Vistas.Main.Etiquetas;
using Xunit;

namespace Tests
{
    public class FechasEntregaTests
    {
        static T Campo<T>(object o, string nombre) =>
            (T)o.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

        static void Clic(Control c) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });

        static object Leer(string db, string sql, string nombre, object valor)
        {
            using (SqlConnection cn = Arranque.Sql(db))
            using (var cmd = new SqlCommand(sql, cn))
            {
                cmd.Parameters.AddWithValue(nombre, valor);
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void J16_Etiquetas_alta_cambio_baja_y_codigo_vacio()
        {
            Arranque.Preparar();
            var main = Arranque.Main();
            var mensajes = new List<string>();
            var cierre = Dialogos.CerrarMensajes(mensajes);
            object alta = null, cambio = null, baja = null;
            Dialogos.AlAbrir<FrmEtiquetas>(f =>
            {
                Campo<Button>(f, "btnGuardar").PerformClick();           // sin código: mensaje del código
                Campo<TextBox>(f, "txtCodigo").Text = "ETQ-11";
                Campo<TextBox>(f, "txtDescripcion").Text = "Entrega urgente";
                Campo<Button>(f, "btnGuardar").PerformClick();
                alta = Leer("EnvioEstadoCuenta", "SELECT Descripcion FROM dbo.TBL_Etiquetas WHERE Codigo = @c", "@c", "ETQ-11");
                var dgv = Campo<DataGridView>(f, "dgvEtiquetas");
                foreach (DataGridViewRow r in dgv.Rows)
                    if (r.Cells["Codigo"].Value.ToString() == "ETQ-11") dgv.CurrentCell = r.Cells["Codigo"];
                Campo<Button>(f, "btnEditar").PerformClick();
                Campo<TextBox>(f, "txtDescripcion").Text = "Entrega normal";
                Campo<Button>(f, "btnGuardar").PerformClick();
                cambio = Leer("EnvioEstadoCuenta", "SELECT Descripcion FROM dbo.TBL_Etiquetas WHERE Codigo = @c", "@c", "ETQ-11");
                foreach (DataGridViewRow r in dgv.Rows)
                    if (r.Cells["Codigo"].Value.ToString() == "ETQ-11") dgv.CurrentCell = r.Cells["Codigo"];
                Campo<Button>(f, "btnEliminar").PerformClick();
                baja = Leer("EnvioEstadoCuenta", "SELECT COUNT(*) FROM dbo.TBL_Etiquetas WHERE Codigo = @c", "@c", "ETQ-11");
            });
            Campo<ToolStripMenuItem>(main, "tsmiMenu45").PerformClick();
            cierre.Stop();
            Assert.Contains("Ingrese el código de la etiqueta.", mensajes);
            Assert.Equal("Entrega urgente", alta);
            Assert.Equal("Entrega normal", cambio);
            Assert.Equal(0, Convert.ToInt32(baja));
        }

        [Fact]
        public void J17_Responsable_alta_lista_edicion_y_codigo_vacio()
        {
            Arranque.Preparar();
            var main = Arranque.Main();
            var mensajes = new List<string>();
            var cierre = Dialogos.CerrarMensajes(mensajes);
            object alta = null, cambio = null;
            int filas = -1;
            Dialogos.AlAbrir<FrmListaResponsable>(l =>
            {
                var dgv = Campo<DataGridView>(l, "cdgvListaResponsables");
                Campo<TextBox>(l, "txtResponsable").Text = "Ana";          // filtro por nombre
                filas = 0;
                foreach (DataGridViewRow r in dgv.Rows) if (!r.IsNewRow) filas++;
                dgv.Rows[0].Cells["nombre"].Value = "Ana María";           // edición en la rejilla
                cambio = Leer("EnvioEstadoCuenta", "SELECT nombre FROM dbo.TBL_Responsables WHERE codigo = @c", "@c", "R-11");
            });
            Dialogos.AlAbrir<FrmAgregarResponsable>(f =>
            {
                var nuevo = Campo<Label>(f, "lblNuevo");
                Clic(nuevo);                                               // habilita los campos
                Clic(nuevo);                                               // sin código: mensaje del código
                Campo<RichTextBox>(f, "txtCodigo").Text = "r-11";
                Campo<TextBox>(f, "txtNombre").Text = "ana";
                Campo<TextBox>(f, "txtApellido1").Text = "lópez";
                Clic(nuevo);
                alta = Leer("EnvioEstadoCuenta", "SELECT apellido1 FROM dbo.TBL_Responsables WHERE codigo = @c", "@c", "R-11");
                Clic(Campo<Label>(f, "lblLimpiar"));
                Clic(Campo<Label>(f, "lblMod"));                          // abre la lista
            });
            Campo<ToolStripMenuItem>(main, "tsmiMenu46").PerformClick();
            cierre.Stop();
            Assert.Contains("Ingrese el codigo del responsable.", mensajes);
            Assert.Contains("El responsable fué registrado correctamente.", mensajes);
            Assert.Equal("López", alta);
            Assert.Equal(1, filas);
            Assert.Equal("Ana María", cambio);
        }
    }
}
