/*
 * Describes six database tables as static classes. Each class exposes its stored table name in
 * DBTABLE and its columns in FIELDS, a list of MTablaSql entries that set a name, a type string,
 * an optional length, nullability, primary-key and identity flags, and SQL default literals.
 * DBTABLE is assigned in each static constructor, which the runtime runs once before any static
 * member of that class is first used, so reading either member sees the name already set. FIELDS
 * builds a new list on every read, so a caller may change the returned list without affecting
 * later reads. Two classes also carry string constants holding column names and one SQL expression
 * for use in query text.
 */
using System.Collections.Generic;
using EnvioEstadoCuenta.Modelos;
namespace EnvioEstadoCuenta.Schema.Comercial
{
    /// <summary>
    /// Columns for a promise-of-payment table: ten columns and no primary key, since the only
    /// column that sets pk sets it to false. Every column allows null except official_file_name.
    /// </summary>
    public static class TBL_DORRIMEXPromesaDePago
    {
        /// <summary>
        /// Public and not readonly, so any code can reassign it after the static constructor has
        /// set it. FIELDS never reads it.
        /// </summary>
        public static string DBTABLE;

        public static List<MTablaSql> FIELDS
        {
            // Nothing is cached: each read allocates and fills a fresh list, so repeated reads
            // repeat the work and return distinct list instances.
            get
            {
                var retorno = new List<MTablaSql>();
                
                // The list keeps insertion order, so moving an Add call changes the column order
                // that every caller of FIELDS sees.
                retorno.Add(new MTablaSql()
                {
                    pk = false,
                    name = "numero_documento",
                    type = "TEXT",
                    nulls = true,
                });
                retorno.Add(new MTablaSql()
                {
                    name = "fecha",
                    type = "DateTime",
                    nulls = true,
                });
                // compromiso is the only column in this class given a length (300). The other TEXT
                // columns here leave length unset.
                retorno.Add(new MTablaSql()
                {
                    name = "compromiso",
                    type = "TEXT",
                    length = 300,
                    nulls = true,
                });

                retorno.Add(new MTablaSql()
                {
                    name = "usuario",
                    type = "TEXT",
                    nulls = true,
                });
                retorno.Add(new MTablaSql()
                {
                    name = "vendedorcredito",
                    type = "TEXT",
                    nulls = true,
                });
                retorno.Add(new MTablaSql()
                {
                    name = "monto_total",
                    type = "DateTime",
                    nulls = true,
                });
                retorno.Add(new MTablaSql()
                {
                    name = "formato_impreso",
                    type = "TEXT",
                    nulls = true,
                });
                retorno.Add(new MTablaSql()
                {
                    name = "fecha_de_impresion",
                    type = "DateTime",
                    nulls = true,
                });
                // official_file_name is the one not-null column in this class, and it is paired
                // with a default. The quotes inside the string are part of the SQL literal text,
                // not C# delimiters.
                retorno.Add(new MTablaSql()
                {
                    name = "official_file_name",
                    type = "TEXT",
                    default_value = "''",
                    nulls = false,
                });
                retorno.Add(new MTablaSql()
                {
                    name = "fecha_cobro_acordada",
                    type = "DateTime",
                    nulls = true,
                });

                return retorno;
            }
        }

        /// <summary>
        /// Runs once, before the first access to DBTABLE or FIELDS. This is the only place in the
        /// class that sets the table name.
        /// </summary>
        static TBL_DORRIMEXPromesaDePago()
        {
            DBTABLE = "TBL_DORRIMEXPromesaDePago";
        }
    }
}

namespace EnvioEstadoCuenta.Schema.Comercial
{
    /// <summary>
    /// Two nullable text columns with no primary key declared. The first explicitly sets pk to
    /// false.
    /// </summary>
    public static class TBL_DORRIMEXInfoExtraCliente
    {
        public static string DBTABLE;

        public static List<MTablaSql> FIELDS
        {
            get
            {
                var retorno = new List<MTablaSql>();

                retorno.Add(new MTablaSql()
                {
                    pk = false,
                    name = "NumeroCuenta",
                    type = "TEXT",
                    nulls = true,
                });
                // Comentarios is the only column here with a length, 400.
                retorno.Add(new MTablaSql()
                {
                    name = "Comentarios",
                    type = "TEXT",
                    length= 400,
                    nulls = true,
                });

                return retorno;
            }
        }

        static TBL_DORRIMEXInfoExtraCliente()
        {
            // The stored name uses different letter case from the class name. Code that needs the
            // real table name should read DBTABLE rather than derive it from the class name.
            DBTABLE = "TBL_DorrimexInfoExtraCliente";
        }
    }
}

