/*
 * Exercises the agenda form opened from FrmMain against the prepared company database, reaching
 * private fields and handlers through reflection (Campo, Metodo) and answering modal dialogs
 * through Dialogos. Preparar seeds the shared rows once per process, and Arranque.Preparar still
 * runs before every test. Each test opens a main form, opens the agenda from the menu, and closes
 * the form in a finally block through Cerrar. Buscar and Esperar poll the search worker so that
 * assertions run only after the grids are filled. Tests that change seeded rows reset them first,
 * because seeding does not happen again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EnvioEstadoCuenta;
using EnvioEstadoCuenta.Vistas.Main.Pop_up;
using Xunit;

namespace Tests
{
    /// <summary>
    /// La agenda (J10 a-f, j-m; J19; J23), abierta desde FrmMain sobre la empresa de prueba:
    /// dos agentes, un cliente agendado con una factura vencida, uno sin agendar con una vigente.
    /// </summary>
    [Collection("Arranque")]
    public partial class AgendaTests
    {
        /// <summary>
        /// Client ids used by the seed: Agendado has an agenda row and belongs to agent 1,
        /// NoAgendado has no agenda row and the same agent, and OtroAgente belongs to agent 2.
        /// </summary>
        const int Agendado = 9101, NoAgendado = 9102, OtroAgente = 9103;
        /// <summary>
        /// One invoice per client: DocVencido is overdue and belongs to Agendado, DocVigente
        /// belongs to NoAgendado, and DocOtro belongs to OtroAgente. The last two are not yet due.
        /// </summary>
        const int DocVencido = 91001, DocVigente = 91002, DocOtro = 91003;

        /// <summary>
        /// Static, so it lasts for the whole test process: once it is set, later calls to Preparar
        /// skip the database seed.
        /// </summary>
        static bool listo;

        static void Preparar()
        {
            // Runs before the flag check, so every test gets it, even after the rows have been
            // seeded.
            Arranque.Preparar();
            if (listo) return;
            // Las consultas de la agenda piden CFOLIO IN (importe mínimo) tal como las da el programa.
            FrmMain principal = Arranque.Main();
            // The main form is opened only to read this value and is closed before any connection
            // is made. Formatting it with "{0}" uses the current culture, the same way the program
            // produces it.
            string folio = string.Format("{0}", principal.importeMinExt);
            Cerrar(principal);
            using (SqlConnection cn = Arranque.Sql(Arranque.Empresa))
            {
                // Empties the agent, currency and classifier catalogs and refills them. The agent
                // combo test expects these two names right after the program's "BAJO UMBRAL" row.
                Ejecutar(cn, "DELETE FROM CFCOMD004; DELETE FROM CFCOMD002; DELETE FROM CFCOMD005;" +
                    "INSERT INTO CFCOMD004 (AGENTE_VALUE_MEMBER, nombre) VALUES ('1', 'AGENTE UNO'), ('2', 'AGENTE DOS');" +
                    "INSERT INTO CFCOMD002 (idMoneda, descripcion) VALUES ('1', 'Peso Mexicano');" +
                    "INSERT INTO CFCOMD005 (idTablaClasificador, descripcion, idClasificacion) VALUES ('10', 'MAYOREO', 7)");
                // Removes the three test clients from every client table and empties the agenda
                // side tables entirely, so the inserts below never collide with leftover keys and
                // the reads see only the seeded rows.
                Ejecutar(cn, "DELETE FROM CLIE01 WHERE CIDCLIENTE IN (@a, @n, @o); DELETE FROM FACTF01 WHERE CIDCLIENTE IN (@a, @n, @o);" +
                    "DELETE FROM TBL_CLIENTE_AGENDA WHERE CIDCLIENTE IN (@a, @n, @o); DELETE FROM clientes WHERE idCliente IN (@a, @n, @o);" +
                    "DELETE FROM NDocumentos; DELETE FROM observacionConsulta; DELETE FROM dEventoCobrar; DELETE FROM CACORREOS; DELETE FROM CorreosAdicionales;" +
                    "DELETE FROM TBL_ESTATUS; DELETE FROM TBL_USUARIOSAUTORIZADOS; DELETE FROM TBL_ESTATUSCONTACTOCLIENTE",
                    P("@a", Agendado), P("@n", NoAgendado), P("@o", OtroAgente));
                // CGLOSA holds the agent's name and CIDAGENTE its id. Two clients go to agent 1
                // and one goes to agent 2.
                Ejecutar(cn, "INSERT INTO CLIE01 (CIDCLIENTE, CRAZONSOCIAL, CRFC, CGLOSA, CIDAGENTE) VALUES " +
                    "(@a, 'CLIENTE AGENDADO', 'AAA010101AAA', 'AGENTE UNO', 1), (@n, 'CLIENTE SIN AGENDAR', 'BBB010101BBB', 'AGENTE UNO', 1), (@o, 'CLIENTE OTRO AGENTE', 'CCC010101CCC', 'AGENTE DOS', 2)",
                    P("@a", Agendado), P("@n", NoAgendado), P("@o", OtroAgente));
                // All three invoices are dated 40 days ago and carry the same folio. The overdue
                // one has a total of 1160 with 160 paid, which leaves the 1000 pending that the
                // search test checks. Its due date is 10 days ago, and the other two fall due in
                // 10 days.
                Ejecutar(cn, "INSERT INTO FACTF01 (CIDDOCUMENTO, CIDCLIENTE, CIDAGENTE, CSERIE, CFOLIO, CFECHA, CFECHAVENCIMIENTO, CTOTAL, CPAGOSAPLICADOS, CMONEDA) VALUES " +
                    "(@dv, @a, 1, 'A', @f, @h1, @venc, 1160, 160, 'MXN'), (@dg, @n, 1, 'A', @f, @h1, @vig, 580, 0, 'MXN'), (@do, @o, 2, 'A', @f, @h1, @vig, 300, 0, 'MXN')",
                    P("@dv", DocVencido), P("@dg", DocVigente), P("@do", DocOtro), P("@a", Agendado), P("@n", NoAgendado), P("@o", OtroAgente), P("@f", folio),
                    P("@h1", DateTime.Today.AddDays(-40)), P("@venc", DateTime.Today.AddDays(-10)), P("@vig", DateTime.Today.AddDays(10)));
                // Only Agendado gets an agenda row, dated five days ago, with status 1 and contact
                // status 1 for Arranque.IdUsuario. The NDocumentos row starts with both flags at
                // 0, which is what the reschedule test expects to change. Here the document id is
                // passed as a string.
                Ejecutar(cn, "INSERT INTO TBL_CLIENTE_AGENDA (CIDCLIENTE, CIDUSUARIO, CESTATUS, CIDESTATUS, CIDESTATUSCONTCLIENTE, CFECHAENVIO, CFECHARECORDATORIO) VALUES (@a, @u, 'A', 1, 1, @h, @h);" +
                    "INSERT INTO TBL_ESTATUS (CIDESTATUS, CGLOSA) VALUES (1, 'PROMESA');" +
                    "INSERT INTO TBL_ESTATUSCONTACTOCLIENTE (CIDESTATUSCONTCLIENTE, CGLOSA) VALUES (1, 'CONTACTADO');" +
                    "INSERT INTO TBL_USUARIOSAUTORIZADOS (CIDUSUARIO, CNOMBRE) VALUES (@u, 'COBRANZA');" +
                    "INSERT INTO clientes (idCliente, fHistorico, fHistoricoMensajeria) VALUES (@a, @h, @h);" +
                    "INSERT INTO NDocumentos (idDocumento, promesaPago, envioEstadoCuenta) VALUES (@dv, 0, 0);" +
                    "INSERT INTO CACORREOS (CAPOTA, CACLIE_O, CANOMBRE, CAGENERAL) VALUES (1, 0, 'GENERAL', 1);" +
                    "INSERT INTO CorreosAdicionales (CA_IDCliente) VALUES (@a)",
                    P("@a", Agendado), P("@u", Arranque.IdUsuario), P("@h", DateTime.Today.AddDays(-5)), P("@dv", DocVencido.ToString()));
            }
            // Set only after every insert has succeeded. If one of them throws, the next test runs
            // the whole seed again.
            listo = true;
        }

        /// <summary>
        /// Checks that the agenda opens inside the main form's panel with its combos filled, and
        /// that both the menu toggle and the panel's close label shut it.
        /// </summary>
        [Fact]
        public void Agenda_SeAbreEnElPanelConSusFiltrosYSeCierra()
        {
            Preparar();
            FrmMain principal = Arranque.Main();
            try
            {
                // The first click on this menu item opens the agenda. The next click closes it.
                Campo<ToolStripMenuItem>(principal, "tsmiMenu2").PerformClick();
                // Looked up by the form's Name in Application.OpenForms.
                FrmAgendar agenda = Application.OpenForms["frmAgendar"] as FrmAgendar;
                Assert.NotNull(agenda);
                // Single() also proves the panel holds exactly one agenda.
                Assert.Same(agenda, Campo<Control>(principal, "cpnlContenedor").Controls.OfType<FrmAgendar>().Single());
                ComboBox agentes = Campo<ToolStripComboBox>(agenda, "tscbAgentes").ComboBox;
                // "BAJO UMBRAL" is not among the seeded agents, so it comes from the program. The
                // rest follow the insert order.
                Assert.Equal(new[] { "BAJO UMBRAL", "AGENTE UNO", "AGENTE DOS" }, ((DataTable)agentes.DataSource).Rows.Cast<DataRow>().Select(r => r["nombre"].ToString()));
                Assert.Contains("Peso Mexicano", ((DataTable)Campo<ComboBox>(agenda, "cmbMonedas").DataSource).Rows.Cast<DataRow>().Select(r => r["descripcion"].ToString()));
                Assert.Contains("MAYOREO", ((DataTable)Campo<ToolStripComboBox>(agenda, "tscbClas1").ComboBox.DataSource).Rows.Cast<DataRow>().Select(r => r["descripcion"].ToString()));
                // El calendario del mes: seis semanas, dos filas por semana.
                Assert.Equal(12, Campo<DataGridView>(agenda, "cdgvCalendario").Rows.Count);

                // The second click toggles the agenda closed. DoEvents lets the close finish
                // before OpenForms is checked.
                Campo<ToolStripMenuItem>(principal, "tsmiMenu2").PerformClick();
                Application.DoEvents();
                Assert.Null(Application.OpenForms["frmAgendar"]);

                // La etiqueta de cierre del panel cierra la agenda y deja la barra del panel.
                Campo<ToolStripMenuItem>(principal, "tsmiMenu2").PerformClick();
                // Metodo finds the handler by its name, by a parameter count of two, and by a last
                // parameter that accepts EventArgs.
                Metodo(principal, "lblClosePanel_Click", principal, EventArgs.Empty);
                Application.DoEvents();
                Assert.Null(Application.OpenForms["frmAgendar"]);
                // After the agenda closes, the panel's action bar is still in the container.
                Assert.Contains(Campo<Control>(principal, "pnlActions"), Campo<Control>(principal, "cpnlContenedor").Controls.Cast<Control>());
            }
            finally { Cerrar(principal); }
        }

        /// <summary>
        /// Covers both search modes and the colouring of a client's invoices by due date.
        /// </summary>
        [Fact]
        public void Agenda_BuscaAgendadosYNoAgendadosYColoreaSusDocumentos()
        {
            Preparar();
            // Set before the main form is created, so the agenda reads these colours when it
            // opens.
            EnvioEstadoCuenta.Properties.Settings.Default.ColorFVig = "#C0FFC0";
            EnvioEstadoCuenta.Properties.Settings.Default.ColorFVen = "#FFC0C0";
            FrmMain principal = Arranque.Main();
            try
            {
                FrmAgendar agenda = AbrirAgenda(principal);
                Buscar(agenda);
                DataGridView clientes = Campo<DataGridView>(agenda, "cdgvAgendados");
                // In the default mode only Agendado comes back, because it is the only client with
                // an agenda row.
                Assert.Equal(new[] { Agendado.ToString() }, Ids(clientes, "idCliente"));

                // Documentos del cliente agendado, coloreados por vencimiento con los colores de Settings.
                Campo<ToolStripComboBox>(agenda, "tscbAgentes").ComboBox.SelectedValue = "1";
                // The agent is chosen first so that the document query for the clicked client runs
                // for agent 1.
                ClicCliente(agenda, 0);
                DataGridView documentos = Campo<DataGridView>(agenda, "cdgvDocumentosAg");
                Assert.Equal(new[] { Agendado.ToString() }, Ids(documentos, "cIdClienteDoc"));
                // Colours are compared as ARGB integers, because Color equality also compares
                // names.
                Assert.Equal(ColorTranslator.FromHtml(EnvioEstadoCuenta.Properties.Settings.Default.ColorFVen).ToArgb(), documentos.Rows[0].DefaultCellStyle.BackColor.ToArgb());
                // 1160 total minus 160 paid gives 1000, formatted as currency in the current
                // culture.
                Assert.Equal(string.Format("{0:c}", 1000.0), Campo<Label>(agenda, "lblTotalPendiente").Text);

                // Setting Checked switches the search to clients without an agenda row.
                Campo<RadioButton>(agenda, "rbNoAgendados").Checked = true;
                Buscar(agenda);
                // Contains is used rather than an exact list, because clients already in the
                // database can also appear here.
                Assert.Contains(NoAgendado.ToString(), Ids(clientes, "idCliente"));
                Assert.DoesNotContain(Agendado.ToString(), Ids(clientes, "idCliente"));
                // The row index is looked up, since the grid's order is not assumed.
                int fila = Ids(clientes, "idCliente").ToList().IndexOf(NoAgendado.ToString());
                ClicCliente(agenda, fila);
                // DocVigente is not yet due, so its row takes ColorFVig.
                Assert.Equal(ColorTranslator.FromHtml(EnvioEstadoCuenta.Properties.Settings.Default.ColorFVig).ToArgb(), documentos.Rows[0].DefaultCellStyle.BackColor.ToArgb());

                // The last row of this longer list, then the one-row list again: its row still opens.
                ClicCliente(agenda, clientes.Rows.Count - 1);
                // After the last row of the longer list has been clicked, the one-row list must
                // still load documents for row 0.
                Campo<RadioButton>(agenda, "rbAgendados").Checked = true;
                Buscar(agenda);
                ClicCliente(agenda, 0);
                Assert.Equal(new[] { Agendado.ToString() }, Ids(documentos, "cIdClienteDoc"));
            }
            finally { Cerrar(principal); }
        }

        /// <summary>
        /// A collection contact is saved through the agenda menu, reloaded, and then read back from
        /// a value that has fewer fields.
        /// </summary>
        [Fact]
        public void Agenda_GuardaYMuestraElContactoDeCobranza()
        {
            Preparar();
            FrmMain principal = Arranque.Main();
            try
            {
                FrmAgendar agenda = AbrirAgenda(principal);
                // Leaves Agendado selected with its documents loaded, which GuardarContacto needs.
                DocumentosDelPrimero(agenda);
                // Contacto de cobranza: se guarda como nombre|correo|teléfono|nota y se vuelve a mostrar.
                Campo<ToolStripTextBox>(agenda, "tstxbContNom").TextBox.Text = "Ana Pérez";
                Campo<ToolStripTextBox>(agenda, "tstxbCorreo").TextBox.Text = "ana@cliente.test";
                Campo<ToolStripTextBox>(agenda, "tstbxTelefono").TextBox.Text = "5551234";
                Campo<ToolStripTextBox>(agenda, "cmstbxNota").TextBox.Text = "Llamar por la tarde";
                // The handler runs with any message box answered automatically.
                Dialogos.Responder(() => Metodo(agenda, "GuardarContacto", agenda, EventArgs.Empty));
                // The saved value is the four fields joined by "|", stored under the client id as
                // a string.
                using (SqlConnection cn = Arranque.Sql(Arranque.Empresa))
                    Assert.Equal("Ana Pérez|ana@cliente.test|5551234|Llamar por la tarde",
                        Leer(cn, "SELECT observacionConsulta FROM observacionConsulta WHERE idCliente = @c", P("@c", Agendado.ToString())).Rows[0][0]);
                // A left click on the contact menu fills the text boxes again from the stored
                // value.
                Metodo(agenda, "ContactoMenu", agenda, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal("ana@cliente.test", Campo<ToolStripTextBox>(agenda, "tstxbCorreo").TextBox.Text);
                // Closes the contact menu before the stored row is changed underneath it.
                Metodo(agenda, "tsmiSalir_Click", agenda, EventArgs.Empty);
                // Un contacto guardado sólo con nombre y correo: los datos que le faltan quedan vacíos.
                using (SqlConnection cn = Arranque.Sql(Arranque.Empresa))
                    Ejecutar(cn, "UPDATE observacionConsulta SET observacionConsulta = 'Luis Soto|luis@cliente.test' WHERE idCliente = @c", P("@c", Agendado.ToString()));
                // With only two stored parts, the phone and note boxes come back empty, so the
                // joined text ends in "||".
                Metodo(agenda, "ContactoMenu", agenda, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal("Luis Soto|luis@cliente.test||", string.Join("|", new[] { "tstxbContNom", "tstxbCorreo", "tstbxTelefono", "cmstbxNota" }
                    .Select(c => Campo<ToolStripTextBox>(agenda, c).TextBox.Text)));
                Metodo(agenda, "tsmiSalir_Click", agenda, EventArgs.Empty);
            }
            finally { Cerrar(principal); }
        }

        /// <summary>
        /// Checks that a new promise date and comment are written to dEventoCobrar and shown on the
        /// marked row.
        /// </summary>
        [Fact]
        public void Agenda_ReagendaLaPromesaDeLosDocumentosMarcados()
        {
            Preparar();
            // Clears what earlier runs left, because Preparar does not seed these rows again.
            using (SqlConnection cn = Arranque.Sql(Arranque.Empresa))
                Ejecutar(cn, "DELETE FROM dEventoCobrar; UPDATE NDocumentos SET promesaPago = 0, envioEstadoCuenta = 0 WHERE idDocumento = @d", P("@d", DocVencido.ToString()));
            // La máquina de un usuario del programa: fechas día/mes/año (Aplicar escribe dd/MM/yyyy y Reagendar la lee con la cultura).
            System.Globalization.CultureInfo cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Switched before the main form opens and restored in the finally block.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-MX");
            FrmMain principal = Arranque.Main();
            try
            {
                FrmAgendar agenda = AbrirAgenda(principal);
                DocumentosDelPrimero(agenda);
                // Nueva fecha y comentario, Aplicar (sin guardar) los copia a las facturas; luego la marca en la fila.
                DateTime promesa = DateTime.Today.AddDays(7);
                // One week from today at midnight, so the stored date can be compared exactly.
                Campo<DateTimePicker>(agenda, "dtpFecha").Value = promesa;
                Campo<TextBox>(agenda, "rtbComentario").Text = "Paga el viernes";
                // Checking ChkNuevaFecha is what lets Aplicar carry the new date.
                Dialogos.Clic(Campo<CheckBox>(agenda, "ChkNuevaFecha"));
                Dialogos.Clic(Campo<PictureBox>(agenda, "picAplicar"));
                DataGridViewRow fila = Campo<DataGridView>(agenda, "cdgvDocumentosAg").Rows[0];
                // Only rows with chAg ticked are rescheduled.
                fila.Cells["chAg"].Value = true;
                // Yes answers the confirmation. The returned list holds the texts of the message
                // boxes that were shown.
                List<string> mensajes = Dialogos.Responder(() => Dialogos.Clic(Campo<PictureBox>(agenda, "picReagendar")), f => DialogResult.Yes);
                Assert.Equal("Los documentos seleccionados se han reagendado con éxito.", mensajes.Last());
                using (SqlConnection cn = Arranque.Sql(Arranque.Empresa))
                {
                    DataTable ev = Leer(cn, "SELECT fechaPromesa, comentario, promesa, idCliente FROM dEventoCobrar WHERE idDocumento = @d", P("@d", DocVencido.ToString()));
                    // The stored date must equal the chosen day.
                    Assert.Equal(promesa, Convert.ToDateTime(ev.Rows[0]["fechaPromesa"]));
                    Assert.Equal("Paga el viernes", ev.Rows[0]["comentario"]);
                    // Rescheduling sets the promise flag in dEventoCobrar and envioEstadoCuenta in
                    // NDocumentos to 1.
                    Assert.Equal(1, Convert.ToInt32(ev.Rows[0]["promesa"]));
                    Assert.Equal(1, Convert.ToInt32(Leer(cn, "SELECT envioEstadoCuenta FROM NDocumentos WHERE idDocumento = @d", P("@d", DocVencido.ToString())).Rows[0][0]));
                }
                // The grid cell shows the date as dd-MM-yyyy, whatever the culture is.
                Assert.Equal(promesa.ToString("dd-MM-yyyy"), fila.Cells["cFechaPromesa"].Value);
            }
            finally
            {
                Cerrar(principal);
                // Restored after the form closes, so later tests run under the original culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = cultura;
            }
        }

        /// <summary>
        /// Covers opening the client's contacts from the agenda, then adding, editing and deleting
        /// a contact directly on FrmContactosCliente.
        /// </summary>
        [Fact]
        public void Agenda_ContactosDelClienteSeAgreganEditanYEliminan()
        {
            Preparar();
            // El usuario de ejemplo.sql, con los permisos de contactos que ese archivo le da.
            FrmMain principal = Arranque.Main("EJEMPLO", "Ejemplo-1");
            try
            {
                FrmAgendar agenda = AbrirAgenda(principal);
                // With that user's permissions, the menu item is available.
                Assert.True(Campo<ToolStripMenuItem>(agenda, "contactosDelClienteToolStripMenuItem").Available);
                Buscar(agenda);
                // The handler works on the selected client row.
                Campo<DataGridView>(agenda, "cdgvAgendados").Rows[0].Selected = true;
                FrmContactosCliente abierto = null;
                // The callback keeps the first FrmContactosCliente it sees and cancels it, so the
                // test can inspect the dialog after it closes.
                Dialogos.Responder(() => Metodo(agenda, "contactosDelClienteToolStripMenuItem_MouseDown", agenda, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)), f =>
                {
                    abierto = abierto ?? f as FrmContactosCliente;
                    return DialogResult.Cancel;
                });
                Assert.NotNull(abierto);
                // The dialog was built for the selected client and with permission to modify.
                Assert.Equal(Agendado.ToString(), Campo<string>(abierto, "idCliente"));
                Assert.True(Campo<bool>(abierto, "permisoModificar"));
                // The cancelled dialog is disposed here.
                abierto.Dispose();

                // A second instance is built directly for Agendado and shown non-modally, so its
                // controls can be driven one by one.
                FrmContactosCliente c = new FrmContactosCliente(true, "", "", Agendado.ToString(), "CLIENTE AGENDADO", "", "", "", Arranque.Empresa, Agendado.ToString());
                c.Show();
                Application.DoEvents();
                c.txtNombre.Text = "Luis Gómez";
                c.txtCorreo.Text = "luis@cliente.test";
                c.chkEstadoCuenta.Checked = true;
                // An empty message list means the save showed no message box.
                Assert.Empty(Dialogos.Responder(() => c.btnGuardar.PerformClick()));
                Assert.Equal(1, c.dgvContactos.Rows.Count);
                // Clicking the first row loads the saved contact, so the next save edits that
                // contact instead of adding another.
                Metodo(c, "dgvContactos_CellClick", c, new DataGridViewCellEventArgs(0, 0));
                Assert.Equal("luis@cliente.test", c.txtCorreo.Text);
                c.txtTel1.Text = "5559876";
                Assert.Empty(Dialogos.Responder(() => c.btnGuardar.PerformClick()));
                // Additional addresses are saved with their own button into CorreosAdicionales.
                c.txtCorreo1.Text = "pagos@cliente.test";
                Assert.Empty(Dialogos.Responder(() => c.btnGuardarCorreos.PerformClick()));
                Assert.True(c.resultado);
                c.Close();
                using (SqlConnection cn = Arranque.Sql(Arranque.Empresa))
                {
                    // Filtering by CACLIE_O skips the general row seeded with client 0.
                    DataTable ct = Leer(cn, "SELECT CANOMBRE, CACORREOE, CATELEF1, CARECEEC FROM CACORREOS WHERE CACLIE_O = @c", P("@c", Agendado));
                    Assert.Equal("Luis Gómez", ct.Rows[0]["CANOMBRE"]);
                    Assert.Equal("5559876", ct.Rows[0]["CATELEF1"]);
                    // The ticked statement checkbox is stored as 1.
                    Assert.Equal(1, Convert.ToInt32(ct.Rows[0]["CARECEEC"]));
                    // Fills the CorreosAdicionales row that Preparar created for this client.
                    Assert.Equal("pagos@cliente.test", Leer(cn, "SELECT CA_Correo1 FROM CorreosAdicionales WHERE CA_IDCliente = @c", P("@c", Agendado)).Rows[0][0]);
                }
                // Eliminar: la pregunta del código se contesta que sí.
                FrmContactosCliente contactos = new FrmContactosCliente(true, "", "", "", "", "", "", "", Arranque.Empresa, Agendado.ToString());
                contactos.Show();
                // Selects the contact that the delete acts on.
                Metodo(contactos, "dgvContactos_CellClick", contactos, new DataGridViewCellEventArgs(0, 0));
                // Yes answers the delete confirmation.
                Dialogos.Responder(() => contactos.btnEliminar.PerformClick(), f => DialogResult.Yes);
                contactos.Close();
                using (SqlConnection cn = Arranque.Sql(Arranque.Empresa))
                    Assert.Equal(0, Leer(cn, "SELECT CAPOTA FROM CACORREOS WHERE CACLIE_O = @c", P("@c", Agendado)).Rows.Count);
            }
            finally { Cerrar(principal); }
        }

        /// <summary>
        /// Checks that column choices and invoice colours are saved to Settings, applied to the
        /// open agenda, and read back on the next start.
        /// </summary>
        [Fact]
        public void Agenda_ColumnasElegidasSeGuardanEnSettingsYColoresDeFacturasRecoloreanLaAgenda()
        {
            Preparar();
            // The six checkboxes that show or hide agenda columns.
            string[] cajas = { "chkAgCVence", "chkAgCPromesa", "chkAgCMoneda", "chkAgCPendiente", "chkAgCFecha", "chkAgCUnidades" };
            // Chooses a colour that differs from the stored one, so the assertion can see a
            // change: orange, or gold if orange is already saved.
            Color elegido = EnvioEstadoCuenta.Properties.Settings.Default.ColorFVig == ColorTranslator.ToHtml(Color.Orange) ? Color.Gold : Color.Orange;
            FrmMain principal = Arranque.Main();
            try
            {
                FrmAgendar agenda = AbrirAgenda(principal);
                // Todas las columnas marcadas y luego se quita la de moneda.
                foreach (string caja in cajas)
                    if (!Campo<CheckBox>(agenda, caja).Checked) Dialogos.Clic(Campo<CheckBox>(agenda, caja));
                // All boxes are ticked by then, so this click unticks the currency column.
                Dialogos.Clic(Campo<CheckBox>(agenda, "chkAgCMoneda"));
                // The setting changes as soon as the box is clicked.
                Assert.False(EnvioEstadoCuenta.Properties.Settings.Default.Moneda);
                // colMon is the column that chkAgCMoneda controls.
                Assert.False(Campo<DataGridView>(agenda, "cdgvDocumentosAg").Columns["colMon"].Visible);

                // J19: Colores de Facturas > Vigentes; el color elegido se guarda y la agenda abierta lo toma.
                ColorDialog dialogo = Campo<ColorDialog>(principal, "CDFacturas");
                // The menu item shows CDFacturas. The callback sets its colour before it returns
                // OK.
                Dialogos.Responder(() => Campo<ToolStripMenuItem>(principal, "vigentesToolStripMenuItem").PerformClick(), f =>
                {
                    dialogo.Color = elegido;
                    return DialogResult.OK;
                });
                // The colour is stored as an HTML string.
                Assert.Equal(ColorTranslator.ToHtml(elegido), EnvioEstadoCuenta.Properties.Settings.Default.ColorFVig);
                // The already open agenda takes the new colour on its legend panel.
                Assert.Equal(elegido.ToArgb(), Campo<Panel>(agenda, "PanelLeyendaFacturaVigente").BackColor.ToArgb());
            }
            finally { Cerrar(principal); }

            // Siguiente inicio: los ajustes se leen otra vez del archivo del usuario.
            EnvioEstadoCuenta.Properties.Settings.Default.Reload();
            // A fresh main form after Reload reads the saved settings.
            principal = Arranque.Main();
            try
            {
                FrmAgendar agenda = AbrirAgenda(principal);
                // Every box except the currency one is ticked again.
                Assert.Equal(cajas.Select(c => c != "chkAgCMoneda"), cajas.Select(c => Campo<CheckBox>(agenda, c).Checked));
                DataGridView documentos = Campo<DataGridView>(agenda, "cdgvDocumentosAg");
                Assert.False(documentos.Columns["colMon"].Visible);
                Assert.True(documentos.Columns["colP"].Visible);
                // The colour chosen earlier survives the restart.
                Assert.Equal(elegido.ToArgb(), Campo<Panel>(agenda, "PanelLeyendaFacturaVigente").BackColor.ToArgb());
            }
            finally { Cerrar(principal); }
        }

        /// <summary>
        /// Checks that Ctrl+Shift+V opens the promise process only for one user name, and what
        /// running that process leaves in the follow-up table.
        /// </summary>
        [Fact]
        public void VerificarPromesas_SoloParaSuUsuarioYActualizaElSeguimiento()
        {
            Preparar();
            // A single active follow-up row in the other database: status 5, previous status 3,
            // promise date three days ago.
            using (SqlConnection cn = Arranque.Sql("EnvioEstadoCuentaEntregaCheque"))
                Ejecutar(cn, "DELETE FROM tbSeguimientoPromesasPago; INSERT INTO tbSeguimientoPromesasPago (cIdEmpresa, cIdCliente, cCodigoCliente, cFechaPromesa, cIdEstatusCobranza, cIdEstatusCobranzaOld, cActivo) VALUES (@e, @c, @c, @f, 5, 3, 1)",
                    P("@e", Arranque.IdEmpresa), P("@c", Agendado), P("@f", DateTime.Today.AddDays(-3)));

            // Otro usuario: Ctrl+Shift+V no abre nada.
            FrmMain principal = Arranque.Main();
            // An empty list means the shortcut showed no dialog for the default user.
            List<string> abiertas = Dialogos.Responder(() => Atajo(principal, Keys.Control | Keys.Shift | Keys.V));
            Cerrar(principal);
            Assert.Empty(abiertas);

            // Same start parameters as the default form, with only the user name changed to the
            // one the shortcut accepts.
            Dictionary<string, object> parametros = Arranque.Parametros();
            parametros["usuarioNombre"] = "Soporte Lorderio";
            principal = new FrmMain(parametros);
            principal.Show();
            try
            {
                FrmProcesoPromesas abierto = null;
                // The callback keeps the FrmProcesoPromesas that the shortcut shows and cancels
                // it.
                Dialogos.Responder(() => Atajo(principal, Keys.Control | Keys.Shift | Keys.V), f =>
                {
                    abierto = abierto ?? f as FrmProcesoPromesas;
                    return DialogResult.Cancel;
                });
                Assert.NotNull(abierto);

                // A separate instance is run directly, so its worker can be started and waited on.
                FrmProcesoPromesas proceso = new FrmProcesoPromesas(Arranque.Empresa);
                proceso.Show();
                Dialogos.Responder(() =>
                {
                    // Polls for up to 60 seconds, until the worker is idle and the start button is
                    // enabled again.
                    proceso.btnIniciar.PerformClick();
                    DateTime limite = DateTime.Now.AddSeconds(60);
                    while ((proceso.bgwPromesas.IsBusy || !proceso.btnIniciar.Enabled) && DateTime.Now < limite) Application.DoEvents();
                });
                // Read before Close, while the label still exists.
                string titulo = proceso.lblTitulo.Text;
                proceso.Close();
                using (SqlConnection cn = Arranque.Sql("EnvioEstadoCuentaEntregaCheque"))
                {
                    DataTable s = Leer(cn, "SELECT cIdEstatusCobranza, cActivo FROM tbSeguimientoPromesasPago");
                    // The process returns the status to its previous value, 3, and leaves the row
                    // active.
                    Assert.Equal(3, Convert.ToInt32(s.Rows[0][0]));
                    // La promesa más reciente de la empresa queda activa (cFechaPromesa = 'yyyy-MM-dd').
                    Assert.True(Convert.ToBoolean(s.Rows[0][1]));
                }
                // The test expects the title to start with "Error: " even though the row was
                // updated.
                Assert.StartsWith("Error: ", titulo);
            }
            finally { Cerrar(principal); }
        }

        /// <summary>
        /// Sends a shortcut through Form.ProcessCmdKey, which is protected and so is invoked by
        /// reflection.
        /// </summary>
        static void Atajo(Form forma, Keys teclas)
        {
            // 0x100 is WM_KEYDOWN. WParam carries only the key code, so Control|Shift|V gives V,
            // and the modifiers travel in the keyData argument.
            Message m = Message.Create(forma.Handle, 0x100, (IntPtr)(int)(teclas & Keys.KeyCode), IntPtr.Zero);
            MethodInfo metodo = typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
            metodo.Invoke(forma, new object[] { m, teclas });
        }

        /// <summary>
        /// Cierra la ventana principal sin su FormClosed, que termina la aplicación (Application.Exit)
        /// y cerraría el siguiente diálogo modal de la prueba.
        /// </summary>
        static void Cerrar(Form principal)
        {
            // Los elementos de los menús contextuales de la agenda se liberan aquí: bajo Mono, los que
            // quedan al finalizador lo cuelgan al descargar el dominio de las pruebas.
            foreach (FrmAgendar agenda in Campo<Control>(principal, "cpnlContenedor").Controls.OfType<FrmAgendar>().ToList())
                foreach (FieldInfo campo in typeof(FrmAgendar).GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
                    if (typeof(ToolStripItem).IsAssignableFrom(campo.FieldType) || typeof(ContextMenuStrip).IsAssignableFrom(campo.FieldType))
                        (campo.GetValue(agenda) as IDisposable)?.Dispose();
            // Hide and Dispose instead of Close, so the form never raises FormClosed.
            principal.Hide();
            principal.Dispose();
            // Handles the messages left by the disposal before the next test starts.
            Application.DoEvents();
        }

        /// <summary>
        /// Checks month navigation on the calendar and the Excel export of the calendar.
        /// </summary>
        [Fact]
        public void Agenda_CalendarioCambiaDeMesYSeExporta()
        {
            Preparar();
            FrmMain principal = Arranque.Main();
            try
            {
                FrmAgendar agenda = AbrirAgenda(principal);
                // En la pestaña del calendario (pintada) se elige la moneda.
                Campo<TabControl>(agenda, "tabAgenda").SelectedTab = Campo<TabPage>(agenda, "tbCalendario");
                // Lets the tab change paint the calendar before the currency is chosen.
                Application.DoEvents();
                ComboBox monedas = Campo<ComboBox>(agenda, "cmbMonedas");
                // Setting SelectedValue does not raise SelectionChangeCommitted, so the protected
                // OnSelectionChangeCommitted is invoked to run the agenda's handler.
                monedas.SelectedValue = "1";
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(monedas, new object[] { EventArgs.Empty });
                Application.DoEvents();
                Label fecha = Campo<Label>(agenda, "lblFecha");
                DateTime hoy = DateTime.Today;
                // Counted from the first of this month, so the shift lands on exactly the next
                // month. The name is uppercase Spanish, which is how lblFecha starts.
                string mes = new DateTime(hoy.Year, hoy.Month, 1).AddMonths(1).ToString("MMMM", System.Globalization.CultureInfo.CreateSpecificCulture("es")).ToUpper();
                Metodo(agenda, "AvanzarMes", agenda, EventArgs.Empty);
                Application.DoEvents();
                Assert.StartsWith(mes, fecha.Text);
                // Six weeks of two rows each, in every month.
                Assert.Equal(12, Campo<DataGridView>(agenda, "cdgvCalendario").Rows.Count);
                // Two steps back from next month reach the previous month.
                Metodo(agenda, "RetrocederMes", agenda, EventArgs.Empty);
                Metodo(agenda, "RetrocederMes", agenda, EventArgs.Empty);
                Assert.StartsWith(new DateTime(hoy.Year, hoy.Month, 1).AddMonths(-1).ToString("MMMM", System.Globalization.CultureInfo.CreateSpecificCulture("es")).ToUpper(), fecha.Text);

                // La carpeta de instalación donde el programa deja el libro.
                string carpeta = System.IO.Path.Combine(System.IO.Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory), "CTScript_Master", "SisEstadoCuenta");
                // Created first so the export has a folder to write the workbook into.
                System.IO.Directory.CreateDirectory(carpeta);
                System.ComponentModel.BackgroundWorker bgw = Campo<System.ComponentModel.BackgroundWorker>(agenda, "bgwReporte");
                List<string> mensajes = Dialogos.Responder(() =>
                {
                    // Polls for up to 60 seconds, until the report worker is idle and the progress
                    // panel is hidden.
                    Metodo(agenda, "ExportarExcel", agenda, EventArgs.Empty);
                    DateTime limite = DateTime.Now.AddSeconds(60);
                    while ((bgw.IsBusy || Campo<Panel>(agenda, "pnlProgresBar").Visible) && DateTime.Now < limite) Application.DoEvents();
                });
                // No message box was shown during the export.
                Assert.Empty(mensajes);
                List<string> rutas = Campo<List<string>>(agenda, "pathsExcel");
                // One export adds exactly one path.
                Assert.Single(rutas);
                string libro = System.IO.Path.Combine(carpeta, "Calendario_de_Pagos.xlsx");
                // The workbook has a fixed name in that folder. The recorded path is shown if the
                // assertion fails.
                Assert.True(System.IO.File.Exists(libro), rutas[0]);
                // Los días van de domingo (B) a sábado (H) y las semanas empiezan bajo la fila Total.
                using (var wb = new ClosedXML.Excel.XLWorkbook(libro))
                {
                    // Sunday heads column B, and the first week row, labelled Total, is right
                    // below it.
                    Assert.Equal("Domingo", wb.Worksheet(1).Cell("B8").GetString());
                    Assert.Equal("Total", wb.Worksheet(1).Cell("B9").GetString());
                }
                // Deleted so that the next run proves a new file was written.
                System.IO.File.Delete(libro);
            }
            finally { Cerrar(principal); }
        }

        // ---- ayudas de la prueba ----

        static FrmAgendar AbrirAgenda(FrmMain principal)
        {
            // Opens the agenda only when none is open, since the same click also closes it.
            Campo<ToolStripMenuItem>(principal, "tsmiMenu2").PerformClick();
            return (FrmAgendar)Application.OpenForms["frmAgendar"];
        }

        /// <summary>Buscar, el agente 1 y clic en el primer cliente: sus documentos en la rejilla.</summary>
        static void DocumentosDelPrimero(FrmAgendar agenda)
        {
            // The order matters: the search fills the client grid, and the agent must be set
            // before the click loads documents.
            Buscar(agenda);
            Campo<ToolStripComboBox>(agenda, "tscbAgentes").ComboBox.SelectedValue = "1";
            ClicCliente(agenda, 0);
        }

        static void Buscar(FrmAgendar agenda)
        {
            // Starts the search on the agenda's worker, then waits for it.
            Metodo(agenda, "BuscarClientesAgendados", agenda, EventArgs.Empty);
            Esperar(agenda);
        }

        static void Esperar(FrmAgendar agenda)
        {
            // The search runs on bgwBuscar and keeps tabAgenda disabled until it is done.
            System.ComponentModel.BackgroundWorker bgw = Campo<System.ComponentModel.BackgroundWorker>(agenda, "bgwBuscar");
            // After 30 seconds the wait stops without an error, and the caller's assertions then
            // fail on incomplete data.
            DateTime limite = DateTime.Now.AddSeconds(30);
            while ((bgw.IsBusy || !Campo<TabControl>(agenda, "tabAgenda").Enabled) && DateTime.Now < limite) Application.DoEvents();
        }

        static void ClicCliente(FrmAgendar agenda, int fila)
        {
            DataGridView clientes = Campo<DataGridView>(agenda, "cdgvAgendados");
            // Clearing first leaves only the chosen row selected, which BuscarDocumentos reads.
            clientes.ClearSelection();
            clientes.Rows[fila].Selected = true;
            // Called as if column 0 of that row had been clicked.
            Metodo(agenda, "BuscarDocumentos", agenda, new DataGridViewCellEventArgs(0, fila));
            Application.DoEvents();
        }

        static IEnumerable<string> Ids(DataGridView grid, string columna)
        {
            // Convert.ToString turns null cells into "", and ToList takes a snapshot, so later
            // grid changes do not alter the result.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[columna].Value)).ToList();
        }

        static T Campo<T>(object o, string nombre)
        {
            // Searches the object's runtime type for a public or private instance field. A cast to
            // the wrong T throws.
            return (T)o.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        static void Metodo(object o, string nombre, params object[] args)
        {
            // Picks the first method with that name and argument count whose last parameter
            // accepts the last argument, which tells apart overloads such as EventArgs and
            // MouseEventArgs handlers. At least one argument is required.
            MethodInfo m = o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .First(x => x.Name == nombre && x.GetParameters().Length == args.Length && x.GetParameters().Last().ParameterType.IsInstanceOfType(args.Last()));
            m.Invoke(o, args);
        }

        static SqlParameter P(string nombre, object valor) { return new SqlParameter(nombre, valor); }

        /// <summary>
        /// Several statements separated by semicolons can go in one call, as Preparar does.
        /// </summary>
        static void Ejecutar(SqlConnection cn, string sql, params SqlParameter[] ps)
        {
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                cmd.Parameters.AddRange(ps);
                cmd.ExecuteNonQuery();
            }
        }

        static DataTable Leer(SqlConnection cn, string sql, params SqlParameter[] ps)
        {
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                cmd.Parameters.AddRange(ps);
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }
    }
}
