namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Dias de la semana en el orden de DayOfWeek: Domingo = 0 ... Sabado = 6.
    /// </summary>
    public enum Semana
    {
        Domingo, Lunes, Martes, Miercoles, Jueves, Viernes, Sabado
    }
}
