using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// J3-J5 (Envio de Documentos > Enviar Facturas / Complementos de Pago / Notas de Credito):
    /// FrmMain -> FrmEnvioFactura -> ClsDatos.enviarFacturas / EnvioCorreosFactura -> SDK (003 on the
    /// stand-in) -> SMTP receiver on 127.0.0.1:2525 (.data/mail/new).
    /// </summary>
    public class EnvioFacturasTests
    {
        static readonly string Base = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string Buzon = Path.GetFullPath(Path.Combine(Base, "../../../../.data/mail/new"));

        static EnvioFacturasTests()
        {
            Arranque.Preparar();
            using (SqlConnection cn = Arranque.Sql(Arranque.Empresa))
            {
                // The set-up's own rows go first, so that a second run (the data folder stays) starts alike.
                Ejecutar(cn, "DELETE FROM DB_Documentos WHERE Ter IN (901, 902)");
                Ejecutar(cn, "DELETE FROM DB_Terceros WHERE Ter IN (901, 902)");
                Ejecutar(cn, "DELETE FROM DB_TerceroFelDirecciones WHERE Ter IN (901, 902)");
                Ejecutar(cn, "DELETE FROM DP_Tablas WHERE Tbl = 3");
                Ejecutar(cn, "DELETE FROM DP_Monedas WHERE Mon = 1");
                Ejecutar(cn, "INSERT INTO DP_Monedas (Mon) VALUES (1)");
                foreach (var t in new[] { new[] { "FA", "Factura" }, new[] { "CP", "Complemento" }, new[] { "NC", "NotaCredito" } })
                    Ejecutar(cn, "INSERT INTO DP_Tablas (Tbl, Cmp, Alias) VALUES (3, @c, @a)", "@c", t[0], "@a", t[1]);
                foreach (int ter in new[] { 901, 902 })
                {
                    Ejecutar(cn, "INSERT INTO DB_Terceros (Ter, Cli, RFC) VALUES (@t, 1, 'XAXX010101000')", "@t", ter);
                    Ejecutar(cn, "INSERT INTO DB_TerceroFelDirecciones (Ter, pre, Correo) VALUES (@t, 1, @m)", "@t", ter, "@m", "cliente" + ter + "@prueba.test");
                }
                // One document of each kind per client: FA folios 10x (Doc 91xx), CP 20x, NC 30x.
                foreach (var k in new[] { new[] { "FA", "4", "1" }, new[] { "CP", "9", "2" }, new[] { "NC", "7", "3" } })
                    foreach (int ter in new[] { 901, 902 })
                        Ejecutar(cn, "INSERT INTO DB_Documentos (Doc, TDc, Ter, Mon, Cto, Folio, Em, Fecha, Total) VALUES (@d, @k, @t, 1, @c, @f, '2024-03-10', '2024-03-10', 100)",
                                 "@d", 9000 + int.Parse(k[2]) * 100 + ter - 900, "@k", k[0], "@t", ter, "@c", k[1], "@f", k[2] + "0" + (ter - 900));
            }
        }

        static void Ejecutar(SqlConnection cn, string sql, params object[] p)
        {
            using (var cmd = new SqlCommand(sql, cn))
            {
                for (int i = 0; i < p.Length; i += 2) cmd.Parameters.AddWithValue((string)p[i], p[i + 1]);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>The mails the action leaves in the SMTP receiver's folder.</summary>
        internal static List<string> Correos(Action accion)
        {
            var antes = Directory.Exists(Buzon) ? Directory.GetFiles(Buzon).ToList() : new List<string>();
            accion();
            var nuevos = Directory.Exists(Buzon) ? Directory.GetFiles(Buzon).Except(antes).ToList() : new List<string>();
            return nuevos.Select(File.ReadAllText).ToList();
        }

        /// <summary>
        /// Clicks the menu item of the user's FrmMain and drives FrmEnvioFactura: March 2024, Buscar, tick
        /// every row (or none), Enviar.
        /// </summary>
        internal static List<string> Enviar(string menu, bool marcar, List<string> mensajes, string usuario = Arranque.Usuario, string contrasena = Arranque.Contrasena)
        {
            return Correos(() =>
            {
                using (EnvioEstadoCuenta.FrmMain main = Arranque.Main(usuario, contrasena))
                using (Timer cierre = Dialogos.CerrarMensajes(mensajes))
                {
                    Dialogos.AlAbrir<EnvioEstadoCuenta.FrmEnvioFactura>(f =>
                    {
                        ((DateTimePicker)f.Controls["dtpDesde"]).Value = new DateTime(2024, 3, 1);
                        ((DateTimePicker)f.Controls["dtpHasta"]).Value = new DateTime(2024, 3, 31);
                        ((Button)f.Controls["btnBuscar"]).PerformClick();
                        var dgv = (DataGridView)f.Controls["dgvDocumentos"];
                        foreach (System.Data.DataRow r in ((System.Data.DataTable)dgv.DataSource).Rows) r["Enviar"] = marcar;
                        ((Button)f.Controls["btnEnviar"]).PerformClick();
                    });
                    var item = (ToolStripMenuItem)main.GetType().GetField(menu, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                    item.PerformClick();
                    cierre.Stop();
                }
            });
        }

        [Theory]
        [InlineData("tsmiMenu132", "101")]            // J3 Facturas
        [InlineData("tsmiEnviarComplementoPago", "201")] // J4 Complementos de pago
        [InlineData("tsmiEnviarNotasCredito", "301")]    // J5 Notas de credito
        public void EnviaSoloSuTipoConPdfYXml(string menu, string folio)
        {
            List<string> correos = Enviar(menu, true, new List<string>());
            Assert.Equal(2, correos.Count);   // one mail per client
            string uno = correos.Single(c => c.Contains("cliente901@prueba.test"));
            Assert.Contains(folio + ".pdf", uno);
            Assert.Contains(folio + ".xml", uno);
            foreach (string otro in new[] { "101", "201", "301" }.Where(x => x != folio))
                Assert.DoesNotContain(otro + ".pdf", string.Join("", correos));
        }

        /// <summary>
        /// A company set to external mail (ENVIOMASIVOCONFIG.EXTERNO, which no window writes): each client's
        /// subject lists its own folios and name, not those of the clients mailed before it.
        /// </summary>
        [Fact]
        public void ExternoCadaAsuntoLlevaSoloLoDeSuCliente()
        {
            List<string> correos;
            using (SqlConnection cn = Arranque.Sql("EnvioEstadoCuentaEntregaCheque"))
            {
                Ejecutar(cn, "DELETE FROM ENVIOMASIVOCONFIG WHERE ID = @e", "@e", Arranque.IdEmpresa);
                Ejecutar(cn, "INSERT INTO ENVIOMASIVOCONFIG (ID, EXTERNO) VALUES (@e, 1)", "@e", Arranque.IdEmpresa);
                try { correos = Enviar("tsmiMenu132", true, new List<string>()); }
                finally { Ejecutar(cn, "DELETE FROM ENVIOMASIVOCONFIG WHERE ID = @e", "@e", Arranque.IdEmpresa); }
            }
            Assert.Equal(2, correos.Count);
            // The subject's folios and name are folded onto the header's following lines.
            Func<string, string> asunto = c => c.Substring(c.IndexOf("Subject:"), c.IndexOf("Priority:") - c.IndexOf("Subject:"));
            string uno = asunto(correos.Single(c => c.Contains("To: cliente901@prueba.test")));
            string dos = asunto(correos.Single(c => c.Contains("To: cliente902@prueba.test")));
            Assert.Contains("101", uno);
            Assert.DoesNotContain("102", uno);
            Assert.Contains("102", dos);
            Assert.DoesNotContain("101", dos);
        }

        /// <summary>
        /// An invoice whose PDF the SDK can't write (a folder stands where the file goes) is not attached, not
        /// even its XML; the other client's invoice goes with both files.
        /// </summary>
        [Fact]
        public void UnaFacturaSinPdfNoSeAdjunta()
        {
            string estorbo = Path.Combine(Arranque.RutaEmp, "101.pdf");
            List<string> correos;
            if (File.Exists(estorbo)) File.Delete(estorbo);
            Directory.CreateDirectory(estorbo);
            try { correos = Enviar("tsmiMenu132", true, new List<string>()); }
            finally { Directory.Delete(estorbo); }
            string uno = correos.Single(c => c.Contains("To: cliente901@prueba.test"));
            Assert.DoesNotContain("101.xml", uno);
            Assert.DoesNotContain("101.pdf", uno);
            Assert.Contains("102.pdf", correos.Single(c => c.Contains("To: cliente902@prueba.test")));
        }

        [Fact]
        public void SinDocumentoElegidoDaElMensaje()
        {
            var mensajes = new List<string>();
            List<string> correos = Enviar("tsmiMenu132", false, mensajes);
            Assert.Empty(correos);
            Assert.Contains("Seleccione al menos un documento para enviar.", mensajes);
        }
    }
}
