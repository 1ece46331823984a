/*
 * Tests the automatic invoice sending window, opened from the main form's menu item. The first
 * test sets the window's private controls through reflection and answers the message boxes its
 * start label raises. It then calls the timer's handler once and stops the process, recording the
 * labels and timers along the way. The second test calls the window's data object directly for one
 * client with two invoices, then checks the captured mail and the EnviosDoctos rows. Both tests
 * seed rows first and dispose the main form in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EnvioEstadoCuenta.Clases;
using EnvioEstadoCuenta.Modelos;
using EnvioEstadoCuenta.Vistas.Estado_de_cuenta.Envio_de_documentos;
using Xunit;

namespace Tests
{
    /// <summary>
    /// J6 (Envio de Documentos > Envio Automatico de Facturas): FrmMain -> FrmEnvioFactAut: load
    /// (ParametrosCorreo, Conceptos), start (folder rules, confirmation), one cycle driven through
    /// the timer's handler (tProcesar_Tick -> correrProceso -> ClsDatos.enviarFacturasAuto), stop.
    /// </summary>
    public class EnvioFactAutTests
    {
        /// <summary>
        /// Destination folder under the test binaries; each test creates it before passing it as
        /// the place documents are kept.
        /// </summary>
        static readonly string Carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "envio_aut_i09");

        static void Ejecutar(SqlConnection cn, string sql, params object[] p)
        {
            using (var cmd = new SqlCommand(sql, cn))
            {
                // The params array holds alternating name and value pairs, so ("@e", 5) adds one
                // parameter @e = 5; an odd count makes p[i + 1] throw.
                for (int i = 0; i < p.Length; i += 2) cmd.Parameters.AddWithValue((string)p[i], p[i + 1]);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null and the
        /// call throw, and a wrong T fails the cast.
        /// </summary>
        static T Campo<T>(object o, string nombre) =>
            (T)o.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Invokes a private event handler with the object itself as sender and EventArgs.Empty,
        /// matching the (object, EventArgs) signature.
        /// </summary>
        static void Metodo(object o, string nombre) =>
            o.GetType().GetMethod(nombre, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { o, EventArgs.Empty });

        /// <summary>
        /// The company's statement configuration that ClsDatos.Configuraciones reads (its newest row)
        /// before Conceptos / ReporteGeneral (FrmEnvioFactAut and FrmPopUpCorreosEnvFac load).
        /// </summary>
        internal static void ConfiguracionEmpresa()
        {
            Arranque.Preparar();
            using (SqlConnection cn = Arranque.Sql("Contabilidad"))
            {
                // Removing the company's rows first leaves exactly one row after the insert, so
                // the newest-row read is predictable.
                Ejecutar(cn, "DELETE FROM catalogos_configuracion_del_area WHERE id_empresa = @e", "@e", Arranque.IdEmpresa);
                // The new id is the table-wide maximum plus one, e.g. 7 gives 8; COALESCE turns an
                // empty table's null maximum into 0, giving 1.
                Ejecutar(cn, "INSERT INTO catalogos_configuracion_del_area (id_configuracion, id_empresa, enable, propiedad_opcion) SELECT COALESCE(MAX(id_configuracion), 0) + 1, @e, 1, 1 FROM catalogos_configuracion_del_area", "@e", Arranque.IdEmpresa);
            }
        }

        [Fact]
        public void CargaIniciaCorreUnCicloYSeDetiene()
        {
            EnvioEstadoCuenta.FrmMain main = Arranque.Main();
            Directory.CreateDirectory(Carpeta);
            ConfiguracionEmpresa();
            using (SqlConnection cn = Arranque.Sql(Arranque.Empresa))
            {
                // Delete before insert so a rerun doesn't duplicate concept '4'; the Single
                // assertion below depends on it.
                Ejecutar(cn, "DELETE FROM DP_CongTipoDoc WHERE CongTipoDoc = '4'");
                Ejecutar(cn, "INSERT INTO DP_CongTipoDoc (CongTipoDoc, Nombre) VALUES ('4', 'Factura')");
            }
            var mensajes = new List<string>();
            var estado = new List<string>();
            DataTable conceptos = null;
            try
            {
                var item = Campo<ToolStripMenuItem>(main, "tsmiEnvAut");
                // The handlers are listed in the order the test expects the windows and message
                // boxes to appear after the click.
                Dialogos.Con(() => item.PerformClick(),
                    Dialogos.En<FrmEnvioFactAut>(f =>
                    {
                        // The concepts table is kept so it can be checked after the form is closed
                        // and the main form disposed.
                        conceptos = Campo<ComboBox>(f, "cbConceptos").DataSource as DataTable;
                        Campo<ComboBox>(f, "cbConceptos").SelectedValue = "4";
                        // An empty path makes the first start attempt produce the missing-folder
                        // message instead of starting.
                        Campo<TextBox>(f, "txtCarpetaDestino").Text = "";
                        Metodo(f, "lblIniciarProc_Click");
                    }),
                    Dialogos.Responder(DialogResult.OK, mensajes.Add),
                    Dialogos.En<FrmEnvioFactAut>(f =>
                    {
                        Campo<TextBox>(f, "txtCarpetaDestino").Text = Carpeta;
                        Metodo(f, "lblIniciarProc_Click");
                    }),
                    Dialogos.Responder(DialogResult.Yes, mensajes.Add),
                    Dialogos.En<FrmEnvioFactAut>(f =>
                    {
                        // The cycle the start ran found nothing pending: countdown restarted, start label free.
                        estado.Add(Campo<Label>(f, "lblIniciarProc").Text + "|" + Campo<Label>(f, "lblIniciarProc").Enabled + "|" + Campo<Timer>(f, "tProcesar").Enabled + "|" + Campo<Label>(f, "lblTimer").Text);
                        // Calls the tick handler directly rather than waiting out the timer's
                        // interval.
                        Metodo(f, "tProcesar_Tick");
                        estado.Add(Campo<Label>(f, "lblEstado").Text + "|" + Campo<Timer>(f, "timer1").Enabled);
                        // A second click on the start label, which now reads "Detener proceso",
                        // stops the process.
                        Metodo(f, "lblIniciarProc_Click");
                        estado.Add(Campo<Label>(f, "lblIniciarProc").Text + "|" + Campo<Timer>(f, "tProcesar").Enabled + "|" + Campo<Timer>(f, "timer1").Enabled);
                        f.Close();
                    }));
            }
            finally { main.Dispose(); Application.DoEvents(); }
            // Exactly one row of the bound concepts table must match the row seeded above.
            Assert.Single(conceptos.Select("CongTipoDoc = '4' AND Nombre = 'Factura'"));
            Assert.Equal(new[] { "Debe de especificar la ruta de almacenamiento de los documentos a resguardar.", "¿Con qué directorio desea trabajar?" }, mensajes);
            // After start's cycle: running, start label free again, next run timed by the interval (60 min).
            Assert.Equal("Detener proceso|True|True|01:00:00", estado[0]);
            Assert.Equal("Cancelado por ...|True", estado[1]);
            Assert.Equal("Iniciar proceso|False|False", estado[2]);
        }

        /// <summary>
        /// ClsDatos.EnvioCorreosFacturaAuto with its default, one mail per client, and the window's own mail
        /// settings: the client's two invoices go in one mail and both are recorded as sent in EnviosDoctos.
        /// </summary>
        [Fact]
        public void UnCorreoPorClienteConSusDocumentosRegistrados()
        {
            EnvioEstadoCuenta.FrmMain main = Arranque.Main();
            Directory.CreateDirectory(Carpeta);
            ConfiguracionEmpresa();
            using (SqlConnection cn = Arranque.Sql(Arranque.Empresa))
                Ejecutar(cn, "DELETE FROM EnviosDoctos WHERE KeyDocumento IN (95101, 95102)");
            // The client exists only in memory; its document ids 95101 and 95102 match the delete
            // above and the query below.
            var cliente = new MClientes
            {
                CIDCLIENTEPROVEEDOR = 951, CCODIGOCLIENTE = "C951", CRAZONSOCIAL = "Cliente Automatico", correos = new List<string> { "cliente951@prueba.test" },
                documentos = new List<MDocumento>
                {
                    new MDocumento { ciddocumento = 95101, cserie = "AU", cfolio = "1", ccodigoconcepto = "4", plantilla = "" },
                    new MDocumento { ciddocumento = 95102, cserie = "AU", cfolio = "2", ccodigoconcepto = "4", plantilla = "" },
                }
            };
            List<string> correos = null;
            try
            {
                Dialogos.Con(() => Campo<ToolStripMenuItem>(main, "tsmiEnvAut").PerformClick(),
                    Dialogos.En<FrmEnvioFactAut>(f =>
                    {
                        // Correos returns the mail files that appear in the receiver's folder
                        // during the call. The other arguments are read from the window's private
                        // fields, so the send uses the settings the window loaded.
                        correos = EnvioFacturasTests.Correos(() => Campo<ClsDatos>(f, "datos").EnvioCorreosFacturaAuto(new Dictionary<int, MClientes> { { 951, cliente } },
                            "2024-03-10", Campo<int>(f, "idEmpresa"), Campo<string>(f, "empresa"), Campo<string>(f, "rutaEmp"), Carpeta, "-1", Campo<int>(f, "idUsuario"),
                            usoOutlook: Campo<bool>(f, "usoOutlook"), correo: Campo<string>(f, "correo"), servidor: Campo<string>(f, "servidor"), puerto: Campo<int>(f, "puerto"),
                            password: Campo<string>(f, "password"), ssl: Campo<bool>(f, "ssl")));
                        f.Close();
                    }));
            }
            finally { main.Dispose(); Application.DoEvents(); }
            // Assert.Single enforces one mail for the client's two documents.
            string correo = Assert.Single(correos);
            Assert.Contains("cliente951@prueba.test", correo);
            // Attachment names join series and folio, e.g. "AU" and "1" give AU1.pdf.
            Assert.Contains("AU1.pdf", correo);
            Assert.Contains("AU2.pdf", correo);
            using (SqlConnection cn = Arranque.Sql(Arranque.Empresa))
            using (var cmd = new SqlCommand("SELECT KeyDocumento, Estado FROM EnviosDoctos WHERE KeyDocumento IN (95101, 95102) ORDER BY KeyDocumento", cn))
            using (var r = cmd.ExecuteReader())
            {
                var filas = new List<string>();
                while (r.Read()) filas.Add(r[0] + " " + r[1]);
                // ORDER BY KeyDocumento fixes the row order, so the list can be compared element
                // by element.
                Assert.Equal(new[] { "95101 ENVIADO", "95102 ENVIADO" }, filas);
            }
        }
    }
}
