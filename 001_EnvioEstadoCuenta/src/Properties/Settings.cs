namespace EnvioEstadoCuenta.Properties
{
    /// <summary>
    /// Preferencias del usuario: columnas visibles de la agenda y colores de las facturas
    /// vigentes y vencidas. Save() las guarda en la configuracion del usuario.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// There is one shared instance. Synchronized wraps it so that access to its values is
        /// thread-safe.
        /// </summary>
        private static Settings defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Each indexer key must equal the stored setting name. Renaming one loses the value the
        /// user already saved, and the property falls back to its default.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool Pendiente
        {
            get { return (bool)this["Pendiente"]; }
            set { this["Pendiente"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool Promesa
        {
            get { return (bool)this["Promesa"]; }
            set { this["Promesa"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool Fecha
        {
            get { return (bool)this["Fecha"]; }
            set { this["Fecha"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool Moneda
        {
            get { return (bool)this["Moneda"]; }
            set { this["Moneda"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool Unidades
        {
            get { return (bool)this["Unidades"]; }
            set { this["Unidades"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool Vence
        {
            get { return (bool)this["Vence"]; }
            set { this["Vence"] = value; }
        }

        /// <summary>
        /// Colors are stored as text in #RRGGBB form, so whoever reads them has to convert the
        /// string into a color.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("#C0FFC0")]
        public string ColorFVig
        {
            get { return (string)this["ColorFVig"]; }
            set { this["ColorFVig"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("#FFC0C0")]
        public string ColorFVen
        {
            get { return (string)this["ColorFVen"]; }
            set { this["ColorFVen"] = value; }
        }
    }
}
