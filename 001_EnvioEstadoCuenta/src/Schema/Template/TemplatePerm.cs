/*
 * Supplies a fixed set of permission entries as a string dictionary. Perm holds thirty-one public
 * static string fields that its static constructor fills through Textos.Obtener.
 * TemplatePerm.FIELDS pairs a looked-up key with each Perm field and builds a new dictionary on
 * every read. The first read of a Perm field inside FIELDS runs Perm's static constructor, so Perm
 * is initialized on demand, and neither class caches the dictionary. Constructing Perm or
 * TemplatePerm only calls Inicializador.Inicializar.
 */
using CadenasOcultas;
using System.Collections.Generic;

namespace EnvioEstadoCuenta.Schema.Template
{
    /// <summary>
    /// Internal holder for the permission values; all fields are mutable statics, and FIELDS reads
    /// whatever they hold at the moment it is called.
    /// </summary>
    internal class Perm
    {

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
        /// Only calls Inicializar; the static constructor below has already run by then, since C#
        /// runs it before the first instance is created.
        /// </summary>
        public Perm()
        {
            CadenasOcultas.Inicializador.Inicializar();
        }

        /// <summary>
        /// Every field is assigned from the same lookup id, 21660, so all thirty-one start out
        /// holding equal strings unless other code reassigns them.
        /// </summary>
        static Perm()
        {
            CadenasOcultas.Inicializador.Inicializar();
            ENVIOECUENTA = Textos.Obtener(21660);
            TODOS = Textos.Obtener(21660);
            SELECCION = Textos.Obtener(21660);
            CONFIGURACION = Textos.Obtener(21660);
            CONTENIDO = Textos.Obtener(21660);
            ENVIO = Textos.Obtener(21660);
            AVANZADA = Textos.Obtener(21660);
            USUARIOS = Textos.Obtener(21660);
            PERMISOS = Textos.Obtener(21660);
            CERRARSESION = Textos.Obtener(21660);
            ARCHIVOINI = Textos.Obtener(21660);
            ENVIOFACTURA = Textos.Obtener(21660);
            CONFENVIO = Textos.Obtener(21660);
            CORREOGENERAL = Textos.Obtener(21660);
            GEC = Textos.Obtener(21660);
            AG = Textos.Obtener(21660);
            MAG = Textos.Obtener(21660);
            NAG = Textos.Obtener(21660);
            MNAG = Textos.Obtener(21660);
            CAL = Textos.Obtener(21660);
            RAG = Textos.Obtener(21660);
            OTRREP = Textos.Obtener(21660);
            ENVAUT = Textos.Obtener(21660);
            ENVAUTNUV = Textos.Obtener(21660);
            ENVAUTMOD = Textos.Obtener(21660);
            CALENT = Textos.Obtener(21660);
            FECENT = Textos.Obtener(21660);
            FECHESTAT = Textos.Obtener(21660);
            ROLES = Textos.Obtener(21660);
            RESPONSABLES = Textos.Obtener(21660);
            ESTATUSENT = Textos.Obtener(21660);
        }

    }

    /// <summary>
    /// Public entry point for the permission set; FIELDS is static, so no instance is needed to
    /// read it.
    /// </summary>
    public class TemplatePerm
    {

        /// <summary>
        /// Produces a new dictionary of thirty-one entries on each read. Dictionary.Add throws
        /// ArgumentException if two key lookups return the same string, and that would make every
        /// read of FIELDS fail.
        /// </summary>
        public static Dictionary<string, string> FIELDS {

            get
            {

                Dictionary<string, string> dictionary = new Dictionary<string, string>();

                // The key lookup here is evaluated before Perm.ENVIOECUENTA is read, and that read
                // is what first runs Perm's static constructor if no Perm field was touched
                // earlier.
                dictionary.Add(Textos.Obtener(109586), Perm.ENVIOECUENTA);
                dictionary.Add(Textos.Obtener(109614), Perm.TODOS);
                dictionary.Add(Textos.Obtener(109628), Perm.SELECCION);
                dictionary.Add(Textos.Obtener(109650), Perm.CONFIGURACION);
                dictionary.Add(Textos.Obtener(109680), Perm.CONTENIDO);
                dictionary.Add(Textos.Obtener(109702), Perm.ENVIO);
                dictionary.Add(Textos.Obtener(109716), Perm.AVANZADA);
                dictionary.Add(Textos.Obtener(109736), Perm.USUARIOS);
                dictionary.Add(Textos.Obtener(109756), Perm.PERMISOS);
                dictionary.Add(Textos.Obtener(109776), Perm.CERRARSESION);
                dictionary.Add(Textos.Obtener(109804), Perm.ARCHIVOINI);
                dictionary.Add(Textos.Obtener(109828), Perm.ENVIOFACTURA);
                dictionary.Add(Textos.Obtener(109856), Perm.CONFENVIO);
                dictionary.Add(Textos.Obtener(109878), Perm.CORREOGENERAL);
                // Any added or edited key must stay distinct from all the other keys for Add to
                // succeed.
                dictionary.Add(Textos.Obtener(107094), Perm.GEC);
                dictionary.Add(Textos.Obtener(109908), Perm.AG);
                dictionary.Add(Textos.Obtener(109916), Perm.MAG);
                dictionary.Add(Textos.Obtener(109926), Perm.NAG);
                dictionary.Add(Textos.Obtener(109936), Perm.MNAG);
                dictionary.Add(Textos.Obtener(109948), Perm.CAL);
                dictionary.Add(Textos.Obtener(109958), Perm.RAG);
                dictionary.Add(Textos.Obtener(109968), Perm.OTRREP);
                dictionary.Add(Textos.Obtener(109984), Perm.ENVAUT);
                dictionary.Add(Textos.Obtener(110000), Perm.ENVAUTNUV);
                dictionary.Add(Textos.Obtener(110022), Perm.ENVAUTMOD);
                dictionary.Add(Textos.Obtener(110044), Perm.CALENT);
                dictionary.Add(Textos.Obtener(110060), Perm.FECENT);
                dictionary.Add(Textos.Obtener(110076), Perm.FECHESTAT);
                dictionary.Add(Textos.Obtener(110098), Perm.ROLES);
                dictionary.Add(Textos.Obtener(110112), Perm.RESPONSABLES);
                dictionary.Add(Textos.Obtener(110140), Perm.ESTATUSENT);

                // Dictionary does not guarantee enumeration order, so callers should look entries
                // up by key rather than rely on position.
                return dictionary;

            }

        }

        /// <summary>
        /// Only calls Inicializar; FIELDS does not need an instance to exist.
        /// </summary>
        public TemplatePerm()
        {
            CadenasOcultas.Inicializador.Inicializar();
        }

    }
}