namespace EnvioEstadoCuenta.Schema.Comercial
{
    /// <summary>
    /// Contacts per account. Id is an identity key, and every other column is declared not null.
    /// Only EnviarMensajeRecordatorio has a default, so an insert that omits any other non-identity
    /// column would break its not-null rule.
    /// </summary>
    public static class TBL_PRINODOR_Responsables
    {
        public static string DBTABLE;

        public static List<MTablaSql> FIELDS
        {
            get
            {
                var retorno = new List<MTablaSql>();
                
                // Id is both primary key and identity, so the database generates its values.
                // Inserts therefore leave it out.
                retorno.Add(new MTablaSql()
                {
                    pk = true,
                    name = "Id",
                    type = "DECIMAL",
                    identity = true,
                    nulls = false,
                });
                // NumeroCuenta is limited to 20 characters, the same as in the labels table below.
                // That lets values match across both tables without truncation.
                retorno.Add(new MTablaSql()
                {
                    name = "NumeroCuenta",
                    type = "TEXT",
                    length = 20,
                    nulls = false,
                });
                retorno.Add(new MTablaSql()
                {
                    name = "Nombre",
                    type = "TEXT",
                    length = 100,
                    nulls = false,
                });
                retorno.Add(new MTablaSql()
                {
                    name = "Apellido",
                    type = "TEXT",
                    length = 100,
                    nulls = false,
                });
                retorno.Add(new MTablaSql()
                {
                    name = "EMail_Principal",
                    type = "TEXT",
                    length = 100,
                    nulls = false,
                });
                // The three Enviar columns in this class are DECIMAL with no length. The TEXT
                // columns here each carry an explicit length.
                retorno.Add(new MTablaSql()
                {
                    name = "EnviarEMailRespaldo",
                    type = "DECIMAL",
                    nulls = false,
                });
                retorno.Add(new MTablaSql()
                {
                    name = "EMail_Respaldo",
                    type = "TEXT",
                    length = 1,
                    nulls = false,
                });
                retorno.Add(new MTablaSql()
                {
                    name = "Cargo",
                    type = "TEXT",
                    length = 200,
                    nulls = false,
                });
                // Telefono1, Telefono2 and Celular share a length of 18 characters.
                retorno.Add(new MTablaSql()
                {
                    name = "Telefono1",
                    type = "TEXT",
                    length = 18,
                    nulls = false,
                });
                retorno.Add(new MTablaSql()
                {
                    name = "Telefono2",
                    type = "TEXT",
                    length = 18,
                    nulls = false,
                });
                retorno.Add(new MTablaSql()
                {
                    name = "EnviarEstadoCuenta",
                    type = "DECIMAL",
                    nulls = false,
                });
                retorno.Add(new MTablaSql()
                {
                    name = "Celular",
                    type = "TEXT",
                    length = 18,
                    nulls = false,
                });
                // The default "0" is unquoted, a numeric SQL literal. Text defaults elsewhere in
                // this document are wrapped in single quotes.
                retorno.Add(new MTablaSql()
                {
                    name = "EnviarMensajeRecordatorio",
                    type = "DECIMAL",
                    nulls = false,
                    default_value = "0",
                });

                return retorno;
            }
        }

        static TBL_PRINODOR_Responsables()
        {
            DBTABLE = "TBL_PRINODOR_Responsables";
        }
    }
}

namespace EnvioEstadoCuenta.Schema.Comercial
{
    /// <summary>
    /// Per-account labels with twelve week columns, Semana1 to Semana12. All twelve are declared
    /// identically: TEXT of length 13, not null, with a quoted default of 13 zeros.
    /// </summary>
    public static class TBL_PRINODOR_Etiquetas
    {
        public static string DBTABLE;

