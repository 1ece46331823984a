/*
 * Builds a fixed-size About dialog in its constructor. The logo, icon, system name, rights text
 * and link come from the first entry returned by ControlCompilado().acerca(). The version line
 * comes from static VersionGlobal fields. The close button ends the dialog with OK.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EnvioEstadoCuenta.ConfigGlobal;

namespace EnvioEstadoCuenta.Vistas.Main.Pop_up
{
    /// <summary>
    /// Acerca de: logotipo, sistema, derechos, liga y versión (ControlCompilado.acerca y VersionGlobal).
    /// </summary>
    public class frmAcerdaDe : Form
    {
        public frmAcerdaDe()
        {
            Text = "Acerca de";
            ClientSize = new Size(420, 260);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            // Only the first entry is read. An empty list makes the info[0] access below throw
            // ArgumentOutOfRangeException.
            List<InformacionControlAcerca> info = new ControlCompilado().acerca();
            // The instance is discarded. It is created before the static version fields are read.
            new VersionGlobal();
            Icon = info[0].icomodulo;
            Controls.Add(new PictureBox { Image = info[0].imglogo, SizeMode = PictureBoxSizeMode.Zoom, Location = new Point(10, 10), Size = new Size(400, 90) });
            Controls.Add(new Label { Text = info[0].sistema, Location = new Point(10, 110), Size = new Size(400, 20) });
            // With NUMVERSION 2 and NUMACTUALIZACION 5 the text reads "Versión 2.5  (x)", where x
            // is FECHAPUBLICACION.
            Controls.Add(new Label { Text = string.Format("Versión {0}.{1}  ({2})", VersionGlobal.NUMVERSION, VersionGlobal.NUMACTUALIZACION, VersionGlobal.FECHAPUBLICACION),
                                     Location = new Point(10, 135), Size = new Size(400, 20) });
            Controls.Add(new Label { Text = info[0].derechosreservados, Location = new Point(10, 160), Size = new Size(400, 40) });
            Controls.Add(new LinkLabel { Text = info[0].link1, Location = new Point(10, 205), Size = new Size(400, 20) });
            // Setting DialogResult closes the dialog with OK when it is shown modally. Making the
            // button the AcceptButton lets Enter do the same.
            Button cerrar = new Button { Text = "Cerrar", Location = new Point(330, 228), DialogResult = DialogResult.OK };
            Controls.Add(cerrar);
            AcceptButton = cerrar;
        }
    }
}
