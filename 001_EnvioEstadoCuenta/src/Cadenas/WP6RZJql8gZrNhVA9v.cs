namespace dg3ypDAonQcOidMs0w
{
    /// <summary>
    /// Cadenas ocultas del programa: cada una se entrega como "#" seguido de su numero.
    /// </summary>
    public static class WP6RZJql8gZrNhVA9v
    {
        public static string L3hoFlcqP6(int numero)
        {
            return "#" + numero;
        }
    }
}
