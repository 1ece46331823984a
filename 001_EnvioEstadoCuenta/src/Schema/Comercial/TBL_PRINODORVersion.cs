/*
 * Declares a four-column table schema in the same shape as the other schema classes: a static
 * constructor fills DBTABLE, and FIELDS returns a freshly built list of MTablaSql column entries,
 * all with nulls disallowed, whose names and types come from Textos.Obtener.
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
    public static class TBL_PRINODORVersion
    {

        public static string DBTABLE;

        /// <summary>
        /// Each read allocates a new list, and callers see the columns in the order they are added
        /// below.
        /// </summary>
        public static List<MTablaSql> FIELDS {

            get
            {

                List<MTablaSql> listReturn = new List<MTablaSql>();

                // Key column, the only entry with both pk and identity set; the next two entries
                // reuse its type id 107700.
                listReturn.Add(new MTablaSql()
                {
                    pk = true,
                    name = Textos.Obtener(107678),
                    type = Textos.Obtener(107700),
                    identity = true,
                    nulls = false
                });

                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(107716),
                    type = Textos.Obtener(107700),
                    nulls = false
                });

                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(107740),
                    type = Textos.Obtener(107700),
                    nulls = false
                });

                // Last column uses type id 105360, the same id the DocEnviados schema gives to one
                // of its nullable columns.
                listReturn.Add(new MTablaSql()
                {
                    name = Textos.Obtener(107776),
                    type = Textos.Obtener(105360),
                    nulls = false
                });

                return listReturn;

            }

        }

        static TBL_PRINODORVersion()
        {
            CadenasOcultas.Inicializador.Inicializar();
            DBTABLE = Textos.Obtener(109556);
        }

    }
}
