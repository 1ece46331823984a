using dg3ypDAonQcOidMs0w;
using System.Collections.Generic;

namespace EnvioEstadoCuenta.Schema.Template
{
    /// <summary>
    /// Default values for a user record, read by TemplateUser.FIELDS.
    /// </summary>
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
            rE4lpnT863QnijKQK5.hHEYokUTtehNq5ji0d.JgbmestzbuxNH();
        }

        /// <summary>
        /// Runs once, before the first use of User, and sets all six fields after the shared call.
        /// </summary>
        static User()
        {
            rE4lpnT863QnijKQK5.hHEYokUTtehNq5ji0d.JgbmestzbuxNH();
            NOMBREEMPLEADO = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(110458);
            // NOMBREUSUARIO and PASSWORD both take the value from key 14502, so they start out
            // equal.
            NOMBREUSUARIO = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(14502);
            PASSWORD = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(14502);
            // CORREO and PASSCORREO start empty, so their wrapped entries in TemplateUser contain
            // only the two 7834 strings.
            CORREO = "";
            PASSCORREO = "";
            TIPOCORREO = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(8584);
        }

    }

    /// <summary>
    /// Maps user column keys to User's current values. Each value is wrapped by the key 7834 string
    /// on both sides.
    /// </summary>
    public class TemplateUser
    {

        /// <summary>
        /// Builds a new dictionary of six entries on each read. The six key strings must stay
        /// distinct, or Add throws.
        /// </summary>
        public static Dictionary<string, string> FIELDS {

            get
            {

                Dictionary<string, string> dictionary = new Dictionary<string, string>();

                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(110488), WP6RZJql8gZrNhVA9v.L3hoFlcqP6(7834) + User.NOMBREEMPLEADO + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(7834));
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(110520), WP6RZJql8gZrNhVA9v.L3hoFlcqP6(7834) + User.NOMBREUSUARIO + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(7834));
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(110550), WP6RZJql8gZrNhVA9v.L3hoFlcqP6(7834) + User.PASSWORD + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(7834));
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(110570), WP6RZJql8gZrNhVA9v.L3hoFlcqP6(7834) + User.CORREO + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(7834));
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(110586), WP6RZJql8gZrNhVA9v.L3hoFlcqP6(7834) + User.PASSCORREO + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(7834));
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(110610), WP6RZJql8gZrNhVA9v.L3hoFlcqP6(7834) + User.TIPOCORREO + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(7834));

                return dictionary;

            }

        }

        public TemplateUser()
        {
            rE4lpnT863QnijKQK5.hHEYokUTtehNq5ji0d.JgbmestzbuxNH();
        }

    }
}
