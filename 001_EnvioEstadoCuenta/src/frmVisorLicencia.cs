using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using EnvioEstadoCuenta.ConfigGlobal;

namespace EnvioEstadoCuenta
{
    /// <summary>
    /// Modal dialog that shows whether the company has a current license, lets the user paste an
    /// encrypted license string, checks it against the client's tax ID and a hard-coded system
    /// code, and stores it in the CFALIC table. The exit action sets the DialogResult from a fresh
    /// scan of the stored licenses.
    /// </summary>
    public class FrmVisorLicencia : Form
    {

        /// <summary>
        /// Fields of the decrypted license split on '|', filled by DesglosarLicenciaEncriptada.
        /// Index 0 is the client RFC, 1 the system code and 6 the expiry date; AsignarValores and
        /// SELECTLicencia read it by position.
        /// </summary>
        private string[] substringsPermiso;
        /// <summary>
        /// Separate split buffer used only by SELECTSinLicenciaLicenciaVencida, so the exit-time
        /// scan does not overwrite substringsPermiso.
        /// </summary>
        private string[] substringsLicencia;

        /// <summary>
        /// Values copied out of substringsPermiso by AsignarValores; they describe the license just
        /// entered, not the stored one.
        /// </summary>
        private string RFCCliente;
        private string sistema;
        private string cantidadPC;
        private string tiempoLicencia;
        private string yearMes;
        private string fechaIniciaLicencia;
        private string fechaVenceLicencia;

        /// <summary>
        /// Query pieces shared by SELECTRFCCliente, INSERTLicencia and UPDATELicencia; each of
        /// those methods sets them again before use.
        /// </summary>
        private string tabla;
        private string campos;
        private string contenido;
        private string where;

        /// <summary>
        /// Value the commercial database returns when searched for RFCCliente; btnAceptar treats
        /// equality with RFCCliente as proof that the license belongs to this client.
        /// </summary>
        private string RFCValidado;
        /// <summary>
        /// Short-date text of the stored license that matched this client and system, or empty when
        /// none matched. Load and btnAceptar use empty versus non-empty to choose between "no
        /// license" or insert, and "expired" or update.
        /// </summary>
        private string fechaVenceLicenciaV;
        /// <summary>
        /// Key of the matching stored row, set only by SELECTLicencia; UPDATELicencia needs
        /// SELECTLicencia to have run first.
        /// </summary>
        private string idLicencia;
        /// <summary>
        /// Text the box held when modify mode was entered; a new license equal to it is rejected.
        /// </summary>
        private string licenciaTemp;

        private int tipoLic = 0;

        /// <summary>
        /// License text shown in the box; it starts from the constructor argument and is replaced
        /// after a successful save.
        /// </summary>
        public string inLicencia = "";
        /// <summary>
        /// Expiry text of the license saved in this dialog, left empty when nothing is saved.
        /// </summary>
        public string fechaVence = "";

        //obj globales
        clsFunciones objFunciones;
        clsFuncionesConexionSQL objFuncionesConexionSQL;

        /// <summary>
        /// Both connections are opened in the constructor and closed in btnSalir_Click, so they
        /// stay open for the dialog's whole life.
        /// </summary>
        SqlConnection conexionSQL;
        SqlConnection conexionComercial;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblFechaVence;
        private System.Windows.Forms.Label lblFechaVencimiento;
        private System.Windows.Forms.Label lblMensaLicVencida;
        private System.Windows.Forms.PictureBox pbLicencia;
        private System.Windows.Forms.Label lblLicencia;
        private EnvioEstadoCuenta.Clases.CustomPanel cpn1;
        private System.Windows.Forms.RichTextBox rtxtLicencia;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCancelar;
        private System.Windows.Forms.PictureBox picCancelar;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label lblAceptar;
        private System.Windows.Forms.PictureBox picAceptar;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblModificar;
        private System.Windows.Forms.PictureBox picModificar;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox picPaste;
        private System.Windows.Forms.PictureBox picClean;


        /// <summary>
        /// Builds the dialog for the given company database; modificar shows the edit action, and
        /// licencia is the text displayed when a stored license is found.
        /// </summary>
        public FrmVisorLicencia(string empresa, bool modificar = false, string licencia = "")
        {

            RFCCliente = "";
            sistema = "";
            cantidadPC = "";
            tiempoLicencia = "";
            yearMes = "";
            fechaIniciaLicencia = "";
            fechaVenceLicencia = "";

            tabla = "";
            campos = "";
            contenido = "";
            where = "";

            RFCValidado = "";
            fechaVenceLicenciaV = "";
            idLicencia = "";

            tipoLic = 0;

            inLicencia = "";
            fechaVence = "";

            InitializeComponent();

            // The first entry of the access list supplies the window icon, so the list must hold
            // at least one item or construction throws.
            ControlCompilado objCompilado = new ControlCompilado();
            List<InformacionControlLogin> DatoControl = objCompilado.acceso();

            this.Icon = DatoControl[0].icomodulo;
            this.Text = "Velrolin - Administraci\u00f3n de Estados de Cuenta";

            // The visibility of lblModificar also works later as the flag that the form is in
            // modify mode (see btnAceptar_Click).
            inLicencia = licencia;
            //Si el usuario de inicio de sesion de la aplicación tiene permiso de modificacion 
            //se muestra el boton para editar licencia
            lblModificar.Visible = modificar;
            picModificar.Visible = modificar;

            objFunciones = new clsFunciones();
            objFuncionesConexionSQL = new clsFuncionesConexionSQL();

            // conexionSQL holds the CFALIC license table; conexionComercial is the per-company
            // database that holds the client RFC.
            conexionSQL = objFuncionesConexionSQL.doConexionSQL();
            conexionComercial = objFuncionesConexionSQL.doConexionSQLBDComercial(empresa);
        }

