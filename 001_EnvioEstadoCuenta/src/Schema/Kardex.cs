/*
 * Kardex, inventory document, note and pattern column names kept as string constants, reached by
 * paths such as KRD.FECHA.DBFIELD. No query is built here; callers put these bare column names
 * into their SQL text.
 */
namespace EnvioEstadoCuenta.Schema
{
    /// <summary>
    /// Campos del kardex que lee ClsDatos.ReporteGeneral.
    /// </summary>
    public static class KRD
    {
        /// <summary>
        /// Each nested class holds only a DBFIELD const equal to the column name. Being const, the
        /// value is compiled into every caller, so renaming a column needs those callers rebuilt.
        /// </summary>
        public static class CODIGO { public const string DBFIELD = "CODIGO"; }
        public static class FECHA { public const string DBFIELD = "FECHA"; }
        public static class UNIDADES { public const string DBFIELD = "UNIDADES"; }
        public static class COSTO { public const string DBFIELD = "COSTO"; }
        public static class FACTOR { public const string DBFIELD = "FACTOR"; }
        public static class TIPOCOSTO { public const string DBFIELD = "TIPOCOSTO"; }
        public static class PRECIO { public const string DBFIELD = "PRECIO"; }
        public static class CORELATIVO { public const string DBFIELD = "CORELATIVO"; }
        public static class TIPO_DOCTO { public const string DBFIELD = "TIPO_DOCTO"; }
        public static class IVA { public const string DBFIELD = "IVA"; }
        public static class REFERENCIA { public const string DBFIELD = "REFERENCIA"; }
    }

    /// <summary>
    /// Campos de los documentos de inventario.
    /// </summary>
    public static class DOCIN
    {
        /// <summary>
        /// These values match KRD's fields of the same name, so the strings alone don't tell which
        /// table a column belongs to.
        /// </summary>
        public static class CODIGO { public const string DBFIELD = "CODIGO"; }
        public static class SERIE { public const string DBFIELD = "SERIE"; }
    }

    /// <summary>
    /// Campos de las tablas de notas sensibles.
    /// </summary>
    public static class TBL_Note
    {
        /// <summary>
        /// Unlike KRD, these are flat const fields, and TBL_Patron carries the same pair.
        /// </summary>
        public const string DBFIELD_CODIGO1 = "CODIGO1";
        public const string DBFIELD_CODIGO2 = "CODIGO2";
    }

    /// <summary>
    /// Campos de las tablas de patrones.
    /// </summary>
    public static class TBL_Patron
    {
        public const string DBFIELD_CODIGO1 = "CODIGO1";
        public const string DBFIELD_CODIGO2 = "CODIGO2";
    }
}
