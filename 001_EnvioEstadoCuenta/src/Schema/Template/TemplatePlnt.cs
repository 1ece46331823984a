/*
 * Holds three template field values in Plnt and exposes them through TemplatePlantillas.FIELDS,
 * which wraps each value on both sides with the string from Textos.Obtener(7834) and stores it
 * under its own looked-up key.
 */
using CadenasOcultas;
using System.Collections.Generic;

namespace EnvioEstadoCuenta.Schema.Template
{
    public static class Plnt
    {
        
        public static string CODPLANT;
        public static string ASUNTOCORREO;
        public static string CONTENIDOCORREO;

        static Plnt()
        {
            CadenasOcultas.Inicializador.Inicializar();
            CODPLANT = Textos.Obtener(46814);
            ASUNTOCORREO = Textos.Obtener(110164);
            CONTENIDOCORREO = Textos.Obtener(110238);
        }

    }

    public class TemplatePlantillas
    {

        /// <summary>
        /// Rebuilt on each read from the current Plnt values, so reassigning a Plnt field changes
        /// later results.
        /// </summary>
        public static Dictionary<string, string> FIELDS {

            get
            {

                Dictionary<string, string> dictionary = new Dictionary<string, string>();

                dictionary.Add(Textos.Obtener(110376), Textos.Obtener(7834) + Plnt.CODPLANT + Textos.Obtener(7834));
                dictionary.Add(Textos.Obtener(110396), Textos.Obtener(7834) + Plnt.ASUNTOCORREO + Textos.Obtener(7834));
                dictionary.Add(Textos.Obtener(110424), Textos.Obtener(7834) + Plnt.CONTENIDOCORREO + Textos.Obtener(7834));


                return dictionary;

            }

        }

        /// <summary>
        /// Only calls Inicializar; FIELDS is static.
        /// </summary>
        public TemplatePlantillas()
        {
            CadenasOcultas.Inicializador.Inicializar();
        }

    }
}
