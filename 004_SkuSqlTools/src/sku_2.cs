using System;
using System.Collections.Generic;
using System.IO;

namespace sku_2
{
    /// <summary>
    /// Entrada de bitacora: titulo, estado, tipo de error, fecha y mensaje.
    /// </summary>
    public class _mdl
    {
        public string _tl { get; set; }
        public int _sc { get; set; }
        public int _te { get; set; }
        public DateTime _dt { get; set; }
        public string _ml { get; set; }
    }

    /// <summary>
    /// Las mismas llamadas SQL de sku_6._mn, mas la escritura de la bitacora.
    /// </summary>
    public class _mn : sku_6._mn
    {
        /// <summary>
        /// Agrega las entradas al archivo 'nombre' dentro de la carpeta 'ruta' y vacia la lista,
        /// para que cada entrada se escriba una sola vez.
        /// </summary>
        public void _lg(List<_mdl> entradas, string ruta, string nombre)
        {
            Directory.CreateDirectory(ruta);
            string archivo = Path.Combine(ruta, Path.HasExtension(nombre) ? nombre : nombre + ".txt");
            List<string> lineas = new List<string>();
            foreach (_mdl e in entradas)
            {
                lineas.Add(string.Format("{0:yyyy-MM-dd HH:mm:ss} | {1} | {2} | {3} | {4}", e._dt, e._tl, e._sc, e._te, e._ml));
            }
            File.AppendAllLines(archivo, lineas);
            entradas.Clear();
        }
    }
}
