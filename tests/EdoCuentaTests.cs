// J1/J2 Estados de Cuenta > Enviar / Generar Estados de Cuenta (frmEnvioEdoCliente), from FrmMain's menu.
// No workbook comes out of J2 or J10h without rewriting given statements (README), so
// the tests cover what the user gets before ClsGeneraEdoCuenta (the lists and the empty-selection message)
// and J10h's run through EnvioEdoCuentaSimpleAgenda as far as it goes.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using EnvioEstadoCuenta;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test opens frmEnvioEdoCliente from FrmMain's menu. The asserts follow the menu click
    /// straight away, so the click must return only after the AlAbrir action has run and closed the
    /// form.
    /// </summary>
    public class EdoCuentaTests
    {
        /// <summary>
        /// Reads a public or private instance field by name. GetField returns null for an unknown
        /// name, which makes the call throw, and a wrong T throws InvalidCastException.
        /// </summary>
        static T Campo<T>(object o, string nombre) =>
            (T)o.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

        static void Sql(string db, string sql, params object[] valores)
        {
            using (SqlConnection cn = Arranque.Sql(db))
            using (var cmd = new SqlCommand(sql, cn))
            {
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// GetItemText applies the combo's DisplayMember, so the list holds the texts the user sees
        /// rather than the bound objects.
        /// </summary>
        static List<string> Textos(ComboBox combo)
        {
            var textos = new List<string>();
            foreach (object item in combo.Items) textos.Add(combo.GetItemText(item));
            return textos;
        }

        /// <summary>
        /// Both menu items open the same form; only the text of btnEjecutar differs between them.
        /// </summary>
        [Theory]
        [InlineData("tsmiMenu11", "Enviar")]
        [InlineData("tsmiMenu12", "Generar")]
        public void J1_J2_sin_clientes_da_el_mensaje_del_codigo(string menu, string boton)
        {
            Arranque.Preparar();
            var main = Arranque.Main();
            var mensajes = new List<string>();
            string texto = null;
            // This timer starts before the click so it can close the MessageBox raised for the
            // empty client list. It is stopped after the menu click returns.
            var cierre = Dialogos.CerrarMensajes(mensajes);
            Dialogos.AlAbrir<frmEnvioEdoCliente>(f =>
            {
                var ejecutar = Campo<Button>(f, "btnEjecutar");
                texto = ejecutar.Text;
                ejecutar.PerformClick();
            });
            Campo<ToolStripMenuItem>(main, menu).PerformClick();
            cierre.Stop();
            // DoEvents runs the messages left pending by the disposal before the asserts.
            main.Dispose(); Application.DoEvents();
            Assert.Equal(boton, texto);
            Assert.Equal(new[] { "Seleccione un cliente de la lista" }, mensajes);
        }

        [Fact]
        public void J2_conceptos_plantillas_y_cliente_elegido_en_FrmBuscarClientes()
        {
            Arranque.Preparar();
            string e = Arranque.Empresa;
            // IF NOT EXISTS keeps reruns against the same databases from duplicating keys.
            Sql(e, "IF NOT EXISTS (SELECT * FROM admClientesProveedores WHERE CIDCLIENTEPROVEEDOR = @p0) INSERT INTO admClientesProveedores (CIDCLIENTEPROVEEDOR, CCODIGOCLIENTE, CRAZONSOCIAL, CRFC) VALUES (@p0, 'C801', 'CLIENTE OCHO', 'XAXX010101000')", 801);
            // The two rows differ in id_module. The asserts expect the first in the concept list
            // and the second in the template list.
            Sql(e, "IF NOT EXISTS (SELECT * FROM reportekit_queries WHERE concepto = @p0) INSERT INTO reportekit_queries (concepto, descripcion, id_module, enable) VALUES (@p0, @p1, @p2, 1)", "801", "Saldos vencidos", 15);
            Sql(e, "IF NOT EXISTS (SELECT * FROM reportekit_queries WHERE concepto = @p0) INSERT INTO reportekit_queries (concepto, descripcion, id_module, enable) VALUES (@p0, @p1, @p2, 1)", "802", "Aviso de cobranza", 16);
            var main = Arranque.Main();
            List<string> conceptos = null, plantillas = null, elegidos = new List<string>();
            Dialogos.AlAbrir<frmEnvioEdoCliente>(f =>
            {
                conceptos = Textos(Campo<ComboBox>(f, "cbConcepto"));
                plantillas = Textos(Campo<ComboBox>(f, "cbPlantilla"));
                Dialogos.Responder(() => Campo<Button>(f, "btnAgregar").PerformClick(), v =>
                {
                    // Returning None for any other modal window leaves it open. Responder records
                    // each window once, so it is not visited again.
                    if (!(v is FrmBuscarClientes buscar)) return DialogResult.None;
                    var dgv = Campo<DataGridView>(buscar, "dgvClientes");
                    // Selects the row whose first cell is 801; if several rows match, the last one
                    // stays current.
                    foreach (DataGridViewRow r in dgv.Rows)
                        if (Convert.ToString(r.Cells[0].Value) == "801") dgv.CurrentCell = r.Cells[0];
                    // Calls the grid's private double-click handler with the current row to choose
                    // the client the way a double-click does. Returning OK then closes the search
                    // window.
                    typeof(FrmBuscarClientes).GetMethod("dgvClientes_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(buscar, new object[] { dgv, new DataGridViewCellEventArgs(0, dgv.CurrentCell.RowIndex) });
                    return DialogResult.OK;
                });
                // Reads back the client grid of frmEnvioEdoCliente after the search window has
                // closed.
                foreach (DataGridViewRow r in Campo<DataGridView>(f, "dgvClientes").Rows)
                    elegidos.Add(r.Cells["cRazonSocial"].Value + " " + r.Cells["cRFC"].Value);
            });
            Campo<ToolStripMenuItem>(main, "tsmiMenu12").PerformClick();
            main.Dispose(); Application.DoEvents();
            Assert.Contains("Saldos vencidos", conceptos);
            Assert.Contains("Aviso de cobranza", plantillas);
            Assert.Equal(new[] { "CLIENTE OCHO XAXX010101000" }, elegidos);
        }

        // J10h: la generación simple que la agenda corre (frmEnvioEdoCliente.GeneracionSimpleEdoCuenta ->
        // EnvioEdoCuentaSimpleAgenda) pasa ahora ClsDatos.Configuraciones y getFormatoFechaSql (código 8 de
        // Diccionario.dbo.tbl_cat_idiomas: MM/dd/yyyy) y llega al final sin excepción. El libro no sale: en el
        // stand-in la fecha 'MM/dd/yyyy' se compara como texto con CFECHA, y CreaExcelSimple nombra y llena
        // el libro con cadenas ocultas (README).
        [Fact]
        public void J10h_generacion_simple_lee_el_formato_de_fecha_y_llega_al_final()
        {
            Arranque.Preparar();
            // Every seed is a DELETE followed by an INSERT, so each run starts from the same rows.
            // The Contabilidad and Diccionario tables are reached by three-part names through the
            // main database's connection.
            string e = Arranque.Empresa, m = "EnvioEstadoCuentaEntregaCheque";
            Sql(e, "DELETE FROM admClientesProveedores WHERE CIDCLIENTEPROVEEDOR = @p0; INSERT INTO admClientesProveedores (CIDCLIENTEPROVEEDOR, CCODIGOCLIENTE, CRAZONSOCIAL, CRFC) VALUES (@p0, 'C801', 'CLIENTE OCHO', 'XAXX010101000')", 801);
            Sql(e, "DELETE FROM admDocumentos WHERE CIDDOCUMENTO = @p0; INSERT INTO admDocumentos (CIDDOCUMENTO, CIDCLIENTEPROVEEDOR) VALUES (@p0, @p1)", 80801, 801);
            // CFECHA falls inside the fecha_inicio to fecha_fin range seeded for configuration 808
            // below.
            Sql(e, "DELETE FROM admCatalogoClientes WHERE CIDCLIENTEPROVEEDOR = @p0; INSERT INTO admCatalogoClientes (CIDCLIENTEPROVEEDOR, CCODIGOCLIENTE, CRAZONSOCIAL, CRFC, CTIPOCLIENTE, CFECHA, CNOCERTIFICADO) VALUES (@p0, 'C801', 'CLIENTE OCHO', 'XAXX010101000', 3, @p1, 'X')", 801, new DateTime(2026, 6, 1));
            Sql(e, "DELETE FROM admClientesDomicilios WHERE CIDCLIENTEPROVEEDOR = @p0; INSERT INTO admClientesDomicilios (CIDCLIENTEPROVEEDOR, CTIPODOMICILIO) VALUES (@p0, 1)", 801);
            Sql(e, "DELETE FROM datosGenerales WHERE idDatoGeneral = @p0; INSERT INTO datosGenerales (idDatoGeneral, sValor) VALUES (@p0, 'CUENTA 801')", 801);
            Sql(m, "DELETE FROM Contabilidad.dbo.catalogos_configuracion_del_area WHERE id_configuracion = @p0; INSERT INTO Contabilidad.dbo.catalogos_configuracion_del_area (id_configuracion, id_empresa, enable, propiedad_desc, propiedad_opcion, propiedad_opcion_fechas, fecha_inicio, fecha_fin) VALUES (@p0, @p1, 1, '', 0, 1, @p2, @p3)",
                808, Arranque.IdEmpresa, new DateTime(2026, 1, 1), new DateTime(2026, 12, 31));
            Sql(m, "DELETE FROM Diccionario.dbo.tbl_cat_idiomas WHERE language_id = @p0; INSERT INTO Diccionario.dbo.tbl_cat_idiomas (language_id, forma_valor, formato_fecha) VALUES (@p0, @p0, '8')", 1);
            using (SqlConnection cn = Arranque.Sql(e))
                Assert.Equal("MM/dd/yyyy", new EnvioEstadoCuenta.Clases.ClsDatos().getFormatoFechaSql(cn, ""));
            var main = Arranque.Main();
            Exception error = null;
            bool corrio = false;
            Dialogos.AlAbrir<frmEnvioEdoCliente>(f =>
            {
                // Exceptions are caught here instead of escaping the timer's Tick. The asserts on
                // the test thread then report them. corrio is set only when the call returns
                // normally.
                try { f.GeneracionSimpleEdoCuenta(0, "A", "1", "", 80801, 0, 0, 0, "Original"); corrio = true; }
                catch (Exception x) { error = x; }
            });
            Campo<ToolStripMenuItem>(main, "tsmiMenu12").PerformClick();
            main.Dispose(); Application.DoEvents();
            // Both checks are needed: error stays null, and corrio stays false, if the form never
            // opened.
            Assert.Null(error);
            Assert.True(corrio);
        }
    }
}
