/*
 * Edits one company's mass-sending parameters, stored as a single row of enviosmasivosparametros,
 * in a form with a view mode and an edit mode. Load fills the controls read-only through
 * inicializarValoresInicio, and the Edit label switches opcionUsuario to "S" and enables them
 * through setHabilitarCampos. Save confirms, writes every control into one UPDATE, then disables
 * the controls and reloads the row, and Cancel either closes or reverts to the stored row. The
 * check-box handlers act only while opcionUsuario is "S", and tempFechaInicio/tempFechaFin keep
 * the stored period so it can be put back when the user returns to period mode. On closing, codAlt
 * decides whether the caller gets OK together with campoExtra or gets Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using EnvioEstadoCuenta.ConfigGlobal;

namespace EnvioEstadoCuenta
{
    public class FrmOpcionesEnvio : Form
    {
        /// <summary>
        /// "N" means view mode and "S" means edit mode. ValidateCheck and rbPeriodo_CheckedChanged
        /// do nothing unless it is "S", and btnCancelar_Click closes the form on "N" but reverts on
        /// "S".
        /// </summary>
        private string opcionUsuario;
        private string formatoFecha;
        /// <summary>
        /// Holds the alias loaded from field 25. At save it is replaced by the combo text only
        /// while chkActCodAlt is checked, so with the flag off the previously loaded alias is
        /// written back.
        /// </summary>
        private string cbInicio;
        /// <summary>
        /// Filled from cbTexExt only in frmOpcionesEnvio_FormClosing, and only when codAlt is true.
        /// </summary>
        public string campoExtra;
        private int idUsuario;
        private int tempDiasAtraso;
        private int iIdEmpresa;
        /// <summary>
        /// The stored period, restored when period mode is chosen again. Both dates are set to the
        /// current time when the row is in days-overdue mode.
        /// </summary>
        private DateTime tempFechaInicio;
        private DateTime tempFechaFin;
        /// <summary>
        /// Field 19 of the row. It picks which of the two mode check boxes inicializarValoresInicio
        /// checks.
        /// </summary>
        private bool diasAtraso;
        /// <summary>
        /// A snapshot of chkActCodAlt, taken on Edit, on Save and when closing from view mode.
        /// FormClosing reads it to choose OK or Cancel.
        /// </summary>
        private bool codAlt;
        /// <summary>
        /// Field 26 of the row as an integer; it is public so a caller can read it after the form
        /// is shown.
        /// </summary>
        public int docNoTim = 0;
        private clsFuncionesConexionSQL objFuncionesConexionSQL;
        private SqlConnection conexion;
        private clsFunciones objFunciones;
        private clsMensajes objMensajes;
        /// <summary>
        /// Set after each save to "1" or "0" from chkDocNoTim.
        /// </summary>
        private string DocNoTim;
        private IContainer components = null;
        private GroupBox gbRangos;
        private GroupBox gbDestino;
        private GroupBox groupBox1;
        private CheckBox chkActCodAlt;
        private Panel panel15;
        private Label label14;
        private Panel panel16;
        private DateTimePicker dtpFechaInicio;
        private Panel panel1;
        private Label label3;
        private Panel panel2;
        private DateTimePicker dtpFechaFin;
        private Panel panel18;
        private Label label16;
        private TextBox txtDiasAtraso;
        private Panel panel28;
        private CheckBox chkCorreo1;
        private Label lb14;
        private Panel panel5;
        private CheckBox chkCorreosExtras;
        private Label label6;
        private Panel panel3;
        private CheckBox chkCorreo2;
        private Label label4;
        private Panel panel4;
        private CheckBox chkCorreo3;
        private Label label5;
        private Label label7;
        private GroupBox groupBox2;
        private Label label8;
        private Panel panel6;
        private CheckBox chkCorreoReportes1;
        private Label label9;
        private Panel panel7;
        private CheckBox chkCorreosExtrasReportes;
        private Label label10;
        private Panel panel8;
        private CheckBox chkCorreoReportes2;
        private Label label11;
        private Panel panel9;
        private CheckBox chkCorreoReportes3;
        private Label label12;
        private Panel panel32;
        private Label label15;
        private Panel panel33;
        private ComboBox cbTexExt;
        private Panel panel10;
        private CheckBox chkDocNoTim;
        private Label label17;
        private Panel panel11;
        private CheckBox chkVence;
        private Label label18;
        private Panel panel12;
        private Label label19;
        private Panel panel13;
        private ComboBox cbPrioridad;
        private Panel panel17;
        private Label label21;
        private TextBox txtImpMinimoExt;
        private Panel panel14;
        private Label label20;
        private TextBox txtImporteMinimo;
        private Label label23;
        private Label label22;
        private Label label26;
        private Panel panel22;
        private CheckBox chkEnvioFactUnico;
        private Label label25;
        private Panel panel21;
        private CheckBox chkDocumentosVigentes;
        private Label label24;
        private Panel panel20;
        private CheckBox chkObsReportes;
        private Label label2;
        private Panel panel19;
        private CheckBox chkExcelUnico;
        private Label label1;
        private Label label27;
        private TableLayoutPanel tableLayoutPanel4;
        private Panel panel23;
        private Label lblCancelar;
        private PictureBox picPlantilla;
        private Panel panel24;
        private Label lblEditar;
        private PictureBox picEditar;
        private Panel panel25;
        private Label lblAceptar;
        private PictureBox picAceptar;
        private CheckBox cbkDiasAtraso;
        private CheckBox cbkPeriodos;
        private Panel panel26;
        private CheckBox chkUsarFecEntCom;
        private Label lblUsarFecEntCom;

        /// <summary>
        /// formatoFecha is the pattern the dates are formatted with in the UPDATE, and iEmpresa
        /// selects the row that is both read and written.
        /// </summary>
        public FrmOpcionesEnvio(string recibeFormatoFecha, int recibeIDUsuario, int iEmpresa)
        {
            this.opcionUsuario = "N";
            this.formatoFecha = "";
            this.cbInicio = "";
            this.campoExtra = "";
            this.diasAtraso = false;
            this.codAlt = false;
            this.docNoTim = 0;
            this.objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            this.objFunciones = new clsFunciones();
            this.objMensajes = new clsMensajes();
            this.DocNoTim = string.Empty;
            bool resultado = DBFWin.SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            // Runs before the icon is assigned, so the module icon replaces the resource icon that
            // InitializeComponent sets. Reading index 0 throws if acceso() returns an empty list.
            this.InitializeComponent();
            ControlCompilado controlCompilado = new ControlCompilado();
            List<InformacionControlLogin> informacion = controlCompilado.acceso();
            this.Icon = informacion[0].icomodulo;
            this.formatoFecha = recibeFormatoFecha;
            this.idUsuario = recibeIDUsuario;
            this.iIdEmpresa = iEmpresa;
        }

        /// <summary>
        /// Turns edit mode on or off for every editable control except cbkPeriodos, which stays
        /// disabled as set in InitializeComponent, so the mode can be switched only through
        /// cbkDiasAtraso.
        /// </summary>
        public void setHabilitarCampos(bool recibeHabilitarCampos)
        {
            this.cbkDiasAtraso.Enabled = recibeHabilitarCampos;
            this.cbPrioridad.Enabled = recibeHabilitarCampos;
            this.lblAceptar.Enabled = recibeHabilitarCampos;
            this.picAceptar.Enabled = recibeHabilitarCampos;
            this.chkCorreo1.Enabled = recibeHabilitarCampos;
            this.chkCorreo2.Enabled = recibeHabilitarCampos;
            this.chkCorreo3.Enabled = recibeHabilitarCampos;
            this.chkCorreosExtras.Enabled = recibeHabilitarCampos;
            this.chkCorreosExtrasReportes.Enabled = recibeHabilitarCampos;
            this.chkCorreoReportes1.Enabled = recibeHabilitarCampos;
            this.chkCorreoReportes2.Enabled = recibeHabilitarCampos;
            this.chkCorreoReportes3.Enabled = recibeHabilitarCampos;
            this.chkObsReportes.Enabled = recibeHabilitarCampos;
            this.chkExcelUnico.Enabled = recibeHabilitarCampos;
            this.chkDocumentosVigentes.Enabled = recibeHabilitarCampos;
            this.chkEnvioFactUnico.Enabled = recibeHabilitarCampos;
            this.txtImporteMinimo.Enabled = recibeHabilitarCampos;
            this.txtImpMinimoExt.Enabled = recibeHabilitarCampos;
            this.chkDocNoTim.Enabled = recibeHabilitarCampos;
            this.chkVence.Enabled = recibeHabilitarCampos;
            this.chkUsarFecEntCom.Enabled = recibeHabilitarCampos;
            this.cbkDiasAtraso.Enabled = recibeHabilitarCampos;
            // Disabling turns off both date pickers and the days box together. Enabling turns on
            // only the input that belongs to whichever mode box is checked: the days box for days
            // overdue, the pickers for a period.
            if (!recibeHabilitarCampos)
            {
                this.dtpFechaFin.Enabled = recibeHabilitarCampos;
                this.dtpFechaInicio.Enabled = recibeHabilitarCampos;
                this.txtDiasAtraso.Enabled = recibeHabilitarCampos;
            }
            if (recibeHabilitarCampos && this.cbkDiasAtraso.Checked)
                this.txtDiasAtraso.Enabled = recibeHabilitarCampos;
            if (recibeHabilitarCampos && this.cbkPeriodos.Checked)
            {
                this.dtpFechaFin.Enabled = recibeHabilitarCampos;
                this.dtpFechaInicio.Enabled = recibeHabilitarCampos;
            }
            this.chkActCodAlt.Enabled = recibeHabilitarCampos;
            // The alias combo is enabled only when the alias flag is checked. When the flag is
            // clear the combo is left as it was.
            if (!this.chkActCodAlt.Checked)
                return;
            this.cbTexExt.Enabled = recibeHabilitarCampos;
        }

        /// <summary>
        /// Reads the company's row from enviosmasivosparametros as one '^'-separated string and
        /// maps each field by position. Inserting or removing a column shifts every index below.
        /// </summary>
        private void inicializarValoresInicio()
        {
            this.conexion = this.objFuncionesConexionSQL.doConexionSQL();
            string comando = "enviosmasivosparametros";
            string valoresCampos = "*";
            string condicion = "WHERE iEmpresa =" + (object) this.iIdEmpresa;
            try
            {
                string[] strArray = this.objFunciones.getSelectQueryConfiguracionEnvioCorreo(comando, valoresCampos, condicion, this.conexion).Split('^');
                // The combo items are added before field 25 is assigned to cbTexExt.Text below, so
                // the stored alias can match one of them.
                this.cbTexExt.Items.Add((object) "Todo");
                this.cbTexExt.Items.Add((object) "Código Alterno 1");
                this.cbTexExt.Items.Add((object) "Código Alterno 2");
                this.cbTexExt.Items.Add((object) "Código Alterno 3");
                this.cbTexExt.Items.Add((object) "Código Alterno");
                // DateTime.Parse and int.Parse use the current culture. A field that fails to
                // parse, or a field 7 outside the three cbPrioridad items, jumps to the catch and
                // leaves every control after it unchanged.
                this.dtpFechaInicio.Value = DateTime.Parse(strArray[1]);
                this.dtpFechaFin.Value = DateTime.Parse(strArray[2]);
                this.txtDiasAtraso.Text = string.Format("{0:0}", (object) int.Parse(strArray[3]));
                double num = Convert.ToDouble(strArray[5]);
                this.cbPrioridad.SelectedIndex = int.Parse(strArray[7]);
                // Fields 9 to 11 are integers: only 1 checks the box, and any other number leaves
                // it clear.
                if (int.Parse(strArray[9]).Equals(1))
                    this.chkCorreo1.Checked = true;
                else
                    this.chkCorreo1.Checked = false;
                if (int.Parse(strArray[10]).Equals(1))
                    this.chkCorreo2.Checked = true;
                else
                    this.chkCorreo2.Checked = false;
                if (int.Parse(strArray[11]).Equals(1))
                    this.chkCorreo3.Checked = true;
                else
                    this.chkCorreo3.Checked = false;
                // Fields 12 to 21 go through Convert.ToBoolean on text, so they must read "True"
                // or "False" in any letter case; a value such as "1" throws.
                this.chkCorreosExtras.Checked = Convert.ToBoolean(strArray[12]);
                this.chkCorreosExtrasReportes.Checked = Convert.ToBoolean(strArray[13]);
                this.chkCorreoReportes1.Checked = Convert.ToBoolean(strArray[14]);
                this.chkCorreoReportes2.Checked = Convert.ToBoolean(strArray[15]);
                this.chkCorreoReportes3.Checked = Convert.ToBoolean(strArray[16]);
                this.chkObsReportes.Checked = Convert.ToBoolean(strArray[17]);
                this.chkExcelUnico.Checked = Convert.ToBoolean(strArray[18]);
                this.docNoTim = Convert.ToInt32(strArray[26]);
                // Fields 24 and 26 to 28 are integers, so any nonzero value checks the box. Field
                // 26 is read twice, into docNoTim and into chkDocNoTim.
                this.chkVence.Checked = Convert.ToBoolean(Convert.ToInt32(strArray[27]));
                this.chkUsarFecEntCom.Checked = Convert.ToBoolean(Convert.ToInt32(strArray[28]));
                this.chkDocNoTim.Checked = Convert.ToBoolean(Convert.ToInt32(strArray[26]));
                this.diasAtraso = Convert.ToBoolean(strArray[19]);
                this.chkDocumentosVigentes.Checked = Convert.ToBoolean(strArray[20]);
                this.chkEnvioFactUnico.Checked = Convert.ToBoolean(strArray[21]);
                this.txtImporteMinimo.Text = strArray[22];
                this.txtImpMinimoExt.Text = strArray[23];
                this.chkActCodAlt.Checked = Convert.ToBoolean(Convert.ToInt32(strArray[24]));
                this.cbTexExt.Text = strArray[25];
                this.cbInicio = strArray[25];
                this.cbTexExt.DropDownStyle = ComboBoxStyle.DropDownList;
                // These three are disabled after their values are set, because checking
                // chkActCodAlt above fires chkActCodAlt_CheckedChanged, which enables cbTexExt.
                this.chkDocNoTim.Enabled = false;
                this.chkActCodAlt.Enabled = false;
                this.cbTexExt.Enabled = false;
                this.objFuncionesConexionSQL.doCerrarConexionSQL(this.conexion);
                // When the row is in period mode, the stored dates are kept and copied to the temp
                // fields. In days-overdue mode, both pickers and both temp fields are set to the
                // current time, so the stored period is not shown.
                if (!this.diasAtraso)
                {
                    this.cbkPeriodos.Checked = true;
                    this.tempFechaFin = this.dtpFechaFin.Value;
                    this.tempFechaInicio = this.dtpFechaInicio.Value;
                }
                else
                {
                    this.cbkDiasAtraso.Checked = true;
                    this.dtpFechaInicio.Value = DateTime.Now;
                    this.dtpFechaFin.Value = DateTime.Now;
                    this.tempFechaFin = DateTime.Now;
                    this.tempFechaInicio = DateTime.Now;
                }
                this.tempDiasAtraso = Convert.ToInt32(this.txtDiasAtraso.Text);
                // Edit is enabled again after every load, so after a save or a cancel the user can
                // start another edit.
                this.lblEditar.Enabled = true;
                this.picEditar.Enabled = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so the row is read once the form is about to
        /// appear.
        /// </summary>
        public void frmConfEnvioCorreo_Load(object sender, EventArgs e) => this.inicializarValoresInicio();

        /// <summary>
        /// In edit mode, makes the pickers follow cbkPeriodos. Checking it restores the stored
        /// period, and clearing it sets both dates to the current time.
        /// </summary>
        private void rbPeriodo_CheckedChanged(object sender, EventArgs e)
        {
            if (!(this.opcionUsuario == "S"))
                return;
            this.dtpFechaInicio.Enabled = this.cbkPeriodos.Checked;
            this.dtpFechaFin.Enabled = this.cbkPeriodos.Checked;
            if (this.cbkPeriodos.Checked)
            {
                this.dtpFechaInicio.Value = this.tempFechaInicio;
                this.dtpFechaFin.Value = this.tempFechaFin;
            }
            else
            {
                this.dtpFechaInicio.Value = DateTime.Now;
                this.dtpFechaFin.Value = DateTime.Now;
            }
        }

        /// <summary>
        /// Example: if the alias flag was checked at the last edit, save or close, the caller
        /// receives OK and campoExtra holds the combo's current text; otherwise the caller receives
        /// Cancel.
        /// </summary>
        private void frmOpcionesEnvio_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.codAlt)
            {
                this.campoExtra = this.cbTexExt.Text;
                this.DialogResult = DialogResult.OK;
            }
            else
                this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Nothing is read or written unless the user answers Yes.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Esta seguro de guardar los cambios?", "Pregunta", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            try
            {
                int num1 = 0;
                int num2 = 0;
                int num3 = 0;
                // Emails 1 to 3 are sent as integers because inicializarValoresInicio reads those
                // columns back by comparing them with 1.
                if (this.chkCorreo1.Checked)
                    num1 = 1;
                if (this.chkCorreo2.Checked)
                    num2 = 1;
                if (this.chkCorreo3.Checked)
                    num3 = 1;
                // Blank or whitespace amounts become "0" before parsing.
                if (string.IsNullOrEmpty(this.txtImporteMinimo.Text) || string.IsNullOrWhiteSpace(this.txtImporteMinimo.Text))
                    this.txtImporteMinimo.Text = "0";
                if (string.IsNullOrEmpty(this.txtImpMinimoExt.Text) || string.IsNullOrWhiteSpace(this.txtImpMinimoExt.Text))
                    this.txtImpMinimoExt.Text = "0";
                if (this.chkActCodAlt.Checked)
                    this.cbInicio = this.cbTexExt.Text;
                int diasAtrasoValor;
                // TryParse leaves 0 when the text does not parse, so an empty days box saves 0
                // days.
                int.TryParse(this.txtDiasAtraso.Text, out diasAtrasoValor);
                decimal importeMinimo;
                // Parsed with the invariant culture, so "12.50" becomes 12.50 and is written back
                // as 12.50. Text that fails to parse is saved as 0.
                decimal.TryParse(this.txtImporteMinimo.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out importeMinimo);
                decimal importeMinimoExt;
                decimal.TryParse(this.txtImpMinimoExt.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out importeMinimoExt);
                this.conexion = this.objFuncionesConexionSQL.doConexionSQL();
                string comando1 = "enviosmasivosparametros";
                // Dates use the caller's formatoFecha. Email 1 to 3 are written as 1/0, the other
                // check boxes as 'True'/'False', and the code flags as 0/1 via Convert.ToInt16. Single
                // quotes in the alias are doubled.
                string comando = "ifechainicioreporte = " + (object) "'" + this.dtpFechaInicio.Value.ToString(this.formatoFecha) + "'" + ", ifechafinreporte = " + (object) "'" + this.dtpFechaFin.Value.ToString(this.formatoFecha) + "'" + ", idiasatraso = " + diasAtrasoValor.ToString() + ", bdiasatraso = '" + (cbkDiasAtraso.Checked.ToString() + "', iverreportecorreo = " + (object) this.cbPrioridad.SelectedIndex + ", bvercorreo1 = " + num1 + ", bvercorreo2 =" + num2 + ", bvercorreo3 = " + num3 + ", bvercorreosextrasbancadig = '" + chkCorreosExtras.Checked.ToString() + "', bvercorreosextrasreportes = '" + this.chkCorreosExtrasReportes.Checked.ToString() + "', bvercorreo1reportes = '" + this.chkCorreoReportes1.Checked.ToString() + "', bvercorreo2reportes = '" + this.chkCorreoReportes2.Checked.ToString() + "', bvercorreo3reportes = '" + this.chkCorreoReportes3.Checked.ToString() + "', bminipbservreportdest = '" + this.chkObsReportes.Checked.ToString() + "', bminiexcelundestcorreo = '" + this.chkExcelUnico.Checked.ToString() + "', bverdocvigentescorreo = '" + this.chkDocumentosVigentes.Checked.ToString() + "', benvfactuniclienteexcelcorreo = '" + this.chkEnvioFactUnico.Checked.ToString() + "', mimportereportesminimo = " + importeMinimo.ToString(CultureInfo.InvariantCulture) + ", mimportereportesminimoext =" + importeMinimoExt.ToString(CultureInfo.InvariantCulture) + ", bcoduunicocorreo = " + Convert.ToInt16(this.chkActCodAlt.Checked).ToString() + ", sAliasExtra = '" + (this.cbInicio ?? string.Empty).Replace("'", "''") + "', bDocNo = " + Convert.ToInt16(this.chkDocNoTim.Checked).ToString() + ", bVenceEnTextFact = " + Convert.ToInt16(this.chkVence.Checked).ToString() + ", bUsarFechEnCuerpoFact = " + Convert.ToInt16(this.chkUsarFecEntCom.Checked).ToString());
                string condicion = "WHERE iEmpresa =" + (object) this.iIdEmpresa;
                bool y = this.objFunciones.setUpdateQuery(comando1, comando, condicion, this.conexion);
                this.objFuncionesConexionSQL.doCerrarConexionSQL(this.conexion);
                // setUpdateQuery answers whether it failed: message 5 follows a successful update
                // and message 2 a failed one. The form returns to view mode either way.
                if (!y)
                    this.objMensajes.msjGenerales(this.Text, 5);
                else
                    this.objMensajes.msjGenerales(this.Text, 2);
                // After the update, the flag is snapshotted, the controls are disabled, and the
                // row is read again, so the screen shows what the database now holds, not what was
                // typed.
                this.codAlt = this.chkActCodAlt.Checked;
                this.setHabilitarCampos(false);
                this.inicializarValoresInicio();
                this.opcionUsuario = "N";
                this.DocNoTim = Convert.ToInt16(this.chkDocNoTim.Checked).ToString();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Both mode boxes are wired here, and the handler keeps them opposite. Checking days
        /// overdue clears cbkPeriodos, enables the days box and disables the pickers; clearing it
        /// does the reverse. Setting cbkPeriodos re-enters this handler, which reads cbkDiasAtraso
        /// again and lands in the same branch, so the calls stop there.
        /// </summary>
        private void ValidateCheck(object sender, EventArgs e)
        {
            if (!(this.opcionUsuario == "S"))
                return;
            if (this.cbkDiasAtraso.Checked)
            {
                this.cbkPeriodos.Checked = false;
                this.dtpFechaFin.Enabled = false;
                this.txtDiasAtraso.Enabled = true;
                this.dtpFechaInicio.Enabled = false;
            }
            else
            {
                this.cbkPeriodos.Checked = true;
                this.dtpFechaFin.Enabled = true;
                this.txtDiasAtraso.Enabled = false;
                this.dtpFechaInicio.Enabled = true;
            }
        }

        /// <summary>
        /// Backspace always passes. Other keys pass only if they are a digit or '.', and only if
        /// the current text with the key added at the end still parses as a decimal. Example: "12."
        /// plus "5" gives "12.5" and is accepted, while "12.5" plus "." gives "12.5." and is
        /// rejected, as is a leading '.'. The key is tested at the end of the text whatever the
        /// caret position, and the parse uses the current culture.
        /// </summary>
        private void txtImporteMinimo_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            if (keyChar == '\b')
            {
                e.Handled = false;
            }
            else
            {
                if (!char.IsDigit(keyChar) && keyChar != '.')
                {
                    e.Handled = true;
                    return;
                }
                decimal result;
                e.Handled = !decimal.TryParse(((TextBox)sender).Text + (object)keyChar, out result);
            }
        }

        /// <summary>
        /// Applies the same key filter as txtImporteMinimo_KeyPress to the second minimum-amount
        /// box.
        /// </summary>
        private void txtImpMinimoExt_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            if (keyChar == '\b')
            {
                e.Handled = false;
            }
            else
            {
                if (!char.IsDigit(keyChar) && keyChar != '.')
                {
                    e.Handled = true;
                    return;
                }
                decimal result;
                e.Handled = !decimal.TryParse(((TextBox)sender).Text + (object)keyChar, out result);
            }
        }

        /// <summary>
        /// Only digits and control characters pass. Any non-numeric text that still reaches the box
        /// is saved as 0, through the TryParse in btnAceptar_Click.
        /// </summary>
        private void numDiasAtraso_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
                return;
            e.Handled = true;
        }

        /// <summary>
        /// Keeps the end date from preceding the start date. When the new minimum is later than the
        /// current end value, the picker moves the end date up to it; for example, a start of the
        /// 10th with an end of the 5th makes the end the 10th.
        /// </summary>
        private void dtpFechaInicio_ValueChanged(object sender, EventArgs e)
        {
            this.dtpFechaFin.MinDate = this.dtpFechaInicio.Value;
        }

        /// <summary>
        /// Enters edit mode. codAlt is snapshotted here so that closing before a save still
        /// reflects the flag as it was when editing began.
        /// </summary>
        private void btnModificar_Click(object sender, EventArgs e)
        {
            this.opcionUsuario = "S";
            this.codAlt = this.chkActCodAlt.Checked;
            this.setHabilitarCampos(true);
            this.lblAceptar.Enabled = true;
            this.picAceptar.Enabled = true;
            this.lblEditar.Enabled = false;
            this.picEditar.Enabled = false;
        }

        /// <summary>
        /// In view mode this closes the form, and FormClosing then returns OK or Cancel from
        /// codAlt. In edit mode it sets "N" before reloading, so the mode check boxes ticked during
        /// the reload do not run ValidateCheck, and unsaved edits are replaced by the stored row.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            if (this.opcionUsuario == "N")
            {
                this.codAlt = this.chkActCodAlt.Checked;
                this.Close();
            }
            else
            {
                this.opcionUsuario = "N";
                this.setHabilitarCampos(false);
                this.inicializarValoresInicio();
            }
        }

        /// <summary>
        /// Also fires when the flag is set from code during a load, which is why
        /// inicializarValoresInicio disables the combo again afterwards.
        /// </summary>
        private void chkActCodAlt_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkActCodAlt.Checked)
                this.cbTexExt.Enabled = true;
            else
                this.cbTexExt.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with nearly every input disabled and wires the handlers. Both mode
        /// boxes go to ValidateCheck, the three text boxes get their key filters, and the Edit,
        /// Save and Cancel labels handle Click; their pictures have no handler. The Save label and
        /// picture start disabled, and cbPrioridad gets its three items here, which is the range
        /// that field 7 must index.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmOpcionesEnvio));
            this.gbRangos = new GroupBox();
            this.panel1 = new Panel();
            this.cbkPeriodos = new CheckBox();
            this.label3 = new Label();
            this.panel2 = new Panel();
            this.dtpFechaFin = new DateTimePicker();
            this.panel18 = new Panel();
            this.cbkDiasAtraso = new CheckBox();
            this.label16 = new Label();
            this.txtDiasAtraso = new TextBox();
            this.panel15 = new Panel();
            this.label14 = new Label();
            this.panel16 = new Panel();
            this.dtpFechaInicio = new DateTimePicker();
            this.gbDestino = new GroupBox();
            this.panel26 = new Panel();
            this.chkUsarFecEntCom = new CheckBox();
            this.lblUsarFecEntCom = new Label();
            this.label27 = new Label();
            this.label26 = new Label();
            this.panel22 = new Panel();
            this.label25 = new Label();
            this.chkEnvioFactUnico = new CheckBox();
            this.panel21 = new Panel();
            this.label24 = new Label();
            this.chkDocumentosVigentes = new CheckBox();
            this.panel20 = new Panel();
            this.label2 = new Label();
            this.chkObsReportes = new CheckBox();
            this.panel19 = new Panel();
            this.label1 = new Label();
            this.chkExcelUnico = new CheckBox();
            this.label23 = new Label();
            this.label22 = new Label();
            this.panel17 = new Panel();
            this.label21 = new Label();
            this.txtImpMinimoExt = new TextBox();
            this.panel14 = new Panel();
            this.label20 = new Label();
            this.txtImporteMinimo = new TextBox();
            this.panel12 = new Panel();
            this.label19 = new Label();
            this.panel13 = new Panel();
            this.cbPrioridad = new ComboBox();
            this.panel11 = new Panel();
            this.chkVence = new CheckBox();
            this.label18 = new Label();
            this.panel10 = new Panel();
            this.chkDocNoTim = new CheckBox();
            this.label17 = new Label();
            this.panel32 = new Panel();
            this.chkActCodAlt = new CheckBox();
            this.label15 = new Label();
            this.panel33 = new Panel();
            this.cbTexExt = new ComboBox();
            this.groupBox1 = new GroupBox();
            this.label7 = new Label();
            this.panel28 = new Panel();
            this.chkCorreo1 = new CheckBox();
            this.lb14 = new Label();
            this.panel5 = new Panel();
            this.chkCorreosExtras = new CheckBox();
            this.label6 = new Label();
            this.panel3 = new Panel();
            this.chkCorreo2 = new CheckBox();
            this.label4 = new Label();
            this.panel4 = new Panel();
            this.chkCorreo3 = new CheckBox();
            this.label5 = new Label();
            this.groupBox2 = new GroupBox();
            this.label8 = new Label();
            this.panel6 = new Panel();
            this.chkCorreoReportes1 = new CheckBox();
            this.label9 = new Label();
            this.panel7 = new Panel();
            this.chkCorreosExtrasReportes = new CheckBox();
            this.label10 = new Label();
            this.panel8 = new Panel();
            this.chkCorreoReportes2 = new CheckBox();
            this.label11 = new Label();
            this.panel9 = new Panel();
            this.chkCorreoReportes3 = new CheckBox();
            this.label12 = new Label();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.panel23 = new Panel();
            this.lblCancelar = new Label();
            this.picPlantilla = new PictureBox();
            this.panel24 = new Panel();
            this.lblEditar = new Label();
            this.picEditar = new PictureBox();
            this.panel25 = new Panel();
            this.lblAceptar = new Label();
            this.picAceptar = new PictureBox();
            this.gbRangos.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel16.SuspendLayout();
            this.gbDestino.SuspendLayout();
            this.panel26.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel32.SuspendLayout();
            this.panel33.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel28.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel23.SuspendLayout();
            ((ISupportInitialize)this.picPlantilla).BeginInit();
            this.panel24.SuspendLayout();
            ((ISupportInitialize)this.picEditar).BeginInit();
            this.panel25.SuspendLayout();
            ((ISupportInitialize)this.picAceptar).BeginInit();
            this.SuspendLayout();
            // gbRangos
            this.gbRangos.Controls.Add(this.panel1);
            this.gbRangos.Controls.Add(this.panel18);
            this.gbRangos.Controls.Add(this.panel15);
            this.gbRangos.Location = new Point(12, 38);
            this.gbRangos.Name = "gbRangos";
            this.gbRangos.Size = new Size(190, 115);
            this.gbRangos.TabIndex = 0;
            this.gbRangos.TabStop = false;
            this.gbRangos.Text = "";
            // panel1
            this.panel1.BackColor = Color.FromArgb(0, 99, 177);
            this.panel1.Controls.Add(this.cbkPeriodos);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new Point(98, 65);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(80, 40);
            this.panel1.TabIndex = 13;
            // cbkPeriodos
            this.cbkPeriodos.AutoSize = true;
            this.cbkPeriodos.Enabled = false;
            this.cbkPeriodos.ForeColor = Color.Black;
            this.cbkPeriodos.Location = new Point(62, 4);
            this.cbkPeriodos.Name = "cbkPeriodos";
            this.cbkPeriodos.Size = new Size(15, 14);
            this.cbkPeriodos.TabIndex = 37;
            this.cbkPeriodos.UseVisualStyleBackColor = true;
            this.cbkPeriodos.CheckedChanged += new EventHandler(this.ValidateCheck);
            // label3
            this.label3.Cursor = Cursors.Hand;
            this.label3.Dock = DockStyle.Fill;
            this.label3.ForeColor = Color.White;
            this.label3.ImageAlign = ContentAlignment.MiddleLeft;
            this.label3.Location = new Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(80, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // panel2
            this.panel2.Controls.Add(this.dtpFechaFin);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 20);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(80, 20);
            this.panel2.TabIndex = 10;
            // dtpFechaFin
            this.dtpFechaFin.Dock = DockStyle.Bottom;
            this.dtpFechaFin.Enabled = false;
            this.dtpFechaFin.Format = DateTimePickerFormat.Short;
            this.dtpFechaFin.Location = new Point(0, 0);
            this.dtpFechaFin.Name = "dtpFechaFin";
            this.dtpFechaFin.Size = new Size(80, 20);
            this.dtpFechaFin.TabIndex = 2;
            // panel18
            this.panel18.BackColor = Color.FromArgb(0, 99, 177);
            this.panel18.Controls.Add(this.cbkDiasAtraso);
            this.panel18.Controls.Add(this.label16);
            this.panel18.Controls.Add(this.txtDiasAtraso);
            this.panel18.Location = new Point(12, 19);
            this.panel18.Name = "panel18";
            this.panel18.Size = new Size(166, 40);
            this.panel18.TabIndex = 14;
            // cbkDiasAtraso
            this.cbkDiasAtraso.AutoSize = true;
            this.cbkDiasAtraso.Enabled = false;
            this.cbkDiasAtraso.Location = new Point(148, 4);
            this.cbkDiasAtraso.Name = "cbkDiasAtraso";
            this.cbkDiasAtraso.Size = new Size(15, 14);
            this.cbkDiasAtraso.TabIndex = 36;
            this.cbkDiasAtraso.UseVisualStyleBackColor = true;
            this.cbkDiasAtraso.CheckedChanged += new EventHandler(this.ValidateCheck);
            // label16
            this.label16.Cursor = Cursors.Hand;
            this.label16.Dock = DockStyle.Fill;
            this.label16.ForeColor = Color.White;
            this.label16.ImageAlign = ContentAlignment.MiddleLeft;
            this.label16.Location = new Point(0, 0);
            this.label16.Name = "label16";
            this.label16.Size = new Size(166, 20);
            this.label16.TabIndex = 2;
            this.label16.Text = "";
            this.label16.TextAlign = ContentAlignment.MiddleLeft;
            // txtDiasAtraso
            this.txtDiasAtraso.Dock = DockStyle.Bottom;
            this.txtDiasAtraso.Enabled = false;
            this.txtDiasAtraso.Location = new Point(0, 20);
            this.txtDiasAtraso.Name = "txtDiasAtraso";
            this.txtDiasAtraso.Size = new Size(166, 20);
            this.txtDiasAtraso.TabIndex = 4;
            this.txtDiasAtraso.KeyPress += new KeyPressEventHandler(this.numDiasAtraso_KeyPress);
            // panel15
            this.panel15.BackColor = Color.FromArgb(0, 99, 177);
            this.panel15.Controls.Add(this.label14);
            this.panel15.Controls.Add(this.panel16);
            this.panel15.Location = new Point(12, 65);
            this.panel15.Name = "panel15";
            this.panel15.Size = new Size(80, 40);
            this.panel15.TabIndex = 12;
            // label14
            this.label14.Cursor = Cursors.Hand;
            this.label14.Dock = DockStyle.Fill;
            this.label14.ForeColor = Color.White;
            this.label14.ImageAlign = ContentAlignment.MiddleLeft;
            this.label14.Location = new Point(0, 0);
            this.label14.Name = "label14";
            this.label14.Size = new Size(80, 20);
            this.label14.TabIndex = 2;
            this.label14.Text = "";
            this.label14.TextAlign = ContentAlignment.MiddleLeft;
            // panel16
            this.panel16.Controls.Add(this.dtpFechaInicio);
            this.panel16.Dock = DockStyle.Bottom;
            this.panel16.Location = new Point(0, 20);
            this.panel16.Name = "panel16";
            this.panel16.Size = new Size(80, 20);
            this.panel16.TabIndex = 10;
            // dtpFechaInicio
            this.dtpFechaInicio.Dock = DockStyle.Bottom;
            this.dtpFechaInicio.Enabled = false;
            this.dtpFechaInicio.Format = DateTimePickerFormat.Short;
            this.dtpFechaInicio.Location = new Point(0, 0);
            this.dtpFechaInicio.Name = "dtpFechaInicio";
            this.dtpFechaInicio.Size = new Size(80, 20);
            this.dtpFechaInicio.TabIndex = 2;
            this.dtpFechaInicio.ValueChanged += new EventHandler(this.dtpFechaInicio_ValueChanged);
            // gbDestino
            this.gbDestino.Controls.Add(this.panel26);
            this.gbDestino.Controls.Add(this.label27);
            this.gbDestino.Controls.Add(this.label26);
            this.gbDestino.Controls.Add(this.panel22);
            this.gbDestino.Controls.Add(this.panel21);
            this.gbDestino.Controls.Add(this.panel20);
            this.gbDestino.Controls.Add(this.panel19);
            this.gbDestino.Controls.Add(this.label23);
            this.gbDestino.Controls.Add(this.label22);
            this.gbDestino.Controls.Add(this.panel17);
            this.gbDestino.Controls.Add(this.panel14);
            this.gbDestino.Controls.Add(this.panel12);
            this.gbDestino.Controls.Add(this.panel11);
            this.gbDestino.Controls.Add(this.panel10);
            this.gbDestino.Controls.Add(this.panel32);
            this.gbDestino.Location = new Point(208, 38);
            this.gbDestino.Name = "gbDestino";
            this.gbDestino.Size = new Size(336, 428);
            this.gbDestino.TabIndex = 2;
            this.gbDestino.TabStop = false;
            this.gbDestino.Text = "";
            // panel26
            this.panel26.Controls.Add(this.chkUsarFecEntCom);
            this.panel26.Controls.Add(this.lblUsarFecEntCom);
            this.panel26.Location = new Point(15, 117);
            this.panel26.Name = "panel26";
            this.panel26.Size = new Size(233, 20);
            this.panel26.TabIndex = 24;
            // chkUsarFecEntCom
            this.chkUsarFecEntCom.AutoSize = true;
            this.chkUsarFecEntCom.BackColor = Color.FromArgb(0, 99, 177);
            this.chkUsarFecEntCom.Dock = DockStyle.Left;
            this.chkUsarFecEntCom.Enabled = false;
            this.chkUsarFecEntCom.Location = new Point(0, 0);
            this.chkUsarFecEntCom.Name = "chkUsarFecEntCom";
            this.chkUsarFecEntCom.Padding = new Padding(3, 0, 2, 0);
            this.chkUsarFecEntCom.Size = new Size(20, 20);
            this.chkUsarFecEntCom.TabIndex = 16;
            this.chkUsarFecEntCom.UseVisualStyleBackColor = false;
            // lblUsarFecEntCom
            this.lblUsarFecEntCom.BackColor = Color.White;
            this.lblUsarFecEntCom.Dock = DockStyle.Fill;
            this.lblUsarFecEntCom.ForeColor = Color.Black;
            this.lblUsarFecEntCom.Location = new Point(0, 0);
            this.lblUsarFecEntCom.Name = "lblUsarFecEntCom";
            this.lblUsarFecEntCom.Size = new Size(233, 20);
            this.lblUsarFecEntCom.TabIndex = 15;
            this.lblUsarFecEntCom.Text = "";
            this.lblUsarFecEntCom.TextAlign = ContentAlignment.MiddleLeft;
            // label27
            this.label27.AutoSize = true;
            this.label27.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic, GraphicsUnit.Point, (byte)0);
            this.label27.Location = new Point(59, 343);
            this.label27.Name = "label27";
            this.label27.Size = new Size(230, 26);
            this.label27.TabIndex = 30;
            this.label27.Text = "";
            this.label27.TextAlign = ContentAlignment.MiddleLeft;
            // label26
            this.label26.AutoSize = true;
            this.label26.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, (byte)0);
            this.label26.Location = new Point(15, 281);
            this.label26.Name = "label26";
            this.label26.Size = new Size(132, 13);
            this.label26.TabIndex = 29;
            this.label26.Text = "";
            // panel22
            this.panel22.Controls.Add(this.label25);
            this.panel22.Controls.Add(this.chkEnvioFactUnico);
            this.panel22.Location = new Point(33, 399);
            this.panel22.Name = "panel22";
            this.panel22.Size = new Size(215, 20);
            this.panel22.TabIndex = 28;
            // label25
            this.label25.BackColor = Color.White;
            this.label25.Dock = DockStyle.Fill;
            this.label25.ForeColor = Color.Black;
            this.label25.Location = new Point(20, 0);
            this.label25.Name = "label25";
            this.label25.Size = new Size(195, 20);
            this.label25.TabIndex = 15;
            this.label25.Text = "";
            this.label25.TextAlign = ContentAlignment.MiddleLeft;
            // chkEnvioFactUnico
            this.chkEnvioFactUnico.AutoSize = true;
            this.chkEnvioFactUnico.BackColor = Color.FromArgb(0, 192, 0);
            this.chkEnvioFactUnico.Dock = DockStyle.Left;
            this.chkEnvioFactUnico.Enabled = false;
            this.chkEnvioFactUnico.Location = new Point(0, 0);
            this.chkEnvioFactUnico.Name = "chkEnvioFactUnico";
            this.chkEnvioFactUnico.Padding = new Padding(3, 0, 2, 0);
            this.chkEnvioFactUnico.Size = new Size(20, 20);
            this.chkEnvioFactUnico.TabIndex = 16;
            this.chkEnvioFactUnico.UseVisualStyleBackColor = false;
            // panel21
            this.panel21.Controls.Add(this.label24);
            this.panel21.Controls.Add(this.chkDocumentosVigentes);
            this.panel21.Location = new Point(33, 376);
            this.panel21.Name = "panel21";
            this.panel21.Size = new Size(256, 20);
            this.panel21.TabIndex = 28;
            // label24
            this.label24.BackColor = Color.White;
            this.label24.Dock = DockStyle.Fill;
            this.label24.ForeColor = Color.Black;
            this.label24.Location = new Point(20, 0);
            this.label24.Name = "label24";
            this.label24.Size = new Size(236, 20);
            this.label24.TabIndex = 15;
            this.label24.Text = "";
            this.label24.TextAlign = ContentAlignment.MiddleLeft;
            // chkDocumentosVigentes
            this.chkDocumentosVigentes.AutoSize = true;
            this.chkDocumentosVigentes.BackColor = Color.FromArgb(0, 192, 0);
            this.chkDocumentosVigentes.Dock = DockStyle.Left;
            this.chkDocumentosVigentes.Enabled = false;
            this.chkDocumentosVigentes.Location = new Point(0, 0);
            this.chkDocumentosVigentes.Name = "chkDocumentosVigentes";
            this.chkDocumentosVigentes.Padding = new Padding(3, 0, 2, 0);
            this.chkDocumentosVigentes.Size = new Size(20, 20);
            this.chkDocumentosVigentes.TabIndex = 16;
            this.chkDocumentosVigentes.UseVisualStyleBackColor = false;
            // panel20
            this.panel20.Controls.Add(this.label2);
            this.panel20.Controls.Add(this.chkObsReportes);
            this.panel20.Location = new Point(33, 323);
            this.panel20.Name = "panel20";
            this.panel20.Size = new Size(201, 20);
            this.panel20.TabIndex = 28;
            // label2
            this.label2.BackColor = Color.White;
            this.label2.Dock = DockStyle.Fill;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(20, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(181, 20);
            this.label2.TabIndex = 15;
            this.label2.Text = "";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // chkObsReportes
            this.chkObsReportes.AutoSize = true;
            this.chkObsReportes.BackColor = Color.FromArgb(0, 192, 0);
            this.chkObsReportes.Dock = DockStyle.Left;
            this.chkObsReportes.Enabled = false;
            this.chkObsReportes.Location = new Point(0, 0);
            this.chkObsReportes.Name = "chkObsReportes";
            this.chkObsReportes.Padding = new Padding(3, 0, 2, 0);
            this.chkObsReportes.Size = new Size(20, 20);
            this.chkObsReportes.TabIndex = 16;
            this.chkObsReportes.UseVisualStyleBackColor = false;
            // panel19
            this.panel19.Controls.Add(this.label1);
            this.panel19.Controls.Add(this.chkExcelUnico);
            this.panel19.Location = new Point(33, 300);
            this.panel19.Name = "panel19";
            this.panel19.Size = new Size(235, 20);
            this.panel19.TabIndex = 27;
            // label1
            this.label1.BackColor = Color.White;
            this.label1.Dock = DockStyle.Fill;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(20, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(215, 20);
            this.label1.TabIndex = 15;
            this.label1.Text = "";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // chkExcelUnico
            this.chkExcelUnico.AutoSize = true;
            this.chkExcelUnico.BackColor = Color.FromArgb(0, 192, 0);
            this.chkExcelUnico.Dock = DockStyle.Left;
            this.chkExcelUnico.Enabled = false;
            this.chkExcelUnico.Location = new Point(0, 0);
            this.chkExcelUnico.Name = "chkExcelUnico";
            this.chkExcelUnico.Padding = new Padding(3, 0, 2, 0);
            this.chkExcelUnico.Size = new Size(20, 20);
            this.chkExcelUnico.TabIndex = 16;
            this.chkExcelUnico.UseVisualStyleBackColor = false;
            // label23
            this.label23.AutoSize = true;
            this.label23.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, (byte)0);
            this.label23.Location = new Point(15, 210);
            this.label23.Name = "label23";
            this.label23.Size = new Size(151, 13);
            this.label23.TabIndex = 26;
            this.label23.Text = "";
            // label22
            this.label22.AutoSize = true;
            this.label22.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, (byte)0);
            this.label22.Location = new Point(15, 144);
            this.label22.Name = "label22";
            this.label22.Size = new Size(159, 13);
            this.label22.TabIndex = 25;
            this.label22.Text = "";
            // panel17
            this.panel17.BackColor = Color.FromArgb(0, 99, 177);
            this.panel17.Controls.Add(this.label21);
            this.panel17.Controls.Add(this.txtImpMinimoExt);
            this.panel17.Location = new Point(171, 232);
            this.panel17.Name = "panel17";
            this.panel17.Size = new Size(145, 40);
            this.panel17.TabIndex = 14;
            // label21
            this.label21.Cursor = Cursors.Hand;
            this.label21.Dock = DockStyle.Fill;
            this.label21.ForeColor = Color.White;
            this.label21.ImageAlign = ContentAlignment.MiddleLeft;
            this.label21.Location = new Point(0, 0);
            this.label21.Name = "label21";
            this.label21.Size = new Size(145, 20);
            this.label21.TabIndex = 2;
            this.label21.Text = "";
            this.label21.TextAlign = ContentAlignment.MiddleLeft;
            // txtImpMinimoExt
            this.txtImpMinimoExt.Dock = DockStyle.Bottom;
            this.txtImpMinimoExt.Enabled = false;
            this.txtImpMinimoExt.Location = new Point(0, 20);
            this.txtImpMinimoExt.Name = "txtImpMinimoExt";
            this.txtImpMinimoExt.Size = new Size(145, 20);
            this.txtImpMinimoExt.TabIndex = 4;
            this.txtImpMinimoExt.KeyPress += new KeyPressEventHandler(this.txtImpMinimoExt_KeyPress);
            // panel14
            this.panel14.BackColor = Color.FromArgb(0, 99, 177);
            this.panel14.Controls.Add(this.label20);
            this.panel14.Controls.Add(this.txtImporteMinimo);
            this.panel14.Location = new Point(15, 232);
            this.panel14.Name = "panel14";
            this.panel14.Size = new Size(145, 40);
            this.panel14.TabIndex = 24;
            // label20
            this.label20.Cursor = Cursors.Hand;
            this.label20.Dock = DockStyle.Fill;
            this.label20.ForeColor = Color.White;
            this.label20.ImageAlign = ContentAlignment.MiddleLeft;
            this.label20.Location = new Point(0, 0);
            this.label20.Name = "label20";
            this.label20.Size = new Size(145, 20);
            this.label20.TabIndex = 2;
            this.label20.Text = "";
            this.label20.TextAlign = ContentAlignment.MiddleLeft;
            // txtImporteMinimo
            this.txtImporteMinimo.Dock = DockStyle.Bottom;
            this.txtImporteMinimo.Enabled = false;
            this.txtImporteMinimo.Location = new Point(0, 20);
            this.txtImporteMinimo.Name = "txtImporteMinimo";
            this.txtImporteMinimo.Size = new Size(145, 20);
            this.txtImporteMinimo.TabIndex = 4;
            this.txtImporteMinimo.KeyPress += new KeyPressEventHandler(this.txtImporteMinimo_KeyPress);
            // panel12
            this.panel12.BackColor = Color.FromArgb(0, 99, 177);
            this.panel12.Controls.Add(this.label19);
            this.panel12.Controls.Add(this.panel13);
            this.panel12.Location = new Point(15, 166);
            this.panel12.Name = "panel12";
            this.panel12.Size = new Size(301, 40);
            this.panel12.TabIndex = 13;
            // label19
            this.label19.Cursor = Cursors.Hand;
            this.label19.Dock = DockStyle.Fill;
            this.label19.ForeColor = Color.White;
            this.label19.ImageAlign = ContentAlignment.MiddleLeft;
            this.label19.Location = new Point(0, 0);
            this.label19.Name = "label19";
            this.label19.Size = new Size(301, 20);
            this.label19.TabIndex = 2;
            this.label19.Text = "";
            this.label19.TextAlign = ContentAlignment.MiddleLeft;
            // panel13
            this.panel13.BorderStyle = BorderStyle.FixedSingle;
            this.panel13.Controls.Add(this.cbPrioridad);
            this.panel13.Dock = DockStyle.Bottom;
            this.panel13.Location = new Point(0, 20);
            this.panel13.Name = "panel13";
            this.panel13.Size = new Size(301, 20);
            this.panel13.TabIndex = 10;
            // cbPrioridad
            this.cbPrioridad.Dock = DockStyle.Fill;
            this.cbPrioridad.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPrioridad.Enabled = false;
            this.cbPrioridad.FlatStyle = FlatStyle.Flat;
            this.cbPrioridad.FormattingEnabled = true;
            this.cbPrioridad.Items.AddRange(new object[] { "", "", "" });
            this.cbPrioridad.Location = new Point(0, 0);
            this.cbPrioridad.Name = "cbPrioridad";
            this.cbPrioridad.Size = new Size(299, 21);
            this.cbPrioridad.TabIndex = 1;
            // panel11
            this.panel11.Controls.Add(this.chkVence);
            this.panel11.Controls.Add(this.label18);
            this.panel11.Location = new Point(15, 91);
            this.panel11.Name = "panel11";
            this.panel11.Size = new Size(233, 20);
            this.panel11.TabIndex = 23;
            // chkVence
            this.chkVence.AutoSize = true;
            this.chkVence.BackColor = Color.FromArgb(0, 99, 177);
            this.chkVence.Dock = DockStyle.Left;
            this.chkVence.Enabled = false;
            this.chkVence.Location = new Point(0, 0);
            this.chkVence.Name = "chkVence";
            this.chkVence.Padding = new Padding(3, 0, 2, 0);
            this.chkVence.Size = new Size(20, 20);
            this.chkVence.TabIndex = 16;
            this.chkVence.UseVisualStyleBackColor = false;
            // label18
            this.label18.BackColor = Color.White;
            this.label18.Dock = DockStyle.Fill;
            this.label18.ForeColor = Color.Black;
            this.label18.Location = new Point(0, 0);
            this.label18.Name = "label18";
            this.label18.Size = new Size(233, 20);
            this.label18.TabIndex = 15;
            this.label18.Text = "";
            this.label18.TextAlign = ContentAlignment.MiddleCenter;
            // panel10
            this.panel10.Controls.Add(this.chkDocNoTim);
            this.panel10.Controls.Add(this.label17);
            this.panel10.Location = new Point(15, 68);
            this.panel10.Name = "panel10";
            this.panel10.Size = new Size(209, 20);
            this.panel10.TabIndex = 22;
            // chkDocNoTim
            this.chkDocNoTim.AutoSize = true;
            this.chkDocNoTim.BackColor = Color.FromArgb(0, 99, 177);
            this.chkDocNoTim.Dock = DockStyle.Left;
            this.chkDocNoTim.Enabled = false;
            this.chkDocNoTim.Location = new Point(0, 0);
            this.chkDocNoTim.Name = "chkDocNoTim";
            this.chkDocNoTim.Padding = new Padding(3, 0, 2, 0);
            this.chkDocNoTim.Size = new Size(20, 20);
            this.chkDocNoTim.TabIndex = 16;
            this.chkDocNoTim.UseVisualStyleBackColor = false;
            // label17
            this.label17.BackColor = Color.White;
            this.label17.Dock = DockStyle.Fill;
            this.label17.ForeColor = Color.Black;
            this.label17.Location = new Point(0, 0);
            this.label17.Name = "label17";
            this.label17.Size = new Size(209, 20);
            this.label17.TabIndex = 15;
            this.label17.Text = "";
            this.label17.TextAlign = ContentAlignment.MiddleCenter;
            // panel32
            this.panel32.BackColor = Color.FromArgb(0, 99, 177);
            this.panel32.Controls.Add(this.chkActCodAlt);
            this.panel32.Controls.Add(this.label15);
            this.panel32.Controls.Add(this.panel33);
            this.panel32.Location = new Point(15, 19);
            this.panel32.Name = "panel32";
            this.panel32.Size = new Size(301, 40);
            this.panel32.TabIndex = 12;
            // chkActCodAlt
            this.chkActCodAlt.AutoSize = true;
            this.chkActCodAlt.Location = new Point(283, 4);
            this.chkActCodAlt.Name = "chkActCodAlt";
            this.chkActCodAlt.Size = new Size(15, 14);
            this.chkActCodAlt.TabIndex = 0;
            this.chkActCodAlt.UseVisualStyleBackColor = true;
            this.chkActCodAlt.CheckedChanged += new EventHandler(this.chkActCodAlt_CheckedChanged);
            // label15
            this.label15.Cursor = Cursors.Hand;
            this.label15.Dock = DockStyle.Fill;
            this.label15.ForeColor = Color.White;
            this.label15.ImageAlign = ContentAlignment.MiddleLeft;
            this.label15.Location = new Point(0, 0);
            this.label15.Name = "label15";
            this.label15.Size = new Size(301, 20);
            this.label15.TabIndex = 2;
            this.label15.Text = "";
            this.label15.TextAlign = ContentAlignment.MiddleLeft;
            // panel33
            this.panel33.BorderStyle = BorderStyle.FixedSingle;
            this.panel33.Controls.Add(this.cbTexExt);
            this.panel33.Dock = DockStyle.Bottom;
            this.panel33.Location = new Point(0, 20);
            this.panel33.Name = "panel33";
            this.panel33.Size = new Size(301, 20);
            this.panel33.TabIndex = 10;
            // cbTexExt
            this.cbTexExt.Dock = DockStyle.Fill;
            this.cbTexExt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTexExt.Enabled = false;
            this.cbTexExt.FlatStyle = FlatStyle.Flat;
            this.cbTexExt.FormattingEnabled = true;
            this.cbTexExt.Location = new Point(0, 0);
            this.cbTexExt.Name = "cbTexExt";
            this.cbTexExt.Size = new Size(299, 21);
            this.cbTexExt.TabIndex = 1;
            // groupBox1
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.panel28);
            this.groupBox1.Controls.Add(this.panel5);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Location = new Point(12, 159);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(190, 151);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "";
            // label7
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, (byte)0);
            this.label7.Location = new Point(16, 88);
            this.label7.Name = "label7";
            this.label7.Size = new Size(132, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "";
            // panel28
            this.panel28.Controls.Add(this.chkCorreo1);
            this.panel28.Controls.Add(this.lb14);
            this.panel28.Location = new Point(16, 19);
            this.panel28.Name = "panel28";
            this.panel28.Size = new Size(150, 20);
            this.panel28.TabIndex = 21;
            // chkCorreo1
            this.chkCorreo1.AutoSize = true;
            this.chkCorreo1.BackColor = Color.FromArgb(0, 99, 177);
            this.chkCorreo1.Dock = DockStyle.Left;
            this.chkCorreo1.Enabled = false;
            this.chkCorreo1.Location = new Point(0, 0);
            this.chkCorreo1.Name = "chkCorreo1";
            this.chkCorreo1.Padding = new Padding(3, 0, 2, 0);
            this.chkCorreo1.Size = new Size(20, 20);
            this.chkCorreo1.TabIndex = 16;
            this.chkCorreo1.UseVisualStyleBackColor = false;
            // lb14
            this.lb14.BackColor = Color.White;
            this.lb14.Dock = DockStyle.Fill;
            this.lb14.ForeColor = Color.Black;
            this.lb14.Location = new Point(0, 0);
            this.lb14.Name = "lb14";
            this.lb14.Size = new Size(150, 20);
            this.lb14.TabIndex = 15;
            this.lb14.Text = "";
            this.lb14.TextAlign = ContentAlignment.MiddleCenter;
            // panel5
            this.panel5.Controls.Add(this.chkCorreosExtras);
            this.panel5.Controls.Add(this.label6);
            this.panel5.Location = new Point(37, 107);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(125, 20);
            this.panel5.TabIndex = 21;
            // chkCorreosExtras
            this.chkCorreosExtras.AutoSize = true;
            this.chkCorreosExtras.BackColor = Color.FromArgb(0, 192, 0);
            this.chkCorreosExtras.Dock = DockStyle.Left;
            this.chkCorreosExtras.Enabled = false;
            this.chkCorreosExtras.Location = new Point(0, 0);
            this.chkCorreosExtras.Name = "chkCorreosExtras";
            this.chkCorreosExtras.Padding = new Padding(3, 0, 2, 0);
            this.chkCorreosExtras.Size = new Size(20, 20);
            this.chkCorreosExtras.TabIndex = 16;
            this.chkCorreosExtras.UseVisualStyleBackColor = false;
            // label6
            this.label6.BackColor = Color.White;
            this.label6.Dock = DockStyle.Fill;
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(125, 20);
            this.label6.TabIndex = 15;
            this.label6.Text = "";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // panel3
            this.panel3.Controls.Add(this.chkCorreo2);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Location = new Point(16, 42);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(150, 20);
            this.panel3.TabIndex = 21;
            // chkCorreo2
            this.chkCorreo2.AutoSize = true;
            this.chkCorreo2.BackColor = Color.FromArgb(0, 99, 177);
            this.chkCorreo2.Dock = DockStyle.Left;
            this.chkCorreo2.Enabled = false;
            this.chkCorreo2.Location = new Point(0, 0);
            this.chkCorreo2.Name = "chkCorreo2";
            this.chkCorreo2.Padding = new Padding(3, 0, 2, 0);
            this.chkCorreo2.Size = new Size(20, 20);
            this.chkCorreo2.TabIndex = 16;
            this.chkCorreo2.UseVisualStyleBackColor = false;
            // label4
            this.label4.BackColor = Color.White;
            this.label4.Dock = DockStyle.Fill;
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(150, 20);
            this.label4.TabIndex = 15;
            this.label4.Text = "";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            // panel4
            this.panel4.Controls.Add(this.chkCorreo3);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Location = new Point(16, 65);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(150, 20);
            this.panel4.TabIndex = 22;
            // chkCorreo3
            this.chkCorreo3.AutoSize = true;
            this.chkCorreo3.BackColor = Color.FromArgb(0, 99, 177);
            this.chkCorreo3.Dock = DockStyle.Left;
            this.chkCorreo3.Enabled = false;
            this.chkCorreo3.Location = new Point(0, 0);
            this.chkCorreo3.Name = "chkCorreo3";
            this.chkCorreo3.Padding = new Padding(3, 0, 2, 0);
            this.chkCorreo3.Size = new Size(20, 20);
            this.chkCorreo3.TabIndex = 16;
            this.chkCorreo3.UseVisualStyleBackColor = false;
            // label5
            this.label5.BackColor = Color.White;
            this.label5.Dock = DockStyle.Fill;
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(150, 20);
            this.label5.TabIndex = 15;
            this.label5.Text = "";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // groupBox2
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.panel6);
            this.groupBox2.Controls.Add(this.panel7);
            this.groupBox2.Controls.Add(this.panel8);
            this.groupBox2.Controls.Add(this.panel9);
            this.groupBox2.Location = new Point(12, 319);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(190, 147);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "";
            // label8
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, (byte)0);
            this.label8.Location = new Point(16, 88);
            this.label8.Name = "label8";
            this.label8.Size = new Size(132, 13);
            this.label8.TabIndex = 23;
            this.label8.Text = "";
            // panel6
            this.panel6.Controls.Add(this.chkCorreoReportes1);
            this.panel6.Controls.Add(this.label9);
            this.panel6.Location = new Point(16, 19);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(150, 20);
            this.panel6.TabIndex = 21;
            // chkCorreoReportes1
            this.chkCorreoReportes1.AutoSize = true;
            this.chkCorreoReportes1.BackColor = Color.FromArgb(0, 99, 177);
            this.chkCorreoReportes1.Dock = DockStyle.Left;
            this.chkCorreoReportes1.Enabled = false;
            this.chkCorreoReportes1.Location = new Point(0, 0);
            this.chkCorreoReportes1.Name = "chkCorreoReportes1";
            this.chkCorreoReportes1.Padding = new Padding(3, 0, 2, 0);
            this.chkCorreoReportes1.Size = new Size(20, 20);
            this.chkCorreoReportes1.TabIndex = 16;
            this.chkCorreoReportes1.UseVisualStyleBackColor = false;
            // label9
            this.label9.BackColor = Color.White;
            this.label9.Dock = DockStyle.Fill;
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(150, 20);
            this.label9.TabIndex = 15;
            this.label9.Text = "";
            this.label9.TextAlign = ContentAlignment.MiddleCenter;
            // panel7
            this.panel7.Controls.Add(this.chkCorreosExtrasReportes);
            this.panel7.Controls.Add(this.label10);
            this.panel7.Location = new Point(37, 107);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(125, 20);
            this.panel7.TabIndex = 21;
            // chkCorreosExtrasReportes
            this.chkCorreosExtrasReportes.AutoSize = true;
            this.chkCorreosExtrasReportes.BackColor = Color.FromArgb(0, 192, 0);
            this.chkCorreosExtrasReportes.Dock = DockStyle.Left;
            this.chkCorreosExtrasReportes.Enabled = false;
            this.chkCorreosExtrasReportes.Location = new Point(0, 0);
            this.chkCorreosExtrasReportes.Name = "chkCorreosExtrasReportes";
            this.chkCorreosExtrasReportes.Padding = new Padding(3, 0, 2, 0);
            this.chkCorreosExtrasReportes.Size = new Size(20, 20);
            this.chkCorreosExtrasReportes.TabIndex = 16;
            this.chkCorreosExtrasReportes.UseVisualStyleBackColor = false;
            // label10
            this.label10.BackColor = Color.White;
            this.label10.Dock = DockStyle.Fill;
            this.label10.ForeColor = Color.Black;
            this.label10.Location = new Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(125, 20);
            this.label10.TabIndex = 15;
            this.label10.Text = "";
            this.label10.TextAlign = ContentAlignment.MiddleCenter;
            // panel8
            this.panel8.Controls.Add(this.chkCorreoReportes2);
            this.panel8.Controls.Add(this.label11);
            this.panel8.Location = new Point(16, 42);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(150, 20);
            this.panel8.TabIndex = 21;
            // chkCorreoReportes2
            this.chkCorreoReportes2.AutoSize = true;
            this.chkCorreoReportes2.BackColor = Color.FromArgb(0, 99, 177);
            this.chkCorreoReportes2.Dock = DockStyle.Left;
            this.chkCorreoReportes2.Enabled = false;
            this.chkCorreoReportes2.Location = new Point(0, 0);
            this.chkCorreoReportes2.Name = "chkCorreoReportes2";
            this.chkCorreoReportes2.Padding = new Padding(3, 0, 2, 0);
            this.chkCorreoReportes2.Size = new Size(20, 20);
            this.chkCorreoReportes2.TabIndex = 16;
            this.chkCorreoReportes2.UseVisualStyleBackColor = false;
            // label11
            this.label11.BackColor = Color.White;
            this.label11.Dock = DockStyle.Fill;
            this.label11.ForeColor = Color.Black;
            this.label11.Location = new Point(0, 0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(150, 20);
            this.label11.TabIndex = 15;
            this.label11.Text = "";
            this.label11.TextAlign = ContentAlignment.MiddleCenter;
            // panel9
            this.panel9.Controls.Add(this.chkCorreoReportes3);
            this.panel9.Controls.Add(this.label12);
            this.panel9.Location = new Point(16, 65);
            this.panel9.Name = "panel9";
            this.panel9.Size = new Size(150, 20);
            this.panel9.TabIndex = 22;
            // chkCorreoReportes3
            this.chkCorreoReportes3.AutoSize = true;
            this.chkCorreoReportes3.BackColor = Color.FromArgb(0, 99, 177);
            this.chkCorreoReportes3.Dock = DockStyle.Left;
            this.chkCorreoReportes3.Enabled = false;
            this.chkCorreoReportes3.Location = new Point(0, 0);
            this.chkCorreoReportes3.Name = "chkCorreoReportes3";
            this.chkCorreoReportes3.Padding = new Padding(3, 0, 2, 0);
            this.chkCorreoReportes3.Size = new Size(20, 20);
            this.chkCorreoReportes3.TabIndex = 16;
            this.chkCorreoReportes3.UseVisualStyleBackColor = false;
            // label12
            this.label12.BackColor = Color.White;
            this.label12.Dock = DockStyle.Fill;
            this.label12.ForeColor = Color.Black;
            this.label12.Location = new Point(0, 0);
            this.label12.Name = "label12";
            this.label12.Size = new Size(150, 20);
            this.label12.TabIndex = 15;
            this.label12.Text = "";
            this.label12.TextAlign = ContentAlignment.MiddleCenter;
            // tableLayoutPanel4
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
            this.tableLayoutPanel4.Controls.Add(this.panel23, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.panel24, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.panel25, 1, 0);
            this.tableLayoutPanel4.Location = new Point(12, 7);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel4.Size = new Size(352, 25);
            this.tableLayoutPanel4.TabIndex = 35;
            // panel23
            this.panel23.Controls.Add(this.lblCancelar);
            this.panel23.Controls.Add(this.picPlantilla);
            this.panel23.Dock = DockStyle.Fill;
            this.panel23.Location = new Point(237, 3);
            this.panel23.Name = "panel23";
            this.panel23.Size = new Size(112, 19);
            this.panel23.TabIndex = 17;
            // lblCancelar
            this.lblCancelar.Cursor = Cursors.Hand;
            this.lblCancelar.Dock = DockStyle.Fill;
            this.lblCancelar.ForeColor = Color.Black;
            this.lblCancelar.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblCancelar.Location = new Point(20, 0);
            this.lblCancelar.Name = "lblCancelar";
            this.lblCancelar.Size = new Size(92, 19);
            this.lblCancelar.TabIndex = 2;
            this.lblCancelar.Text = "";
            this.lblCancelar.TextAlign = ContentAlignment.MiddleLeft;
            this.lblCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // picPlantilla
            this.picPlantilla.BackgroundImage = (Image)EnvioEstadoCuenta.Properties.Resources.Cancel;
            this.picPlantilla.BackgroundImageLayout = ImageLayout.Stretch;
            this.picPlantilla.Cursor = Cursors.Arrow;
            this.picPlantilla.Dock = DockStyle.Left;
            this.picPlantilla.Location = new Point(0, 0);
            this.picPlantilla.Name = "picPlantilla";
            this.picPlantilla.Size = new Size(20, 19);
            this.picPlantilla.TabIndex = 3;
            this.picPlantilla.TabStop = false;
            // panel24
            this.panel24.Controls.Add(this.lblEditar);
            this.panel24.Controls.Add(this.picEditar);
            this.panel24.Dock = DockStyle.Fill;
            this.panel24.Location = new Point(3, 3);
            this.panel24.Name = "panel24";
            this.panel24.Size = new Size(111, 19);
            this.panel24.TabIndex = 16;
            // lblEditar
            this.lblEditar.Cursor = Cursors.Hand;
            this.lblEditar.Dock = DockStyle.Fill;
            this.lblEditar.ForeColor = Color.Black;
            this.lblEditar.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblEditar.Location = new Point(20, 0);
            this.lblEditar.Name = "lblEditar";
            this.lblEditar.Size = new Size(91, 19);
            this.lblEditar.TabIndex = 2;
            this.lblEditar.Text = "";
            this.lblEditar.TextAlign = ContentAlignment.MiddleLeft;
            this.lblEditar.Click += new EventHandler(this.btnModificar_Click);
            // picEditar
            this.picEditar.BackgroundImage = (Image)EnvioEstadoCuenta.Properties.Resources.Edit;
            this.picEditar.BackgroundImageLayout = ImageLayout.Stretch;
            this.picEditar.Cursor = Cursors.Arrow;
            this.picEditar.Dock = DockStyle.Left;
            this.picEditar.Location = new Point(0, 0);
            this.picEditar.Name = "picEditar";
            this.picEditar.Size = new Size(20, 19);
            this.picEditar.TabIndex = 3;
            this.picEditar.TabStop = false;
            // panel25
            this.panel25.Controls.Add(this.lblAceptar);
            this.panel25.Controls.Add(this.picAceptar);
            this.panel25.Dock = DockStyle.Fill;
            this.panel25.Location = new Point(120, 3);
            this.panel25.Name = "panel25";
            this.panel25.Size = new Size(111, 19);
            this.panel25.TabIndex = 16;
            // lblAceptar
            this.lblAceptar.Cursor = Cursors.Hand;
            this.lblAceptar.Dock = DockStyle.Fill;
            this.lblAceptar.Enabled = false;
            this.lblAceptar.ForeColor = Color.Black;
            this.lblAceptar.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblAceptar.Location = new Point(20, 0);
            this.lblAceptar.Name = "lblAceptar";
            this.lblAceptar.Size = new Size(91, 19);
            this.lblAceptar.TabIndex = 2;
            this.lblAceptar.Text = "";
            this.lblAceptar.TextAlign = ContentAlignment.MiddleLeft;
            this.lblAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // picAceptar
            this.picAceptar.BackgroundImage = (Image)EnvioEstadoCuenta.Properties.Resources.Save;
            this.picAceptar.BackgroundImageLayout = ImageLayout.Stretch;
            this.picAceptar.Cursor = Cursors.Arrow;
            this.picAceptar.Dock = DockStyle.Left;
            this.picAceptar.Enabled = false;
            this.picAceptar.Location = new Point(0, 0);
            this.picAceptar.Name = "picAceptar";
            this.picAceptar.Size = new Size(20, 19);
            this.picAceptar.TabIndex = 3;
            this.picAceptar.TabStop = false;
            // FrmOpcionesEnvio
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(559, 476);
            this.Controls.Add(this.tableLayoutPanel4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbDestino);
            this.Controls.Add(this.gbRangos);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOpcionesEnvio";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Pregunta";
            this.FormClosing += new FormClosingEventHandler(this.frmOpcionesEnvio_FormClosing);
            this.Load += new EventHandler(this.frmConfEnvioCorreo_Load);
            this.gbRangos.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.gbDestino.ResumeLayout(false);
            this.gbDestino.PerformLayout();
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel32.ResumeLayout(false);
            this.panel32.PerformLayout();
            this.panel33.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            ((ISupportInitialize)this.picPlantilla).EndInit();
            this.panel24.ResumeLayout(false);
            ((ISupportInitialize)this.picEditar).EndInit();
            this.panel25.ResumeLayout(false);
            ((ISupportInitialize)this.picAceptar).EndInit();
            this.ResumeLayout(false);
        }
    }
}
