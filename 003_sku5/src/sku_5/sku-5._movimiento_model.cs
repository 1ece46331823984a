/*
 * Holds the values of one movement as a plain data object. Each private field is hidden from the
 * debugger's variable views by DebuggerBrowsable(Never), so the value shows there only through its
 * public property. Every property reads and writes its field directly with no checks or
 * conversion. Only the consecutive number and the unit, price and cost values are numeric; all
 * other values, the cimpuesto, cretencion, cdescuento and cimporteextra ones included, are kept as
 * text exactly as set, and with no constructor numbers start at 0 and strings at null.
 */
using System.Diagnostics;

namespace sku_5
{
    public class _movimiento_model
    {
        /// <summary>
        /// Consecutivo del movimiento.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _consecutivo;

        /// <summary>
        /// Unidades del movimiento.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _unidades;

        /// <summary>
        /// Precio del movimiento.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _precio;

        /// <summary>
        /// Costo del movimiento
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _costo;

        /// <summary>
        /// Código del producto o servicio.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _codProdSer;

        /// <summary>
        /// Código del almacén.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _codAlmacen;

        /// <summary>
        /// Referencia o código del documento que genera el movimiento.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _referencia;

        /// <summary>
        /// Backs aCodClasificacion; like the other string fields without a summary, it stays null
        /// until its property is set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _codClasificacion;

        /// <summary>
        /// First of three free-text fields backing aTextoExtra1 to aTextoExtra3; each is
        /// independent and no length is enforced here.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _textoExtra1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _textoExtra2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _textoExtra3;

        /// <summary>
        /// Each _impuestoN field is paired with a _porcentajeImpuestoN field for N from 1 to 3, and
        /// both are strings, so any numeric parsing has to happen wherever they are read.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _impuesto1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _porcentajeImpuesto1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _impuesto2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _porcentajeImpuesto2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _impuesto3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _porcentajeImpuesto3;

        /// <summary>
        /// Two retencion pairs follow the same layout as the impuesto pairs: a value string and its
        /// porcentaje string, neither validated.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _retencion1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _porcentajeRetencion1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _retencion2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _porcentajeRetencion2;

        /// <summary>
        /// Five descuento pairs, numbered 1 to 5, use the same value-and-porcentaje layout with
        /// strings on both sides.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _descuento1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _porcentajeDescuento1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _descuento2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _porcentajeDescuento2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _descuento3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _porcentajeDescuento3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _descuento4;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _porcentajeDescuento4;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _descuento5;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _porcentajeDescuento5;

        /// <summary>
        /// Separate from _referencia, so the two may hold different text at the same time.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _creferencia;

        /// <summary>
        /// Four _importeExtra fields back cimporteextra1 to cimporteextra4; they are strings even
        /// though _unidades, _precio and _costo are doubles.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _importeExtra1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _importeExtra2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _importeExtra3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _importeExtra4;

        /// <summary>
        /// Distinct from the int _consecutivo; this one is text and nothing here keeps the two in
        /// agreement.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _numeroMovimiento;

        /// <summary>
        /// _afectaExistencia, _afectadoSaldos, _afectadoInventario and _movtoOculto are strings
        /// rather than bool, so an unset one is null instead of false and any text may be stored.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _afectaExistencia;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _afectadoSaldos;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _afectadoInventario;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _movtoOculto;

        /// <summary>
        /// Stored as text like the fields around it; its property cidmovtoowner adds no conversion.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _idMovtoOwner;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _tipoTraspaso;

        /// <summary>
        /// Backs moventrada, the only property below without an a or c prefix.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _movEntrada;

        /// <summary>
        /// Consecutivo del movimiento.
        /// </summary>
        public int aConsecutivo
        {
            // Getter and setter pass the value straight through; any int, including 0 and
            // negatives, is accepted.
            get { return _consecutivo; }
            set { _consecutivo = value; }
        }

        /// <summary>
        /// Unidades del movimiento.
        /// </summary>
        public double aUnidades
        {
            // Any double is stored as given, including negative values, NaN and infinity, and no
            // rounding is applied.
            get { return _unidades; }
            set { _unidades = value; }
        }

        /// <summary>
        /// Precio del movimiento.
        /// </summary>
        public double aPrecio
        {
            // aPrecio and aCosto are stored independently; nothing here derives either one from
            // the other or from aUnidades.
            get { return _precio; }
            set { _precio = value; }
        }

        /// <summary>
        /// Costo del movimiento
        /// </summary>
        public double aCosto
        {
            get { return _costo; }
            set { _costo = value; }
        }

        /// <summary>
        /// Código del producto o servicio.
        /// </summary>
        public string aCodProdSer
        {
            // A null or empty code is accepted; nothing here checks that the product or service
            // exists.
            get { return _codProdSer; }
            set { _codProdSer = value; }
        }

        /// <summary>
        /// Código del almacén.
        /// </summary>
        public string aCodAlmacen
        {
            // No format check is made, so any text, null included, is stored.
            get { return _codAlmacen; }
            set { _codAlmacen = value; }
        }

        /// <summary>
        /// Referencia o código del documento que genera el movimiento.
        /// </summary>
        public string aReferencia
        {
            // aReferencia and creferencia are backed by different fields, so setting one leaves
            // the other untouched.
            get { return _referencia; }
            set { _referencia = value; }
        }

        /// <summary>
        /// Properties from here on have no summary; each maps one to one onto the private field of
        /// matching name, with no extra logic.
        /// </summary>
        public string aCodClasificacion
        {
            get { return _codClasificacion; }
            set { _codClasificacion = value; }
        }

