/*
 * Drives FrmMain's configuration windows the way a user would, then checks what the sending code
 * and the database do with what those windows saved. Each test calls Arranque.Preparar, logs in
 * through Arranque.Main, and passes a menu click to Con as its action. The queued steps fill in
 * and click the controls while the modal windows are open, and store values in locals that the
 * assertions read only after Con returns. Rows that no window writes are set directly through
 * Escalar. Statement mail goes through EnviarEstado, which polls the local mail folder for the
 * message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using EnvioEstadoCuenta;
using EnvioEstadoCuenta.Vistas.Main.CONFIGURACION;
using Xunit;
using static Tests.Dialogos;

namespace Tests
{
    /// <summary>
    /// The log (J11), mail templates (J12), send options (J13), a user's mail settings
    /// (J14) and the company's SMTP (J22), each opened from FrmMain's menu as the user opens it.
    /// J15 (frmEnvioAut) has no test: its load stops on lists that hidden queries fill, and under
    /// Mono the disposed form then breaks the shared UI for the tests after it.
    /// </summary>
    public class ConfiguracionCorreoTests
    {
        /// <summary>
        /// Includes private as well as public instance members, so designer fields and private
        /// handlers are found; static members are not.
        /// </summary>
        private const BindingFlags Campo = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// Reads a field by its name and casts it. An unknown name leaves GetField null and throws
        /// NullReferenceException; a field of another type throws InvalidCastException.
        /// </summary>
        private static T De<T>(object o, string nombre) => (T)o.GetType().GetField(nombre, Campo).GetValue(o);

        /// <summary>
        /// PerformClick opens the item's window inside this call, so it has to run as Con's action
        /// for its modal windows to be answered.
        /// </summary>
        private static void Menu(FrmMain main, string item) => De<ToolStripMenuItem>(main, item).PerformClick();

        /// <summary>The program's ClsDatos (internal), for what the sending jobs call.</summary>
        private static object Llamar(string metodo, params object[] args)
        {
            // The class is looked up by name in FrmMain's assembly because the test code cannot
            // name an internal type directly.
            Type tipo = typeof(FrmMain).Assembly.GetType("EnvioEstadoCuenta.Clases.ClsDatos");
            // Creates a new instance on every call, through its constructor even if non-public, so
            // nothing carries over between calls. GetMethod looks only at public methods and
            // throws on an overloaded name.
            return tipo.GetMethod(metodo).Invoke(Activator.CreateInstance(tipo, true), args);
        }

        /// <summary>
        /// Returns the first column of the first row, or null when no row comes back; UPDATE,
        /// INSERT and DELETE also return null here.
        /// </summary>
        private static object Escalar(string sql, params object[] valores)
        {
            using (SqlConnection cn = Arranque.Sql("EnvioEstadoCuentaEntregaCheque"))
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                // Values bind by position: Escalar("… @p0 … @p1", x, y) binds x to @p0 and y to
                // @p1.
                for (int i = 0; i < valores.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Walks up from the binaries' folder to the first ancestor holding test.sh. If none has
        /// it, d.Parent becomes null and the loop throws.
        /// </summary>
        private static string CarpetaCorreo()
        {
            DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(d.FullName, "test.sh")))
                d = d.Parent;
            // The folder the local SMTP receiver writes each message to, one file per message.
            return Path.Combine(d.FullName, ".data", "mail", "new");
        }

        /// <summary>Sends one statement mail the way the statement job does (EnviarCorreo.MandaCorreoSMTP).</summary>
        private static string EnviarEstado(string asunto, string remitente, int idEmpresa, int idUsuario)
        {
            // The "archivos" folder next to the executable. A placeholder EstadoDeCuenta.xlsx is
            // written only when missing, so an existing file is kept.
            string adjunto = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "archivos");
            Directory.CreateDirectory(adjunto);
            if (!File.Exists(Path.Combine(adjunto, "EstadoDeCuenta.xlsx")))
                File.WriteAllText(Path.Combine(adjunto, "EstadoDeCuenta.xlsx"), "x");
            // Creating the folder first keeps GetFiles from throwing before the first message
            // arrives.
            Directory.CreateDirectory(CarpetaCorreo());
            // With no steps Con never throws; a modal window that the send opens is cancelled only
            // after 60 s.
            Con(() => EnviarCorreo.MandaCorreoSMTP(asunto, "cliente@example.com", "cuerpo", 0, remitente, "", idEmpresa, idUsuario, 1, "C01", "Cliente Uno"));
            // Polls 50 times at 100 ms, about 5 s in all. Matching on the unique subject skips
            // older messages in the folder, and the whole raw message is returned, or null on
            // timeout.
            for (int i = 0; i < 50; i++)
            {
                string hallado = Directory.GetFiles(CarpetaCorreo()).Select(File.ReadAllText).FirstOrDefault(t => t.Contains(asunto));
                if (hallado != null)
                    return hallado;
                System.Threading.Thread.Sleep(100);
            }
            return null;
        }

        [Fact]
        public void J11_Bitacora_muestra_lo_que_escriben_los_envios_y_lo_exporta()
        {
            Arranque.Preparar();
            using FrmMain main = Arranque.Main();
            // The log entries are written under the logged-in company and user, so the log window
            // shows them.
            int idEmpresa = De<int>(main, "idEmpresas"), idUsuario = De<int>(main, "idUsuario");
            // The Guid keeps the text unique across runs, which the Single lookup below relies on.
            string mensaje = "Estado de cuenta enviado " + Guid.NewGuid().ToString("N");
            // InsertarBitacora answers whether it failed
            Assert.False((bool)Llamar("InsertarBitacora", idEmpresa, 7, "C07", "Cliente O'Siete", 1, mensaje, idUsuario));
            // An entry written yesterday: the first search, with the pickers as they load (today), leaves it out.
            string deAyer = "Estado de cuenta de ayer " + Guid.NewGuid().ToString("N");
            Assert.False((bool)Llamar("InsertarBitacora", idEmpresa, 7, "C07", "Cliente O'Siete", 1, deAyer, idUsuario));
            // Moves the second entry to yesterday at noon, matching it by its unique message text.
            Escalar("UPDATE ZatcaWsMasivoBit SET FechaEnvio = @p0 WHERE Mensaje = @p1", DateTime.Today.AddDays(-1).AddHours(12), deAyer);

            // Filled inside the step and asserted after Con returns, so a failed assertion does
            // not throw inside a UI callback.
            DataTable mostrada = null, filtrada = null, otroDia = null;
            string libro = null;
            Con(() => Menu(main, "tsmiMenu3"),
                En<frmBitacora>(f =>
                {
                    var grid = Control<DataGridView>(f, "dgvBitacora");
                    Clic(Control<Button>(f, "BtnBuscar"));
                    // Copied, because each later search replaces the grid's DataSource.
                    mostrada = ((DataTable)grid.DataSource).Copy();
                    Control<TextBox>(f, "txtBuscar").Text = "O'Siete";
                    // Reads the rows the view keeps after the search text is set. The text
                    // contains an apostrophe, as the customer name does.
                    filtrada = ((DataTable)grid.DataSource).DefaultView.ToTable();
                    Control<TextBox>(f, "txtBuscar").Text = "";
                    Clic(Control<PictureBox>(f, "picExportar"));
                    // The expected workbook path is rebuilt from the form's fullPath field plus
                    // today's date, day first with no separators. A run that crosses midnight
                    // between the export and this line would produce a different name.
                    libro = De<string>(f, "fullPath") + "Bitácora de Envío Masivo" + DateTime.Now.ToString("ddMMyyyy") + ".xlsx";
                    // Both pickers are set to yesterday only, so today's entry must be absent from
                    // this search.
                    Control<DateTimePicker>(f, "dtpFinal").Value = DateTime.Today.AddDays(-1);
                    Control<DateTimePicker>(f, "dtpInicio").Value = DateTime.Today.AddDays(-1);
                    Clic(Control<Button>(f, "BtnBuscar"));
                    otroDia = (DataTable)grid.DataSource;
                    f.Close();
                }));

            // The filter strings are built by concatenation. This works because both messages
            // contain only letters, spaces and hex digits, with no quote.
            Assert.Empty(mostrada.Select("cMensaje = '" + deAyer + "'"));
            DataRow fila = mostrada.Select("cMensaje = '" + mensaje + "'").Single();
            Assert.Equal("C07", fila["cClienteCod"]);
            Assert.Equal("Cliente O'Siete", fila["cNombre"]);
            Assert.Equal(1, filtrada.Select("cMensaje = '" + mensaje + "'").Length);
            Assert.Empty(otroDia.Rows.Cast<DataRow>().Where(r => r["cMensaje"].ToString() == mensaje));
            // All used cells of the first sheet are joined with "|", so Contains finds a value
            // wherever it was exported.
            using (var leido = new ClosedXML.Excel.XLWorkbook(libro))
            {
                string texto = string.Join("|", leido.Worksheet(1).CellsUsed().Select(c => c.GetString()));
                Assert.Contains(mensaje, texto);
                Assert.Contains("C07", texto);
            }
        }

        [Fact]
        public void J12_Plantilla_guardada_es_la_que_leen_los_envios()
        {
            Arranque.Preparar();
            using FrmMain main = Arranque.Main();
            // Ticks modulo 10^8 gives at most eight digits, so the code is "P" plus up to eight
            // digits. Two runs could repeat it.
            string codigo = "P" + DateTime.Now.Ticks % 100000000;
            string aviso = null;
            // The first save has empty fields and must be refused; the refusal box is answered OK
            // and its text kept in aviso. The second step creates the template, selects its row,
            // and saves again with a new subject.
            Con(() => Menu(main, "tsmiMenu41"),
                En<frmContenidoCorreo>(f => Clic(Control<Button>(f, "btnGuardar"))),
                Responder(DialogResult.OK, t => aviso = t),
                En<frmContenidoCorreo>(f =>
                {
                    Control<TextBox>(f, "txtCodigo").Text = codigo;
                    Control<TextBox>(f, "txtAsunto").Text = "Sus facturas";
                    Control<TextBox>(f, "txtContenido").Text = "Estimado cliente, le enviamos sus facturas.";
                    Clic(Control<Button>(f, "btnGuardar"));
                    var grid = Control<DataGridView>(f, "dgvPlantillas");
                    // Column 1 holds the template code. Single fails if the code is missing or
                    // listed twice.
                    int fila = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].Value.ToString() == codigo).Index;
                    // Calls the private cell-click handler with column 0 of that row, as a click
                    // on the cell would, which loads the template into the fields.
                    f.GetType().GetMethod("dgvPlantillas_CellClick", Campo).Invoke(f, new object[] { grid, new DataGridViewCellEventArgs(0, fila) });
                    Control<TextBox>(f, "txtAsunto").Text = "Sus facturas de marzo";
                    Clic(Control<Button>(f, "btnGuardar"));
                    f.Close();
                }));

            Assert.StartsWith("Estas intentando guardar informacion faltante", aviso);
            // The company's invoice template (ENVIOMASIVOCONFIG.IDPLANTILLACORREO, which no window writes) is
            // this one: the invoice send (J3) takes its subject and body.
            int idEmpresa = De<int>(main, "idEmpresas");
            // Replaces the company's row. INSERT … SELECT inserts nothing if no template has that
            // name.
            Escalar("DELETE FROM ENVIOMASIVOCONFIG WHERE ID = @p0", idEmpresa);
            Escalar("INSERT INTO ENVIOMASIVOCONFIG (ID, IDPLANTILLACORREO) SELECT @p0, ID FROM T11_ContenidoCorreos WHERE Nombre = @p1", idEmpresa, codigo);
            List<string> correos;
            // The finally block removes the row even when the send throws, so later tests do not
            // pick up this template.
            try { correos = EnvioFacturasTests.Enviar("tsmiMenu132", true, new List<string>()); }
            finally { Escalar("DELETE FROM ENVIOMASIVOCONFIG WHERE ID = @p0", idEmpresa); }
            Assert.NotEmpty(correos);
            foreach (string correo in correos)
            {
                // Every invoice mail carries the edited subject, so the second save changed the
                // stored template.
                Assert.Contains("Subject: Sus facturas de marzo", correo);
                Assert.Contains("Estimado cliente, le enviamos sus facturas.", correo);
            }

            // Reopens the window, selects the template's row, deletes it and answers Yes to the
            // confirmation.
            Con(() => Menu(main, "tsmiMenu41"),
                En<frmContenidoCorreo>(f =>
                {
                    var grid = Control<DataGridView>(f, "dgvPlantillas");
                    int fila = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].Value.ToString() == codigo).Index;
                    f.GetType().GetMethod("dgvPlantillas_CellClick", Campo).Invoke(f, new object[] { grid, new DataGridViewCellEventArgs(0, fila) });
                    Clic(Control<Button>(f, "btnEliminar"));
                }),
                Responder(DialogResult.Yes),
                En<frmContenidoCorreo>(f => f.Close()));
            // Null means no row with that name is left.
            Assert.Null(Escalar("SELECT ID FROM T11_ContenidoCorreos WHERE Nombre = @p0", codigo));
        }

        [Fact]
        public void J13_Opciones_de_envio_se_guardan_y_FrmMain_lee_docNoTim()
        {
            Arranque.Preparar();
            using FrmMain main = Arranque.Main();
            int idEmpresa = De<int>(main, "idEmpresas");
            // Resets the company's parameters to 5 days and bDocNo 0, so the values the window
            // loads are known.
            Escalar("DELETE FROM enviosmasivosparametros WHERE iEmpresa = @p0", idEmpresa);
            Escalar("INSERT INTO enviosmasivosparametros (idiasatraso, bDocNo, iEmpresa) VALUES (5, 0, @p0)", idEmpresa);

            string cargado = null, cancelado = null, guardado = null;
            Con(() => Menu(main, "tsmiMenu42"),
                En<FrmOpcionesEnvio>(f =>
                {
                    cargado = Control<TextBox>(f, "txtDiasAtraso").Text;
                    // edit, then cancel: the stored row comes back
                    Clic(Control<Label>(f, "lblEditar"));
                    Control<TextBox>(f, "txtDiasAtraso").Text = "9";
                    Clic(Control<Label>(f, "lblCancelar"));
                    cancelado = Control<TextBox>(f, "txtDiasAtraso").Text;
                    Clic(Control<Label>(f, "lblEditar"));
                    Control<CheckBox>(f, "chkDocNoTim").Checked = true;
                    Control<TextBox>(f, "txtDiasAtraso").Text = "15";
                    // Accepting brings a confirmation, answered Yes, and then a result message
                    // whose text goes to guardado.
                    Clic(Control<Label>(f, "lblAceptar"));
                }),
                Responder(DialogResult.Yes),
                Responder(DialogResult.OK, t => guardado = t),
                En<FrmOpcionesEnvio>(f => Clic(Control<Label>(f, "lblCancelar"))));

            Assert.Equal("5", cargado);
            Assert.Equal("5", cancelado);
            // clsMensajes' message 5 follows a save that did not fail (2 follows a failed one).
            Assert.StartsWith("El usuario ya cuenta con 3 intentos", guardado);
            // The stored row holds the second edit: 15 days and bDocNo 1.
            Assert.Equal(15, Convert.ToInt32(Escalar("SELECT idiasatraso FROM enviosmasivosparametros WHERE iEmpresa = @p0", idEmpresa)));
            Assert.Equal(1, Convert.ToInt32(Escalar("SELECT bDocNo FROM enviosmasivosparametros WHERE iEmpresa = @p0", idEmpresa)));
            // The same FrmMain instance's docNoTim reflects the saved flag.
            Assert.Equal(1, main.docNoTim);
        }

        [Fact]
        public void J14_J22_El_servidor_guardado_es_por_donde_sale_el_correo()
        {
            Arranque.Preparar();
            using FrmMain main = Arranque.Main();
            int idEmpresa = De<int>(main, "idEmpresas"), idUsuario = De<int>(main, "idUsuario");
            string aviso = null;

            // J14: ejemplo.sql's user saves his own server, sender and password; with no sender he gets
            // the code's message and nothing is saved
            Con(() => { using (FrmMain otro = Arranque.Main("EJEMPLO", "Ejemplo-1")) Menu(otro, "tsmiMenu43"); },
                En<FrmConfiguracionCorreo>(f =>
                {
                    // Own server with an empty sender: the save must be refused with a message.
                    Control<RadioButton>(f, "rbPropio").Checked = true;
                    Control<TextBox>(f, "txtServidor").Text = "smtp.sin-remitente.test";
                    Control<TextBox>(f, "txtPuerto").Text = "2525";
                    Control<CheckBox>(f, "chkSSL").Checked = false;
                    Control<TextBox>(f, "txtCorreo").Text = "";
                    Clic(Control<Button>(f, "btnGuardar"));
                }),
                Responder(DialogResult.OK, t => aviso = t),
                En<FrmConfiguracionCorreo>(f =>
                {
                    Control<TextBox>(f, "txtServidor").Text = "127.0.0.1";
                    Control<TextBox>(f, "txtCorreo").Text = "ejemplo@example.com";
                    Control<TextBox>(f, "txtPassword").Text = "secreto";
                    Clic(Control<Button>(f, "btnGuardar"));
                }));
            Assert.Contains("Correo remitente", aviso);
            // The refused attempt left no t_empresa row with that host.
            Assert.Null(Escalar("SELECT idUsuario FROM t_empresa WHERE smtpHost = 'smtp.sin-remitente.test'"));
            string remitente = null, clave = null;
            // A fresh login reopens the window, which must show the stored sender and password.
            Con(() => { using (FrmMain otro = Arranque.Main("EJEMPLO", "Ejemplo-1")) Menu(otro, "tsmiMenu43"); },
                En<FrmConfiguracionCorreo>(f =>
                {
                    remitente = Control<TextBox>(f, "txtCorreo").Text;
                    clave = Control<TextBox>(f, "txtPassword").Text;
                    f.Close();
                }));
            Assert.Equal("ejemplo@example.com", remitente);
            Assert.Equal("secreto", clave);
            // after a new login his invoices (J3) go out from that sender
            List<string> propias = EnvioFacturasTests.Enviar("tsmiMenu132", true, new List<string>(), "EJEMPLO", "Ejemplo-1");
            // That user's two invoice mails each name a .pdf and an .xml.
            Assert.Equal(2, propias.Count);
            Assert.All(propias, f =>
            {
                Assert.Contains("From: ejemplo@example.com", f);
                Assert.Contains(".pdf", f);
                Assert.Contains(".xml", f);
            });
            // statements (EnviarCorreo.MandaCorreoSMTP) go out through the server the start saved for its user
            string propio = EnviarEstado("Estado propio " + Guid.NewGuid().ToString("N"), "cobranza@example.com", idEmpresa, idUsuario);
            // Checked anywhere in the raw message text.
            Assert.NotNull(propio);
            Assert.Contains("cobranza@example.com", propio);

            // J22: the company's SMTP, then the user switches to it
            Con(() => Menu(main, "tsmiMenu53"),
                En<frmCorreoGeneral>(f =>
                {
                    // Company server with an empty password.
                    Control<TextBox>(f, "txtServidor").Text = "127.0.0.1";
                    Control<TextBox>(f, "txtPuerto").Text = "2525";
                    Control<TextBox>(f, "txtCorreo").Text = "empresa@example.com";
                    Control<TextBox>(f, "txtPassword").Text = "";
                    Clic(Control<Button>(f, "btnGuardar"));
                }));
            Con(() => Menu(main, "tsmiMenu43"),
                En<FrmConfiguracionCorreo>(f =>
                {
                    // The main user switches from his own server to the company's.
                    Control<RadioButton>(f, "rbEmpresa").Checked = true;
                    Clic(Control<Button>(f, "btnGuardar"));
                }));
            string general = null;
            Con(() => Menu(main, "tsmiMenu53"),
                En<frmCorreoGeneral>(f => { general = Control<TextBox>(f, "txtCorreo").Text; f.Close(); }));
            Assert.Equal("empresa@example.com", general);
            string empresa = EnviarEstado("Estado general " + Guid.NewGuid().ToString("N"), "otro@example.com", idEmpresa, idUsuario);
            Assert.NotNull(empresa);
            Assert.Contains("empresa@example.com", empresa);

            // J22 for another user (ejemplo.sql's, whose own row has no server): once he chooses the
            // company's mail, his invoices (J3) go out through it, as the authorising user's row says.
            Con(() => { using (FrmMain otro = Arranque.Main("EJEMPLO", "Ejemplo-1")) Menu(otro, "tsmiMenu43"); },
                En<FrmConfiguracionCorreo>(f =>
                {
                    Control<RadioButton>(f, "rbEmpresa").Checked = true;
                    Clic(Control<Button>(f, "btnGuardar"));
                }));
            // The second user, now on the company's mail, sends two invoices, each from the
            // company's address.
            List<string> facturas = EnvioFacturasTests.Enviar("tsmiMenu132", true, new List<string>(), "EJEMPLO", "Ejemplo-1");
            Assert.Equal(2, facturas.Count);
            Assert.All(facturas, f => Assert.Contains("From: empresa@example.com", f));
        }
    }
}
