using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 002, el envio automatico (K1): un ciclo contra la base de configuracion y una empresa del
    /// SQL stand-in, con el receptor SMTP local.
    /// </summary>
    public class EnvioAutomaticoTests
    {
        const string Servidor = "Data Source=127.0.0.1,14333;User ID=dorrimex;Password=Sku-Local1;";
        const string Configuracion = "EnvioEstadoCuentaEntregaCheque";
        const string Empresa = "ctEMPRESA_DEMO";

        static void Ejecuta(string baseDatos, string sql, params object[] valores)
        {
            using (var con = new SqlConnection(Servidor + "Initial Catalog=" + baseDatos + ";"))
            using (var cmd = new SqlCommand(sql, con))
            {
                for (int i = 0; i < valores.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value);
                }
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        static List<object[]> Consulta(string baseDatos, string sql)
        {
            var filas = new List<object[]>();
            using (var con = new SqlConnection(Servidor + "Initial Catalog=" + baseDatos + ";"))
            using (var cmd = new SqlCommand(sql, con))
            {
                con.Open();
                using (var lector = cmd.ExecuteReader())
                {
                    while (lector.Read())
                    {
                        var fila = new object[lector.FieldCount];
                        lector.GetValues(fila);
                        filas.Add(fila);
                    }
                }
            }
            return filas;
        }

        /// <summary>
        /// Los valores de la hoja del libro adjunto (Cobranza_con_Vista_1.xlsx, en base64) de un correo.
        /// </summary>
        static List<string> Celdas(string correo) => Hoja(correo).Values.ToList();

        /// <summary>
        /// Las celdas de la hoja del libro adjunto de un correo, por su direccion (A1).
        /// </summary>
        static Dictionary<string, string> Hoja(string correo)
        {
            string base64 = System.Text.RegularExpressions.Regex.Match(correo, @"filename=Cobranza_con_Vista_1\.xlsx\r?\n\r?\n([A-Za-z0-9+/=\r\n]+)").Groups[1].Value;
            using (var libro = new ClosedXML.Excel.XLWorkbook(new MemoryStream(Convert.FromBase64String(base64))))
            {
                return libro.Worksheet(1).CellsUsed().ToDictionary(c => c.Address.ToString(), c => c.Value.IsNumber
                    ? c.Value.GetNumber().ToString(System.Globalization.CultureInfo.InvariantCulture) : c.Value.ToString());
            }
        }

        /// <summary>
        /// Registro 9001 toca (cada dia, ya paso su hora): manda a cada uno de los dos clientes que
        /// deben su libro por SMTP (con su documento y su importe), anota cada envio en
        /// CFDI_G_C_EDO_CTA y su corrida en Hora.
        /// Registro 9002 aun no toca y 9003 no tiene plantilla de remitente: no mandan nada.
        /// </summary>
        [Fact]
        public void UnCicloMandaElEstadoDeCuentaDeCadaClienteDelRegistroQueToca()
        {
            string marca = DateTime.Now.Ticks.ToString();
            string correo1 = "cliente1." + marca + "@ejemplo.com";
            string correo2 = "cliente2." + marca + "@ejemplo.com";
            string contacto = "contacto1." + marca + "@ejemplo.com";
            DateTime ahora = DateTime.Now;
            string[] correos = UnCiclo(correo1, correo2, contacto, "", ahora);
            string[] aCliente1 = correos.Where(c => c.Contains(correo1)).ToArray();
            string[] aCliente2 = correos.Where(c => c.Contains(correo2)).ToArray();
            Assert.Single(aCliente1);
            Assert.Single(aCliente2);
            Assert.Contains(contacto, aCliente1[0]);
            Assert.Contains("Cobranza_con_Vista_1.xlsx", aCliente1[0]);
            Assert.Contains("Cobranza_con_Vista_1.xlsx", aCliente2[0]);
            // El libro adjunto de cada cliente lleva su documento (folio e importe), no el del otro.
            var libro1 = Celdas(aCliente1[0]);
            var libro2 = Celdas(aCliente2[0]);
            Assert.Contains("CLIENTE: Cliente Uno SA", libro1);
            Assert.Contains("90101", libro1);
            Assert.Contains("1500.5", libro1);
            Assert.DoesNotContain("820", libro1);
            Assert.Contains("CLIENTE: Cliente Dos SA", libro2);
            Assert.Contains("90102", libro2);
            Assert.Contains("820", libro2);
            Assert.DoesNotContain("1500.5", libro2);

            var enviados = Consulta(Configuracion, "SELECT IdEmpresa, IdCliente FROM CFDI_G_C_EDO_CTA WHERE IdEmpresa IN (901, 902, 903) ORDER BY IdCliente");
            Assert.Equal(new[] { "901 90001", "901 90002" }, enviados.Select(f => f[0] + " " + f[1]).ToArray());

            var registros = Consulta(Configuracion, "SELECT IdConfig, Hora, Proc FROM CONFIGENVIO WHERE IdConfig IN (9001, 9002, 9003) ORDER BY IdConfig");
            Assert.True(Convert.ToDateTime(registros[0][1]) >= ahora.AddSeconds(-1));
            Assert.Equal(1, Convert.ToInt32(registros[0][2]));
            Assert.True(Convert.ToDateTime(registros[1][1]) < ahora);
            Assert.Equal(0, Convert.ToInt32(registros[1][2]));
            Assert.Equal(1, Convert.ToInt32(registros[2][2]));
        }

        /// <summary>
        /// Una empresa sin contactos de clientes: el ciclo manda igual a cada cliente. El formato de
        /// columnas "0|0|1|0|1" quita vencimiento, tipo de cambio y revision, deja referencia e importe
        /// original, y cada valor del documento queda bajo su titulo.
        /// </summary>
        [Fact]
        public void SinContactosYConFormatoDeColumnasCadaValorQuedaBajoSuTitulo()
        {
            string marca = DateTime.Now.Ticks.ToString();
            string correo1 = "cliente1." + marca + "@ejemplo.com";
            string[] correos = UnCiclo(correo1, "cliente2." + marca + "@ejemplo.com", null, "0|0|1|0|1", DateTime.Now);
            Assert.Equal(2, correos.Count(c => c.Contains(marca)));
            var hoja = Hoja(correos.Single(c => c.Contains(correo1)));
            foreach (string quitada in new[] { "FECHA DE VENCIMIENTO", "TIPO DE CAMBIO", "REVISION" })
                Assert.DoesNotContain(quitada, hoja.Values);
            Func<string, string> debajo = titulo =>
            {
                string celda = hoja.Single(c => c.Value == titulo).Key;
                string columna = new string(celda.TakeWhile(char.IsLetter).ToArray());
                return hoja[columna + (int.Parse(celda.Substring(columna.Length)) + 1)];
            };
            Assert.Equal("90101", debajo("REFERENCIA"));
            Assert.Equal("1500.5", debajo("IMPORTE ORIGINAL"));
            // Vence en 20 dias: aun no tiene dias de atraso.
            Assert.True(double.Parse(debajo("DÍAS DE ATRASO"), System.Globalization.CultureInfo.InvariantCulture) <= 0);
        }

        /// <summary>
        /// Prepara la base de configuracion (sus tres registros, con el formato de columnas dado) y la
        /// empresa (dos clientes que deben una factura cada uno; el primero con el contacto dado, si
        /// lo hay), corre el programa como lo arranca el README hasta que termina su primer ciclo y
        /// devuelve los correos del receptor SMTP.
        /// </summary>
        static string[] UnCiclo(string correo1, string correo2, string contacto, string formato, DateTime ahora)
        {
            string raiz = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
            string carpeta = Path.Combine(raiz, ".data", "envio-automatico");
            Directory.CreateDirectory(carpeta);

            // Base de configuracion con las tablas de 002 (install.sql, por lotes entre GO) y sus
            // tres registros.
            string instalacion = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "install.sql"));
            foreach (string lote in System.Text.RegularExpressions.Regex.Split(instalacion, @"^\s*GO\s*$", System.Text.RegularExpressions.RegexOptions.Multiline))
            {
                if (lote.Trim().Length > 0) Ejecuta("master", lote);
            }
            Ejecuta(Configuracion, "DELETE FROM CONFIGENVIO WHERE IdConfig IN (9001, 9002, 9003)");
            Ejecuta(Configuracion, "DELETE FROM CFDI_G_C_EDO_CTA WHERE IdEmpresa IN (901, 902, 903)");
            Ejecuta(Configuracion, "DELETE FROM PlantillaUsuario WHERE IdUsuario = 901");
            Ejecuta(Configuracion, "DELETE FROM PlantillaCorreos WHERE IDPlantilla = 901");
            Ejecuta(Configuracion, "DELETE FROM METODOENVIO WHERE IDMETODOENVIO = 901");
            // Remitente: el codigo lee por posicion Email_Copia como servidor SMTP, Puerto y
            // Cifrado = '1' como sin SSL.
            Ejecuta(Configuracion, "INSERT INTO METODOENVIO (IDMETODOENVIO, Nombre, Email_Emisor) VALUES (901, @p0, @p1)",
                "Estado de cuenta automatico", "cobranza@ejemplo.com");
            Ejecuta(Configuracion, "INSERT INTO PlantillaCorreos (IDPlantilla, IDMETODOENVIO, Credenciales, Contrapass, Email_Emisor1, Email_Copia, Puerto, Cifrado) VALUES (901, 901, '', '', 'avisos@ejemplo.com', '127.0.0.1', 2525, '1')");
            Ejecuta(Configuracion, "INSERT INTO PlantillaUsuario (IdUsuario, IDPlantilla) VALUES (901, 901)");
            string registro = "INSERT INTO CONFIGENVIO (IdConfig, Referencia, IDUsuario, IDPlantilla, Clasificacion1, UsarDia, Empresa, IdEmpresa, Fecha, Hora, UTILIZACORREO,"
                + " chk_mensual, fecha_i, fecha_f, chkEstadoCuentaBitacora, FormatoEdoCta, chkMensualActual)"
                + " VALUES (@p0, @p1, 901, @p2, 901, 1, @p3, @p4, @p5, @p6, 1, 0, @p7, @p8, 1, @p9, 1)";
            Ejecuta(Configuracion, registro, 9001, "Toca", 901, Empresa, 901, ahora.AddHours(-1), ahora.AddDays(-1), ahora.AddDays(-60), ahora.AddDays(1), formato);
            Ejecuta(Configuracion, registro, 9002, "Aun no", 901, Empresa, 902, ahora.AddDays(1), ahora.AddDays(-1), ahora.AddDays(-60), ahora.AddDays(1), formato);
            Ejecuta(Configuracion, registro, 9003, "Sin plantilla", 902, Empresa, 903, ahora.AddHours(-1), ahora.AddDays(-1), ahora.AddDays(-60), ahora.AddDays(1), formato);

            // Empresa (tablas del sistema contable, del seed): su moneda y formato de fecha, y dos
            // clientes de la clasificacion 901 que deben una factura timbrada cada uno; el primero
            // con un contacto.
            Ejecuta(Empresa, "IF NOT EXISTS (SELECT * FROM Moneda WHERE IDMONEDA = 1) INSERT INTO Moneda (IDMONEDA, Nombre, ACRONIMOTC) VALUES (1, 'Peso Mexicano', 'MXN')");
            Ejecuta(Empresa, "IF NOT EXISTS (SELECT * FROM CfdiConfig WHERE PARAMETER = 'DATEFORMAT') INSERT INTO CfdiConfig (PARAMETER, PARAMETRO) VALUES ('DATEFORMAT', 'MDY')");
            foreach (string tabla in new[] { "CFDI WHERE IDINGRESO IN (90101, 90102)", "INGRESO WHERE IDINGRESO IN (90101, 90102)",
                "CLIENTECATEGORIA WHERE IdCliente IN (90001, 90002)", "RH_CONTACTOSCLIENTES WHERE idcliente IN (90001, 90002)",
                "Cliente WHERE IdCliente IN (90001, 90002)" })
            {
                Ejecuta(Empresa, "DELETE FROM " + tabla);
            }
            foreach (var cliente in new[] { new object[] { 90001, "Cliente Uno SA", correo1, 90101, 1500.5 }, new object[] { 90002, "Cliente Dos SA", correo2, 90102, 820.0 } })
            {
                Ejecuta(Empresa, "INSERT INTO Cliente (IdCliente, Razon, RazonFiscal, Email1, Email2, Email3, Cta, CLIENTETIPO) VALUES (@p0, @p1, @p1, @p2, '', '', '', 'CLIEN')",
                    cliente[0], cliente[1], cliente[2]);
                Ejecuta(Empresa, "INSERT INTO CLIENTECATEGORIA (IdCliente, Clasificacion1, Clasificacion2, Clasificacion3, Clasificacion4, Clasificacion5, Clasificacion6) VALUES (@p0, 901, 0, 0, 0, 0, 0)",
                    cliente[0]);
                Ejecuta(Empresa, "INSERT INTO INGRESO (IDINGRESO, IdCliente, FECHA, TOTAL, SALDO, IDMONEDA, IDMONEDABASE, serie, folio, cancelado, IDCONCEPTO, INDICEIMPORTADOR, fechaVencimi, DIASPAGO, NumParcialidad, Usuario)"
                    + " VALUES (@p0, @p1, @p2, @p3, @p3, 1, 1, 'A', @p0, 0, 1, @p0, @p4, 30, 1, 'VENTAS')",
                    cliente[3], cliente[0], ahora.AddDays(-10), cliente[4], ahora.AddDays(20));
                Ejecuta(Empresa, "INSERT INTO CFDI (IDINGRESO, Estatus, FechaTimbrado, METODOPAGO, UUID) VALUES (@p0, 'VIGENTE', @p1, 'PPD', @p2)",
                    cliente[3], ahora.AddDays(-10), Guid.NewGuid().ToString());
            }
            if (contacto != null)
                Ejecuta(Empresa, "INSERT INTO RH_CONTACTOSCLIENTES (IDCONTACTO, idcliente, CONTACTO, puesto, CORREOELECTRONICO, TIPO) VALUES (90001, 90001, 'Contacto Uno', 'Pagos', @p0, 'COBRANZA')",
                    contacto);

            // El programa como lo arranca el README (mono EnvioAutomaticoConVista.exe, con su ini
            // al lado); su primer ciclo termina cuando los dos registros que tocan llevan Proc = 1.
            var inicio = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EnvioAutomaticoConVista.exe") + "\"")
            {
                UseShellExecute = false,
                WorkingDirectory = carpeta
            };
            inicio.EnvironmentVariables["MONO_IOMAP"] = "all";
            foreach (string variable in new[] { "USERPROFILE", "AppData", "HOMEDRIVE", "WinDir" })
            {
                inicio.EnvironmentVariables[variable] = carpeta;
            }
            using (Process programa = Process.Start(inicio))
            {
                DateTime limite = DateTime.Now.AddSeconds(60);
                while (DateTime.Now < limite && !programa.HasExited
                    && Consulta(Configuracion, "SELECT IdConfig FROM CONFIGENVIO WHERE IdConfig IN (9001, 9003) AND Proc = 1").Count < 2)
                {
                    System.Threading.Thread.Sleep(500);
                }
                if (!programa.HasExited)
                {
                    programa.Kill();
                }
                programa.WaitForExit();
            }

            return Directory.GetFiles(Path.Combine(raiz, ".data", "mail", "new")).Select(File.ReadAllText).ToArray();
        }

        static readonly System.Reflection.Assembly Programa = System.Reflection.Assembly.Load("EnvioAutomaticoConVista");
        static readonly string Perfil = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "envio-automatico-perfil");

        // Las clases de 002 fijan sus carpetas (escritorio, Temp) la primera vez que se usan: en este proceso
        // apuntan a una carpeta de las pruebas.
        static EnvioAutomaticoTests()
        {
            Directory.CreateDirectory(Perfil);
            Environment.SetEnvironmentVariable("USERPROFILE", Perfil);
            Environment.SetEnvironmentVariable("WinDir", Perfil);
        }

        /// <summary>
        /// clsExcel.CreaExcel con los datos de la empresa (tabla9) vacios falla: lo reporta, y el Excel que
        /// abrio (el proceso del stand-in) no queda corriendo.
        /// </summary>
        [Fact]
        public void UnLibroQueFallaNoDejaExcelAbierto()
        {
            Type tipo = Programa.GetType("EnvioAutomaticoConVista.Clases.clsExcel");
            Type tabla = Programa.GetType("EnvioAutomaticoConVista.Modelos.mdDataTable");
            var resultados = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(tabla));
            object empresa = Activator.CreateInstance(tabla, true);
            tabla.GetProperty("nombre").SetValue(empresa, "tabla9");
            tabla.GetProperty("datos").SetValue(empresa, new System.Data.DataTable());
            resultados.Add(empresa);
            var antes = Process.GetProcessesByName("cat").Select(p => p.Id).ToList();
            object[] argumentos;
            using (var con = new SqlConnection(Servidor + "Initial Catalog=" + Empresa + ";"))
            {
                con.Open();
                argumentos = new object[] { resultados, "", "", "1", "2", "", "", "", true, "", con, false, "" };
                tipo.GetMethod("CreaExcel").Invoke(Activator.CreateInstance(tipo, true), argumentos);
            }
            Assert.False((bool)argumentos[8]);
            // Un Excel sin cerrar seguiria corriendo: se dan cinco segundos a los procesos nuevos.
            Func<List<int>> vivos = () => Process.GetProcessesByName("cat").Select(p => p.Id).Where(id => !antes.Contains(id)).ToList();
            for (int i = 0; i < 50 && vivos().Count > 0; i++) System.Threading.Thread.Sleep(100);
            Assert.Empty(vivos());
        }

        /// <summary>
        /// clsCorreo.MandaCorreoOutlook sin destinatario ni reporte: el envio falla y queda en la bitacora de
        /// errores (WinDir\Temp\error.txt), como dice la clase.
        /// </summary>
        [Fact]
        public void UnCorreoDeOutlookQueFallaQuedaEnLaBitacora()
        {
            string bitacora = Perfil + @"\Temp\error.txt";
            if (File.Exists(bitacora)) File.Delete(bitacora);
            Programa.GetType("EnvioAutomaticoConVista.Clases.clsCorreo").GetMethod("MandaCorreoOutlook").Invoke(null, new object[] { "Estado de cuenta", "", "Saldo", 1 });
            Assert.Contains("No se encuentra este archivo", File.ReadAllText(bitacora));
        }
    }
}
