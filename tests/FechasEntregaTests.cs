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
            Leer("EnvioEstadoCuenta", "DELETE FROM dbo.TBL_Etiquetas WHERE Codigo = @c", "@c", "ETQ-11");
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
            // La base del stand-in sigue de una corrida a otra: el responsable de una corrida anterior se quita.
            Leer("EnvioEstadoCuenta", "DELETE FROM dbo.TBL_Responsables WHERE codigo = @c", "@c", "R-11");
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

        [Fact]
        public void J7_Calendarizar_abre_con_las_banderas_de_la_empresa()
        {
            Arranque.Preparar();
            // Fecha de entrega de Comercial y vencimiento: la bandera de la empresa, primera columna.
            Leer("EnvioEstadoCuentaEntregaCheque", "IF NOT EXISTS (SELECT * FROM dbo.ENVIOESTADOCUENTAEMPRESA WHERE CA_IdEmpresa = @e) INSERT INTO dbo.ENVIOESTADOCUENTAEMPRESA (UsarFecEntCom, CA_IdEmpresa) VALUES (1, @e)", "@e", Arranque.IdEmpresa);
            var main = Arranque.Main();
            bool? fechaEntrega = null;
            int vencimiento = -1;
            Dialogos.AlAbrir<frmFechaEntrega>(f =>
            {
                fechaEntrega = Campo<CheckBox>(f, "chkFechEntr").Checked;
                vencimiento = Campo<ComboBox>(f, "cmbVencimiento").SelectedIndex;
            });
            Campo<ToolStripMenuItem>(main, "tsmiMenu141").PerformClick();
            Assert.False(fechaEntrega);
            Assert.Equal(1, vencimiento);
        }

        [Fact]
        public void J18_Estatus_alta_sin_color_no_se_guarda_con_color_se_lee_de_la_base()
        {
            Arranque.Preparar();
            const string sql = "SELECT StoreProcedure FROM dbo.TBL_PRINODOR_estatus_Documentos WHERE Name = @n";
            Leer(Arranque.Empresa, "DELETE FROM dbo.TBL_PRINODOR_estatus_Documentos WHERE Name = @n", "@n", "En ruta");
            var main = Arranque.Main();
            var mensajes = new List<string>();
            var cierre = Dialogos.CerrarMensajes(mensajes);
            object sinColor = "", alta = null;
            bool enRejilla = false;
            Dialogos.AlAbrir<FrmEstatus>(f =>
            {
                Clic(Campo<Label>(f, "lblAgregar"));
                Campo<TextBox>(f, "txtNombre").Text = "En ruta";
                Campo<RichTextBox>(f, "rtbDescripcion").Text = "Salió del almacén";
                Clic(Campo<Label>(f, "lblGuardar"));                      // sin color: no se guarda
                sinColor = Leer(Arranque.Empresa, sql, "@n", "En ruta");
                // La paleta (ColorDialog) se contesta; la vista previa lleva un prefijo oculto.
                Dialogos.Responder(() => { try { Clic(Campo<Label>(f, "lblPaleta")); } catch (TargetInvocationException) { } });
                Clic(Campo<Label>(f, "lblGuardar"));
                alta = Leer(Arranque.Empresa, sql, "@n", "En ruta");
                foreach (DataGridViewRow r in Campo<DataGridView>(f, "cdgvEstatus").Rows)
                    foreach (DataGridViewCell c in r.Cells) enRejilla |= "En ruta".Equals(c.Value);
            });
            Campo<ToolStripMenuItem>(main, "tsmiMenu47").PerformClick();
            cierre.Stop();
            Assert.Null(sinColor);
            Assert.Single(mensajes);
            Assert.Equal("Salió del almacén", alta);
            Assert.True(enRejilla);
        }

        [Fact]
        public void J8_Calendario_estatus_y_cambio_de_mes()
        {
            Arranque.Preparar();
            Leer(Arranque.Empresa, "IF NOT EXISTS (SELECT * FROM dbo.TBL_PRINODOR_estatus_Documentos WHERE Name = @n) INSERT INTO dbo.TBL_PRINODOR_estatus_Documentos (Name, StoreProcedure, Letra) VALUES (@n, '', '00AA00')", "@n", "Entregado");
            var main = Arranque.Main();
            var meses = new List<string>();
            var estatus = new List<string>();
            Dialogos.AlAbrir<frmCalendario>(f =>
            {
                var cmb = Campo<ComboBox>(f, "cmbEstatus");
                foreach (object o in cmb.Items) estatus.Add(cmb.GetItemText(o));
                meses.Add(Campo<Label>(f, "lbMesAnio").Text);
                Campo<Button>(f, "btnForwar").PerformClick();
                meses.Add(Campo<Label>(f, "lbMesAnio").Text);
                Campo<Button>(f, "btnBack").PerformClick();
                Campo<Button>(f, "btnBack").PerformClick();
                meses.Add(Campo<Label>(f, "lbMesAnio").Text);
            });
            Campo<ToolStripMenuItem>(main, "tsmiMenu142").PerformClick();
            var es = System.Globalization.CultureInfo.CreateSpecificCulture("es");
            Func<int, string> mes = n => { DateTime d = DateTime.Today.AddMonths(n); return d.ToString("MMMM", es).ToUpper() + ", " + d.Year; };
            Assert.Equal(new[] { mes(0), mes(1), mes(-1) }, meses);
            Assert.Equal("Todos", estatus[0]);
            Assert.Contains("Entregado", estatus);
        }
    }
}