        public static List<MTablaSql> FIELDS
        {
            get
            {
                var retorno = new List<MTablaSql>();

                retorno.Add(new MTablaSql()
                {
                    pk = true,
                    name = "Id",
                    type = "DECIMAL",
                    identity = true,
                    nulls = false,
                });
                retorno.Add(new MTablaSql()
                {
                    name = "NumeroCuenta",
                    type = "TEXT",
                    length = 20,
                    nulls = false,
                });
                retorno.Add(new MTablaSql()
                {
                    name = "Name",
                    type = "TEXT",
                    length = 100,
                    nulls = false,
                });
                // Numeric default 0 makes this flag optional on insert, unlike NumeroCuenta and
                // Name, which have no default.
                retorno.Add(new MTablaSql()
                {
                    name = "EnviarEstadoCuenta",
                    type = "DECIMAL",
                    nulls = false,
                    default_value = "0",
                });
                // The default literal has exactly 13 characters inside its quotes, matching length
                // 13. Changing the length of these columns means changing all twelve defaults to
                // keep them fitting. The quotes are SQL delimiters and do not count toward the 13.
                retorno.Add(new MTablaSql()
                {
                    name = "Semana1",
                    type = "TEXT",
                    length = 13,
                    nulls = false,
                    default_value = "'0000000000000'",
                });
                retorno.Add(new MTablaSql()
                {
                    name = "Semana2",
                    type = "TEXT",
                    length = 13,
                    nulls = false,
                    default_value = "'0000000000000'",
                });
                retorno.Add(new MTablaSql()
                {
                    name = "Semana3",
                    type = "TEXT",
                    length = 13,
                    nulls = false,
                    default_value = "'0000000000000'",
                });
                retorno.Add(new MTablaSql()
                {
                    name = "Semana4",
                    type = "TEXT",
                    length = 13,
                    nulls = false,
                    default_value = "'0000000000000'",
                });
                retorno.Add(new MTablaSql()
                {
                    name = "Semana5",
                    type = "TEXT",
                    length = 13,
                    nulls = false,
                    default_value = "'0000000000000'",
                });
                retorno.Add(new MTablaSql()
                {
                    name = "Semana6",
                    type = "TEXT",
                    length = 13,
                    nulls = false,
                    default_value = "'0000000000000'",
                });
                retorno.Add(new MTablaSql()
                {
                    name = "Semana7",
                    type = "TEXT",
                    length = 13,
                    nulls = false,
                    default_value = "'0000000000000'",
                });
                retorno.Add(new MTablaSql()
                {
                    name = "Semana8",
                    type = "TEXT",
                    length = 13,
                    nulls = false,
                    default_value = "'0000000000000'",
                });
                retorno.Add(new MTablaSql()
                {
                    name = "Semana9",
                    type = "TEXT",
                    length = 13,
                    nulls = false,
                    default_value = "'0000000000000'",
                });
                retorno.Add(new MTablaSql()
                {
                    name = "Semana10",
                    type = "TEXT",
                    length = 13,
                    nulls = false,
                    default_value = "'0000000000000'",
                });
                retorno.Add(new MTablaSql()
                {
                    name = "Semana11",
                    type = "TEXT",
                    length = 13,
                    nulls = false,
                    default_value = "'0000000000000'",
                });
                retorno.Add(new MTablaSql()
                {
                    name = "Semana12",
                    type = "TEXT",
                    length = 13,
                    nulls = false,
                    default_value = "'0000000000000'",
                });

                return retorno;
            }
        }

        static TBL_PRINODOR_Etiquetas()
        {
            DBTABLE = "TBL_PRINODOR_Etiquetas";
        }
    }
}

namespace EnvioEstadoCuenta.Schema.Comercial
{
    /// <summary>
    /// FIELDS defines this class's own table, named by DBTABLE, while the string constants below
    /// name columns of another table. No constant's value equals any FIELDS column name.
    /// </summary>
    public static class TBL_PRINODOR_registro_Documentos
    {
        public static string DBTABLE;
        // Calendario, DocumentosEntrega y DeleteEstatus leen la tabla donde la calendarización
        // (UpdateEntrega) guarda la entrega, <empresa>Comercial.dbo.PRINODOR_TemporalDocumentos: el
        // documento, su fecha de entrega, su estatus y su saldo con los nombres de esa tabla; lo demás
        // con nombres propios. Ninguno choca con las columnas de la tabla de estatus que se une. El día
        // se compara como lo compara la búsqueda de documentos (ClsDatos.Documentos): CAST(... AS DATE).
        public static string ID = "idTempDoc";
        public static string CLIE = "CLIE";
        public static string CALT_VCTO = "CALT_VCTO";
        public static string IMPT_ADEUD_ML = "IMPT_ADEUD_ML";
        public static string ANIO_VCTO = "ANIO_VCTO";
        public static string MES_VCTO = "MES_VCTO";
        public static string DIA_VCTO = "DIA_VCTO";
        /// <summary>
        /// Several constant names, IS_DELETED and ID_ESTATUS among them, also exist in the status
        /// class below with different values. References must be qualified with the class name to
        /// get the intended column.
        /// </summary>
        public static string IS_DELETED = "IS_DELETED";
        public static string STAT = "STAT";
        /// <summary>
        /// The constant names differ from the column names they hold: ID_ESTATUS gives Status and
        /// SALDO_ML gives Saldo. When renaming, search by value as well as by constant name.
        /// </summary>
        public static string ID_ESTATUS = "Status";
        public static string SALDO_ML = "Saldo";
        public static string NOMBRE_CLIE = "NOMBRE_CLIE";
        public static string NOM = "NOM";
        public static string FECH_EMIS = "FECH_EMIS";
        /// <summary>
        /// FECH_ENTREGA holds an SQL expression, not a column name, so it fits inside SELECT or
        /// WHERE text but not where a plain column identifier is required. STR_FECH_ENTREGA gives
        /// the bare column for those places.
        /// </summary>
        public static string FECH_ENTREGA = "CAST(fechaEntrega AS DATE)";
        public static string STR_FECH_ENTREGA = "fechaEntrega";
        public static string DIREC = "DIREC";
        public static string TEL = "TEL";
        public static string MAIL_1 = "MAIL_1";