        /// <summary>
        /// Chooses one of three states from SELECTLicencia. A current license leaves the form
        /// read-only with Accept disabled. With no match, the date shows zeros. An expired match
        /// shows its date in red. In the last two states Accept stays enabled.
        /// </summary>
        private void frmVisorLicencia_Load(object sender, EventArgs e)
        {

            // SELECTLicencia also fills fechaVenceLicenciaV, and the else branches below depend on
            // that value.
            if (SELECTLicencia() == true)
            {
                lblLicencia.Text = "Licencia Vigente";
                pbLicencia.BackgroundImage = Properties.Resources.licenciaVigente;
                lblFechaVencimiento.ForeColor = Color.Green;
                lblAceptar.Enabled = false;
                picAceptar.Enabled = false;
                lblCancelar.Enabled = true;
                picCancelar.Enabled = true;
                picPaste.Enabled = false;
                picClean.Enabled = false;
                rtxtLicencia.ReadOnly = true;
                rtxtLicencia.Text = inLicencia;
                lblFechaVencimiento.Text = fechaVenceLicenciaV;
                lblMensaLicVencida.Visible = false;
            }
            else if (fechaVenceLicenciaV.Trim().Length == 0)//No Existe Licencia
            {
                // Reached when no stored row matched both the system code and this client's RFC,
                // so fechaVenceLicenciaV stayed empty.
                lblLicencia.Text = "Sin Licencia";
                pbLicencia.BackgroundImage = Properties.Resources.sinLicencia;
                lblFechaVencimiento.ForeColor = Color.Orange;
                lblAceptar.Enabled = true;
                picAceptar.Enabled = true;
                // Placeholder date, the same as the designer's initial text.
                lblFechaVencimiento.Text = "00/00/0000";
                lblMensaLicVencida.Visible = true;

            }
            else if (fechaVenceLicenciaV.Trim().Length > 0)//La licencia esta caducada
            {
                // A matching row exists but its date is already past, so the user may enter a new
                // license to replace it.
                lblAceptar.Enabled = true;
                picAceptar.Enabled = true;
                pbLicencia.BackgroundImage = Properties.Resources.licenciaCaducada;
                lblLicencia.Text = "Licencia Caducada";
                rtxtLicencia.Text = inLicencia;
                lblFechaVencimiento.ForeColor = Color.Red;
                lblFechaVencimiento.Text = fechaVenceLicenciaV;
                lblMensaLicVencida.Visible = true;
            }

        }

        /// <summary>
        /// Pastes the clipboard into the license box.
        /// </summary>
        private void btnPegar_Click(object sender, EventArgs e)
        {
            // With nothing selected, the whole text is selected first so the paste replaces it.
            // Otherwise only the user's selection is replaced.
            if (rtxtLicencia.SelectionLength == 0)
            {
                rtxtLicencia.SelectAll();
            }
            rtxtLicencia.Paste();
        }

        private void btnLimpiar_Click(object sender, EventArgs e)
        {
            rtxtLicencia.Text = "";
        }

        /// <summary>
        /// Validates and saves the typed license. The steps are: reject an unchanged license in
        /// modify mode, decrypt and split it, check its expiry, look up its RFC in the commercial
        /// database, compare the system code and RFC, then insert or update CFALIC. Any exception,
        /// such as a failed decrypt or a split with fewer than seven fields, lands in the catch
        /// below.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                string LicenciaEncriptada = "";
                string LicenciaDesencriptada = "";
                bool continuar = true;

                LicenciaEncriptada = rtxtLicencia.Text;

