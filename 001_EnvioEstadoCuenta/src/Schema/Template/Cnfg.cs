/*
 * Keeps the program's settings as process-wide static strings that any code can read or overwrite
 * at any time. Nothing here validates or parses them, so every value stays text until a caller
 * converts it. TemplateConfig.FIELDS reads every one of these fields when it builds its
 * dictionary, so a value must be assigned before that read to appear in it.
 */
using System;

namespace EnvioEstadoCuenta.Schema.Template
{
    public static class Cnfg
    {
        /// <summary>
        /// Starts as an empty string, while fields without an initializer start as null;
        /// TemplateConfig.FIELDS renders null the same as empty for its braced entries.
        /// </summary>
        public static String ASUNTOCORREO = "";
        public static String CONTENIDOCORREO = "";
        public static String DESGLOSARCLIENTE;
        /// <summary>
        /// Left null until assigned; unlike most settings, FIELDS copies it without braces and
        /// turns null into an empty string.
        /// </summary>
        public static String PERIODOFECHAINICIO;
        public static String PERIODOFECHAFIN;
        public static String DIASDEATRASO;
        public static String DIASATRASO;
        public static String BLOQUESDECORREO;
        public static String INTERVALODEENVIO;
        public static String REPORTEPORDEFECTO;
        public static String PRIORIDAD;
        public static String TIPOCAMBIO;

        public static String CORREOCLIENTEFACTURAS1;
        public static String CORREOCLIENTEFACTURAS2;
        public static String CORREOCLIENTEFACTURAS3;
        public static String CONTENIDOCORREOFACTURASMTP;
        //extras
        public static String CORREOSEXTRAS;

        //correo general
        public static String CORREOGENERAL = "";
        public static String PASSCORREOGENERAL = "";
        public static String PUERTOCORREOGENERAL;
        public static String SSLCORREOGENERAL;
        public static String SERVIDORCORREOGENERAL = "";

        //correos para reportes
        public static String CORREOSEXTRASREPORTES;
        public static String COLUMNA1 = "";
        public static String COLUMNA2 = "";
        public static String COLUMNA3 = "";
        public static String CORREOCLIENTEREPORTES1;
        public static String CORREOCLIENTEREPORTES2;
        public static String CORREOCLIENTEREPORTES3;
        public static String OBSERVACIONESREPORTES;
        public static String EXCELUNICO;
        public static String DOCTOSVIGENTES;

        public static String FACTURASCORREOUNICO;
        public static string IMPORTEMINIMO;
        public static string IMPORTEMINIMOEXT;
        public static string ACTTEXEXT;
        public static string TEXTOEXTRA;
        public static string DOCNOTIM;
        public static string IDPLANTILLA;
        public static string DOCVENC;
        public static string UsarFecEntCom = string.Empty;
    }
}
