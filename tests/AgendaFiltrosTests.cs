/*
 * UI tests over the shared agenda data that check the agenda form's filters and its promise list.
 * The first checks that the scheduled-clients grid narrows to clients matching a typed name
 * fragment, and to the current user's own schedules when the "my schedules" box is checked. The
 * second checks that double-clicking a document opens a promise list with only that client's
 * notes. Each test seeds rows with direct SQL after Preparar, opens the main form through
 * Arranque, reaches the agenda's private controls and handlers through Campo and Metodo, and
 * closes the main form in finally.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using EnvioEstadoCuenta;
using Xunit;

namespace Tests
{
    /// <summary>
    /// "Mis agendados" and the typed client name (J10b), a client's promise list (J10j),
    /// over AgendaTests' data.
    /// </summary>
    public partial class AgendaTests
    {
        [Fact]
        public void Agenda_MisAgendadosYElNombreTecleadoDejanSoloSusClientes()
        {
            Preparar();
            // Another user has scheduled the other agent's client.
            using (SqlConnection cn = Arranque.Sql(Arranque.Empresa))
                Ejecutar(cn, "INSERT INTO TBL_CLIENTE_AGENDA (CIDCLIENTE, CIDUSUARIO, CESTATUS, CIDESTATUS, CIDESTATUSCONTCLIENTE, CFECHAENVIO, CFECHARECORDATORIO) VALUES (@o, @u, 'A', 1, 1, @h, @h)",
                    P("@o", OtroAgente), P("@u", Arranque.IdUsuario + 100), P("@h", DateTime.Today.AddDays(-5)));
            FrmMain principal = Arranque.Main();
            try
            {
                FrmAgendar agenda = AbrirAgenda(principal);
                DataGridView clientes = Campo<DataGridView>(agenda, "cdgvAgendados");
                Buscar(agenda);
                // Without any filter, both clients are listed, including the one scheduled by the
                // other user. The ids are sorted because the grid's row order is not part of the
                // check.
                Assert.Equal(new[] { Agendado.ToString(), OtroAgente.ToString() }, Ids(clientes, "idCliente").OrderBy(x => x));

                // Part of a client's name typed in the client box.
                TextBox cliente = Campo<TextBox>(agenda, "txtCliente");
                cliente.Text = "otro ag";
                // OnKeyUp is protected, so it is invoked by reflection to fire the box's KeyUp
                // handling as a real key press would; the fragment must match only the other
                // agent's client.
                typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(cliente, new object[] { new KeyEventArgs(Keys.G) });
                Assert.Equal(new[] { OtroAgente.ToString() }, Ids(clientes, "idCliente"));

                // After searching again, only the client scheduled under Arranque.IdUsuario
                // remains, leaving out the row inserted under IdUsuario + 100.
                Campo<CheckBox>(agenda, "chkMisAgendados").Checked = true;
                Buscar(agenda);
                Assert.Equal(new[] { Agendado.ToString() }, Ids(clientes, "idCliente"));
            }
            finally
            {
                Cerrar(principal);
                // The extra schedule row is deleted even when an assertion fails, so other tests
                // over the same data do not see it.
                using (SqlConnection cn = Arranque.Sql(Arranque.Empresa))
                    Ejecutar(cn, "DELETE FROM TBL_CLIENTE_AGENDA WHERE CIDCLIENTE = @o", P("@o", OtroAgente));
            }
        }

        [Fact]
        public void Agenda_ListaDePromesasMuestraLasDelCliente()
        {
            Preparar();
            // The host's promises: two of the scheduled client, one of another client (status as the statement reads it).
            using (SqlConnection cn = Arranque.Sql(Arranque.Empresa))
                Ejecutar(cn, "DELETE FROM TBL_PROMESASCLIENTESDETALLE; DELETE FROM TBL_PROMESASCLIENTE;" +
                    "INSERT INTO TBL_PROMESASCLIENTESDETALLE (CIDPROMESA, CIDCLIENTE, CIDDOCUMENTO, CFECHAPROMESA, NOTA, CIDUSUARIO, CFECHASYS, CIDESTATUS) VALUES " +
                    "(1, @a, @dv, @f1, 'Primera', @u, @h, 22481), (2, @a, @dv, @f2, 'Segunda', @u, @h, 22481), (3, @o, @do, @f1, 'Otra', @u, @h, 22481)",
                    P("@a", Agendado), P("@o", OtroAgente), P("@dv", DocVencido), P("@do", DocOtro), P("@u", Arranque.IdUsuario),
                    P("@f1", DateTime.Today.AddDays(3)), P("@f2", DateTime.Today.AddDays(10)), P("@h", DateTime.Today));
            FrmMain principal = Arranque.Main();
            try
            {
                FrmAgendar agenda = AbrirAgenda(principal);
                DocumentosDelPrimero(agenda);
                string[] notas = null;
                // Double-clicking column 2 of the first document row opens the dialog; the
                // responder copies the NOTA cells from FrmListaPromesas and cancels it.
                Dialogos.Responder(() => Metodo(agenda, "cdgvDocumentosAg_CellDoubleClick", agenda, new DataGridViewCellEventArgs(2, 0)), f =>
                {
                    if (f is FrmListaPromesas lista)
                        notas = lista.dgvPromesas.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["NOTA"].Value)).ToArray();
                    return DialogResult.Cancel;
                });
                // Only the two notes of the first client's document are expected, so the third
                // promise must be filtered out.
                Assert.Equal(new[] { "Primera", "Segunda" }, notas.OrderBy(x => x));
            }
            finally { Cerrar(principal); }
        }
    }
}
