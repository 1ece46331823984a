using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using EnvioEstadoCuenta;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Issue 19: "Mis agendados" and the typed client name (J10b), over AgendaTests' data.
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
                Assert.Equal(new[] { Agendado.ToString(), OtroAgente.ToString() }, Ids(clientes, "idCliente").OrderBy(x => x));

                // Part of a client's name typed in the client box.
                TextBox cliente = Campo<TextBox>(agenda, "txtCliente");
                cliente.Text = "otro ag";
                typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(cliente, new object[] { new KeyEventArgs(Keys.G) });
                Assert.Equal(new[] { OtroAgente.ToString() }, Ids(clientes, "idCliente"));

                Campo<CheckBox>(agenda, "chkMisAgendados").Checked = true;
                Buscar(agenda);
                Assert.Equal(new[] { Agendado.ToString() }, Ids(clientes, "idCliente"));
            }
            finally
            {
                Cerrar(principal);
                using (SqlConnection cn = Arranque.Sql(Arranque.Empresa))
                    Ejecutar(cn, "DELETE FROM TBL_CLIENTE_AGENDA WHERE CIDCLIENTE = @o", P("@o", OtroAgente));
            }
        }
    }
}
