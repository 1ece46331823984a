/*
 * Follows the same pattern as the plantilla template file for user fields. User's static
 * constructor fills six static strings, and TemplateUser.FIELDS returns a new dictionary that maps
 * a looked-up key to each value, wrapped on both sides by Textos.Obtener(7834).
 */
using CadenasOcultas;
using System.Collections.Generic;

namespace EnvioEstadoCuenta.Schema.Template
{
    internal class User
    {

        public static string NOMBREEMPLEADO;
        public static string NOMBREUSUARIO;
        public static string PASSWORD;
        public static string CORREO;
        public static string PASSCORREO;
        public static string TIPOCORREO;

        public User()
        {
            CadenasOcultas.Inicializador.Inicializar();
        }

        /// <summary>
        /// NOMBREUSUARIO and PASSWORD come from the same lookup id, 14502, so they start out equal;
        /// CORREO and PASSCORREO are set directly instead of being looked up.
        /// </summary>
        static User()
        {
            CadenasOcultas.Inicializador.Inicializar();
            NOMBREEMPLEADO = Textos.Obtener(110458);
            NOMBREUSUARIO = Textos.Obtener(14502);
            PASSWORD = Textos.Obtener(14502);
            CORREO = "";
            PASSCORREO = "";
            TIPOCORREO = Textos.Obtener(8584);
        }

    }

    public class TemplateUser
    {

        /// <summary>
        /// Values are read from User at call time, and the first read of a User field here runs
        /// User's static constructor if nothing has done so earlier.
        /// </summary>
        public static Dictionary<string, string> FIELDS {

            get
            {

                Dictionary<string, string> dictionary = new Dictionary<string, string>();

                dictionary.Add(Textos.Obtener(110488), Textos.Obtener(7834) + User.NOMBREEMPLEADO + Textos.Obtener(7834));
                dictionary.Add(Textos.Obtener(110520), Textos.Obtener(7834) + User.NOMBREUSUARIO + Textos.Obtener(7834));
                dictionary.Add(Textos.Obtener(110550), Textos.Obtener(7834) + User.PASSWORD + Textos.Obtener(7834));
                dictionary.Add(Textos.Obtener(110570), Textos.Obtener(7834) + User.CORREO + Textos.Obtener(7834));
                dictionary.Add(Textos.Obtener(110586), Textos.Obtener(7834) + User.PASSCORREO + Textos.Obtener(7834));
                dictionary.Add(Textos.Obtener(110610), Textos.Obtener(7834) + User.TIPOCORREO + Textos.Obtener(7834));

                return dictionary;

            }

        }

        public TemplateUser()
        {
            CadenasOcultas.Inicializador.Inicializar();
        }

    }
}
