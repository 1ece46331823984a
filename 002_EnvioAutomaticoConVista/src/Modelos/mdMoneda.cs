/*
 * Currency model pairing a numeric idMoneda with its display nombre.
 */
namespace EnvioAutomaticoConVista.Modelos
{
    class mdMoneda
    {
        public int idMoneda { get; set; }
        public string nombre { get; set; }
    }
}
