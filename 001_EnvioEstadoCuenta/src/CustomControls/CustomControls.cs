using System.Drawing;
using System.Windows.Forms;

namespace EnvioEstadoCuenta.CustomControls
{
    /// <summary>
    /// DataGridView con una etiqueta de mensaje propia (lblMensaje) sobre la rejilla.
    /// </summary>
    public class CustomDataGridView : DataGridView
    {
        public Label lblMensaje = new Label();

        public CustomDataGridView()
        {
            DoubleBuffered = true;
            lblMensaje.AutoSize = true;
            lblMensaje.BackColor = Color.Transparent;
            lblMensaje.Location = new Point(5, 5);
            Controls.Add(lblMensaje);
        }
    }

    /// <summary>
    /// TableLayoutPanel con doble búfer, para que no parpadee al redimensionar.
    /// </summary>
    public class CustomTableLayoutPanel : TableLayoutPanel
    {
        public CustomTableLayoutPanel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }
    }

    /// <summary>
    /// Caja de texto para menús contextuales; admite varias líneas y una altura libre.
    /// </summary>
    public class ContextMenuToolStripTextBox : ToolStripTextBox
    {
        public ContextMenuToolStripTextBox()
        {
            AutoSize = false;
        }
    }
}
