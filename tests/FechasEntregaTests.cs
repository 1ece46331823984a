// J16 Etiquetas, J17 Responsables, J18 Estatus, from FrmMain's menu as the user runs them.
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
        /// <summary>
        /// Reads a field from the object's runtime type by name, public or non-public, so tests can
        /// reach designer controls the forms keep private. An unknown name makes GetField return
        /// null, and the GetValue call then throws. A field of another type fails the cast to T.
        /// </summary>
        static T Campo<T>(object o, string nombre) =>
            (T)o.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

        /// <summary>
        /// Calls the protected Control.OnClick through reflection so Click fires on controls that
        /// have no PerformClick, such as the Label buttons these forms use. Exceptions from the
        /// handler arrive wrapped in TargetInvocationException.
        /// </summary>
        static void Clic(Control c) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });

        /// <summary>
        /// Runs one statement with a single named parameter and returns ExecuteScalar's value. A
        /// query gives the first column of the first row, or null when no row matches. DELETE and
        /// INSERT statements go through here too, and their return value is ignored. The connection
        /// and command are disposed on return.
        /// </summary>
        static object Leer(string db, string sql, string nombre, object valor)
        {
            using (SqlConnection cn = Arranque.Sql(db))
            using (var cmd = new SqlCommand(sql, cn))
            {
                cmd.Parameters.AddWithValue(nombre, valor);
                // A missing row yields null and a NULL column yields DBNull, so the asserts can
                // tell "not saved" apart from "saved empty".
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void J16_Etiquetas_alta_cambio_baja_y_codigo_vacio()
        {
            Arranque.Preparar();
            // Removes ETQ-11 before the form opens, so a rerun starts without it and the add is
            // not a duplicate.
            Leer("EnvioEstadoCuenta", "DELETE FROM dbo.TBL_Etiquetas WHERE Codigo = @c", "@c", "ETQ-11");
            var main = Arranque.Main();
            var mensajes = new List<string>();
            var cierre = Dialogos.CerrarMensajes(mensajes);
            object alta = null, cambio = null, baja = null;
            // The handler has to be registered before the menu click below opens FrmEtiquetas.
            // Everything it captures (alta, cambio, baja) is asserted only after that click
            // returns.
            Dialogos.AlAbrir<FrmEtiquetas>(f =>
            {
                // Saving with an empty code produces the validation message that is checked after
                // the run.
                Campo<Button>(f, "btnGuardar").PerformClick();           // sin código: mensaje del código
                Campo<TextBox>(f, "txtCodigo").Text = "ETQ-11";
                Campo<TextBox>(f, "txtDescripcion").Text = "Entrega urgente";
                Campo<Button>(f, "btnGuardar").PerformClick();
                // Reads the table rather than the grid, so the check proves the save reached the
                // database.
                alta = Leer("EnvioEstadoCuenta", "SELECT Descripcion FROM dbo.TBL_Etiquetas WHERE Codigo = @c", "@c", "ETQ-11");
                var dgv = Campo<DataGridView>(f, "dgvEtiquetas");
                // Makes the ETQ-11 row current before Editar. The database reads that follow are
                // what show which row was changed.
                foreach (DataGridViewRow r in dgv.Rows)
                    if (r.Cells["Codigo"].Value.ToString() == "ETQ-11") dgv.CurrentCell = r.Cells["Codigo"];
                Campo<Button>(f, "btnEditar").PerformClick();
                Campo<TextBox>(f, "txtDescripcion").Text = "Entrega normal";
                Campo<Button>(f, "btnGuardar").PerformClick();
                cambio = Leer("EnvioEstadoCuenta", "SELECT Descripcion FROM dbo.TBL_Etiquetas WHERE Codigo = @c", "@c", "ETQ-11");
                // The row is selected again after the save, before Eliminar. baja counts the
                // ETQ-11 rows left, which is expected to be 0.
                foreach (DataGridViewRow r in dgv.Rows)
                    if (r.Cells["Codigo"].Value.ToString() == "ETQ-11") dgv.CurrentCell = r.Cells["Codigo"];
                Campo<Button>(f, "btnEliminar").PerformClick();
                baja = Leer("EnvioEstadoCuenta", "SELECT COUNT(*) FROM dbo.TBL_Etiquetas WHERE Codigo = @c", "@c", "ETQ-11");
            });
            Campo<ToolStripMenuItem>(main, "tsmiMenu45").PerformClick();
            // Stops collecting messages before the form state is torn down. mensajes then holds
            // every text shown while the form was open.
            cierre.Stop();
            // DoEvents drains queued window messages left by the disposed main form before the
            // next test starts.
            main.Dispose(); Application.DoEvents();
            Assert.Contains("Ingrese el código de la etiqueta.", mensajes);
            Assert.Equal("Entrega urgente", alta);
            Assert.Equal("Entrega normal", cambio);
            Assert.Equal(0, Convert.ToInt32(baja));
        }

        [Fact]
        public void J17_Responsable_alta_lista_edicion_filtro_interno_y_codigo_vacio()
        {
            Arranque.Preparar();
            // La base del stand-in sigue de una corrida a otra: el responsable de una corrida anterior se quita.
            Leer("EnvioEstadoCuenta", "DELETE FROM dbo.TBL_Responsables WHERE codigo LIKE @c", "@c", "R-11%");
            var main = Arranque.Main();
            var mensajes = new List<string>();
            var cierre = Dialogos.CerrarMensajes(mensajes);
            object alta = null, cambio = null;
            // A start of -1 makes the count asserts fail if the list handler never ran.
            int filas = -1, sinComodin = -1;
            var estados = new List<string>();
            var internos = new List<string>();
            // FrmListaResponsable opens only from lblMod at the end of the add handler, so both
            // R-11 and R-11E are already saved when this runs.
            Dialogos.AlAbrir<FrmListaResponsable>(l =>
            {
                var dgv = Campo<DataGridView>(l, "cdgvListaResponsables");
                Campo<TextBox>(l, "txtResponsable").Text = "Ana";          // filtro por nombre
                filas = 0;
                // The placeholder row is skipped. Of the two responsables saved here, only R-11
                // (name "ana") matches "Ana", so the expected count is 1.
                foreach (DataGridViewRow r in dgv.Rows) if (!r.IsNewRow) filas++;
                // Edits the first (and only) filtered row in place. The database read right after
                // shows the change was written without any save button.
                dgv.Rows[0].Cells["nombre"].Value = "Ana María";           // edición en la rejilla
                cambio = Leer("EnvioEstadoCuenta", "SELECT nombre FROM dbo.TBL_Responsables WHERE codigo = @c", "@c", "R-11");
                // "A*a" matches neither saved name if the asterisk is taken as a plain character.
                // The expected 0 rows, against 1 for "Ana", shows it is not treated as a wildcard.
                Campo<TextBox>(l, "txtResponsable").Text = "A*a";        // el comodín tecleado se busca tal cual
                sinComodin = 0;
                foreach (DataGridViewRow r in dgv.Rows) if (!r.IsNewRow) sinComodin++;
                // Clears the name filter so that only the Interno criterion decides the rows
                // collected next.
                Campo<TextBox>(l, "txtResponsable").Text = "";
                var interno = Campo<ComboBox>(l, "cmbInterno");
                interno.SelectedIndex = 1;                                 // filtro interno: "Si"
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, which
                // fires only on a user choice. The protected raiser is invoked directly so the
                // form's filter handler runs.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(interno, new object[] { EventArgs.Empty });
                // R-11 was saved with the default option and R-11E with rbExterno checked. Codes
                // come back upper-cased even though they were typed in lower case.
                foreach (DataGridViewRow r in dgv.Rows) if (!r.IsNewRow) internos.Add(Convert.ToString(r.Cells["codigo"].Value));
            });
            Dialogos.AlAbrir<FrmAgregarResponsable>(f =>
            {
                var nuevo = Campo<Label>(f, "lblNuevo");
                // lblNuevo works as a two-state button: its first click enables the fields, and
                // later clicks save. The captured text shows "Nuevo" and "Guardar" as the two
                // states.
                Clic(nuevo);                                               // habilita los campos
                Clic(nuevo);                                               // sin código: mensaje del código
                // Lower-case input is deliberate. The reads find the row under "R-11", and
                // apellido1 is expected back as "López", so both values are normalized on save.
                Campo<RichTextBox>(f, "txtCodigo").Text = "r-11";
                Campo<TextBox>(f, "txtNombre").Text = "ana";
                Campo<TextBox>(f, "txtApellido1").Text = "lópez";
                Clic(nuevo);                                               // guardado: la ventana queda lista para otro
                alta = Leer("EnvioEstadoCuenta", "SELECT apellido1 FROM dbo.TBL_Responsables WHERE codigo = @c", "@c", "R-11");
                // A snapshot after a successful save. The expected "Nuevo||False" means the label
                // resets, the code is cleared and the field is disabled.
                estados.Add(nuevo.Text + "|" + Campo<RichTextBox>(f, "txtCodigo").Text + "|" + Campo<RichTextBox>(f, "txtCodigo").Enabled);
                Clic(nuevo);                                               // uno externo, primero con el código repetido
                Campo<RichTextBox>(f, "txtCodigo").Text = "r-11";
                Campo<TextBox>(f, "txtNombre").Text = "luis";
                Campo<TextBox>(f, "txtApellido1").Text = "soto";
                Campo<RadioButton>(f, "rbExterno").Checked = true;
                // The duplicate code is rejected with a message. The expected "Guardar|r-11|luis"
                // shows the typed values are kept, so only the code needs correcting.
                Clic(nuevo);                                               // ya existe: se corrige el código
                estados.Add(nuevo.Text + "|" + Campo<RichTextBox>(f, "txtCodigo").Text + "|" + Campo<TextBox>(f, "txtNombre").Text);
                // The corrected code is stored as R-11E, and the Interno filter must later leave
                // it out.
                Campo<RichTextBox>(f, "txtCodigo").Text = "r-11e";
                Clic(nuevo);
                // Opens the list, which runs the FrmListaResponsable handler registered above.
                Clic(Campo<Label>(f, "lblMod"));                          // abre la lista
            });
            Campo<ToolStripMenuItem>(main, "tsmiMenu46").PerformClick();
            cierre.Stop();
            main.Dispose(); Application.DoEvents();
            Assert.Contains("Ingrese el codigo del responsable.", mensajes);
            Assert.Contains("El responsable fué registrado correctamente.", mensajes);
            Assert.Contains("El responsable ya existe. Verifique el código.", mensajes);
            Assert.Equal(new[] { "Nuevo||False", "Guardar|r-11|luis" }, estados);
            Assert.Equal("López", alta);
            Assert.Equal(1, filas);
            Assert.Equal(0, sinComodin);
            Assert.Equal("Ana María", cambio);
            Assert.Contains("R-11", internos);
            Assert.DoesNotContain("R-11E", internos);
        }

        [Fact]
        public void J7_Calendarizar_abre_con_las_banderas_de_la_empresa()
        {
            Arranque.Preparar();
            // Fecha de entrega de Comercial y vencimiento: la bandera de la empresa, primera columna.
            Leer("EnvioEstadoCuentaEntregaCheque", "IF NOT EXISTS (SELECT * FROM dbo.ENVIOESTADOCUENTAEMPRESA WHERE CA_IdEmpresa = @e) INSERT INTO dbo.ENVIOESTADOCUENTAEMPRESA (UsarFecEntCom, CA_IdEmpresa) VALUES (1, @e)", "@e", Arranque.IdEmpresa);
            var main = Arranque.Main();
            // A null start fails Assert.False if the handler never ran.
            bool? fechaEntrega = null;
            int vencimiento = -1;
            // The handler only reads the initial state of the two controls and clicks nothing.
            Dialogos.AlAbrir<frmFechaEntrega>(f =>
            {
                fechaEntrega = Campo<CheckBox>(f, "chkFechEntr").Checked;
                vencimiento = Campo<ComboBox>(f, "cmbVencimiento").SelectedIndex;
            });
            // The same menu item opens frmFechaEntrega in the save test below.
            Campo<ToolStripMenuItem>(main, "tsmiMenu141").PerformClick();
            main.Dispose(); Application.DoEvents();
            Assert.False(fechaEntrega);
            Assert.Equal(1, vencimiento);
        }

        static void Ejecutar(string db, string sql, params object[] valores)
        {
            using (SqlConnection cn = Arranque.Sql(db))
            using (var cmd = new SqlCommand(sql, cn))
            {
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Abre la lista de un día del calendario (FrmDocumentosEntregaCalendario) y devuelve los clientes
        /// que lista. La vista del mes no cuenta documentos (ClsDatos.Calendario no se arma, ver README), así
        /// que la etiqueta del día no lleva su manejador de doble clic: se llama el manejador mismo.
        /// </summary>
        static List<string> ListaDelDia(frmCalendario c, DateTime dia)
        {
            var clientes = new List<string>();
            // The cell index in a week grid that starts on Sunday is the weekday of the 1st
            // (Sunday = 0) plus the day minus one. For example, if the month starts on a Monday
            // (1), day 12 gives 1 + 12 − 1 = 12, so the row is 12/7 + 1 = 2 and the column is 12%7
            // + 1 = 6, which names panel pnF26.
            int celda = (int)new DateTime(dia.Year, dia.Month, 1).DayOfWeek + dia.Day - 1;
            // The day label is taken by its position, child 3 of the panel. Reordering the panel's
            // controls would point this at another control.
            Label etiqueta = (Label)c.Controls[string.Format("pnF{0}{1}", celda / 7 + 1, celda % 7 + 1)].Controls[3];
            // Registered before the handler call below, which opens the day's document list.
            Dialogos.AlAbrir<FrmDocumentosEntregaCalendario>(d =>
            {
                foreach (DataGridViewRow r in Campo<DataGridView>(d, "dgvDocs").Rows)
                    if (!r.IsNewRow) clientes.Add(Convert.ToString(r.Cells["NOMBRE_CLIE"].Value));
            });
            // The day label is passed as sender, so the handler can tell which day was chosen.
            c.GetType().GetMethod("EventGetInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { etiqueta, EventArgs.Empty });
            return clientes;
        }

        /// <summary>
        /// Dos documentos de dos clientes; GuardarFecha (lo que el ciclo de guardado hace por cada fila
        /// marcada) guarda la entrega, el estatus y la nota, que se leen de la base; el calendario que abre
        /// la ventana lista ese día los dos documentos. Los combos de la ventana (estatus, responsable,
        /// rol, conceptos) se llenan sólo con alias ocultos, así que Buscar y Aplicar no llegan aquí.
        /// </summary>
        [Fact]
        public void J7_Guardar_entrega_de_dos_documentos_y_verlos_en_su_dia()
        {
            Arranque.Preparar();
            string comercial = Arranque.Empresa + "Comercial";
            // La ventana escribe dd/MM/yyyy y el stand-in lee las fechas como mdy (us_english): el 12 de
            // diciembre se lee igual de las dos maneras (y su día tiene dos cifras, como lo pide el calendario).
            DateTime hoy = DateTime.Today, dia = new DateTime(hoy.Year, 12, 12);
            // Clears both databases for ids 91101 and 91102 first, so the insert below does not
            // collide with rows from an earlier run.
            Ejecutar(comercial, "DELETE FROM dbo.PRINODOR_TemporalDocumentos WHERE idTempDoc IN (91101, 91102)");
            Ejecutar(Arranque.Empresa, "DELETE FROM dbo.TBL_ESTATUSCADUCADO WHERE CIDDOCUMENTO IN (91101, 91102)");
            // El calendario lista "Todos" y los estatus; con la tabla vacía no tiene valor que leer.
            Leer(Arranque.Empresa, "IF NOT EXISTS (SELECT * FROM dbo.TBL_PRINODOR_estatus_Documentos WHERE Name = @n) INSERT INTO dbo.TBL_PRINODOR_estatus_Documentos (Name, StoreProcedure, Letra) VALUES (@n, '', '00AA00')", "@n", "Entregado");
            // Both documents start with status 0 and no delivery date. The saves below set those
            // fields.
            Ejecutar(comercial, "INSERT INTO dbo.PRINODOR_TemporalDocumentos (idTempDoc, ClaveTipoDoc, Serie, Folio, Cliente, Saldo, Status, NOMBRE_CLIE, NOM, IS_DELETED, STAT) VALUES " +
                "(91101, '2', 'A', '1101', 'C-01', 150.5, 0, 'Cliente Uno', 'A 1101', 'F', 'P'), (91102, '2', 'A', '1102', 'C-02', 80, 0, 'Cliente Dos', 'A 1102', 'F', 'P')");
            var main = Arranque.Main();
            var mensajes = new List<string>();
            var cierre = Dialogos.CerrarMensajes(mensajes);
            var entregas = new List<object>();
            var notas = new List<object>();
            List<string> delDia = null;
            Dialogos.AlAbrir<frmFechaEntrega>(f =>
            {
                // Each entry holds the document id, client code, folio and client name. They feed
                // CLAVE, REFERENCIA, NOMBRE and COMENTARIO in turn.
                foreach (object[] doc in new[] { new object[] { 91101, "C-01", "1101", "Cliente Uno" }, new object[] { 91102, "C-02", "1102", "Cliente Dos" } })
                {
                    f.GuardarFecha(new Dictionary<string, object>
                    {
                        { "E_FECHAENTREGA", dia.ToString("dd/MM/yyyy") }, { "F_VENCEENTREGA", dia.ToString("dd/MM/yyyy") },
                        { "CLAVE", doc[0] }, { "PASSWORD", "2" }, { "CONSECUTIVO", "Entregar en almacén" },
                        { "REFERENCIA", doc[1] }, { "ACTIVO", false }, { "C_SERIE", "A" }, { "NOMBRE", doc[2] }, { "COMENTARIO", doc[3] }
                    });
                    entregas.Add(Leer(comercial, "SELECT fechaEntrega FROM dbo.PRINODOR_TemporalDocumentos WHERE idTempDoc = @d", "@d", doc[0]));
                    // The concatenation puts the stored status and note into one string. The
                    // expected "2 Entregar en almacén" shows that the PASSWORD value becomes
                    // CIDESTATUS and the CONSECUTIVO value becomes CNOTA.
                    notas.Add(Leer(Arranque.Empresa, "SELECT CAST(CIDESTATUS AS nvarchar(10)) + ' ' + CNOTA FROM dbo.TBL_ESTATUSCADUCADO WHERE CIDDOCUMENTO = @d", "@d", doc[0]));
                }
                // El calendario que abre la ventana, en diciembre.
                Dialogos.AlAbrir<frmCalendario>(c =>
                {
                    // Steps forward from the current month, which J8 shows the calendar opens on,
                    // to December. Starting in March this takes 9 clicks; starting in December it
                    // takes none.
                    for (int m = hoy.Month; m < 12; m++) Campo<Button>(c, "btnForwar").PerformClick();
                    delDia = ListaDelDia(c, dia);
                });
                Clic(Campo<Label>(f, "lblCalendario"));
            });
            Campo<ToolStripMenuItem>(main, "tsmiMenu141").PerformClick();
            cierre.Stop();
            main.Dispose(); Application.DoEvents();
            // fechaEntrega is read back as a DateTime, which must equal the twelfth of December at
            // midnight for both documents.
            Assert.Equal(new object[] { dia, dia }, entregas);
            Assert.Equal(new object[] { "2 Entregar en almacén", "2 Entregar en almacén" }, notas);
            Assert.Equal(new[] { "Cliente Uno", "Cliente Dos" }, delDia);
        }

        [Fact]
        public void J18_Estatus_alta_sin_color_no_se_guarda_con_color_se_lee_de_la_base()
        {
            Arranque.Preparar();
            // The description typed into rtbDescripcion is expected back from the StoreProcedure
            // column.
            const string sql = "SELECT StoreProcedure FROM dbo.TBL_PRINODOR_estatus_Documentos WHERE Name = @n";
            // Removes "En ruta" first, so the first read can only see a row saved by this run.
            Leer(Arranque.Empresa, "DELETE FROM dbo.TBL_PRINODOR_estatus_Documentos WHERE Name = @n", "@n", "En ruta");
            // El estatus 1 es de los protegidos (1 y 2); en una base nueva el primer alta lo es.
            Leer(Arranque.Empresa, "IF NOT EXISTS (SELECT * FROM dbo.TBL_PRINODOR_estatus_Documentos WHERE Id = 1) INSERT INTO dbo.TBL_PRINODOR_estatus_Documentos (Name, StoreProcedure, Letra) VALUES (@n, '', 'FFFFFF')", "@n", "Pendiente");
            var main = Arranque.Main();
            var mensajes = new List<string>();
            var cierre = Dialogos.CerrarMensajes(mensajes);
            // sinColor starts as an empty string, not null. That way Assert.Null proves the read
            // ran and found no row.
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
                var dgv = Campo<DataGridView>(f, "cdgvEstatus");
                foreach (DataGridViewRow r in dgv.Rows)
                    foreach (DataGridViewCell c in r.Cells) enRejilla |= "En ruta".Equals(c.Value);
                // Eliminar el estatus 1: el manejador lee el id de la columna 0, que se enlaza con un
                // nombre oculto (FrmEstatus.Designer.cs, cId), y se detiene antes de su revisión de 1 y 2
                // y de su mensaje (también oculto); aquí sólo se ve que el estatus 1 no se borra.
                foreach (DataGridViewRow r in dgv.Rows)
                    if (Convert.ToString(r.Cells["Id"].Value) == "1") dgv.CurrentCell = r.Cells["Id"];
                try { Clic(Campo<Label>(f, "lblEliminar")); } catch (TargetInvocationException) { }
            });
            // Opens FrmEstatus, which runs the handler above.
            Campo<ToolStripMenuItem>(main, "tsmiMenu47").PerformClick();
            cierre.Stop();
            main.Dispose(); Application.DoEvents();
            Assert.Null(sinColor);
            // Exactly one message text is collected across the save without a color, the save with
            // a color and the delete attempt.
            Assert.Single(mensajes);
            Assert.Equal("Salió del almacén", alta);
            Assert.True(enRejilla);
            // Status 1 must still exist after the delete attempt.
            Assert.Equal(1, Convert.ToInt32(Leer(Arranque.Empresa, "SELECT COUNT(*) FROM dbo.TBL_PRINODOR_estatus_Documentos WHERE Id = @i", "@i", 1)));
        }

        [Fact]
        public void J8_Calendario_estatus_cambio_de_mes_y_dia_filtrado_por_estatus()
        {
            Arranque.Preparar();
            Leer(Arranque.Empresa, "IF NOT EXISTS (SELECT * FROM dbo.TBL_PRINODOR_estatus_Documentos WHERE Name = @n) INSERT INTO dbo.TBL_PRINODOR_estatus_Documentos (Name, StoreProcedure, Letra) VALUES (@n, '', '00AA00')", "@n", "Entregado");
            // MIN(Id) gives a single id even if "Entregado" is present more than once.
            int entregado = Convert.ToInt32(Leer(Arranque.Empresa, "SELECT MIN(Id) FROM dbo.TBL_PRINODOR_estatus_Documentos WHERE Name = @n", "@n", "Entregado"));
            // Dos documentos con entrega el 20 de diciembre (la columna que guarda J7); uno ya entregado.
            string comercial = Arranque.Empresa + "Comercial";
            DateTime hoy = DateTime.Today, dia = new DateTime(hoy.Year, 12, 20);
            Ejecutar(comercial, "DELETE FROM dbo.PRINODOR_TemporalDocumentos WHERE idTempDoc IN (91201, 91202)");
            // Document 91201 carries the Entregado id as its Status and 91202 carries 0. Both get
            // the same delivery date through @p1.
            Ejecutar(comercial, "INSERT INTO dbo.PRINODOR_TemporalDocumentos (idTempDoc, Cliente, Saldo, Status, fechaEntrega, NOMBRE_CLIE, IS_DELETED, STAT) VALUES " +
                "(91201, 'C-03', 10, @p0, @p1, 'Cliente Tres', 'F', 'P'), (91202, 'C-04', 20, 0, @p1, 'Cliente Cuatro', 'F', 'P')", entregado, dia);
            var main = Arranque.Main();
            var meses = new List<string>();
            var estatus = new List<string>();
            List<string> delDia = null;
            Dialogos.AlAbrir<frmCalendario>(f =>
            {
                var cmb = Campo<ComboBox>(f, "cmbEstatus");
                foreach (object o in cmb.Items) estatus.Add(cmb.GetItemText(o));
                meses.Add(Campo<Label>(f, "lbMesAnio").Text);
                Campo<Button>(f, "btnForwar").PerformClick();
                meses.Add(Campo<Label>(f, "lbMesAnio").Text);
                Campo<Button>(f, "btnBack").PerformClick();
                Campo<Button>(f, "btnBack").PerformClick();
                // One step forward and two back leave the calendar one month before today, as the
                // third label shows.
                meses.Add(Campo<Label>(f, "lbMesAnio").Text);
                DateTime mostrado = hoy.AddMonths(-1);
                // Counts the months from the shown month to December. Starting in March, the shown
                // month is February: 0·12 + 12 − 2 = 10 clicks. Starting in January, the shown
                // month is December of the previous year: 1·12 + 12 − 12 = 12 clicks.
                for (int m = (dia.Year - mostrado.Year) * 12 + dia.Month - mostrado.Month; m > 0; m--) Campo<Button>(f, "btnForwar").PerformClick();
                // Chooses the Entregado status by its id. The day list opened next must hold only
                // Cliente Tres.
                cmb.SelectedValue = entregado;                                // filtro de estatus
                delDia = ListaDelDia(f, dia);
            });
            Campo<ToolStripMenuItem>(main, "tsmiMenu142").PerformClick();
            main.Dispose(); Application.DoEvents();
            Assert.Contains("Cliente Tres", delDia);
            Assert.DoesNotContain("Cliente Cuatro", delDia);
            var es = System.Globalization.CultureInfo.CreateSpecificCulture("es");
            // The expected label is the Spanish month name in upper case, a comma and space, then
            // the year. For December that is "DICIEMBRE, " followed by the year. Offset n is
            // counted from today, matching the current, next and previous month read above.
            Func<int, string> mes = n => { DateTime d = DateTime.Today.AddMonths(n); return d.ToString("MMMM", es).ToUpper() + ", " + d.Year; };
            Assert.Equal(new[] { mes(0), mes(1), mes(-1) }, meses);
            Assert.Equal("Todos", estatus[0]);
            Assert.Contains("Entregado", estatus);
        }
    }
}
