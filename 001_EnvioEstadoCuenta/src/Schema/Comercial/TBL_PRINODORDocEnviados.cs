/*
 * Describes one SQL table as data: the static constructor resolves the table name into DBTABLE,
 * and FIELDS builds a list of MTablaSql column descriptions whose names and types are fetched
 * through Textos.Obtener by numeric id. C# runs the static constructor once, before the first read
 * of DBTABLE or FIELDS, so Inicializador.Inicializar has been called before the Textos lookups of
 * either one.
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
    public static class TBL_PRINODORDocEnviados
    {

        public static string DBTABLE;

        /// <summary>
        /// Builds a new list on every read, so a caller may change the result without affecting
        /// later reads; entries keep the order of the Add calls.
        /// </summary>
        public static List<MTablaSql> FIELDS {

            get
            {

                List<MTablaSql> listReturn = new List<MTablaSql>();

                // The only entry flagged pk and the only column that disallows nulls; the next
                // entry reuses the same type id.
                listReturn.Add(new MTablaSql()
                {
                    pk = true,
                    name = Textos.Obtener(109420),
                    type = Textos.Obtener(105286),
                    nulls = false
                });

                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(109436),
                    type = Textos.Obtener(105286),
                    nulls = true
                });

                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(109460),
                    type = Textos.Obtener(105360),
                    nulls = true
                });

                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(109480),
                    type = Textos.Obtener(109506),
                    nulls = true
                });

                return listReturn;

            }

        }

        static TBL_PRINODORDocEnviados()
        {
            CadenasOcultas.Inicializador.Inicializar();
            DBTABLE = Textos.Obtener(109518);
        }

    }
}