                // The edit action is visible only when the constructor received modificar = true.
                if (lblModificar.Visible == true)//Se esta modificando Licencia
                {
                    // licenciaTemp is null until btnModificar_Click confirms, so this check
                    // applies only after the user chose to edit.
                    if (licenciaTemp != null && licenciaTemp.Equals(rtxtLicencia.Text.Trim()))
                    {
                        MessageBox.Show("La licencia proporcionada no es valida, por favor verifique que la licencia sea diferente de la anterior.", "Velrolin - Administraci\u00f3n de Estados de Cuenta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        continuar = false;
                    }
                }

                if (continuar == true)
                {
                    // Whitespace-only input counts as empty and goes to the "not provided" branch.
                    if (rtxtLicencia.Text.Trim().Length > 0)
                    {
                        // The decrypted form is expected to be '|'-separated fields in the layout
                        // described at substringsPermiso.
                        LicenciaDesencriptada = clsStringCipher.Decrypt(LicenciaEncriptada, "LICENSE_KEY_PLACEHOLDER");

                        //Desglosamos los datos de la licencia
                        DesglosarLicenciaEncriptada(LicenciaDesencriptada);
                        // Must run right after the split. SELECTLicencia below reuses
                        // substringsPermiso for stored rows, so the entered license's values have
                        // to be copied out first.
                        AsignarValores();
                        //Verificamos si la fecha de venciemiento aun esta vigente la licencia
                        if (ValidarVigenciaLicencia() == false)//return false si la fecha aun esta vigente                    
                        {
                            // Sets RFCValidado to the commercial database's match for the license
                            // RFC. If there is no match, RFCValidado will not equal RFCCliente and
                            // the RFC error branch runs.
                            SELECTRFCCliente();//obtenemos el RFC del cliente de comercial
                            //y comparamos en licencia que RFC del sistema sea 'FCME' y que el RFC del cliente sea igual al de licencia
                            if (sistema.Equals("FCME") == true && RFCCliente.Equals(RFCValidado) == true)
                            {
                                // Re-reads CFALIC to set idLicencia and fechaVenceLicenciaV. False
                                // means either no matching row exists (insert) or the matching row
                                // has expired (update it).
                                if (SELECTLicencia() == false)
                                {
                                    // Empty means no stored row for this client and system, so a
                                    // new row is added.
                                    if (fechaVenceLicenciaV.Trim().Length == 0)
                                    {
                                        // Inserts the raw encrypted text, not the decrypted
                                        // fields.
                                        INSERTLicencia();
                                        pbLicencia.BackgroundImage = Properties.Resources.licenciaVigente;
                                        lblFechaVencimiento.ForeColor = Color.Green;
                                        lblLicencia.Text = "Licencia Vigente";
                                        lblAceptar.Enabled = false;
                                        picAceptar.Enabled = false;
                                        lblCancelar.Enabled = true;
                                        picCancelar.Enabled = true;
                                        picPaste.Enabled = false;
                                        picClean.Enabled = false;
                                        picPaste.BackgroundImage = Properties.Resources.Paste2;
                                        picClean.BackgroundImage = Properties.Resources.Data_Erase2;
                                        rtxtLicencia.ReadOnly = true;
                                        lblFechaVencimiento.Text = fechaVenceLicencia;
                                        fechaVence = fechaVenceLicencia;
                                        lblMensaLicVencida.Visible = false;
                                        lblModificar.Enabled = true;
                                        inLicencia = rtxtLicencia.Text;                                    
                                    }
                                    else if (fechaVenceLicenciaV.Trim().Length > 0)
                                    {

                                        // A row for this client and system exists but has expired,
                                        // so that row, identified by idLicencia, gets the new
                                        // text.
                                        UPDATELicencia();
                                        pbLicencia.BackgroundImage = Properties.Resources.licenciaVigente;
                                        lblFechaVencimiento.ForeColor = Color.Green;
                                        lblLicencia.Text = "Licencia Vigente";
                                        lblAceptar.Enabled = false;
                                        picAceptar.Enabled = false;
                                        lblCancelar.Enabled = true;
                                        picCancelar.Enabled = true;
                                        picPaste.Enabled = false;
                                        picClean.Enabled = false;
                                        picPaste.BackgroundImage = Properties.Resources.Paste2;
                                        picClean.BackgroundImage = Properties.Resources.Data_Erase2;
                                        rtxtLicencia.ReadOnly = true;
                                        inLicencia = rtxtLicencia.Text;
                                        lblFechaVencimiento.Text = fechaVenceLicencia;
                                        fechaVence = fechaVenceLicencia;
                                        lblMensaLicVencida.Visible = false;       
                                        lblModificar.Enabled = true;
                                    }
                                    MessageBox.Show("Se Actualizo la Licencia Correctamente!", "Velrolin - Administraci\u00f3n de Estados de Cuenta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                                
                                }
                                else
                                {
                                    // SELECTLicencia returns true only after setting
                                    // fechaVenceLicenciaV, so this test always passes here and the
                                    // current stored license is overwritten.
                                    if (fechaVenceLicenciaV.Trim().Length > 0)
                                    {
                                        UPDATELicencia();
                                        pbLicencia.BackgroundImage = Properties.Resources.licenciaVigente;
                                        lblFechaVencimiento.ForeColor = Color.Green;
                                        lblLicencia.Text = "Licencia Vigente";
                                        lblAceptar.Enabled = false;
                                        picAceptar.Enabled = false;
                                        lblCancelar.Enabled = true;
                                        picCancelar.Enabled = true;
                                        picPaste.Enabled = false;
                                        picClean.Enabled = false;
                                        picPaste.BackgroundImage = Properties.Resources.Paste2;
                                        picClean.BackgroundImage = Properties.Resources.Data_Erase2;
                                        rtxtLicencia.ReadOnly = true;
                                        inLicencia = rtxtLicencia.Text;
                                        lblFechaVencimiento.Text = fechaVenceLicencia;
                                        fechaVence = fechaVenceLicencia;
                                        lblMensaLicVencida.Visible = false;
                                        lblModificar.Enabled = true;

                                        MessageBox.Show("Se Actualizo la Licencia Correctamente!", "Velrolin - Administraci\u00f3n de Estados de Cuenta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }

                                }

                            }
                            else if (sistema.Equals("FCME") == false && RFCCliente.Equals(RFCValidado) == false)
                            {
                                // The checks run in order: both wrong, then system wrong only,
                                // then RFC wrong only. Each failure keeps the form editable and
                                // shows the warning state.
                                MessageBox.Show("No puede ocupar una licencia valida, ya que no es para este sistema y esta licencia no es del cliente, por favor actualice la licencia.", "Licencia Caducada", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                pbLicencia.BackgroundImage = Properties.Resources.advertencia;
                                lblFechaVencimiento.ForeColor = Color.Orange;
                                lblLicencia.Text = "Licencia Caducada";
                                lblMensaLicVencida.Visible = true;
                            }
                            else if (sistema.Equals("FCME") == false)
                            {
                                MessageBox.Show("No puede ocupar una licencia valida, ya que no es para este sistema, por favor actualice la licencia.", "Licencia Caducada", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                pbLicencia.BackgroundImage = Properties.Resources.advertencia;
                                lblFechaVencimiento.ForeColor = Color.Orange;
                                lblLicencia.Text = "Licencia Caducada";
                                lblMensaLicVencida.Visible = true;
                            }
                            else if (RFCCliente.Equals(RFCValidado) == false)
                            {
                                MessageBox.Show("No puede ocupar una licencia valida, ya que no es del cliente, por favor actualice la licencia.", "Licencia Caducada", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                pbLicencia.BackgroundImage = Properties.Resources.advertencia;
                                lblFechaVencimiento.ForeColor = Color.Orange;
                                lblLicencia.Text = "Licencia Caducada";
                                lblMensaLicVencida.Visible = true;
                            }
                        }
                        else//la fecha de vencimiento de licencia ya caduco
                        {
                            MessageBox.Show("Esta licencia, se encuentra caducada, por favor actualice la licencia.", "Licencia Caducada", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            rtxtLicencia.Text = "";
                            lblLicencia.Text = "Licencia Caducada";
                            pbLicencia.BackgroundImage = Properties.Resources.advertencia;
                            lblFechaVencimiento.ForeColor = Color.Orange;
                            lblMensaLicVencida.Visible = true;
                        }
                    }
                    else//no se proporciono ninguna licencia
                    {
                        MessageBox.Show("Por favor proporcione la licencia a validar.", "Campo de Licencia Vacio", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        rtxtLicencia.Text = "";
                        lblLicencia.Text = "Licencia No Proporcionada";
                        pbLicencia.BackgroundImage = Properties.Resources.campoVacio;
                        lblFechaVencimiento.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception i)
            {
                // Shows the exception message and clears the box, so the user must paste again.
                MessageBox.Show("Ocurrio un error verificando la Licencia Valida." + i.Message, "Licencia Caducada", MessageBoxButtons.OK, MessageBoxIcon.Error);
                pbLicencia.BackgroundImage = Properties.Resources.salioMal;
                lblFechaVencimiento.ForeColor = Color.LightSeaGreen;
                rtxtLicencia.Text = "";
                lblLicencia.Text = "Licencias No Verificada";
            }

        }

        /// <summary>
        /// Closes the dialog according to the stored licenses. The result is "L" when no matching
        /// license exists or the scan failed, "VL" when a match exists but has expired, and "A"
        /// when it is current.
        /// </summary>
        private void btnSalir_Click(object sender, EventArgs e)
        {
            // The scan runs before the connections are closed because it needs both of them.
            string RE = SELECTSinLicenciaLicenciaVencida();

            // Both connections are closed on every exit, whatever the result. A later call that
            // needs them would use closed connections.
            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexionComercial);

            // "L" and "VL" both return Cancel; only the message differs, and the caller decides
            // what Cancel means.
            if (RE.Equals("L"))//la licencia no existe, por lo tanto se cierra la aplicacion
            {
                MessageBox.Show("No se cuenta con una licencia valida, se cerrara la aplicación.", "Velrolin - Administraci\u00f3n de Estados de Cuenta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                DialogResult = DialogResult.Cancel;
            }
            else if (RE.Equals("VL"))//la licencia esta vencida, por lo tanto no se cierra la aplicacion esperando a que se actualice
            {
                // Setting DialogResult on a modal form hides it, so no Close call is needed here.
                DialogResult = DialogResult.Cancel;
            }
            else if (RE.Equals("A"))//la licencia existe y se guardo correctamente
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }

        }

        /// <summary>
        /// Splits on '|' without limits or validation. Empty fields are kept, so "A||B" gives three
        /// entries.
        /// </summary>
        public void DesglosarLicenciaEncriptada(string permiso)
        {
            char separador = '|';
            substringsPermiso = permiso.Split(separador);
        }

        //obtenemos los datos desglosados de la licencia sin encriptado
        public void DesglosarLicenciaDesencriptada(string permiso)
        {
            char separador = '|';
            // Same split as DesglosarLicenciaEncriptada, but into substringsLicencia, so it leaves
            // substringsPermiso untouched.
            substringsLicencia = permiso.Split(separador);
        }

        /// <summary>
        /// Validamos en nuestra tabla de licencins si ya existe una licencia registrada
        /// para esta empresa en éste sistema
        /// </summary>
        private bool SELECTLicencia()
        {
            // Scans every CFALIC row. Rows whose decrypted system code and RFC match this client
            // set idLicencia and fechaVenceLicenciaV. When several rows match, the last one
            // decides the result and the id. Exceptions are not caught here: a bad row throws to
            // the caller, and from Load it propagates unhandled.
            string FormPermiso = "";
            bool permitir = false;
            fechaVenceLicenciaV = "";

            // The client's RFC is read from the commercial database with no filter, so this method
            // and the exit scan both compare against that single value.
            string CampoRFC = objFunciones.getSelectQueryString("homoclaveRFCCliente", "ValorHomoclaveRFCCliente", "", conexionComercial);
            // Reads the encrypted text in column 0 and the id in column 1.
            DataTable dtLicencia = objFunciones.getSelectQueryBusquedaGrid("CFALIC", "InLicencia, InIdLicencia ", "", conexionSQL, "");
            if (dtLicencia != null && dtLicencia.Rows.Count > 0)
            {
                foreach (DataRow dr in dtLicencia.Rows)
                {
                    // Each stored row is decrypted with the same key used when the license was
                    // entered.
                    FormPermiso = clsStringCipher.Decrypt(dr[0].ToString(), "LICENSE_KEY_PLACEHOLDER");//obtenes la licencia desencriptada

                    DesglosarLicenciaEncriptada(FormPermiso);//desglosamos la licencia

                    // substringsPermiso is overwritten here. Callers that need the entered
                    // license's fields must copy them first (see AsignarValores).
                    if (substringsPermiso[1].Equals("FCME"))//comprobamos que el sistema sea 'FCME'
                    {
                        if (CampoRFC.Equals(substringsPermiso[0]))//comprobamos si coinciden los RFC del cliente de comercial con el de la licencia
                        {
                            // Field 6 must be exactly eight digits in yyyyMMdd form, or ParseExact
                            // throws. For example, 20301231 becomes 31 December 2030 at midnight.
                            DateTime VigenciaLicen = DateTime.ParseExact(substringsPermiso[6], "yyyyMMdd", null);//obtenemos la fecha de vencimiento de la licencia
                            idLicencia = dr[1].ToString();
                            //obtenemos la fecha de vigencia del licenciamiento
                            fechaVenceLicenciaV = VigenciaLicen.ToShortDateString();

                            // The date is midnight compared with the current clock time. A license
                            // ending 20300101 already fails at 09:00 on 1 January 2030.
                            if (VigenciaLicen >= DateTime.Now)//Comprobamos la fecha de vencimiento de licencia
                            {
                                permitir = true;//aun es valida la licencia
                            }
                            else
                            {
                                permitir = false;//ya no es valida la licencia 
                            }
                        }
                    }
                }
            }

            return permitir;
        }

        /// <summary>
        /// Same matching rules as SELECTLicencia, but it returns a code instead of touching the
        /// form state. It reports "L" for no match, "A" when the last matching row is current and
        /// "VL" when it has expired.
        /// </summary>
        public string SELECTSinLicenciaLicenciaVencida()
        {
            string RetornaAccionSinLicencia = "";
            string FormPermisoLic = "";
            try
            {
                //Obtenemos el RFC del cliente de comercial
                string CampoRFC = objFunciones.getSelectQueryString("homoclaveRFCCliente", "ValorHomoclaveRFCCliente", "", conexionComercial);
                // An empty or null table skips the loop and yields "L".
                DataTable dtLicencia = objFunciones.getSelectQueryBusquedaGrid("CFALIC", "InLicencia, InIdLicencia ", "", conexionSQL, "");
                if (dtLicencia != null && dtLicencia.Rows.Count > 0)
                {
                    bool ExisteLicencia = false;
                    bool LicDeEmpresaConPermiso = false;
                    foreach (DataRow dr in dtLicencia.Rows)
                    {
                        // Decrypts each row in turn; one row that fails to decrypt or parse aborts
                        // the scan and gives "L".
                        FormPermisoLic = clsStringCipher.Decrypt(dr[0].ToString(), "LICENSE_KEY_PLACEHOLDER");
                        DesglosarLicenciaDesencriptada(FormPermisoLic);//Obtenemos los datos de la licenica desencriptada

                        if (substringsLicencia[1].Equals("FCME"))//Comparamos que exista nuestro sistema en los datos del licenciamiento
                        {
                            if (CampoRFC.Equals(substringsLicencia[0]))//comparamos que el RFC del cliente de comercial sea igual al almacenado en la licencia
                            {
                                DateTime VigenciaLicen = DateTime.ParseExact(substringsLicencia[6], "yyyyMMdd", null);
                                // ExisteLicencia stays true once any row matches, while
                                // LicDeEmpresaConPermiso reflects only the last matching row.
                                ExisteLicencia = true;

                                //Se encontro licencia
                                if (VigenciaLicen >= DateTime.Now)//se comparar la fecha de la licencia
                                {
                                    //La licencia de la empresa con el permiso requerido aun es valida 
                                    LicDeEmpresaConPermiso = true;
                                }
                                else //la licencia ya no es valida
                                {
                                    LicDeEmpresaConPermiso = false;
                                }
                            }
                        }
                    }

                    // Matching rows must agree with both the system code and this client's RFC.
                    // Rows for other clients count as no license.
                    if (!ExisteLicencia)//verifica si la licencia no existe
                    {
                        RetornaAccionSinLicencia = "L";//Indica que es que no hay licencia

                    }
                    else
                    {
                        if (LicDeEmpresaConPermiso)//Comprobamos que la licencia existe pero aun no caduca
                        {
                            RetornaAccionSinLicencia = "A";//Indica que la licencia es valida
                        }
                        else
                        {
                            RetornaAccionSinLicencia = "VL";//Indica que la licencia esta vencida
                        }
                    }
                }
                else
                {
                    // No rows at all in CFALIC.
                    RetornaAccionSinLicencia = "L";//Indica que no hay ningun registro de licencia en la tabla CFALIC
                }

            }
            catch (Exception)
            {
                // Any failure is reported as no license, so btnSalir_Click shows the closing
                // message.
                RetornaAccionSinLicencia = "L";//Indica que la licencia no es valida
            }
            return RetornaAccionSinLicencia;
        }

        /// <summary>
        /// Copies the seven positional fields of the entered license into named fields. It needs at
        /// least seven entries in substringsPermiso, or an index exception reaches
        /// btnAceptar_Click's catch.
        /// </summary>
        private void AsignarValores()
        {
            RFCCliente = "";
            sistema = "";
            cantidadPC = "";
            tiempoLicencia = "";
            yearMes = "";
            fechaIniciaLicencia = "";
            fechaVenceLicencia = "";

            tabla = "";
            campos = "";
            contenido = "";

            RFCCliente = substringsPermiso[0];
            sistema = substringsPermiso[1];
            cantidadPC = substringsPermiso[2];
            tiempoLicencia = substringsPermiso[3];
            yearMes = substringsPermiso[4];
            fechaIniciaLicencia = substringsPermiso[5];
            fechaVenceLicencia = substringsPermiso[6];
        }

        /// <summary>
        /// Returns true when the license has expired, meaning its expiry date is on or before
        /// today, and false while it is still current. The comparison uses today's date without a
        /// time of day.
        /// </summary>
        private bool ValidarVigenciaLicencia()
        {
            //metodo para validar vigencia de licencia
            string miFormato = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            // The date is converted with the current culture, so the same text can give different
            // dates on machines with different regional settings.
            DateTime fechaVencimientoLic = new DateTime();

            // For month-first short date patterns, the first two '/'-separated parts are swapped
            // before conversion. For example, "05/11/2030" becomes "11/05/2030", which a
            // month-first culture reads as 5 November 2030.
            if ((miFormato.Equals("MM/dd/yyyy")) || (miFormato.Equals("MM/dd/yyyy HH:mm:ss")) || (miFormato.Equals("M/d/yyyy")) || (miFormato.Equals("M/d/yyyy h:mm:ss tt")))
            {
                //validamos que la fecha de vigencia de licencia y se convierte para ser comparada
                string[] fechaVence = fechaVenceLicencia.Split('/');
                // Needs at least three '/'-separated parts; fewer throws an index exception.
                string fechaVenceFinal = fechaVence[1] + "/" + fechaVence[0] + "/" + fechaVence[2];
                fechaVencimientoLic = System.Convert.ToDateTime(fechaVenceFinal);
            }
            else
            {
                // Other cultures convert the text as it is. Then today's short date is turned back
                // into a DateTime, which removes the time. As a result, an expiry equal to today
                // counts as expired.
                fechaVencimientoLic = System.Convert.ToDateTime(fechaVenceLicencia);
            }

            //comparamos que la fecha de vencimiento de licencia sea menor o igual a la fecha actual
            if (fechaVencimientoLic <= System.Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Looks up the license's RFC in the commercial database and stores the result in
        /// RFCValidado for the ownership check in btnAceptar_Click.
        /// </summary>
        private void SELECTRFCCliente()
        {
            tabla = "";
            campos = "";
            where = "";
            RFCValidado = "";

            // Single quotes in the RFC are doubled so the value stays inside the quoted SQL
            // literal.
            tabla = "homoclaveRFCCliente";
            campos = "ValorHomoclaveRFCCliente";
            where = "where ValorHomoclaveRFCCliente = " + "'" + RFCCliente.Replace("'", "''") + "'";

            // The result is compared with RFCCliente, so an empty or different return counts as a
            // license for another client.
            RFCValidado = objFunciones.getSelectQueryString(tabla, campos, where, conexionComercial);
        }

        /// <summary>
        /// Adds a new CFALIC row holding the box text as it is, in encrypted form.
        /// </summary>
        private void INSERTLicencia()
        {
            tabla = "CFALIC";
            campos = "InLicencia";
            // The text is wrapped as a one-value list, and single quotes are doubled to stay
            // inside the literal.
            contenido = "('" + rtxtLicencia.Text.Replace("'", "''") + "')";

            objFunciones.setInsertQuery(tabla, campos, contenido, conexionSQL);
        }

        /// <summary>
        /// Rewrites the license text of the row last matched by SELECTLicencia.
        /// </summary>
        private void UPDATELicencia()
        {
            tabla = "CFALIC";
            campos = "InLicencia = '" + rtxtLicencia.Text.Replace("'", "''") + "'";
            // idLicencia is placed in the SQL unquoted, so it must hold the numeric id read from
            // CFALIC.
            objFunciones.setUpdateQuery(tabla, campos, "where InIdLicencia = " + idLicencia, conexionSQL);
        }

        /// <summary>
        /// metodo para editar la licencia
        /// se habilitan los campos necesarios para registrar una nueva licencia,
        /// si el usuario esta seguro de editar la licencia
        /// </summary>
        private void btnModificar_Click(object sender, EventArgs e)
        {
            // Only confirmation enables editing. Answering No leaves the form read-only.
            DialogResult dialogResult = MessageBox.Show("\u00bfDesea editar la licencia?", "Velrolin - Administraci\u00f3n de Estados de Cuenta", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dialogResult == DialogResult.Yes)
            {
                rtxtLicencia.ReadOnly = false;
                lblAceptar.Enabled = true;
                picAceptar.Enabled = true;
                lblCancelar.Enabled = true;
                picCancelar.Enabled = true;
                picPaste.Enabled = true;
                picClean.Enabled = true;
                picPaste.BackgroundImage = Properties.Resources.Paste1;
                picClean.BackgroundImage = Properties.Resources.Data_Erase;
                lblModificar.Enabled = false;
                // Saved so btnAceptar_Click can reject the same text being submitted again.
                licenciaTemp = rtxtLicencia.Text;
            }
        }

        /// <summary>
        /// Frees the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. Each action has both a label and an icon wired to the
        /// same handler, and Load is hooked to frmVisorLicencia_Load. ControlBox is turned off, so
        /// the window can be left only through the exit action.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVisorLicencia));
            this.lblFechaVence = new System.Windows.Forms.Label();
            this.lblFechaVencimiento = new System.Windows.Forms.Label();
            this.lblMensaLicVencida = new System.Windows.Forms.Label();
            this.pbLicencia = new System.Windows.Forms.PictureBox();
            this.lblLicencia = new System.Windows.Forms.Label();
            this.cpn1 = new EnvioEstadoCuenta.Clases.CustomPanel();
            this.picPaste = new System.Windows.Forms.PictureBox();
            this.picClean = new System.Windows.Forms.PictureBox();
            this.rtxtLicencia = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCancelar = new System.Windows.Forms.Label();
            this.picCancelar = new System.Windows.Forms.PictureBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.lblAceptar = new System.Windows.Forms.Label();
            this.picAceptar = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblModificar = new System.Windows.Forms.Label();
            this.picModificar = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbLicencia)).BeginInit();
            this.cpn1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPaste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClean)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancelar)).BeginInit();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAceptar)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picModificar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFechaVence
            // 
            this.lblFechaVence.AutoSize = true;
            this.lblFechaVence.Location = new System.Drawing.Point(232, 123);
            this.lblFechaVence.Name = "lblFechaVence";
            this.lblFechaVence.Size = new System.Drawing.Size(68, 13);
            this.lblFechaVence.TabIndex = 4;
            this.lblFechaVence.Text = "Fecha Vence:";
            // 
            // lblFechaVencimiento
            // 
            this.lblFechaVencimiento.AutoSize = true;
            this.lblFechaVencimiento.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblFechaVencimiento.Location = new System.Drawing.Point(305, 123);
            this.lblFechaVencimiento.Name = "lblFechaVencimiento";
            this.lblFechaVencimiento.Size = new System.Drawing.Size(65, 13);
            this.lblFechaVencimiento.TabIndex = 7;
            this.lblFechaVencimiento.Text = "00/00/0000";
            // 
            // lblMensaLicVencida
            // 
            this.lblMensaLicVencida.Location = new System.Drawing.Point(233, 143);
            this.lblMensaLicVencida.Name = "lblMensaLicVencida";
            this.lblMensaLicVencida.Size = new System.Drawing.Size(458, 30);
            this.lblMensaLicVencida.TabIndex = 8;
            this.lblMensaLicVencida.Text = "No se cuenta con una licencia vigente, por favor proporcione una licencia valida para continuar.";
            // 
            // pbLicencia
            // 
            this.pbLicencia.Location = new System.Drawing.Point(189, 31);
            this.pbLicencia.Name = "pbLicencia";
            this.pbLicencia.Size = new System.Drawing.Size(40, 40);
            this.pbLicencia.TabIndex = 9;
            this.pbLicencia.TabStop = false;
            // 
            // lblLicencia
            // 
            this.lblLicencia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.lblLicencia.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLicencia.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicencia.ForeColor = System.Drawing.Color.White;
            this.lblLicencia.Location = new System.Drawing.Point(0, 0);
            this.lblLicencia.Name = "lblLicencia";
            this.lblLicencia.Size = new System.Drawing.Size(707, 27);
            this.lblLicencia.TabIndex = 24;
            this.lblLicencia.Text = "Licencia";
            this.lblLicencia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cpn1
            // 
            this.cpn1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpn1.Controls.Add(this.picPaste);
            this.cpn1.Controls.Add(this.picClean);
            this.cpn1.Controls.Add(this.rtxtLicencia);
            this.cpn1.Location = new System.Drawing.Point(235, 30);
            this.cpn1.Name = "cpn1";
            this.cpn1.Size = new System.Drawing.Size(460, 87);
            this.cpn1.TabIndex = 29;
            // 
            // picPaste
            // 
            this.picPaste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picPaste.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.Paste2;
            this.picPaste.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPaste.Location = new System.Drawing.Point(409, 63);
            this.picPaste.Name = "picPaste";
            this.picPaste.Size = new System.Drawing.Size(20, 20);
            this.picPaste.TabIndex = 35;
            this.picPaste.TabStop = false;
            this.picPaste.Click += new System.EventHandler(this.btnPegar_Click);
            // 
            // picClean
            // 
            this.picClean.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picClean.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.Data_Erase2;
            this.picClean.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClean.Location = new System.Drawing.Point(435, 63);
            this.picClean.Name = "picClean";
            this.picClean.Size = new System.Drawing.Size(20, 20);
            this.picClean.TabIndex = 35;
            this.picClean.TabStop = false;
            this.picClean.Click += new System.EventHandler(this.btnLimpiar_Click);
            // 
            // rtxtLicencia
            // 
            this.rtxtLicencia.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtLicencia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtLicencia.Location = new System.Drawing.Point(0, 0);
            this.rtxtLicencia.Name = "rtxtLicencia";
            this.rtxtLicencia.Size = new System.Drawing.Size(458, 85);
            this.rtxtLicencia.TabIndex = 0;
            this.rtxtLicencia.Text = "";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.lblCancelar);
            this.panel1.Controls.Add(this.picCancelar);
            this.panel1.Location = new System.Drawing.Point(575, 123);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(47, 20);
            this.panel1.TabIndex = 32;
            // 
            // lblCancelar
            // 
            this.lblCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancelar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCancelar.ForeColor = System.Drawing.Color.Black;
            this.lblCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCancelar.Location = new System.Drawing.Point(20, 0);
            this.lblCancelar.Name = "lblCancelar";
            this.lblCancelar.Size = new System.Drawing.Size(27, 20);
            this.lblCancelar.TabIndex = 2;
            this.lblCancelar.Text = "Salir";
            this.lblCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCancelar.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // picCancelar
            // 
            this.picCancelar.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.Logout;
            this.picCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCancelar.Dock = System.Windows.Forms.DockStyle.Left;
            this.picCancelar.Location = new System.Drawing.Point(0, 0);
            this.picCancelar.Name = "picCancelar";
            this.picCancelar.Size = new System.Drawing.Size(20, 20);
            this.picCancelar.TabIndex = 3;
            this.picCancelar.TabStop = false;
            this.picCancelar.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // panel13
            // 
            this.panel13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel13.Controls.Add(this.lblAceptar);
            this.panel13.Controls.Add(this.picAceptar);
            this.panel13.Location = new System.Drawing.Point(628, 123);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(67, 20);
            this.panel13.TabIndex = 31;
            // 
            // lblAceptar
            // 
            this.lblAceptar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAceptar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAceptar.ForeColor = System.Drawing.Color.Black;
            this.lblAceptar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAceptar.Location = new System.Drawing.Point(20, 0);
            this.lblAceptar.Name = "lblAceptar";
            this.lblAceptar.Size = new System.Drawing.Size(47, 20);
            this.lblAceptar.TabIndex = 2;
            this.lblAceptar.Text = "Aceptar";
            this.lblAceptar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // picAceptar
            // 
            this.picAceptar.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.checks;
            this.picAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picAceptar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAceptar.Dock = System.Windows.Forms.DockStyle.Left;
            this.picAceptar.Location = new System.Drawing.Point(0, 0);
            this.picAceptar.Name = "picAceptar";
            this.picAceptar.Size = new System.Drawing.Size(20, 20);
            this.picAceptar.TabIndex = 3;
            this.picAceptar.TabStop = false;
            this.picAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.lblModificar);
            this.panel2.Controls.Add(this.picModificar);
            this.panel2.Location = new System.Drawing.Point(491, 123);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(78, 20);
            this.panel2.TabIndex = 33;
            // 
            // lblModificar
            // 
            this.lblModificar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblModificar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblModificar.ForeColor = System.Drawing.Color.Black;
            this.lblModificar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblModificar.Location = new System.Drawing.Point(20, 0);
            this.lblModificar.Name = "lblModificar";
            this.lblModificar.Size = new System.Drawing.Size(58, 20);
            this.lblModificar.TabIndex = 2;
            this.lblModificar.Text = "Modificar";
            this.lblModificar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblModificar.Click += new System.EventHandler(this.btnModificar_Click);
            // 
            // picModificar
            // 
            this.picModificar.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.File_edit_teal;
            this.picModificar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picModificar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picModificar.Dock = System.Windows.Forms.DockStyle.Left;
            this.picModificar.Location = new System.Drawing.Point(0, 0);
            this.picModificar.Name = "picModificar";
            this.picModificar.Size = new System.Drawing.Size(20, 20);
            this.picModificar.TabIndex = 3;
            this.picModificar.TabStop = false;
            this.picModificar.Click += new System.EventHandler(this.btnModificar_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.taltetec_logo_sin_fondo;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox3.Location = new System.Drawing.Point(0, 27);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(183, 153);
            this.pictureBox3.TabIndex = 34;
            this.pictureBox3.TabStop = false;
            // 
            // FrmVisorLicencia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(707, 180);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel13);
            this.Controls.Add(this.cpn1);
            this.Controls.Add(this.lblLicencia);
            this.Controls.Add(this.pbLicencia);
            this.Controls.Add(this.lblMensaLicVencida);
            this.Controls.Add(this.lblFechaVencimiento);
            this.Controls.Add(this.lblFechaVence);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVisorLicencia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Licencia";
            this.Load += new System.EventHandler(this.frmVisorLicencia_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbLicencia)).EndInit();
            this.cpn1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPaste)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClean)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCancelar)).EndInit();
            this.panel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAceptar)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picModificar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
