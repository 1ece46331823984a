/*
 * Writes a list of product records into a native system and returns one status entry per record.
 * For each item, InsertaProducto opens a record, SetDatoProducto is called once for every
 * non-empty string property, each paired with a text from Messages.MessageTexts, and
 * GuardaProducto saves the record. Every native call stores its code in the static
 * NativeMethods.ResultCode. Each later step runs only while that code is 0, so the calls must stay
 * in this order. A nonzero code is turned into text by GetErrorText and reported with it; a zero
 * code after saving yields a success entry.
 */
using Conecta.Native;
using System.Collections.Generic;
using System.Text;

namespace Conecta.Products
{
    /// <summary>
    /// Holds no fields of its own. The only state the method depends on is the static
    /// NativeMethods.ResultCode, which every native call here overwrites and the next step reads.
    /// The value each check sees is therefore whatever the native call just before it left there,
    /// so no other native call may be placed between a call and the check that follows it.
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
            // Entries are appended in input order and each item adds exactly one, from exactly one
            // of three places, so s[i] reports on o[i]. Example: three items where the second has
            // a property rejected give a Kind 0 entry, then a Kind 1 entry carrying that
            // property's code and message, then another Kind 0 entry. The list is built fresh on
            // each call and handed to the caller.
            List<sku_5._error_model> s = new List<sku_5._error_model>();
            // Each item opens, fills and saves a record of its own; with no items nothing is
            // created or saved in the native system.
            foreach (var x in o)
            {
                // The item's record is opened here and saved after its fields, so each item gets
                // one result entry.
                NativeMethods.ResultCode = NativeMethods.InsertaProducto();

                // ResultCode is overwritten by InsertaProducto at the start of every item, so a
                // failure left over from the previous item never blocks this one. A nonzero code
                // here skips every property, the save and all reads of the item's properties, and
                // goes straight to the failure entry at the end of the loop.
                if (NativeMethods.ResultCode == 0)
                {
                    // The fields are sent in the order they are listed. With every value a string,
                    // the native side receives its text as given and converts it, so values such
                    // as dates or amounts must already be in the form it accepts. A field it
                    // rejects keeps its code in ResultCode and no later field is sent.
                    {
                        // Each field is sent only when it is neither null nor empty. A blank field
                        // leaves the record's existing value in place.
                        if (NativeMethods.ResultCode == 0 && x.ccodigoproducto != "" && x.ccodigoproducto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(0), x.ccodigoproducto);
                        // Each condition tests ResultCode before the property, so after a
                        // rejection the && short-circuits: the remaining properties are not read
                        // and SetDatoProducto is not called. Otherwise the assignment replaces
                        // ResultCode with this call's code, which is what the next line tests.
                        if (NativeMethods.ResultCode == 0 && x.cnombreproducto != "" && x.cnombreproducto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(34), x.cnombreproducto);
                        // The two comparisons together skip only null and "". A value made of
                        // spaces, such as " ", passes both and is sent as it stands. Nothing is
                        // trimmed here, so leading or trailing blanks reach the native side
                        // unchanged.
                        if (NativeMethods.ResultCode == 0 && x.ctipoproducto != "" && x.ctipoproducto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(68), x.ctipoproducto);
                        if (NativeMethods.ResultCode == 0 && x.cfechaaltaproducto != "" && x.cfechaaltaproducto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(98), x.cfechaaltaproducto);
                        // Example: if the item's earlier non-empty properties are accepted and
                        // this call returns a nonzero code, every property below is skipped and
                        // GuardaProducto is not called. The entry for this item then carries this
                        // call's code and the text that GetErrorText gives for it.
                        if (NativeMethods.ResultCode == 0 && x.ccontrolexistencia != "" && x.ccontrolexistencia != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(138), x.ccontrolexistencia);
                        // The number passed to GetString differs on every line and is bound to the
                        // property beside it. Adding a property means adding a line with its own
                        // lookup value. Reusing another line's value would send the new property
                        // under the same text as the old one.
                        if (NativeMethods.ResultCode == 0 && x.cidfotoproducto != "" && x.cidfotoproducto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(178), x.cidfotoproducto);
                        if (NativeMethods.ResultCode == 0 && x.cdescripcionproducto != "" && x.cdescripcionproducto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(212), x.cdescripcionproducto);
                        if (NativeMethods.ResultCode == 0 && x.cmetodocosteo != "" && x.cmetodocosteo != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(256), x.cmetodocosteo);
                        // The model's properties are strings and are sent without any parsing
                        // here, so a value such as "1,5" or "abc" is not checked on this side.
                        // Whether it is accepted shows up only as the code this call returns.
                        if (NativeMethods.ResultCode == 0 && x.cpesoproducto != "" && x.cpesoproducto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(286), x.cpesoproducto);
                        if (NativeMethods.ResultCode == 0 && x.ccomventaexcepproducto != "" && x.ccomventaexcepproducto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(316), x.ccomventaexcepproducto);
                        if (NativeMethods.ResultCode == 0 && x.ccomcobroexcepproducto != "" && x.ccomcobroexcepproducto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(364), x.ccomcobroexcepproducto);
                        // A property that was set to an empty string cannot be told apart from one
                        // that was never set: both skip the call. An empty string therefore cannot
                        // be used to send an empty value.
                        if (NativeMethods.ResultCode == 0 && x.ccostoestandar != "" && x.ccostoestandar != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(412), x.ccostoestandar);
                        if (NativeMethods.ResultCode == 0 && x.cmargenutilidad != "" && x.cmargenutilidad != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(444), x.cmargenutilidad);
                        if (NativeMethods.ResultCode == 0 && x.cstatusproducto != "" && x.cstatusproducto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(478), x.cstatusproducto);
                        if (NativeMethods.ResultCode == 0 && x.cidunidadbase != "" && x.cidunidadbase != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(512), x.cidunidadbase);
                        if (NativeMethods.ResultCode == 0 && x.cidunidadnoconvertible != "" && x.cidunidadnoconvertible != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(542), x.cidunidadnoconvertible);
                        if (NativeMethods.ResultCode == 0 && x.cfechabaja != "" && x.cfechabaja != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(590), x.cfechabaja);
                        // Numbered series such as these are sent in ascending order, each under
                        // its own lookup text. A gap in a series only drops the middle call: with
                        // cimpuesto2 empty and cimpuesto1 and cimpuesto3 set, two calls are made.
                        if (NativeMethods.ResultCode == 0 && x.cimpuesto1 != "" && x.cimpuesto1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(614), x.cimpuesto1);
                        if (NativeMethods.ResultCode == 0 && x.cimpuesto2 != "" && x.cimpuesto2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(638), x.cimpuesto2);
                        if (NativeMethods.ResultCode == 0 && x.cimpuesto3 != "" && x.cimpuesto3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(662), x.cimpuesto3);
                        if (NativeMethods.ResultCode == 0 && x.cretencion1 != "" && x.cretencion1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(686), x.cretencion1);
                        if (NativeMethods.ResultCode == 0 && x.cretencion2 != "" && x.cretencion2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(712), x.cretencion2);
                        if (NativeMethods.ResultCode == 0 && x.cidpadrecaracteristica1 != "" && x.cidpadrecaracteristica1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(738), x.cidpadrecaracteristica1);
                        if (NativeMethods.ResultCode == 0 && x.cidpadrecaracteristica2 != "" && x.cidpadrecaracteristica2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(788), x.cidpadrecaracteristica2);
                        if (NativeMethods.ResultCode == 0 && x.cidpadrecaracteristica3 != "" && x.cidpadrecaracteristica3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(838), x.cidpadrecaracteristica3);
                        // The six cidvalorclasificacion properties follow the same pattern. With
                        // all six empty, none of these calls run and control moves on to the next
                        // property with ResultCode still 0.
                        if (NativeMethods.ResultCode == 0 && x.cidvalorclasificacion1 != "" && x.cidvalorclasificacion1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(888), x.cidvalorclasificacion1);
                        if (NativeMethods.ResultCode == 0 && x.cidvalorclasificacion2 != "" && x.cidvalorclasificacion2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(936), x.cidvalorclasificacion2);
                        if (NativeMethods.ResultCode == 0 && x.cidvalorclasificacion3 != "" && x.cidvalorclasificacion3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(984), x.cidvalorclasificacion3);
                        if (NativeMethods.ResultCode == 0 && x.cidvalorclasificacion4 != "" && x.cidvalorclasificacion4 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1032), x.cidvalorclasificacion4);
                        if (NativeMethods.ResultCode == 0 && x.cidvalorclasificacion5 != "" && x.cidvalorclasificacion5 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1080), x.cidvalorclasificacion5);
                        if (NativeMethods.ResultCode == 0 && x.cidvalorclasificacion6 != "" && x.cidvalorclasificacion6 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1128), x.cidvalorclasificacion6);
                        if (NativeMethods.ResultCode == 0 && x.csegcontproducto1 != "" && x.csegcontproducto1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1176), x.csegcontproducto1);
                        if (NativeMethods.ResultCode == 0 && x.csegcontproducto2 != "" && x.csegcontproducto2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1214), x.csegcontproducto2);
                        if (NativeMethods.ResultCode == 0 && x.csegcontproducto3 != "" && x.csegcontproducto3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1252), x.csegcontproducto3);
                        if (NativeMethods.ResultCode == 0 && x.ctextoextra1 != "" && x.ctextoextra1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1290), x.ctextoextra1);
                        if (NativeMethods.ResultCode == 0 && x.ctextoextra2 != "" && x.ctextoextra2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1318), x.ctextoextra2);
                        if (NativeMethods.ResultCode == 0 && x.ctextoextra3 != "" && x.ctextoextra3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1346), x.ctextoextra3);
                        if (NativeMethods.ResultCode == 0 && x.cfechaextra != "" && x.cfechaextra != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1374), x.cfechaextra);
                        if (NativeMethods.ResultCode == 0 && x.cimporteextra1 != "" && x.cimporteextra1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1400), x.cimporteextra1);
                        if (NativeMethods.ResultCode == 0 && x.cimporteextra2 != "" && x.cimporteextra2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1432), x.cimporteextra2);
                        if (NativeMethods.ResultCode == 0 && x.cimporteextra3 != "" && x.cimporteextra3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1464), x.cimporteextra3);
                        if (NativeMethods.ResultCode == 0 && x.cimporteextra4 != "" && x.cimporteextra4 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1496), x.cimporteextra4);
                        // Example for the cprecio series: with cprecio1 = "10", cprecio2 = "" and
                        // cprecio3 = "12", two calls are made, for the first and the third. If the
                        // first returns nonzero, cprecio3 is never sent.
                        if (NativeMethods.ResultCode == 0 && x.cprecio1 != "" && x.cprecio1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1528), x.cprecio1);
                        if (NativeMethods.ResultCode == 0 && x.cprecio2 != "" && x.cprecio2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1548), x.cprecio2);
                        if (NativeMethods.ResultCode == 0 && x.cprecio3 != "" && x.cprecio3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1568), x.cprecio3);
                        if (NativeMethods.ResultCode == 0 && x.cprecio4 != "" && x.cprecio4 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1588), x.cprecio4);
                        if (NativeMethods.ResultCode == 0 && x.cprecio5 != "" && x.cprecio5 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1608), x.cprecio5);
                        if (NativeMethods.ResultCode == 0 && x.cprecio6 != "" && x.cprecio6 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1628), x.cprecio6);
                        if (NativeMethods.ResultCode == 0 && x.cprecio7 != "" && x.cprecio7 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1648), x.cprecio7);
                        if (NativeMethods.ResultCode == 0 && x.cprecio8 != "" && x.cprecio8 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1668), x.cprecio8);
                        if (NativeMethods.ResultCode == 0 && x.cprecio9 != "" && x.cprecio9 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1688), x.cprecio9);
                        if (NativeMethods.ResultCode == 0 && x.cprecio10 != "" && x.cprecio10 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1708), x.cprecio10);
                        // The cban properties are strings like every other property here, so
                        // whatever text the caller put in them is sent. No conversion to a flag or
                        // number happens on this side.
                        if (NativeMethods.ResultCode == 0 && x.cbanunidades != "" && x.cbanunidades != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1730), x.cbanunidades);
                        if (NativeMethods.ResultCode == 0 && x.cbancaracteristicas != "" && x.cbancaracteristicas != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1758), x.cbancaracteristicas);
                        if (NativeMethods.ResultCode == 0 && x.cbanmetodocosteo != "" && x.cbanmetodocosteo != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1800), x.cbanmetodocosteo);
                        if (NativeMethods.ResultCode == 0 && x.cbanmaxmin != "" && x.cbanmaxmin != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1836), x.cbanmaxmin);
                        if (NativeMethods.ResultCode == 0 && x.cbanprecio != "" && x.cbanprecio != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1860), x.cbanprecio);
                        if (NativeMethods.ResultCode == 0 && x.cbanimpuesto != "" && x.cbanimpuesto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1884), x.cbanimpuesto);
                        if (NativeMethods.ResultCode == 0 && x.cbancodigobarra != "" && x.cbancodigobarra != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1912), x.cbancodigobarra);
                        if (NativeMethods.ResultCode == 0 && x.cbancomponente != "" && x.cbancomponente != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1946), x.cbancomponente);
                        // ctimestamp is passed through from the model like the other properties;
                        // this code neither generates nor changes it.
                        if (NativeMethods.ResultCode == 0 && x.ctimestamp != "" && x.ctimestamp != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(1978), x.ctimestamp);
                        if (NativeMethods.ResultCode == 0 && x.cerrorcosto != "" && x.cerrorcosto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2002), x.cerrorcosto);
                        if (NativeMethods.ResultCode == 0 && x.cfechaerrorcosto != "" && x.cfechaerrorcosto != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2028), x.cfechaerrorcosto);
                        if (NativeMethods.ResultCode == 0 && x.cpreciocalculado != "" && x.cpreciocalculado != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2064), x.cpreciocalculado);
                        if (NativeMethods.ResultCode == 0 && x.cestadoprecio != "" && x.cestadoprecio != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2100), x.cestadoprecio);
                        if (NativeMethods.ResultCode == 0 && x.cbanubicacion != "" && x.cbanubicacion != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2130), x.cbanubicacion);
                        if (NativeMethods.ResultCode == 0 && x.cesexento != "" && x.cesexento != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2160), x.cesexento);
                        if (NativeMethods.ResultCode == 0 && x.cexistencianegativa != "" && x.cexistencianegativa != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2182), x.cexistencianegativa);
                        // The ccostoext, cfeccosex and cmoncosex series are sent as three separate
                        // runs of five, with all of one series sent before the next. A rejection
                        // in the first run therefore stops the other two as well.
                        if (NativeMethods.ResultCode == 0 && x.ccostoext1 != "" && x.ccostoext1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2224), x.ccostoext1);
                        if (NativeMethods.ResultCode == 0 && x.ccostoext2 != "" && x.ccostoext2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2248), x.ccostoext2);
                        if (NativeMethods.ResultCode == 0 && x.ccostoext3 != "" && x.ccostoext3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2272), x.ccostoext3);
                        if (NativeMethods.ResultCode == 0 && x.ccostoext4 != "" && x.ccostoext4 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2296), x.ccostoext4);
                        if (NativeMethods.ResultCode == 0 && x.ccostoext5 != "" && x.ccostoext5 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2320), x.ccostoext5);
                        if (NativeMethods.ResultCode == 0 && x.cfeccosex1 != "" && x.cfeccosex1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2344), x.cfeccosex1);
                        if (NativeMethods.ResultCode == 0 && x.cfeccosex2 != "" && x.cfeccosex2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2368), x.cfeccosex2);
                        if (NativeMethods.ResultCode == 0 && x.cfeccosex3 != "" && x.cfeccosex3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2392), x.cfeccosex3);
                        if (NativeMethods.ResultCode == 0 && x.cfeccosex4 != "" && x.cfeccosex4 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2416), x.cfeccosex4);
                        if (NativeMethods.ResultCode == 0 && x.cfeccosex5 != "" && x.cfeccosex5 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2440), x.cfeccosex5);
                        if (NativeMethods.ResultCode == 0 && x.cmoncosex1 != "" && x.cmoncosex1 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2464), x.cmoncosex1);
                        if (NativeMethods.ResultCode == 0 && x.cmoncosex2 != "" && x.cmoncosex2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2488), x.cmoncosex2);
                        if (NativeMethods.ResultCode == 0 && x.cmoncosex3 != "" && x.cmoncosex3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2512), x.cmoncosex3);
                        if (NativeMethods.ResultCode == 0 && x.cmoncosex4 != "" && x.cmoncosex4 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2536), x.cmoncosex4);
                        if (NativeMethods.ResultCode == 0 && x.cmoncosex5 != "" && x.cmoncosex5 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2560), x.cmoncosex5);
                        if (NativeMethods.ResultCode == 0 && x.cbancosex != "" && x.cbancosex != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2584), x.cbancosex);
                        if (NativeMethods.ResultCode == 0 && x.cescuotai2 != "" && x.cescuotai2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2606), x.cescuotai2);
                        if (NativeMethods.ResultCode == 0 && x.cescuotai3 != "" && x.cescuotai3 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2630), x.cescuotai3);
                        if (NativeMethods.ResultCode == 0 && x.cidunidadcompra != "" && x.cidunidadcompra != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2654), x.cidunidadcompra);
                        if (NativeMethods.ResultCode == 0 && x.cidunidadventa != "" && x.cidunidadventa != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2688), x.cidunidadventa);
                        if (NativeMethods.ResultCode == 0 && x.csubtipo != "" && x.csubtipo != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2720), x.csubtipo);
                        if (NativeMethods.ResultCode == 0 && x.ccodaltern != "" && x.ccodaltern != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2740), x.ccodaltern);
                        if (NativeMethods.ResultCode == 0 && x.cnomaltern != "" && x.cnomaltern != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2764), x.cnomaltern);
                        if (NativeMethods.ResultCode == 0 && x.cdesccorta != "" && x.cdesccorta != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2788), x.cdesccorta);
                        if (NativeMethods.ResultCode == 0 && x.cidmoneda != "" && x.cidmoneda != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2812), x.cidmoneda);
                        if (NativeMethods.ResultCode == 0 && x.cusabascu != "" && x.cusabascu != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2834), x.cusabascu);
                        if (NativeMethods.ResultCode == 0 && x.ctipopaque != "" && x.ctipopaque != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2856), x.ctipopaque);
                        if (NativeMethods.ResultCode == 0 && x.cprecselec != "" && x.cprecselec != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2880), x.cprecselec);
                        if (NativeMethods.ResultCode == 0 && x.cdesglosai2 != "" && x.cdesglosai2 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2904), x.cdesglosai2);
                        // csegcontproducto4 to 7 are sent here, well after csegcontproducto1 to 3
                        // near the top. Within that series the call order follows the lines, not
                        // the numbers.
                        if (NativeMethods.ResultCode == 0 && x.csegcontproducto4 != "" && x.csegcontproducto4 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2930), x.csegcontproducto4);
                        if (NativeMethods.ResultCode == 0 && x.csegcontproducto5 != "" && x.csegcontproducto5 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(2968), x.csegcontproducto5);
                        if (NativeMethods.ResultCode == 0 && x.csegcontproducto6 != "" && x.csegcontproducto6 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(3006), x.csegcontproducto6);
                        if (NativeMethods.ResultCode == 0 && x.csegcontproducto7 != "" && x.csegcontproducto7 != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(3044), x.csegcontproducto7);
                        if (NativeMethods.ResultCode == 0 && x.cctapred != "" && x.cctapred != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(3082), x.cctapred);
                        if (NativeMethods.ResultCode == 0 && x.cnodescomp != "" && x.cnodescomp != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(3102), x.cnodescomp);
                        if (NativeMethods.ResultCode == 0 && x.cidunixml != "" && x.cidunixml != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(3126), x.cidunixml);
                        // Lookup values grow down the list, from 0 on the first property to 3170
                        // on the last, and 3204 is used for the success text. No two calls in this
                        // method share a lookup value.
                        if (NativeMethods.ResultCode == 0 && x.cclavesat != "" && x.cclavesat != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(3148), x.cclavesat);
                        // This is the last property sent. A new property belongs above the save so
                        // that it stays behind the same ResultCode guard. Placed after the save,
                        // it would run after GuardaProducto and be guarded by the save's code
                        // instead.
                        if (NativeMethods.ResultCode == 0 && x.ccantidadfiscal != "" && x.ccantidadfiscal != null) NativeMethods.ResultCode = NativeMethods.SetDatoProducto(Messages.MessageTexts.GetString(3170), x.ccantidadfiscal);
                    }
                    // The save runs only when every field was accepted. Its code, or the code of
                    // the rejected field, decides which entry is added.
                    if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.GuardaProducto();

                    // Any nonzero code from a field or the save counts as a failure. The record is then
                    // reported with the system's own message rather than a local one.
                    if (NativeMethods.ResultCode != 0)
                    {
                        
                        // The message is looked up with the same code that the field or the save
                        // returned. It has to be read before any other native call changes
                        // ResultCode.
                        StringBuilder errores = NativeMethods.GetErrorText(NativeMethods.ResultCode);

                        // Failure entries store the numeric code in valor, while success entries
                        // store true, so valor must be read according to Kind. mensaje is copied
                        // out of the StringBuilder here, so the entry keeps plain text.
                        s.Add(new sku_5._error_model()
                        {
                            Kind = 1,
                            valor = NativeMethods.ResultCode,
                            mensaje = errores.ToString()
                        });

                    }
                    else
                    {
                        // The success text comes from a fixed Messages.MessageTexts lookup and is
                        // the same for every saved item. Nothing from the item itself goes into
                        // the entry, so callers match an entry to its input by position.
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
                    // Reached only when InsertaProducto itself returned nonzero. No property of
                    // the item has been read, and nothing was sent or saved for it. The text is
                    // looked up with the insert's code, which is still in ResultCode.
                    StringBuilder errores = NativeMethods.GetErrorText(NativeMethods.ResultCode);
                    // Same shape as the failure entry after the save, so a caller cannot tell from
                    // the entry alone whether opening, a property or saving failed; only valor and
                    // mensaje differ. The loop then goes on to the next item, whose
                    // InsertaProducto call replaces the code.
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
