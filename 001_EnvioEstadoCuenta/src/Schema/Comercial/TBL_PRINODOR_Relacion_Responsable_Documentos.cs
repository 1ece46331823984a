/*
 * Declares the schema of a nineteen-column table as a list of MTablaSql entries, plus its table
 * name in DBTABLE. The static constructor calls Inicializador.Inicializar and then resolves
 * DBTABLE, and because C# runs it before any static member is first used, reading FIELDS triggers
 * it first as well. FIELDS returns a new list on each read. The first seven entries have varied
 * types and settings, while the last twelve share type id 105342 with length 100 and all allow
 * nulls.
 */
using CadenasOcultas;
using System.Collections.Generic;
using EnvioEstadoCuenta.Modelos;

#pragma warning disable CS0067 // The event is never used
#pragma warning disable CS0168 // The variable is declared but never used
#pragma warning disable CS0169 // The field is never used
#pragma warning disable CS0414 // The variable is assigned but its value is never used
#pragma warning disable CS0649 // Field is never assigned to, and will always have its default value

namespace EnvioEstadoCuenta.Schema.Comercial
{
    public static class TBL_PRINODOR_Relacion_Responsable_Documentos
    {

        /// <summary>
        /// Set by the static constructor, but it is a public non-readonly field, so other code can
        /// still reassign it.
        /// </summary>
        public static string DBTABLE;

        /// <summary>
        /// Builds the list from scratch on every access, so the returned list is never shared
        /// between callers.
        /// </summary>
        public static List<MTablaSql> FIELDS {

            get
            {

                List<MTablaSql> listReturn = new List<MTablaSql>();

                // Primary key flagged identity; its type id 107700 is reused by three later
                // columns that also disallow nulls.
                listReturn.Add(new MTablaSql()
                {
                    pk = true,
                    name = Textos.Obtener(109026),
                    type = Textos.Obtener(107700),
                    identity = true,
                    nulls = false
                });

                // The only column with a default_value; it has the same type id as the trailing
                // text columns but a length of 37, and it allows nulls.
                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(109054),
                    type = Textos.Obtener(105342),
                    length = 37,
                    default_value = Textos.Obtener(109064),
                    nulls = true
                });

                // This entry and the next two share the key's type id 107700 and disallow nulls.
                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(107830),
                    type = Textos.Obtener(107700),
                    nulls = false
                });

                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(109098),
                    type = Textos.Obtener(107700),
                    nulls = false
                });

                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(109128),
                    type = Textos.Obtener(107700),
                    nulls = false
                });

                // Declared with length 1 and nulls disallowed.
                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(72328),
                    type = Textos.Obtener(108022),
                    length = 1,
                    nulls = false
                });

                // Last column that disallows nulls; no length is given, unlike the type-105342
                // entries.
                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(108814),
                    type = Textos.Obtener(107874),
                    nulls = false
                });

                // First of twelve nullable columns of identical shape, with type id 105342 and
                // length 100; only their name ids differ, so a new one follows the same
                // four-property pattern.
                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(109142),
                    type = Textos.Obtener(105342),
                    length = 100,
                    nulls = true
                });

                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(109158),
                    type = Textos.Obtener(105342),
                    length = 100,
                    nulls = true
                });

                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(109174),
                    type = Textos.Obtener(105342),
                    length = 100,
                    nulls = true
                });

                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(109190),
                    type = Textos.Obtener(105342),
                    length = 100,
                    nulls = true
                });

                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(109206),
                    type = Textos.Obtener(105342),
                    length = 100,
                    nulls = true
                });

                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(109222),
                    type = Textos.Obtener(105342),
                    length = 100,
                    nulls = true
                });

                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(109238),
                    type = Textos.Obtener(105342),
                    length = 100,
                    nulls = true
                });

                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(109254),
                    type = Textos.Obtener(105342),
                    length = 100,
                    nulls = true
                });

                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(109270),
                    type = Textos.Obtener(105342),
                    length = 100,
                    nulls = true
                });

                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(109286),
                    type = Textos.Obtener(105342),
                    length = 100,
                    nulls = true
                });

                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(109304),
                    type = Textos.Obtener(105342),
                    length = 100,
                    nulls = true
                });

                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(109322),
                    type = Textos.Obtener(105342),
                    length = 100,
                    nulls = true
                });

                // Returns all nineteen entries in declaration order.
                return listReturn;

            }

        }

        /// <summary>
        /// Runs once, before the first use of DBTABLE or FIELDS; Inicializar is called before the
        /// Textos lookup that fills DBTABLE.
        /// </summary>
        static TBL_PRINODOR_Relacion_Responsable_Documentos()
        {
            CadenasOcultas.Inicializador.Inicializar();
            DBTABLE = Textos.Obtener(109340);
        }

    }
}