        public static List<MTablaSql> FIELDS
        {
            get
            {
                var retorno = new List<MTablaSql>();

                // Same identity key shape as the other keyed tables in this document: DECIMAL, pk,
                // identity, not null.
                retorno.Add(new MTablaSql()
                {
                    pk = true,
                    name = "Id",
                    type = "DECIMAL",
                    identity = true,
                    nulls = false,
                });
                // TDoc and EnviarAEmail are not null with no default, so inserts must supply both.
                retorno.Add(new MTablaSql()
                {
                    name = "TDoc",
                    type = "DECIMAL",
                    nulls = false,
                });
                retorno.Add(new MTablaSql()
                {
                    name = "EnviarAEmail",
                    type = "DECIMAL",
                    nulls = false,
                });
                // NumeroDocumento allows up to 500 characters, the longest declared length in this
                // document.
                retorno.Add(new MTablaSql()
                {
                    name = "NumeroDocumento",
                    type = "TEXT",
                    length = 500,
                    nulls = false,
                });
                // ProcesarDocumento is INTEGER with default 0, while the other flag columns in
                // this document use DECIMAL.
                retorno.Add(new MTablaSql()
                {
                    name = "ProcesarDocumento",
                    type = "INTEGER",
                    nulls = false,
                    default_value = "0",
                });

                return retorno;
            }
        }

        static TBL_PRINODOR_registro_Documentos()
        {
            DBTABLE = "TBL_PRINODOR_registro_Documentos";
        }
    }
}

namespace EnvioEstadoCuenta.Schema.Comercial
{
    /// <summary>
    /// Catalog of document statuses: identity Id, then three not-null text columns without defaults
    /// and one integer column defaulting to 0. The constants below map names used in code to these
    /// columns.
    /// </summary>
    public static class TBL_PRINODOR_estatus_Documentos
    {
        public static string DBTABLE;
        // Las columnas que crea FIELDS: el alta da las tres de texto sin valor por omisión (nombre,
        // descripción, color); la bandera es la entera con 0 por omisión.
        public static string ID_ESTATUS = "Id";
        /// <summary>
        /// TableID is the table-qualified form of Id. A join with another table that also has an Id
        /// column, such as the registro table built above, needs it to avoid an ambiguous column
        /// reference.
        /// </summary>
        public static string TableID = "TBL_PRINODOR_estatus_Documentos.Id";
        public static string NOMBRE = "Name";
        /// <summary>
        /// Each constant's value is the actual column name, and the constant names do not follow
        /// the column names. For example, DESCR holds StoreProcedure and COD_HEXADECIMAL holds
        /// Letra, so check the value before using one.
        /// </summary>
        public static string DESCR = "StoreProcedure";
        public static string COD_HEXADECIMAL = "Letra";
        public static string IS_DELETED = "ProcesarDocumento";

        public static List<MTablaSql> FIELDS
        {
            get
            {
                var retorno = new List<MTablaSql>();

                retorno.Add(new MTablaSql()
                {
                    pk = true,
                    name = "Id",
                    type = "DECIMAL",
                    identity = true,
                    nulls = false,
                });
                // Name is capped at 50 characters, the shortest text length in this class.
                retorno.Add(new MTablaSql()
                {
                    name = "Name",
                    type = "TEXT",
                    length = 50,
                    nulls = false,
                });
                retorno.Add(new MTablaSql()
                {
                    name = "StoreProcedure",
                    type = "TEXT",
                    length = 200,
                    nulls = false,
                });
                // Letra allows 16 characters.
                retorno.Add(new MTablaSql()
                {
                    name = "Letra",
                    type = "TEXT",
                    length = 16,
                    nulls = false,
                });
                // The only column in this class with a default, so inserts may omit it. They must
                // still supply Name, StoreProcedure and Letra.
                retorno.Add(new MTablaSql()
                {
                    name = "ProcesarDocumento",
                    type = "INTEGER",
                    nulls = false,
                    default_value = "0",
                });

                return retorno;
            }
        }

        /// <summary>
        /// Runs once, before any static member of this class is first read. It sets the name that
        /// DBTABLE returns.
        /// </summary>
        static TBL_PRINODOR_estatus_Documentos()
        {
            DBTABLE = "TBL_PRINODOR_estatus_Documentos";
        }
    }
}
