/*
 * Tests drive sku_5.SdkEntry against a native SDK, using a company folder rebuilt under the test
 * binaries folder and a registry key that tells the SDK where its folder is. The static
 * constructor prepares both once; every test except the missing-company one then connects with
 * Conecta, calls one operation and checks the returned _error_model list. In these results Kind 0
 * marks success and Kind 1 an error. Document tests first generate a document and then deliver or
 * query it, so generation has to come before delivery, with files landing in the company folder
 * under series plus folio.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using sku_5;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 003 (L1-L8) por sku_5.SdkEntry contra el SDK nativo de stubs/native. Cada prueba usa sus
    /// propios conceptos, series y codigos: el SDK guarda lo escrito en memoria mientras vive el
    /// proceso.
    /// </summary>
    public class Sku5Tests
    {
        /// <summary>
        /// The same subkey is written here and passed to Conecta_SDK.
        /// </summary>
        const string LlaveSdk = @"SOFTWARE\PruebasSku5\SDK";
        /// <summary>
        /// Deleted and recreated once per run, so PDF and XML files from an earlier run cannot make
        /// the File.Exists checks pass.
        /// </summary>
        static readonly string Raiz = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sku5");
        static readonly string Empresa = Path.Combine(Raiz, "empresa");

        /// <summary>
        /// Runs once, before the first test of the class touches it.
        /// </summary>
        static Sku5Tests()
        {
            if (Directory.Exists(Raiz)) Directory.Delete(Raiz, true);
            Directory.CreateDirectory(Empresa);
            // El registro de Mono para LocalMachine, fuera de /etc mientras nadie haya fijado otro.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                // Affects only this process's environment.
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registro"));
            }
            // La carpeta del SDK se lee del registro con el nombre de valor que da MessageTexts;
            // se apunta a la carpeta actual para que SetCurrentDirectory no mueva a las demas pruebas.
            using (RegistryKey llave = Registry.LocalMachine.CreateSubKey(LlaveSdk))
            {
                // The value name is used exactly as written. CreateSubKey opens the key if it
                // exists or creates it otherwise.
                llave.SetValue("#3820", Directory.GetCurrentDirectory());
            }
        }

        /// <summary>
        /// Asserts a good connection at once, so a failed connect stops the test here and not at a
        /// later, less clear call.
        /// </summary>
        static SdkEntry Conecta()
        {
            var sdk = new SdkEntry();
            List<_error_model> r = sdk.Conecta_SDK("", "", Empresa, LlaveSdk, "SUPERVISOR", "");
            Assert.Equal(0, r[0].Kind);
            return sdk;
        }

        /// <summary>
        /// autofoliado lets the SDK pick the folio. The fixed date string is written month first.
        /// </summary>
        static _documento_model Documento(string concepto, string serie, bool timbrar = false)
        {
            return new _documento_model
            {
                autofoliado = true,
                generartimbre = timbrar,
                aCodConcepto = concepto,
                aSerie = serie,
                aFecha = "03/15/2024",
                aCodigoCteProv = "CTE01",
                aNumMoneda = 1,
                aTipoCambio = 1,
                cobservaciones = "Prueba",
            };
        }

        static _movimiento_model Movimiento(string producto, string almacen, double unidades)
        {
            // The tax rate is passed as a string. Only product, warehouse and units vary between
            // tests.
            return new _movimiento_model { aConsecutivo = 1, aCodProdSer = producto, aCodAlmacen = almacen, aUnidades = unidades, aPrecio = 10, cimpuesto1 = "1.6" };
        }

        [Fact]
        public void L1_ConectaYCierra()
        {
            var sdk = new SdkEntry();
            List<_error_model> r = sdk.Conecta_SDK("", "", Empresa, LlaveSdk, "SUPERVISOR", "");
            Assert.Single(r);
            Assert.Equal(0, r[0].Kind);
            Assert.Equal("#3894", r[0].mensaje);
            Assert.True(sdk.Cierra_SDK());
        }

        [Fact]
        public void L1_EmpresaInexistenteDaElMensajeDelSdk()
        {
            List<_error_model> r = new SdkEntry().Conecta_SDK("", "", Path.Combine(Raiz, "no-existe"), LlaveSdk, "SUPERVISOR", "");
            Assert.Equal(1, r[0].Kind);
            Assert.Equal("No existe la empresa en la ruta indicada.", r[0].mensaje);
        }

        [Fact]
        public void L2_CreaProducto()
        {
            SdkEntry sdk = Conecta();
            List<_error_model> r = sdk.Crear_Producto(new List<_producto_model> { new _producto_model { ccodigoproducto = "P-L2", cnombreproducto = "Tornillo" } });
            Assert.Single(r);
            Assert.Equal(0, r[0].Kind);
            Assert.Equal("#3204", r[0].mensaje);
        }

        [Fact]
        public void L2_SinEmpresaAbiertaReportaElError()
        {
            SdkEntry sdk = Conecta();
            // Closes the company before creating, so the product call must report that no company
            // is open.
            sdk.Cierra_SDK();
            List<_error_model> r = sdk.Crear_Producto(new List<_producto_model> { new _producto_model { ccodigoproducto = "P-L2B" } });
            Assert.Equal(1, r[0].Kind);
            Assert.Equal("No hay una empresa abierta.", r[0].mensaje);
        }

        [Fact]
        public void L2_L3_CadaElementoDeLaListaEsUnRegistro()
        {
            SdkEntry sdk = Conecta();
            List<_error_model> p = sdk.Crear_Producto(new List<_producto_model> { new _producto_model { ccodigoproducto = "P-L2C" }, new _producto_model { ccodigoproducto = "P-L2D" } });
            List<_error_model> c = sdk.Crear_Cliente_Proveedor(new List<_cliente_proveedor_model> { new _cliente_proveedor_model { ccodigocliente = "CTE-L3B" }, new _cliente_proveedor_model { ccodigocliente = "CTE-L3C" } });
            // One result per list element, in input order.
            Assert.Equal(new[] { "#3204", "#3204" }, p.ConvertAll(e => e.mensaje).ToArray());
            Assert.Equal(new[] { "#7552", "#7552" }, c.ConvertAll(e => e.mensaje).ToArray());
        }

        [Fact]
        public void L3_CreaClienteProveedor()
        {
            SdkEntry sdk = Conecta();
            List<_error_model> r = sdk.Crear_Cliente_Proveedor(new List<_cliente_proveedor_model> { new _cliente_proveedor_model { ccodigocliente = "CTE-L3", crazonsocial = "Cliente Uno", cnombrelargo = "Cliente Uno SA de CV" } });
            Assert.Single(r);
            Assert.Equal(0, r[0].Kind);
            Assert.Equal("#7552", r[0].mensaje);
        }

        [Fact]
        public void L4_GeneraDocumentosConFolioSiguientePorConceptoYSerie()
        {
            SdkEntry sdk = Conecta();
            var movs = new List<_movimiento_model> { Movimiento("P-L4", "ALM-L4", 3) };
            List<_error_model> r = sdk.Genera_Documento(new List<_documento_model> { Documento("L4", "A", true), Documento("L4", "A", true) }, movs, "clave-csd");
            Assert.All(r, e => Assert.Equal(0, e.Kind));
            // Only document entries carry a folio; r[0] is the movement message. Two documents of
            // the same concept and series get folios 1 and 2.
            Assert.Equal(new[] { "1", "2" }, r.FindAll(e => e.folio != null).ConvertAll(e => e.folio).ToArray());
            Assert.Equal("Movimiento dado de alta en el sistema.", r[0].mensaje);
        }

        [Fact]
        public void L4_UnDocumentoFallidoNoImpideTimbrarLosSiguientes()
        {
            SdkEntry sdk = Conecta();
            var repetido = Documento("L4C", "A", true);
            repetido.autofoliado = false;
            // With autofoliado off, this document reuses folio 1, which the first document already
            // took.
            repetido.aFolio = 1;                                   // el folio del primero: su alta falla
            var movs = new List<_movimiento_model> { Movimiento("P-L4C", "ALM-L4C", 1) };
            List<_error_model> r = sdk.Genera_Documento(new List<_documento_model> { Documento("L4C", "A", true), repetido, Documento("L4C", "A", true) }, movs, "clave-csd");
            Assert.Contains(r, e => e.Kind == 1);
            // The failure of the middle document still leaves two results with a folio, one for
            // the first document and one for the third.
            Assert.Equal(2, r.FindAll(e => e.folio != null).Count);
        }

        [Fact]
        public void L4_TimbrarSinContrasenaReportaElError()
        {
            SdkEntry sdk = Conecta();
            // An empty certificate password for a document to be stamped. The error is reported as
            // the last entry of the list.
            List<_error_model> r = sdk.Genera_Documento(new List<_documento_model> { Documento("L4B", "A", true) }, new List<_movimiento_model> { Movimiento("P-L4B", "ALM", 1) }, "");
            Assert.Equal(1, r[r.Count - 1].Kind);
            Assert.Equal("Falta la contrasena del certificado de sello digital.", r[r.Count - 1].mensaje);
        }

        [Fact]
        public void L5_EntregaPdfYXml()
        {
            SdkEntry sdk = Conecta();
            sdk.Genera_Documento(new List<_documento_model> { Documento("L5", "B") }, new List<_movimiento_model> { Movimiento("P-L5", "ALM-L5", 2) }, "clave-csd");
            Assert.Equal(0, sdk.Entrega_archivos("L5", "B", 1, "Formato", 0)[0].Kind);
            Assert.Equal(0, sdk.Entrega_archivos("L5", "B", 1, "Formato", 1)[0].Kind);
            // The delivered files are named by series plus folio, B and 1 here.
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(Empresa, "B1.pdf")));
            Assert.Contains("producto=\"P-L5\"", File.ReadAllText(Path.Combine(Empresa, "B1.xml")));
        }

        [Fact]
        public void L5_TipoDeEntregaNoValido()
        {
            List<_error_model> r = Conecta().Entrega_archivos("L5", "B", 1, "Formato", 2);
            Assert.Equal(1, r[0].Kind);
            Assert.Equal("Tipo de entrega no valido (0 PDF, 1 XML).", r[0].mensaje);
        }

        [Fact]
        public void L6_ExistenciaHastaLaFecha()
        {
            SdkEntry sdk = Conecta();
            sdk.Genera_Documento(new List<_documento_model> { Documento("L6", "C") }, new List<_movimiento_model> { Movimiento("P-L6", "ALM-L6", 5) }, "clave-csd");
            var consulta = new List<_inventario_model>
            {
                new _inventario_model { aCodigoProducto = "P-L6", aCodigoAlmacen = "ALM-L6", aAnio = "2024", Month = "3", Day = "31" },
                new _inventario_model { aCodigoProducto = "P-L6", aCodigoAlmacen = "ALM-L6", aAnio = "2024", Month = "3", Day = "1", aExistencia = -1 },
            };
            List<_inventario_model> r = sdk.Obtencion_Existencia_Producto(consulta);
            // The document moved 5 units on day 15. A query up to day 31 sees them.
            Assert.Equal(5, r[0].aExistencia);
            // A query up to day 1, before the document, gives 0. The preset −1 shows the field is
            // overwritten.
            Assert.Equal(0, r[1].aExistencia);
        }

        [Fact]
        public void L7_RecorreLosProductosDelAlmacen()
        {
            SdkEntry sdk = Conecta();
            sdk.Crear_Producto(new List<_producto_model> { new _producto_model { ccodigoproducto = "P-L7A" } });
            sdk.Crear_Producto(new List<_producto_model> { new _producto_model { ccodigoproducto = "P-L7B" } });
            var previo = new _inventario_model { aCodigoProducto = "X" };
            var lista = new List<_inventario_model> { previo };
            List<_inventario_model> r = sdk.Obtencion_Existencia_Almacen(new List<string> { "ALM-L7" }, lista, "", "", "");
            // Los campos que lee el recorrido no estan entre los que escribe Crear_Producto (sus
            // nombres vienen de MessageTexts): la lista vuelve como se paso.
            Assert.Same(lista, r);
            Assert.Equal(new[] { previo }, r.ToArray());
        }

        [Fact]
        public void L8_EntregaDocto()
        {
            SdkEntry sdk = Conecta();
            sdk.Genera_Documento(new List<_documento_model> { Documento("L8", "D") }, new List<_movimiento_model> { Movimiento("P-L8", "ALM-L8", 1) }, "clave-csd");
            // The document is located by concept, series and folio, with the same format name used
            // by Entrega_archivos.
            var doc = new _documento_model { aCodConcepto = "L8", aSerie = "D", aFolio = 1, aReferencia = "Formato" };
            List<_error_model> r = sdk.Entrega_docto(new List<_documento_model> { doc });
            // A successful delivery returns an empty list, unlike the other calls, which report
            // success as entries.
            Assert.Empty(r);
            Assert.True(File.Exists(Path.Combine(Empresa, "D1.pdf")));
            Assert.True(File.Exists(Path.Combine(Empresa, "D1.xml")));
        }

        [Fact]
        public void L8_EntregaCadaDocumentoDeLaLista()
        {
            SdkEntry sdk = Conecta();
            sdk.Genera_Documento(new List<_documento_model> { Documento("L8B", "E"), Documento("L8B", "E") }, new List<_movimiento_model> { Movimiento("P-L8B", "ALM-L8B", 1) }, "clave-csd");
            var docs = new List<_documento_model>
            {
                new _documento_model { aCodConcepto = "L8B", aSerie = "E", aFolio = 1, aReferencia = "Formato" },
                new _documento_model { aCodConcepto = "L8B", aSerie = "E", aFolio = 2, aReferencia = "Formato" },
            };
            Assert.Empty(sdk.Entrega_docto(docs));
            foreach (string archivo in new[] { "E1.pdf", "E1.xml", "E2.pdf", "E2.xml" })
                Assert.True(File.Exists(Path.Combine(Empresa, archivo)), archivo);
        }

        [Fact]
        public void L8_ListaVaciaDaElMensajeDelCodigo()
        {
            List<_error_model> r = Conecta().Entrega_docto(new List<_documento_model>());
            // An empty input list still returns one entry, with valor −1.
            Assert.Equal(-1, r[0].valor);
            Assert.Equal("#3238", r[0].mensaje);
        }
    }
}
