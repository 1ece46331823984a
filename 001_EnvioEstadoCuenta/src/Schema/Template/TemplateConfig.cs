/*
 * Exposes the current Cnfg settings as a dictionary from each setting's name to its text. Each
 * read of FIELDS builds a fresh dictionary from whatever the static fields hold at that moment, so
 * the result is a snapshot. Later changes to Cnfg do not show in a dictionary already taken, and
 * edits to the returned dictionary do not write back to Cnfg.
 */
using System.Collections.Generic;
using EnvioEstadoCuenta.Schema.Template;

namespace EnvioEstadoCuenta.Schema.Template
{
    public class TemplateConfig
    {
        /// <summary>
        /// Keys are distinct literals, so the collection initializer's Add calls cannot throw on
        /// duplicates. The dictionary uses the default string comparer, so lookups are
        /// case-sensitive, and "UsarFecEntCom" must be matched in its mixed case.
        /// </summary>
        public static Dictionary<string, string> FIELDS
        {
            get
            {
                // Almost every value is the setting wrapped in braces, and string concatenation
                // treats null as empty, so an unassigned setting yields "{}" rather than failing.
                // For example, PRIORIDAD = "2" gives "{2}", and PRIORIDAD = null gives "{}". Only
                // the two period dates skip the braces, using ?? to turn null into "".
                return new Dictionary<string, string>
                {
                    { "ASUNTOCORREO", "{" + Cnfg.ASUNTOCORREO + "}" },
                    { "CONTENIDOCORREO", "{" + Cnfg.CONTENIDOCORREO + "}" },
                    { "DESGLOSARCLIENTE", "{" + Cnfg.DESGLOSARCLIENTE + "}" },
                    { "PERIODOFECHAINICIO", Cnfg.PERIODOFECHAINICIO ?? "" },
                    { "PERIODOFECHAFIN", Cnfg.PERIODOFECHAFIN ?? "" },
                    { "DIASDEATRASO", "{" + Cnfg.DIASDEATRASO + "}" },
                    { "DIASATRASO", "{" + Cnfg.DIASATRASO + "}" },
                    { "BLOQUESDECORREO", "{" + Cnfg.BLOQUESDECORREO + "}" },
                    { "INTERVALODEENVIO", "{" + Cnfg.INTERVALODEENVIO + "}" },
                    { "REPORTEPORDEFECTO", "{" + Cnfg.REPORTEPORDEFECTO + "}" },
                    { "PRIORIDAD", "{" + Cnfg.PRIORIDAD + "}" },
                    { "TIPOCAMBIO", "{" + Cnfg.TIPOCAMBIO + "}" },
                    { "CORREOCLIENTEFACTURAS1", "{" + Cnfg.CORREOCLIENTEFACTURAS1 + "}" },
                    { "CORREOCLIENTEFACTURAS2", "{" + Cnfg.CORREOCLIENTEFACTURAS2 + "}" },
                    { "CORREOCLIENTEFACTURAS3", "{" + Cnfg.CORREOCLIENTEFACTURAS3 + "}" },
                    { "CONTENIDOCORREOFACTURASMTP", "{" + Cnfg.CONTENIDOCORREOFACTURASMTP + "}" },
                    { "CORREOSEXTRAS", "{" + Cnfg.CORREOSEXTRAS + "}" },
                    { "CORREOGENERAL", "{" + Cnfg.CORREOGENERAL + "}" },
                    { "PASSCORREOGENERAL", "{" + Cnfg.PASSCORREOGENERAL + "}" },
                    { "PUERTOCORREOGENERAL", "{" + Cnfg.PUERTOCORREOGENERAL + "}" },
                    { "SSLCORREOGENERAL", "{" + Cnfg.SSLCORREOGENERAL + "}" },
                    { "SERVIDORCORREOGENERAL", "{" + Cnfg.SERVIDORCORREOGENERAL + "}" },
                    { "CORREOSEXTRASREPORTES", "{" + Cnfg.CORREOSEXTRASREPORTES + "}" },
                    { "COLUMNA1", "{" + Cnfg.COLUMNA1 + "}" },
                    { "COLUMNA2", "{" + Cnfg.COLUMNA2 + "}" },
                    { "COLUMNA3", "{" + Cnfg.COLUMNA3 + "}" },
                    { "CORREOCLIENTEREPORTES1", "{" + Cnfg.CORREOCLIENTEREPORTES1 + "}" },
                    { "CORREOCLIENTEREPORTES2", "{" + Cnfg.CORREOCLIENTEREPORTES2 + "}" },
                    { "CORREOCLIENTEREPORTES3", "{" + Cnfg.CORREOCLIENTEREPORTES3 + "}" },
                    { "OBSERVACIONESREPORTES", "{" + Cnfg.OBSERVACIONESREPORTES + "}" },
                    { "EXCELUNICO", "{" + Cnfg.EXCELUNICO + "}" },
                    { "DOCTOSVIGENTES", "{" + Cnfg.DOCTOSVIGENTES + "}" },
                    { "FACTURASCORREOUNICO", "{" + Cnfg.FACTURASCORREOUNICO + "}" },
                    { "IMPORTEMINIMO", "{" + Cnfg.IMPORTEMINIMO + "}" },
                    { "IMPORTEMINIMOEXT", "{" + Cnfg.IMPORTEMINIMOEXT + "}" },
                    { "ACTTEXEXT", "{" + Cnfg.ACTTEXEXT + "}" },
                    { "TEXTOEXTRA", "{" + Cnfg.TEXTOEXTRA + "}" },
                    { "DOCNOTIM", "{" + Cnfg.DOCNOTIM + "}" },
                    { "IDPLANTILLA", "{" + Cnfg.IDPLANTILLA + "}" },
                    { "DOCVENC", "{" + Cnfg.DOCVENC + "}" },
                    { "UsarFecEntCom", "{" + Cnfg.UsarFecEntCom + "}" }
                };
            }
        }
    }
}
