namespace EnvioAutomaticoConVista.Modelos
{
    /// <summary>
    /// Tabla con nombre para el libro de Excel; es el modelo de resultado de sku_6 (alias, datos),
    /// con el nombre que usa este programa.
    /// </summary>
    class mdDataTable : sku_6._mdtl
    {
        public string nombre { get { return alias; } set { alias = value; } }
    }
}
