/*
 * Carries an error's integer kind, untyped value, message and folio as plain get/set properties
 * that store inputs unchanged, with no validation.
 */
namespace sku_5
{
    public class _error_model
    {
        /// <summary>
        /// This attribute hides the backing fields from debugger views, leaving only the properties
        /// visible.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _kind;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _valor;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _mensaje;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _folio;

        public int Kind
        {
            get => _kind;

            set => _kind = value;
        }

        /// <summary>
        /// Declared as object, so it accepts any value or null; readers must cast it.
        /// </summary>
        public object valor
        {
            get => _valor;

            set => _valor = value;
        }

        public string mensaje
        {
            get => _mensaje;

            set => _mensaje = value;
        }

        public string folio
        {
            get => _folio;

            set => _folio = value;
        }
    }
}