        public string aTextoExtra1
        {
            get { return _textoExtra1; }
            set { _textoExtra1 = value; }
        }

        public string aTextoExtra2
        {
            get { return _textoExtra2; }
            set { _textoExtra2 = value; }
        }

        public string aTextoExtra3
        {
            get { return _textoExtra3; }
            set { _textoExtra3 = value; }
        }

        /// <summary>
        /// From here the names switch to a lowercase c prefix; C# member names are case-sensitive,
        /// so these must be written exactly as declared wherever they are referenced.
        /// </summary>
        public string cimpuesto1
        {
            get { return _impuesto1; }
            set { _impuesto1 = value; }
        }

        /// <summary>
        /// The porcentaje value comes back as the same string it was given, with no parsing or
        /// range check, so "16" and "0.16" are both stored unchanged.
        /// </summary>
        public string cporcentajeimpuesto1
        {
            get { return _porcentajeImpuesto1; }
            set { _porcentajeImpuesto1 = value; }
        }

        public string cimpuesto2
        {
            get { return _impuesto2; }
            set { _impuesto2 = value; }
        }

        public string cporcentajeimpuesto2
        {
            get { return _porcentajeImpuesto2; }
            set { _porcentajeImpuesto2 = value; }
        }

        public string cimpuesto3
        {
            get { return _impuesto3; }
            set { _impuesto3 = value; }
        }

        public string cporcentajeimpuesto3
        {
            get { return _porcentajeImpuesto3; }
            set { _porcentajeImpuesto3 = value; }
        }

        public string cretencion1
        {
            get { return _retencion1; }
            set { _retencion1 = value; }
        }

        public string cporcentajeretencion1
        {
            get { return _porcentajeRetencion1; }
            set { _porcentajeRetencion1 = value; }
        }

        public string cretencion2
        {
            get { return _retencion2; }
            set { _retencion2 = value; }
        }

        public string cporcentajeretencion2
        {
            get { return _porcentajeRetencion2; }
            set { _porcentajeRetencion2 = value; }
        }

        /// <summary>
        /// cdescuentoN and cporcentajedescuentoN for N from 1 to 5 are independent; setting one
        /// does not clear or recompute its partner.
        /// </summary>
        public string cdescuento1
        {
            get { return _descuento1; }
            set { _descuento1 = value; }
        }

        public string cporcentajedescuento1
        {
            get { return _porcentajeDescuento1; }
            set { _porcentajeDescuento1 = value; }
        }

        public string cdescuento2
        {
            get { return _descuento2; }
            set { _descuento2 = value; }
        }

        public string cporcentajedescuento2
        {
            get { return _porcentajeDescuento2; }
            set { _porcentajeDescuento2 = value; }
        }

        public string cdescuento3
        {
            get { return _descuento3; }
            set { _descuento3 = value; }
        }

        public string cporcentajedescuento3
        {
            get { return _porcentajeDescuento3; }
            set { _porcentajeDescuento3 = value; }
        }

        public string cdescuento4
        {
            get { return _descuento4; }
            set { _descuento4 = value; }
        }

        public string cporcentajedescuento4
        {
            get { return _porcentajeDescuento4; }
            set { _porcentajeDescuento4 = value; }
        }

        public string cdescuento5
        {
            get { return _descuento5; }
            set { _descuento5 = value; }
        }

        public string cporcentajedescuento5
        {
            get { return _porcentajeDescuento5; }
            set { _porcentajeDescuento5 = value; }
        }

        public string creferencia
        {
            get { return _creferencia; }
            set { _creferencia = value; }
        }

        /// <summary>
        /// The cimporteextra values come back as the same text that was set; a caller wanting a
        /// number must convert it.
        /// </summary>
        public string cimporteextra1
        {
            get { return _importeExtra1; }
            set { _importeExtra1 = value; }
        }

        public string cimporteextra2
        {
            get { return _importeExtra2; }
            set { _importeExtra2 = value; }
        }

        public string cimporteextra3
        {
            get { return _importeExtra3; }
            set { _importeExtra3 = value; }
        }

        public string cimporteextra4
        {
            get { return _importeExtra4; }
            set { _importeExtra4 = value; }
        }

        public string cnumeromovimiento
        {
            get { return _numeroMovimiento; }
            set { _numeroMovimiento = value; }
        }

        /// <summary>
        /// Any text is accepted here, not only a fixed set of values, and an unset movement returns
        /// null.
        /// </summary>
        public string cafectaexistencia
        {
            get { return _afectaExistencia; }
            set { _afectaExistencia = value; }
        }

        public string cafectadosaldos
        {
            get { return _afectadoSaldos; }
            set { _afectadoSaldos = value; }
        }

        public string cafectadoinventario
        {
            get { return _afectadoInventario; }
            set { _afectadoInventario = value; }
        }

        /// <summary>
        /// cmovtooculto, like the other c-prefixed members, returns null until assigned.
        /// </summary>
        public string cmovtooculto
        {
            get { return _movtoOculto; }
            set { _movtoOculto = value; }
        }

        public string cidmovtoowner
        {
            get { return _idMovtoOwner; }
            set { _idMovtoOwner = value; }
        }

        public string ctipotraspaso
        {
            get { return _tipoTraspaso; }
            set { _tipoTraspaso = value; }
        }

        /// <summary>
        /// This last property stores the text as given; like every other property in the class,
        /// setting it changes no other field.
        /// </summary>
        public string moventrada
        {
            get { return _movEntrada; }
            set { _movEntrada = value; }
        }
    }
}
