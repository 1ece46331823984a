/*
 * Holds one product record as a flat set of public text properties with no constructor, methods,
 * validation or conversion. Every value starts as null and stays whatever the calling code
 * assigns, so reading, parsing and checking these values happens outside this class.
 */
using System.Runtime.CompilerServices;

namespace sku_5{
    /// <summary>
    /// Each property has a public getter and setter, so any holder of an instance can change any
    /// field at any time. The class adds no equality logic, so two instances with the same values
    /// still compare unequal by reference.
    /// </summary>
    public class _producto_model{

                /// <summary>
                /// Every property in the class is declared as string, so values of any kind are
                /// kept as text. Converting a value to a number, a date or a flag means parsing it
                /// in calling code and deciding there what happens on null, empty or badly formed
                /// text.
                /// </summary>
                public string cidproducto{ get; set; }
                public string ccodigoproducto{ get; set; }
                public string cnombreproducto{ get; set; }
                public string ctipoproducto{ get; set; }
                public string cfechaaltaproducto{ get; set; }
                public string ccontrolexistencia{ get; set; }
                public string cidfotoproducto{ get; set; }
                public string cdescripcionproducto{ get; set; }
                public string cmetodocosteo{ get; set; }
                public string cpesoproducto{ get; set; }
                public string ccomventaexcepproducto{ get; set; }
                public string ccomcobroexcepproducto{ get; set; }
                public string ccostoestandar{ get; set; }
                public string cmargenutilidad{ get; set; }
                public string cstatusproducto{ get; set; }
                public string cidunidadbase{ get; set; }
                public string cidunidadnoconvertible{ get; set; }
                public string cfechabaja{ get; set; }
                /// <summary>
                /// The three numbered impuesto properties are independent slots of the same type.
                /// Nothing here requires them to be filled in order or all together.
                /// </summary>
                public string cimpuesto1{ get; set; }
                public string cimpuesto2{ get; set; }
                public string cimpuesto3{ get; set; }
                public string cretencion1{ get; set; }
                public string cretencion2{ get; set; }
                public string cidpadrecaracteristica1{ get; set; }
                public string cidpadrecaracteristica2{ get; set; }
                public string cidpadrecaracteristica3{ get; set; }
                /// <summary>
                /// The six numbered clasificacion properties are separate fields. The class keeps
                /// no count of them and no collection over them, so code that loops over the slots
                /// must name each one.
                /// </summary>
                public string cidvalorclasificacion1{ get; set; }
                public string cidvalorclasificacion2{ get; set; }
                public string cidvalorclasificacion3{ get; set; }
                public string cidvalorclasificacion4{ get; set; }
                public string cidvalorclasificacion5{ get; set; }
                public string cidvalorclasificacion6{ get; set; }
                /// <summary>
                /// This numbered series runs from 1 to 3 here and continues with 4 to 7 further
                /// down. Code that handles all seven must reach both groups.
                /// </summary>
                public string csegcontproducto1{ get; set; }
                public string csegcontproducto2{ get; set; }
                public string csegcontproducto3{ get; set; }
                public string ctextoextra1{ get; set; }
                public string ctextoextra2{ get; set; }
                public string ctextoextra3{ get; set; }
                public string cfechaextra{ get; set; }
                public string cimporteextra1{ get; set; }
                public string cimporteextra2{ get; set; }
                public string cimporteextra3{ get; set; }
                public string cimporteextra4{ get; set; }
                /// <summary>
                /// The ten precio properties are ten separate strings with no indexer. Picking a
                /// price by a number means mapping that number to a property name in calling code.
                /// </summary>
                public string cprecio1{ get; set; }
                public string cprecio2{ get; set; }
                public string cprecio3{ get; set; }
                public string cprecio4{ get; set; }
                public string cprecio5{ get; set; }
                public string cprecio6{ get; set; }
                public string cprecio7{ get; set; }
                public string cprecio8{ get; set; }
                public string cprecio9{ get; set; }
                public string cprecio10{ get; set; }
                public string cbanunidades{ get; set; }
                public string cbancaracteristicas{ get; set; }
                public string cbanmetodocosteo{ get; set; }
                public string cbanmaxmin{ get; set; }
                public string cbanprecio{ get; set; }
                public string cbanimpuesto{ get; set; }
                public string cbancodigobarra{ get; set; }
                public string cbancomponente{ get; set; }
                public string ctimestamp{ get; set; }
                public string cerrorcosto{ get; set; }
                public string cfechaerrorcosto{ get; set; }
                public string cpreciocalculado{ get; set; }
                public string cestadoprecio{ get; set; }
                public string cbanubicacion{ get; set; }
                public string cesexento{ get; set; }
                public string cexistencianegativa{ get; set; }
                /// <summary>
                /// The costoext, feccosex and moncosex series each run from 1 to 5 with matching
                /// suffixes. The class does not link a cost to the entry with the same number in
                /// the other two series, so any such pairing belongs to the calling code.
                /// </summary>
                public string ccostoext1{ get; set; }
                public string ccostoext2{ get; set; }
                public string ccostoext3{ get; set; }
                public string ccostoext4{ get; set; }
                public string ccostoext5{ get; set; }
                public string cfeccosex1{ get; set; }
                public string cfeccosex2{ get; set; }
                public string cfeccosex3{ get; set; }
                public string cfeccosex4{ get; set; }
                public string cfeccosex5{ get; set; }
                public string cmoncosex1{ get; set; }
                public string cmoncosex2{ get; set; }
                public string cmoncosex3{ get; set; }
                public string cmoncosex4{ get; set; }
                public string cmoncosex5{ get; set; }
                public string cbancosex{ get; set; }
                public string cescuotai2{ get; set; }
                public string cescuotai3{ get; set; }
                public string cidunidadcompra{ get; set; }
                public string cidunidadventa{ get; set; }
                public string csubtipo{ get; set; }
                public string ccodaltern{ get; set; }
                public string cnomaltern{ get; set; }
                public string cdesccorta{ get; set; }
                public string cidmoneda{ get; set; }
                public string cusabascu{ get; set; }
                public string ctipopaque{ get; set; }
                public string cprecselec{ get; set; }
                public string cdesglosai2{ get; set; }
                /// <summary>
                /// These continue the segcontproducto series begun earlier at 1 to 3.
                /// </summary>
                public string csegcontproducto4{ get; set; }
                public string csegcontproducto5{ get; set; }
                public string csegcontproducto6{ get; set; }
                public string csegcontproducto7{ get; set; }
                public string cctapred{ get; set; }
                public string cnodescomp{ get; set; }
                public string cidunixml{ get; set; }
                public string cclavesat{ get; set; }
                /// <summary>
                /// The last property is, like the rest, a plain text slot with no default value.
                /// </summary>
                public string ccantidadfiscal{ get; set; }
    }
}
