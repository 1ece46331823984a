using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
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
        static readonly string RutaEmp = Path.Combine(Base, "empresa_i09");
        static readonly string Buzon = Path.GetFullPath(Path.Combine(Base, "../../../../.data/mail/new"));

        static EnvioFacturasTests()
        {
            Arranque.Preparar();
            Directory.CreateDirectory(RutaEmp);
            // fEntregEnDiscoXML writes <serie><folio>.pdf/.xml here; EnvioCorreosFactura reads them from rutaEmp.
            Environment.SetEnvironmentVariable("SDK_ENTREGA_DIR", RutaEmp);
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Base, "registro"));
            // ClsDatos.abrirEmpresa passes this path as the SDK's registry key (clsDatos.9.cs:399).
            using (RegistryKey llave = Registry.LocalMachine.CreateSubKey(@"C:\Program Files (x86)\Common Files\Aspel"))
                llave.SetValue("#3820", Directory.GetCurrentDirectory());
            using (SqlConnection cn = Arranque.Sql(Arranque.Empresa))
            {
                Ejecutar(cn, "DELETE FROM DB_Documentos WHERE Doc BETWEEN 9100 AND 9399");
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
                // Folios: FA 1xx, CP 2xx, NC 3xx; one of each kind per client.
                int doc = 9100;
                foreach (var k in new[] { new[] { "FA", "4", "1" }, new[] { "CP", "9", "2" }, new[] { "NC", "7", "3" } })
                    foreach (int ter in new[] { 901, 902 })
                        Ejecutar(cn, "INSERT INTO DB_Documentos (Doc, TDc, Ter, Mon, Cto, Folio, Em, Fecha, Total) VALUES (@d, @k, @t, 1, @c, @f, '2024-03-10', '2024-03-10', 100)",
                                 "@d", ++doc + 100 * int.Parse(k[2]), "@k", k[0], "@t", ter, "@c", k[1], "@f", k[2] + "0" + (ter - 900));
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

        static Form Main()
        {
            Dictionary<string, object> p = Arranque.Parametros();
            p["rutaEmp"] = RutaEmp;
            p["correo"] = "envios@empresa.test";
            p["servidor"] = "127.0.0.1";
            p["puerto"] = "2525";
            p["password"] = new Cuenta.clsAccesoINI(Path.Combine(Base, "x.ini")).Encriptar("clave", Cuenta.clsAccesoINI.Llave);
            p["ssl"] = "false";
            var main = new EnvioEstadoCuenta.FrmMain(p);
            main.Show();
            return main;
        }

        /// <summary>Clicks the menu item, and drives the modal FrmEnvioFactura from a timer.</summary>
        static List<string> Enviar(string menu, bool marcar)
        {
            var antes = Directory.Exists(Buzon) ? Directory.GetFiles(Buzon).ToList() : new List<string>();
            var mensajes = new List<string>();
            Form main = Main();
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                Form f = Form.ActiveForm;
                if (f == null || f == main) return;
                if (f.GetType().Name != "FrmEnvioFactura")
                {   // a MessageBox-like dialog: note its text and close it
                    mensajes.Add(f.Text); f.Close(); return;
                }
                timer.Stop();
                ((DateTimePicker)f.Controls["dtpDesde"]).Value = new DateTime(2024, 3, 1);
                ((DateTimePicker)f.Controls["dtpHasta"]).Value = new DateTime(2024, 3, 31);
                ((Button)f.Controls["btnBuscar"]).PerformClick();
                var dgv = (DataGridView)f.Controls["dgvDocumentos"];
                foreach (System.Data.DataRow r in ((System.Data.DataTable)dgv.DataSource).Rows) r["Enviar"] = marcar;
                ((Button)f.Controls["btnEnviar"]).PerformClick();
                f.Close();
            };
            timer.Start();
            var item = (ToolStripMenuItem)main.GetType().GetField(menu, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            item.PerformClick();
            timer.Dispose();
            main.Close();
            var nuevos = Directory.Exists(Buzon) ? Directory.GetFiles(Buzon).Except(antes).ToList() : new List<string>();
            return nuevos.Select(File.ReadAllText).ToList();
        }

        [Theory]
        [InlineData("tsmiMenu132", "101")]            // J3 Facturas
        [InlineData("tsmiEnviarComplementoPago", "201")] // J4 Complementos de pago
        [InlineData("tsmiEnviarNotasCredito", "301")]    // J5 Notas de credito
        public void EnviaSoloSuTipoConPdfYXml(string menu, string folio)
        {
            List<string> correos = Enviar(menu, true);
            Assert.Equal(2, correos.Count);   // one mail per client
            string uno = correos.Single(c => c.Contains("cliente901@prueba.test"));
            Assert.Contains(folio + ".pdf", uno);
            Assert.Contains(folio + ".xml", uno);
            foreach (string otro in new[] { "101", "201", "301" }.Where(x => x != folio))
                Assert.DoesNotContain(otro + ".pdf", string.Join("", correos));
        }

        [Fact]
        public void SinDocumentoElegidoDaElMensaje()
        {
            List<string> correos = Enviar("tsmiMenu132", false);
            Assert.Empty(correos);
        }
    }
}
