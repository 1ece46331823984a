using Conecta.Native;
using System.Collections.Generic;
using System.Text;

namespace Conecta.Products
{
    /// <summary>
    /// Despite the class name, the work is writing records into the native system. Nothing is
    /// checked locally beyond skipping null or empty fields, and every result comes from the codes
    /// the native calls return.
    /// </summary>
    class ProductValidator
    {
        /// <summary>
        /// Writes the given product records into the accounting system through its native interface
        /// and reports the outcome. An empty list makes no native calls and returns an empty list.
        /// A null list throws before any native call. Kind 1 marks a failure
        /// carrying the system's code and message; Kind 0 marks success.
        /// </summary>
        public List<sku_5._error_model> ValidateProducts(List<sku_5._producto_model> o)
        {
            // The result list starts empty and is returned as is when there is nothing to process,
            // so callers get a list rather than null.
            List<sku_5._error_model> s = new List<sku_5._error_model>();
            // Each item opens, fills and saves a record of its own; with no items nothing is
            // created or saved in the native system.
            foreach (var x in o)
            {
                // The item's record is opened here and saved after its fields, so each item gets
                // one result entry.
                NativeMethods.ResultCode = NativeMethods.InsertaProducto();

                // Fields are set only when the record was opened with code 0. Any other code skips
                // every field and the save, and is reported in the else branch below.
                if (NativeMethods.ResultCode == 0)
                {
                    // The fields are sent in the order they are listed. With every value a string,
                    // the native side receives its text as given and converts it, so values such
                    // as dates or amounts must already be in the form it accepts.
                    {
                        // Each field is sent only when it is neither null nor empty. A blank field
                        // leaves the record's existing value in place.
                        if (x.ccodigoproducto != "" && x.ccodigoproducto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(0), x.ccodigoproducto);
                        if (x.cnombreproducto != "" && x.cnombreproducto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(34), x.cnombreproducto);
                        if (x.ctipoproducto != "" && x.ctipoproducto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(68), x.ctipoproducto);
                        if (x.cfechaaltaproducto != "" && x.cfechaaltaproducto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(98), x.cfechaaltaproducto);
                        if (x.ccontrolexistencia != "" && x.ccontrolexistencia != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(138), x.ccontrolexistencia);
                        if (x.cidfotoproducto != "" && x.cidfotoproducto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(178), x.cidfotoproducto);
                        if (x.cdescripcionproducto != "" && x.cdescripcionproducto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(212), x.cdescripcionproducto);
                        if (x.cmetodocosteo != "" && x.cmetodocosteo != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(256), x.cmetodocosteo);
                        if (x.cpesoproducto != "" && x.cpesoproducto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(286), x.cpesoproducto);
                        if (x.ccomventaexcepproducto != "" && x.ccomventaexcepproducto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(316), x.ccomventaexcepproducto);
                        if (x.ccomcobroexcepproducto != "" && x.ccomcobroexcepproducto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(364), x.ccomcobroexcepproducto);
                        if (x.ccostoestandar != "" && x.ccostoestandar != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(412), x.ccostoestandar);
                        if (x.cmargenutilidad != "" && x.cmargenutilidad != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(444), x.cmargenutilidad);
                        if (x.cstatusproducto != "" && x.cstatusproducto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(478), x.cstatusproducto);
                        if (x.cidunidadbase != "" && x.cidunidadbase != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(512), x.cidunidadbase);
                        if (x.cidunidadnoconvertible != "" && x.cidunidadnoconvertible != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(542), x.cidunidadnoconvertible);
                        if (x.cfechabaja != "" && x.cfechabaja != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(590), x.cfechabaja);
                        if (x.cimpuesto1 != "" && x.cimpuesto1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(614), x.cimpuesto1);
                        if (x.cimpuesto2 != "" && x.cimpuesto2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(638), x.cimpuesto2);
                        if (x.cimpuesto3 != "" && x.cimpuesto3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(662), x.cimpuesto3);
                        if (x.cretencion1 != "" && x.cretencion1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(686), x.cretencion1);
                        if (x.cretencion2 != "" && x.cretencion2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(712), x.cretencion2);
                        if (x.cidpadrecaracteristica1 != "" && x.cidpadrecaracteristica1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(738), x.cidpadrecaracteristica1);
                        if (x.cidpadrecaracteristica2 != "" && x.cidpadrecaracteristica2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(788), x.cidpadrecaracteristica2);
                        if (x.cidpadrecaracteristica3 != "" && x.cidpadrecaracteristica3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(838), x.cidpadrecaracteristica3);
                        if (x.cidvalorclasificacion1 != "" && x.cidvalorclasificacion1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(888), x.cidvalorclasificacion1);
                        if (x.cidvalorclasificacion2 != "" && x.cidvalorclasificacion2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(936), x.cidvalorclasificacion2);
                        if (x.cidvalorclasificacion3 != "" && x.cidvalorclasificacion3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(984), x.cidvalorclasificacion3);
                        if (x.cidvalorclasificacion4 != "" && x.cidvalorclasificacion4 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1032), x.cidvalorclasificacion4);
                        if (x.cidvalorclasificacion5 != "" && x.cidvalorclasificacion5 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1080), x.cidvalorclasificacion5);
                        if (x.cidvalorclasificacion6 != "" && x.cidvalorclasificacion6 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1128), x.cidvalorclasificacion6);
                        if (x.csegcontproducto1 != "" && x.csegcontproducto1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1176), x.csegcontproducto1);
                        if (x.csegcontproducto2 != "" && x.csegcontproducto2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1214), x.csegcontproducto2);
                        if (x.csegcontproducto3 != "" && x.csegcontproducto3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1252), x.csegcontproducto3);
                        if (x.ctextoextra1 != "" && x.ctextoextra1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1290), x.ctextoextra1);
                        if (x.ctextoextra2 != "" && x.ctextoextra2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1318), x.ctextoextra2);
                        if (x.ctextoextra3 != "" && x.ctextoextra3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1346), x.ctextoextra3);
                        if (x.cfechaextra != "" && x.cfechaextra != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1374), x.cfechaextra);
                        if (x.cimporteextra1 != "" && x.cimporteextra1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1400), x.cimporteextra1);
                        if (x.cimporteextra2 != "" && x.cimporteextra2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1432), x.cimporteextra2);
                        if (x.cimporteextra3 != "" && x.cimporteextra3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1464), x.cimporteextra3);
                        if (x.cimporteextra4 != "" && x.cimporteextra4 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1496), x.cimporteextra4);
                        if (x.cprecio1 != "" && x.cprecio1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1528), x.cprecio1);
                        if (x.cprecio2 != "" && x.cprecio2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1548), x.cprecio2);
                        if (x.cprecio3 != "" && x.cprecio3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1568), x.cprecio3);
                        if (x.cprecio4 != "" && x.cprecio4 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1588), x.cprecio4);
                        if (x.cprecio5 != "" && x.cprecio5 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1608), x.cprecio5);
                        if (x.cprecio6 != "" && x.cprecio6 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1628), x.cprecio6);
                        if (x.cprecio7 != "" && x.cprecio7 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1648), x.cprecio7);
                        if (x.cprecio8 != "" && x.cprecio8 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1668), x.cprecio8);
                        if (x.cprecio9 != "" && x.cprecio9 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1688), x.cprecio9);
                        if (x.cprecio10 != "" && x.cprecio10 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1708), x.cprecio10);
                        if (x.cbanunidades != "" && x.cbanunidades != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1730), x.cbanunidades);
                        if (x.cbancaracteristicas != "" && x.cbancaracteristicas != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1758), x.cbancaracteristicas);
                        if (x.cbanmetodocosteo != "" && x.cbanmetodocosteo != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1800), x.cbanmetodocosteo);
                        if (x.cbanmaxmin != "" && x.cbanmaxmin != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1836), x.cbanmaxmin);
                        if (x.cbanprecio != "" && x.cbanprecio != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1860), x.cbanprecio);
                        if (x.cbanimpuesto != "" && x.cbanimpuesto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1884), x.cbanimpuesto);
                        if (x.cbancodigobarra != "" && x.cbancodigobarra != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1912), x.cbancodigobarra);
                        if (x.cbancomponente != "" && x.cbancomponente != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1946), x.cbancomponente);
                        if (x.ctimestamp != "" && x.ctimestamp != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1978), x.ctimestamp);
                        if (x.cerrorcosto != "" && x.cerrorcosto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2002), x.cerrorcosto);
                        if (x.cfechaerrorcosto != "" && x.cfechaerrorcosto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2028), x.cfechaerrorcosto);
                        if (x.cpreciocalculado != "" && x.cpreciocalculado != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2064), x.cpreciocalculado);
                        if (x.cestadoprecio != "" && x.cestadoprecio != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2100), x.cestadoprecio);
                        if (x.cbanubicacion != "" && x.cbanubicacion != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2130), x.cbanubicacion);
                        if (x.cesexento != "" && x.cesexento != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2160), x.cesexento);
                        if (x.cexistencianegativa != "" && x.cexistencianegativa != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2182), x.cexistencianegativa);
                        if (x.ccostoext1 != "" && x.ccostoext1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2224), x.ccostoext1);
                        if (x.ccostoext2 != "" && x.ccostoext2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2248), x.ccostoext2);
                        if (x.ccostoext3 != "" && x.ccostoext3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2272), x.ccostoext3);
                        if (x.ccostoext4 != "" && x.ccostoext4 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2296), x.ccostoext4);
                        if (x.ccostoext5 != "" && x.ccostoext5 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2320), x.ccostoext5);
                        if (x.cfeccosex1 != "" && x.cfeccosex1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2344), x.cfeccosex1);
                        if (x.cfeccosex2 != "" && x.cfeccosex2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2368), x.cfeccosex2);
                        if (x.cfeccosex3 != "" && x.cfeccosex3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2392), x.cfeccosex3);
                        if (x.cfeccosex4 != "" && x.cfeccosex4 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2416), x.cfeccosex4);
                        if (x.cfeccosex5 != "" && x.cfeccosex5 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2440), x.cfeccosex5);
                        if (x.cmoncosex1 != "" && x.cmoncosex1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2464), x.cmoncosex1);
                        if (x.cmoncosex2 != "" && x.cmoncosex2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2488), x.cmoncosex2);
                        if (x.cmoncosex3 != "" && x.cmoncosex3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2512), x.cmoncosex3);
                        if (x.cmoncosex4 != "" && x.cmoncosex4 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2536), x.cmoncosex4);
                        if (x.cmoncosex5 != "" && x.cmoncosex5 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2560), x.cmoncosex5);
                        if (x.cbancosex != "" && x.cbancosex != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2584), x.cbancosex);
                        if (x.cescuotai2 != "" && x.cescuotai2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2606), x.cescuotai2);
                        if (x.cescuotai3 != "" && x.cescuotai3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2630), x.cescuotai3);
                        if (x.cidunidadcompra != "" && x.cidunidadcompra != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2654), x.cidunidadcompra);
                        if (x.cidunidadventa != "" && x.cidunidadventa != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2688), x.cidunidadventa);
                        if (x.csubtipo != "" && x.csubtipo != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2720), x.csubtipo);
                        if (x.ccodaltern != "" && x.ccodaltern != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2740), x.ccodaltern);
                        if (x.cnomaltern != "" && x.cnomaltern != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2764), x.cnomaltern);
                        if (x.cdesccorta != "" && x.cdesccorta != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2788), x.cdesccorta);
                        if (x.cidmoneda != "" && x.cidmoneda != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2812), x.cidmoneda);
                        if (x.cusabascu != "" && x.cusabascu != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2834), x.cusabascu);
                        if (x.ctipopaque != "" && x.ctipopaque != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2856), x.ctipopaque);
                        if (x.cprecselec != "" && x.cprecselec != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2880), x.cprecselec);
                        if (x.cdesglosai2 != "" && x.cdesglosai2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2904), x.cdesglosai2);
                        if (x.csegcontproducto4 != "" && x.csegcontproducto4 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2930), x.csegcontproducto4);
                        if (x.csegcontproducto5 != "" && x.csegcontproducto5 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2968), x.csegcontproducto5);
                        if (x.csegcontproducto6 != "" && x.csegcontproducto6 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(3006), x.csegcontproducto6);
                        if (x.csegcontproducto7 != "" && x.csegcontproducto7 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(3044), x.csegcontproducto7);
                        if (x.cctapred != "" && x.cctapred != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(3082), x.cctapred);
                        if (x.cnodescomp != "" && x.cnodescomp != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(3102), x.cnodescomp);
                        if (x.cidunixml != "" && x.cidunixml != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(3126), x.cidunixml);
                        if (x.cclavesat != "" && x.cclavesat != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(3148), x.cclavesat);
                        // This is the last field sent. A new property on the model is only written
                        // if a matching line with its own MessageTexts key is added to this list.
                        if (x.ccantidadfiscal != "" && x.ccantidadfiscal != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(3170), x.ccantidadfiscal);
                    }
                    // The save runs after the item has written its fields. Its code alone
                    // decides which entry is added, because each SetDatoProducto call above
                    // replaced ResultCode without it being read.
                    NativeMethods.ResultCode = NativeMethods.GuardaProducto();

                    // Any nonzero code from the save counts as a failure. The record is then
                    // reported with the system's own message rather than a local one.
                    if (NativeMethods.ResultCode != 0)
                    {
                        
                        // The message is looked up with the same code that the save returned. It
                        // has to be read before any other native call changes ResultCode.
                        StringBuilder errores = NativeMethods.GetErrorText(NativeMethods.ResultCode);

                        // On failure, valor holds the numeric code. On success it holds true, so
                        // readers of valor must check Kind before treating it as a number or a
                        // flag.
                        s.Add(new sku_5._error_model()
                        {
                            Kind = 1,
                            valor = NativeMethods.ResultCode,
                            mensaje = errores.ToString()
                        });

                    }
                    else
                    {
                        // The success entry carries a fixed text from MessageTexts rather than
                        // anything returned by the native side.
                        s.Add(new sku_5._error_model()
                        {
                            Kind = 0,
                            valor = true,
                            mensaje = Messages.MessageTexts.GetString(3204)
                        });
                    }
                }
                else
                {
                    // This branch handles a failure to open the record. Its message comes from the
                    // code InsertaProducto returned, and no fields were sent.
                    StringBuilder errores = NativeMethods.GetErrorText(NativeMethods.ResultCode);
                    s.Add(new sku_5._error_model()
                    {
                        Kind = 1,
                        valor = NativeMethods.ResultCode,
                        mensaje = errores.ToString()
                    });
                }
            }

            // The list holds one entry per item, success or failure, and none for empty input.
            return s;
        }
    } 
}
