using dg3ypDAonQcOidMs0w;
using System.Collections.Generic;

namespace EnvioEstadoCuenta.Schema.Template
{
    /// <summary>
    /// Holds the default value for each permission flag. Its static fields are read by
    /// TemplatePerm.FIELDS.
    /// </summary>
    internal class Perm
    {

        /// <summary>
        /// These fields are public and mutable. A change made at runtime shows up in every later
        /// read of TemplatePerm.FIELDS.
        /// </summary>
        public static string ENVIOECUENTA;
        public static string TODOS;
        public static string SELECCION;
        public static string CONFIGURACION;
        public static string CONTENIDO;
        public static string ENVIO;
        public static string AVANZADA;
        public static string USUARIOS;
        public static string PERMISOS;
        public static string CERRARSESION;
        public static string ARCHIVOINI;
        public static string ENVIOFACTURA;
        public static string CONFENVIO;
        public static string CORREOGENERAL;
        public static string GEC;
        public static string AG;
        public static string MAG;
        public static string NAG;
        public static string MNAG;
        public static string CAL;
        public static string RAG;
        public static string OTRREP;
        public static string ENVAUT;
        public static string ENVAUTNUV;
        public static string ENVAUTMOD;
        public static string CALENT;
        public static string FECENT;
        public static string FECHESTAT;
        public static string ROLES;
        public static string RESPONSABLES;
        public static string ESTATUSENT;

        /// <summary>
        /// The instance constructor only makes the shared call, because all the state on this class
        /// is static.
        /// </summary>
        public Perm()
        {
            rE4lpnT863QnijKQK5.hHEYokUTtehNq5ji0d.JgbmestzbuxNH();
        }

        /// <summary>
        /// Every field below is given the value from key 21660. As a result, all thirty-one
        /// permissions start with the same value.
        /// </summary>
        static Perm()
        {
            // Runs before the field assignments. If it throws, every access to Perm fails.
            rE4lpnT863QnijKQK5.hHEYokUTtehNq5ji0d.JgbmestzbuxNH();
            ENVIOECUENTA = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            TODOS = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            SELECCION = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            CONFIGURACION = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            CONTENIDO = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            ENVIO = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            AVANZADA = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            USUARIOS = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            PERMISOS = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            CERRARSESION = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            ARCHIVOINI = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            ENVIOFACTURA = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            CONFENVIO = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            CORREOGENERAL = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            GEC = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            AG = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            MAG = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            NAG = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            MNAG = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            CAL = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            RAG = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            OTRREP = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            ENVAUT = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            ENVAUTNUV = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            ENVAUTMOD = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            CALENT = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            FECENT = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            FECHESTAT = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            ROLES = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            RESPONSABLES = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
            ESTATUSENT = WP6RZJql8gZrNhVA9v.L3hoFlcqP6(21660);
        }

    }

    /// <summary>
    /// Maps each permission key to its current value in Perm. The first read triggers Perm's static
    /// constructor.
    /// </summary>
    public class TemplatePerm
    {

        /// <summary>
        /// A new dictionary is built on every read, so edits to the result are never kept.
        /// </summary>
        public static Dictionary<string, string> FIELDS {

            get
            {

                // Dictionary.Add throws ArgumentException on a duplicate key. All thirty-one key
                // arguments must therefore give distinct strings, or every read of FIELDS fails.
                Dictionary<string, string> dictionary = new Dictionary<string, string>();

                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109586), Perm.ENVIOECUENTA);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109614), Perm.TODOS);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109628), Perm.SELECCION);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109650), Perm.CONFIGURACION);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109680), Perm.CONTENIDO);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109702), Perm.ENVIO);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109716), Perm.AVANZADA);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109736), Perm.USUARIOS);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109756), Perm.PERMISOS);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109776), Perm.CERRARSESION);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109804), Perm.ARCHIVOINI);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109828), Perm.ENVIOFACTURA);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109856), Perm.CONFENVIO);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109878), Perm.CORREOGENERAL);
                // The only key here taken from outside the 109586 to 110140 range used by the
                // other entries.
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(107094), Perm.GEC);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109908), Perm.AG);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109916), Perm.MAG);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109926), Perm.NAG);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109936), Perm.MNAG);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109948), Perm.CAL);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109958), Perm.RAG);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109968), Perm.OTRREP);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(109984), Perm.ENVAUT);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(110000), Perm.ENVAUTNUV);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(110022), Perm.ENVAUTMOD);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(110044), Perm.CALENT);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(110060), Perm.FECENT);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(110076), Perm.FECHESTAT);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(110098), Perm.ROLES);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(110112), Perm.RESPONSABLES);
                dictionary.Add(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(110140), Perm.ESTATUSENT);

                return dictionary;

            }

        }

        /// <summary>
        /// Only makes the shared call. FIELDS is static and does not need an instance.
        /// </summary>
        public TemplatePerm()
        {
            rE4lpnT863QnijKQK5.hHEYokUTtehNq5ji0d.JgbmestzbuxNH();
        }

    }
}
