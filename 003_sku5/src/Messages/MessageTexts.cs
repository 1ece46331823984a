namespace Messages
{
    /// <summary>
    /// Textos ocultos de la biblioteca: cada metodo devuelve "#" seguido del numero recibido.
    /// </summary>
    internal static class MessageTexts
    {
        public static string GetString(int n) { return "#" + n; }

        public static string GetText(int n) { return "#" + n; }

        public static string GetControlKeyString(int n) { return "#" + n; }

        public static string GetClientProviderText(int n) { return "#" + n; }
    }
}
