namespace rE4lpnT863QnijKQK5
{
    /// <summary>
    /// Inicializador de las cadenas ocultas; no tiene efecto visible.
    /// </summary>
    public static class hHEYokUTtehNq5ji0d
    {
        public static void JgbmestzbuxNH()
        {
        }
    }
}
