/*
 * Windows Forms panel that draws through an off-screen buffer and repaints entirely whenever
 * resized.
 */
using System.Windows.Forms;

namespace EnvioEstadoCuenta.Clases
{
	internal class CustomPanel : Panel
	{
		public CustomPanel()
		{
			base.DoubleBuffered = true;
			base.ResizeRedraw = true;
		}
	}
}
