/*
 * Holds one record as a flat set of string values, each kept in its own private field and exposed
 * through a public property whose getter returns the field and whose setter overwrites it. No
 * member reads or changes any other member, so callers may set properties in any order and no
 * property depends on another. The class declares no constructor, so the language supplies a
 * public parameterless one and every field starts as null until assigned. Nothing is parsed,
 * trimmed or checked, so null, empty and arbitrary text all come back unchanged.
 */
namespace sku_5 {
    using System.Diagnostics;
    /// <summary>
    /// A caller builds an instance and then fills properties one at a time; setting the same
    /// property twice keeps only the later value. The class overrides neither Equals nor ToString,
    /// so two instances with identical values still compare unequal under == and Equals, because
    /// comparison falls back to reference identity.
    /// </summary>
    public class _cliente_proveedor_model {
        /// <summary>
        /// Every backing field carries DebuggerBrowsable(Never), which hides the raw field in
        /// debugger variable windows so each value shows once, under its public property; a new
        /// field added to the class should take the same attribute to keep that view consistent.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ccodigocliente;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _crazonsocial;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cnombrelargo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cfechaalta;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _taxId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ccurp;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cdencomercial;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _creplegal;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidmoneda;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _clistapreciocliente;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cdescuentodocto;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cdescuentomovto;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cbanventacredito;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidvalorclasifcliente1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidvalorclasifcliente2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidvalorclasifcliente3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidvalorclasifcliente4;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidvalorclasifcliente5;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidvalorclasifcliente6;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ctipocliente;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cestatus;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cfechabaja;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cfechaultimarevision;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _climitecreditocliente;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cdiascreditocliente;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cbanexcedercredito;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cdescuentoprontopago;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cdiasprontopago;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cinteresmoratorio;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cdiapago;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cdiasrevision;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cmensajeria;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ccuentamensajeria;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cdiasembarquecliente;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidalmacen;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidagenteventa;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidagentecobro;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _crestriccionagente;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cimpuesto1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cimpuesto2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cimpuesto3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cretencioncliente1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cretencioncliente2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidvalorclasifproveedor1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidvalorclasifproveedor2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidvalorclasifproveedor3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidvalorclasifproveedor4;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidvalorclasifproveedor5;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidvalorclasifproveedor6;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _climitecreditoproveedor;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cdiascreditoproveedor;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ctiempoentrega;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cdiasembarqueproveedor;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cimpuestoproveedor1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cimpuestoproveedor2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cimpuestoproveedor3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cretencionproveedor1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cretencionproveedor2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cbaninteresmoratorio;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ccomventaexcepcliente;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ccomcobroexcepcliente;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cbanproductoconsignacion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _csegcontcliente1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _csegcontcliente2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _csegcontcliente3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _csegcontcliente4;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _csegcontcliente5;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _csegcontcliente6;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _csegcontcliente7;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _csegcontproveedor1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _csegcontproveedor2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _csegcontproveedor3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _csegcontproveedor4;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _csegcontproveedor5;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _csegcontproveedor6;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _csegcontproveedor7;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ctextoextra1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ctextoextra2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ctextoextra3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cfechaextra;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cimporteextra1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cimporteextra2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cimporteextra3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cimporteextra4;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cbandomicilio;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cbancreditoycobranza;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cbanenvio;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cbanagente;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cbanimpuesto;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cbanprecio;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ctimestamp;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cfacterc01;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ccomventa;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ccomcobro;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidmoneda2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cemail1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cemail2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cemail3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ctipoentre;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cconcteema;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cftoaddend;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidcertcte;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cencripent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cbancfd;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ctextoextra4;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ctextoextra5;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cimporteextra5;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidaddenda;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ccodprovco;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cenvacuse;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ccon1nom;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ccon1tel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cquitablan;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cfmtoentre;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidcomplem;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cdesglosai2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _climdoctos;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _csitioftp;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ftpUser;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cmetodopag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cnumctapag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cidcuenta;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cfdiUse;
        /// <summary>
        /// Every property below has this same shape. The getter returns its backing field, and the
        /// setter stores value with no check, conversion, event or side effect, so reading a
        /// property right after writing it returns the same string reference that was written.
        /// </summary>
        public string ccodigocliente {
            get {
                return this._ccodigocliente;
            }
            set {
                // A null passed to any setter is stored as null, and getters never replace it with
                // an empty string. Callers that concatenate a result or call string methods on it
                // must handle null, including for any property that has not been set since
                // construction.
                this._ccodigocliente = value;
            }
        }
        public string crazonsocial {
            get {
                return this._crazonsocial;
            }
            set {
                this._crazonsocial = value;
            }
        }
        public string cnombrelargo {
            get {
                return this._cnombrelargo;
            }
            set {
                this._cnombrelargo = value;
            }
        }
        public string cfechaalta {
            get {
                return this._cfechaalta;
            }
            set {
                this._cfechaalta = value;
            }
        }
        /// <summary>
        /// Unlike its neighbours, this public property starts with a capital letter. Renaming it to
        /// match the lowercase pattern would change the member name seen by every caller that uses
        /// it.
        /// </summary>
        public string TaxId {
            get {
                return this._taxId;
            }
            set {
                this._taxId = value;
            }
        }
        public string ccurp {
            get {
                return this._ccurp;
            }
            set {
                this._ccurp = value;
            }
        }
        public string cdencomercial {
            get {
                return this._cdencomercial;
            }
            set {
                this._cdencomercial = value;
            }
        }
        public string creplegal {
            get {
                return this._creplegal;
            }
            set {
                this._creplegal = value;
            }
        }
        public string cidmoneda {
            get {
                return this._cidmoneda;
            }
            set {
                this._cidmoneda = value;
            }
        }
        public string clistapreciocliente {
            get {
                return this._clistapreciocliente;
            }
            set {
                this._clistapreciocliente = value;
            }
        }
        public string cdescuentodocto {
            get {
                return this._cdescuentodocto;
            }
            set {
                this._cdescuentodocto = value;
            }
        }
        public string cdescuentomovto {
            get {
                return this._cdescuentomovto;
            }
            set {
                this._cdescuentomovto = value;
            }
        }
        public string cbanventacredito {
            get {
                return this._cbanventacredito;
            }
            set {
                this._cbanventacredito = value;
            }
        }
        /// <summary>
        /// This is the first of six separately named properties. The accessors have no shared path,
        /// so a change made to one, such as adding trimming, does not apply to the other five
        /// unless it is repeated in each.
        /// </summary>
        public string cidvalorclasifcliente1 {
            get {
                return this._cidvalorclasifcliente1;
            }
            set {
                this._cidvalorclasifcliente1 = value;
            }
        }
        public string cidvalorclasifcliente2 {
            get {
                return this._cidvalorclasifcliente2;
            }
            set {
                this._cidvalorclasifcliente2 = value;
            }
        }
        public string cidvalorclasifcliente3 {
            get {
                return this._cidvalorclasifcliente3;
            }
            set {
                this._cidvalorclasifcliente3 = value;
            }
        }
        public string cidvalorclasifcliente4 {
            get {
                return this._cidvalorclasifcliente4;
            }
            set {
                this._cidvalorclasifcliente4 = value;
            }
        }
        public string cidvalorclasifcliente5 {
            get {
                return this._cidvalorclasifcliente5;
            }
            set {
                this._cidvalorclasifcliente5 = value;
            }
        }
        public string cidvalorclasifcliente6 {
            get {
                return this._cidvalorclasifcliente6;
            }
            set {
                this._cidvalorclasifcliente6 = value;
            }
        }
        public string ctipocliente {
            get {
                return this._ctipocliente;
            }
            set {
                this._ctipocliente = value;
            }
        }
        /// <summary>
        /// The setter accepts any text, so the class enforces no fixed set of allowed values here.
        /// A value outside whatever set the rest of the program expects is stored without error and
        /// only shows up when other code reads it.
        /// </summary>
        public string cestatus {
            get {
                return this._cestatus;
            }
            set {
                this._cestatus = value;
            }
        }
        public string cfechabaja {
            get {
                return this._cfechabaja;
            }
            set {
                this._cfechabaja = value;
            }
        }
        public string cfechaultimarevision {
            get {
                return this._cfechaultimarevision;
            }
            set {
                this._cfechaultimarevision = value;
            }
        }
        public string climitecreditocliente {
            get {
                return this._climitecreditocliente;
            }
            set {
                this._climitecreditocliente = value;
            }
        }
        public string cdiascreditocliente {
            get {
                return this._cdiascreditocliente;
            }
            set {
                this._cdiascreditocliente = value;
            }
        }
        public string cbanexcedercredito {
            get {
                return this._cbanexcedercredito;
            }
            set {
                this._cbanexcedercredito = value;
            }
        }
        public string cdescuentoprontopago {
            get {
                return this._cdescuentoprontopago;
            }
            set {
                this._cdescuentoprontopago = value;
            }
        }
        public string cdiasprontopago {
            get {
                return this._cdiasprontopago;
            }
            set {
                this._cdiasprontopago = value;
            }
        }
        public string cinteresmoratorio {
            get {
                return this._cinteresmoratorio;
            }
            set {
                this._cinteresmoratorio = value;
            }
        }
        public string cdiapago {
            get {
                return this._cdiapago;
            }
            set {
                this._cdiapago = value;
            }
        }
        public string cdiasrevision {
            get {
                return this._cdiasrevision;
            }
            set {
                this._cdiasrevision = value;
            }
        }
        public string cmensajeria {
            get {
                return this._cmensajeria;
            }
            set {
                this._cmensajeria = value;
            }
        }
        public string ccuentamensajeria {
            get {
                return this._ccuentamensajeria;
            }
            set {
                this._ccuentamensajeria = value;
            }
        }
        public string cdiasembarquecliente {
            get {
                return this._cdiasembarquecliente;
            }
            set {
                this._cdiasembarquecliente = value;
            }
        }
        public string cidalmacen {
            get {
                return this._cidalmacen;
            }
            set {
                this._cidalmacen = value;
            }
        }
        public string cidagenteventa {
            get {
                return this._cidagenteventa;
            }
            set {
                this._cidagenteventa = value;
            }
        }
        public string cidagentecobro {
            get {
                return this._cidagentecobro;
            }
            set {
                this._cidagentecobro = value;
            }
        }
        public string crestriccionagente {
            get {
                return this._crestriccionagente;
            }
            set {
                this._crestriccionagente = value;
            }
        }
        public string cimpuesto1 {
            get {
                return this._cimpuesto1;
            }
            set {
                this._cimpuesto1 = value;
            }
        }
        public string cimpuesto2 {
            get {
                return this._cimpuesto2;
            }
            set {
                this._cimpuesto2 = value;
            }
        }
        public string cimpuesto3 {
            get {
                return this._cimpuesto3;
            }
            set {
                this._cimpuesto3 = value;
            }
        }
        public string cretencioncliente1 {
            get {
                return this._cretencioncliente1;
            }
            set {
                this._cretencioncliente1 = value;
            }
        }
        public string cretencioncliente2 {
            get {
                return this._cretencioncliente2;
            }
            set {
                this._cretencioncliente2 = value;
            }
        }
        /// <summary>
        /// This second run of six numbered properties mirrors the run that begins at
        /// cidvalorclasifcliente1. Each accessor reads and writes only its own field, as everywhere
        /// else in the class.
        /// </summary>
        public string cidvalorclasifproveedor1 {
            get {
                return this._cidvalorclasifproveedor1;
            }
            set {
                this._cidvalorclasifproveedor1 = value;
            }
        }
        public string cidvalorclasifproveedor2 {
            get {
                return this._cidvalorclasifproveedor2;
            }
            set {
                this._cidvalorclasifproveedor2 = value;
            }
        }
        public string cidvalorclasifproveedor3 {
            get {
                return this._cidvalorclasifproveedor3;
            }
            set {
                this._cidvalorclasifproveedor3 = value;
            }
        }
        public string cidvalorclasifproveedor4 {
            get {
                return this._cidvalorclasifproveedor4;
            }
            set {
                this._cidvalorclasifproveedor4 = value;
            }
        }
        public string cidvalorclasifproveedor5 {
            get {
                return this._cidvalorclasifproveedor5;
            }
            set {
                this._cidvalorclasifproveedor5 = value;
            }
        }
        public string cidvalorclasifproveedor6 {
            get {
                return this._cidvalorclasifproveedor6;
            }
            set {
                this._cidvalorclasifproveedor6 = value;
            }
        }
        public string climitecreditoproveedor {
            get {
                return this._climitecreditoproveedor;
            }
            set {
                this._climitecreditoproveedor = value;
            }
        }
        public string cdiascreditoproveedor {
            get {
                return this._cdiascreditoproveedor;
            }
            set {
                this._cdiascreditoproveedor = value;
            }
        }
        public string ctiempoentrega {
            get {
                return this._ctiempoentrega;
            }
            set {
                this._ctiempoentrega = value;
            }
        }
        public string cdiasembarqueproveedor {
            get {
                return this._cdiasembarqueproveedor;
            }
            set {
                this._cdiasembarqueproveedor = value;
            }
        }
        public string cimpuestoproveedor1 {
            get {
                return this._cimpuestoproveedor1;
            }
            set {
                this._cimpuestoproveedor1 = value;
            }
        }
        public string cimpuestoproveedor2 {
            get {
                return this._cimpuestoproveedor2;
            }
            set {
                this._cimpuestoproveedor2 = value;
            }
        }
        public string cimpuestoproveedor3 {
            get {
                return this._cimpuestoproveedor3;
            }
            set {
                this._cimpuestoproveedor3 = value;
            }
        }
        public string cretencionproveedor1 {
            get {
                return this._cretencionproveedor1;
            }
            set {
                this._cretencionproveedor1 = value;
            }
        }
        public string cretencionproveedor2 {
            get {
                return this._cretencionproveedor2;
            }
            set {
                this._cretencionproveedor2 = value;
            }
        }
        public string cbaninteresmoratorio {
            get {
                return this._cbaninteresmoratorio;
            }
            set {
                this._cbaninteresmoratorio = value;
            }
        }
        public string ccomventaexcepcliente {
            get {
                return this._ccomventaexcepcliente;
            }
            set {
                this._ccomventaexcepcliente = value;
            }
        }
        public string ccomcobroexcepcliente {
            get {
                return this._ccomcobroexcepcliente;
            }
            set {
                this._ccomcobroexcepcliente = value;
            }
        }
        public string cbanproductoconsignacion {
            get {
                return this._cbanproductoconsignacion;
            }
            set {
                this._cbanproductoconsignacion = value;
            }
        }
        /// <summary>
        /// This is the first of seven numbered properties, each with its own backing field. The
        /// number in the name is part of the identifier only and is never used as an index.
        /// </summary>
        public string csegcontcliente1 {
            get {
                return this._csegcontcliente1;
            }
            set {
                this._csegcontcliente1 = value;
            }
        }
        public string csegcontcliente2 {
            get {
                return this._csegcontcliente2;
            }
            set {
                this._csegcontcliente2 = value;
            }
        }
        public string csegcontcliente3 {
            get {
                return this._csegcontcliente3;
            }
            set {
                this._csegcontcliente3 = value;
            }
        }
        public string csegcontcliente4 {
            get {
                return this._csegcontcliente4;
            }
            set {
                this._csegcontcliente4 = value;
            }
        }
        public string csegcontcliente5 {
            get {
                return this._csegcontcliente5;
            }
            set {
                this._csegcontcliente5 = value;
            }
        }
        public string csegcontcliente6 {
            get {
                return this._csegcontcliente6;
            }
            set {
                this._csegcontcliente6 = value;
            }
        }
        public string csegcontcliente7 {
            get {
                return this._csegcontcliente7;
            }
            set {
                this._csegcontcliente7 = value;
            }
        }
        public string csegcontproveedor1 {
            get {
                return this._csegcontproveedor1;
            }
            set {
                this._csegcontproveedor1 = value;
            }
        }
        public string csegcontproveedor2 {
            get {
                return this._csegcontproveedor2;
            }
            set {
                this._csegcontproveedor2 = value;
            }
        }
        public string csegcontproveedor3 {
            get {
                return this._csegcontproveedor3;
            }
            set {
                this._csegcontproveedor3 = value;
            }
        }
        public string csegcontproveedor4 {
            get {
                return this._csegcontproveedor4;
            }
            set {
                this._csegcontproveedor4 = value;
            }
        }
        public string csegcontproveedor5 {
            get {
                return this._csegcontproveedor5;
            }
            set {
                this._csegcontproveedor5 = value;
            }
        }
        public string csegcontproveedor6 {
            get {
                return this._csegcontproveedor6;
            }
            set {
                this._csegcontproveedor6 = value;
            }
        }
        public string csegcontproveedor7 {
            get {
                return this._csegcontproveedor7;
            }
            set {
                this._csegcontproveedor7 = value;
            }
        }
        public string ctextoextra1 {
            get {
                return this._ctextoextra1;
            }
            set {
                this._ctextoextra1 = value;
            }
        }
        public string ctextoextra2 {
            get {
                return this._ctextoextra2;
            }
            set {
                this._ctextoextra2 = value;
            }
        }
        public string ctextoextra3 {
            get {
                return this._ctextoextra3;
            }
            set {
                this._ctextoextra3 = value;
            }
        }
        /// <summary>
        /// This property sits between ctextoextra3 and cimporteextra1 and has no numbered sibling.
        /// Like every other member here it holds plain text, with no parsing or format check on
        /// set.
        /// </summary>
        public string cfechaextra {
            get {
                return this._cfechaextra;
            }
            set {
                this._cfechaextra = value;
            }
        }
        public string cimporteextra1 {
            get {
                return this._cimporteextra1;
            }
            set {
                this._cimporteextra1 = value;
            }
        }
        public string cimporteextra2 {
            get {
                return this._cimporteextra2;
            }
            set {
                this._cimporteextra2 = value;
            }
        }
        public string cimporteextra3 {
            get {
                return this._cimporteextra3;
            }
            set {
                this._cimporteextra3 = value;
            }
        }
        public string cimporteextra4 {
            get {
                return this._cimporteextra4;
            }
            set {
                this._cimporteextra4 = value;
            }
        }
        public string cbandomicilio {
            get {
                return this._cbandomicilio;
            }
            set {
                this._cbandomicilio = value;
            }
        }
        public string cbancreditoycobranza {
            get {
                return this._cbancreditoycobranza;
            }
            set {
                this._cbancreditoycobranza = value;
            }
        }
        public string cbanenvio {
            get {
                return this._cbanenvio;
            }
            set {
                this._cbanenvio = value;
            }
        }
        public string cbanagente {
            get {
                return this._cbanagente;
            }
            set {
                this._cbanagente = value;
            }
        }
        public string cbanimpuesto {
            get {
                return this._cbanimpuesto;
            }
            set {
                this._cbanimpuesto = value;
            }
        }
        public string cbanprecio {
            get {
                return this._cbanprecio;
            }
            set {
                this._cbanprecio = value;
            }
        }
        public string ctimestamp {
            get {
                return this._ctimestamp;
            }
            set {
                this._ctimestamp = value;
            }
        }
        public string cfacterc01 {
            get {
                return this._cfacterc01;
            }
            set {
                this._cfacterc01 = value;
            }
        }
        public string ccomventa {
            get {
                return this._ccomventa;
            }
            set {
                this._ccomventa = value;
            }
        }
        public string ccomcobro {
            get {
                return this._ccomcobro;
            }
            set {
                this._ccomcobro = value;
            }
        }
        /// <summary>
        /// Writing this property does not touch cidmoneda, and reading it does not fall back to
        /// cidmoneda when it is null. The two values are fully independent.
        /// </summary>
        public string cidmoneda2 {
            get {
                return this._cidmoneda2;
            }
            set {
                this._cidmoneda2 = value;
            }
        }
        /// <summary>
        /// The three numbered properties starting here are plain strings with no format check. Any
        /// text, including an empty string, is stored as given, and the three are not linked to one
        /// another.
        /// </summary>
        public string cemail1 {
            get {
                return this._cemail1;
            }
            set {
                this._cemail1 = value;
            }
        }
        public string cemail2 {
            get {
                return this._cemail2;
            }
            set {
                this._cemail2 = value;
            }
        }
        public string cemail3 {
            get {
                return this._cemail3;
            }
            set {
                this._cemail3 = value;
            }
        }
        public string ctipoentre {
            get {
                return this._ctipoentre;
            }
            set {
                this._ctipoentre = value;
            }
        }
        public string cconcteema {
            get {
                return this._cconcteema;
            }
            set {
                this._cconcteema = value;
            }
        }
        public string cftoaddend {
            get {
                return this._cftoaddend;
            }
            set {
                this._cftoaddend = value;
            }
        }
        public string cidcertcte {
            get {
                return this._cidcertcte;
            }
            set {
                this._cidcertcte = value;
            }
        }
        public string cencripent {
            get {
                return this._cencripent;
            }
            set {
                this._cencripent = value;
            }
        }
        public string cbancfd {
            get {
                return this._cbancfd;
            }
            set {
                this._cbancfd = value;
            }
        }
        /// <summary>
        /// This property and ctextoextra5 below complete the ctextoextra run that began with
        /// ctextoextra1. They are declared later but work identically to the first three.
        /// </summary>
        public string ctextoextra4 {
            get {
                return this._ctextoextra4;
            }
            set {
                this._ctextoextra4 = value;
            }
        }
        public string ctextoextra5 {
            get {
                return this._ctextoextra5;
            }
            set {
                this._ctextoextra5 = value;
            }
        }
        /// <summary>
        /// This property completes the cimporteextra run declared earlier. Like the others it
        /// stores text unchanged, so a value is never rounded, converted or validated here.
        /// </summary>
        public string cimporteextra5 {
            get {
                return this._cimporteextra5;
            }
            set {
                this._cimporteextra5 = value;
            }
        }
        public string cidaddenda {
            get {
                return this._cidaddenda;
            }
            set {
                this._cidaddenda = value;
            }
        }
        public string ccodprovco {
            get {
                return this._ccodprovco;
            }
            set {
                this._ccodprovco = value;
            }
        }
        public string cenvacuse {
            get {
                return this._cenvacuse;
            }
            set {
                this._cenvacuse = value;
            }
        }
        public string ccon1nom {
            get {
                return this._ccon1nom;
            }
            set {
                this._ccon1nom = value;
            }
        }
        public string ccon1tel {
            get {
                return this._ccon1tel;
            }
            set {
                this._ccon1tel = value;
            }
        }
        public string cquitablan {
            get {
                return this._cquitablan;
            }
            set {
                this._cquitablan = value;
            }
        }
        public string cfmtoentre {
            get {
                return this._cfmtoentre;
            }
            set {
                this._cfmtoentre = value;
            }
        }
        public string cidcomplem {
            get {
                return this._cidcomplem;
            }
            set {
                this._cidcomplem = value;
            }
        }
        public string cdesglosai2 {
            get {
                return this._cdesglosai2;
            }
            set {
                this._cdesglosai2 = value;
            }
        }
        public string climdoctos {
            get {
                return this._climdoctos;
            }
            set {
                this._climdoctos = value;
            }
        }
        public string csitioftp {
            get {
                return this._csitioftp;
            }
            set {
                this._csitioftp = value;
            }
        }
        /// <summary>
        /// The property name uses mixed case, matching its field _ftpUser. A serializer or mapper
        /// that relies on member names will see FtpUser, not an all-lowercase form.
        /// </summary>
        public string FtpUser {
            get {
                return this._ftpUser;
            }
            set {
                this._ftpUser = value;
            }
        }
        public string cmetodopag {
            get {
                return this._cmetodopag;
            }
            set {
                this._cmetodopag = value;
            }
        }
        public string cnumctapag {
            get {
                return this._cnumctapag;
            }
            set {
                this._cnumctapag = value;
            }
        }
        public string cidcuenta {
            get {
                return this._cidcuenta;
            }
            set {
                this._cidcuenta = value;
            }
        }
        /// <summary>
        /// This is the last member of the class and the third mixed-case property name. A member
        /// added after it should follow the same pattern: a private field with
        /// DebuggerBrowsable(Never) plus a property whose getter and setter pass the value straight
        /// through.
        /// </summary>
        public string CfdiUse {
            get {
                return this._cfdiUse;
            }
            set {
                this._cfdiUse = value;
            }
        }
    }
}
