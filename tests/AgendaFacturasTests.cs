using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using EnvioEstadoCuenta;
using EnvioEstadoCuenta.Vistas.Main.Pop_up;
using Xunit;

namespace Tests
{
    /// <summary>
    /// J10i: the agenda's send-invoice action (FrmAgendar.EnviosYReportes.cs EnvioDocumentos):
    /// FrmPopUpCorreosEnvFac, then FrmEnvioFactura.EnviarDocumentosExTerno, over AgendaTests' data.
    /// </summary>
    public partial class AgendaTests
    {
        [Fact]
        public void Agenda_EnviaLaFacturaElegidaAlCorreoDelPopUp()
        {
            Preparar();
            EnvioFactAutTests.ConfiguracionEmpresa();
            // What the SDK is asked for: the grid's cseriedocumento / cfolio / ccodigoconcepto columns
            // (FrmAgendar.Designer binds them to CSERIE / CFOLIOFISCAL / CUUID).
            using (SqlConnection cn = Arranque.Sql(Arranque.Empresa))
                Ejecutar(cn, "UPDATE FACTF01 SET CFOLIOFISCAL = '55', CUUID = '4' WHERE CIDDOCUMENTO = @d", P("@d", DocVencido));
            FrmMain principal = Arranque.Main();
            var mensajes = new List<string>();
            try
            {
                List<string> correos = EnvioFacturasTests.Correos(() =>
                {
                    FrmAgendar agenda = AbrirAgenda(principal);
                    DocumentosDelPrimero(agenda);
                    DataGridView documentos = Campo<DataGridView>(agenda, "cdgvDocumentosAg");
                    // ClsDatos.DocumentosAgendados returns none of the nine address columns the action
                    // reads (FrmAgendar.EnviosYReportes.cs:148-156 would throw on the unbound cells): they are given
                    // here empty, and the address is typed in the pop-up.
                    foreach (string c in new[] { "ccorreoext1", "ccorreoext2", "ccorreoext3", "cemailag1", "cemailag2", "cemailag3", "cemail1", "cemail2", "cemail3" })
                        documentos.Rows[0].Cells[c].Value = "";
                    documentos.Rows[0].Cells["chAg"].Value = true;
                    documentos.Rows[0].Selected = true;
                    Dialogos.Con(() => Metodo(agenda, "lblEnviarFactura_Click_1", agenda, EventArgs.Empty),
                        Dialogos.En<FrmPopUpCorreosEnvFac>(f =>
                        {
                            f.txtCorreo7.Text = "factura@cliente.test";
                            f.cbxCorreo7.Checked = true;
                            Dialogos.Clic(Dialogos.Control<Label>(f, "LbllEnvioFacturas"));
                        }),
                        Dialogos.Responder(DialogResult.OK, mensajes.Add));
                });
                string correo = Assert.Single(correos);
                Assert.Contains("To: factura@cliente.test", correo);
                Assert.Contains("filename=A55.pdf", correo);
                Assert.Contains("filename=A55.xml", correo);
                Assert.Contains("factura@cliente.test: Listo!", Assert.Single(mensajes));
            }
            finally { Cerrar(principal); }
        }
    }
}
