/*
 * Lets a user enter one responsible person for the company given to the constructor and insert it
 * through ClsDatos. A single button switches between two modes, held in the edit flag. The first
 * click unlocks and clears the inputs. The second click validates them, turns each value into a
 * quoted SQL literal and calls InsertarResponsables. HabilitarCampos locks or unlocks the inputs,
 * empties the text boxes and, when locking, returns the button to its Nuevo state; the list link
 * opens FrmListaResponsable for the same company and is enabled only outside entry mode.
 */
using EnvioEstadoCuenta.Clases;
using EnvioEstadoCuenta.ConfigGlobal;
using EnvioEstadoCuenta.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace EnvioEstadoCuenta
{
    public class FrmAgregarResponsable : Form
    {
        #region "Variable"

        /// <summary>
        /// Supplies the module icon: main() returns a list, and the icomodulo of its first item
        /// becomes the form icon.
        /// </summary>
        private ControlCompilado acceso = new ControlCompilado();
        /// <summary>
        /// Used both to check the e-mail format and to run the insert.
        /// </summary>
        private ClsDatos datos = new ClsDatos();

        /// <summary>
        /// Company the record belongs to; it is passed on to InsertarResponsables and to the list
        /// dialog.
        /// </summary>
        string sEmpresa = "";

        #endregion

        #region "FUNCIONES"

        public FrmAgregarResponsable(string empresa)
        {
            InitializeComponent();
            var infoIcon = acceso.main();
            this.Icon = infoIcon[0].icomodulo;
            sEmpresa = empresa;
        }

        private void FrmAgregarResponsable_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// False means the inputs are locked and the button reads Nuevo; true means a record is
        /// being entered and the button reads Guardar. HabilitarCampos(false) flips this flag
        /// rather than setting it, so it must only be called while the flag is true.
        /// </summary>
        bool edit = false;
        private void NuevoResponsable(object sender, EventArgs e)
        {
            // The first click only switches to entry mode; nothing is saved.
            if (!edit)
            {
                HabilitarCampos(true);
                lblNuevo.Text = "Guardar";
                picGuarda.BackgroundImage = Resources.Save;
                edit = true;
                return;
            }
            else
            {
                // Only the code, name and first surname are required, and a value of only spaces
                // counts as empty. The stored values are not trimmed, so leading or trailing
                // spaces are kept.
                if (txtCodigo.Text.Trim() == "")
                {
                    MessageBox.Show(null, "Ingrese el codigo del responsable.", "Estado de Cuenta.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else if (txtNombre.Text.Trim() == "")
                {
                    MessageBox.Show(null, "Ingrese el nombre del responsable.", "Información del Responsable.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else if (txtApellido1.Text.Trim() == "")
                {
                    MessageBox.Show(null, "Ingrese el primer apellido del usuario.", "Información del Responsable.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Each value is an SQL literal that goes in unchanged. Text is wrapped in quotes
                // here, while NULL, GETDATE() and trabajadorinterno are left bare.
                var infoResponsable = new Dictionary<string, string>();
                // The code is upper-cased before escaping, so ab-1 becomes 'AB-1'.
                infoResponsable.Add("codigo", "'" + EscaparTexto(txtCodigo.Text.ToUpper()) + "'");
                var strNombre = txtNombre.Text;
                var strApellido1 = txtApellido1.Text;
                var strApellido2 = txtApellido2.Text;
                // ToTitleCase with the es-CR culture turns maría josé into María José; words typed
                // fully in capitals are left as they are.
                TextInfo myTI = new CultureInfo("es-CR", false).TextInfo;
                infoResponsable.Add("nombre", "'" + EscaparTexto(myTI.ToTitleCase(strNombre)) + "'");
                infoResponsable.Add("apellido1", "'" + EscaparTexto(myTI.ToTitleCase(strApellido1)) + "'");
                infoResponsable.Add("apellido2", "'" + EscaparTexto(myTI.ToTitleCase(strApellido2)) + "'");
                // Uses the fixed yyyy-MM-dd form, so 7 March 1985 gives '1985-03-07' whatever the
                // machine's date format is.
                infoResponsable.Add("nacimiento", "'" + dtpNacimiento.Value.ToString("yyyy-MM-dd") + "'");
                infoResponsable.Add("sexo", "'" + (rbHombre.Checked ? "M" : "F") + "'");
                // An address that IsValidEmail rejects is stored as NULL, and the user gets no
                // warning.
                if (datos.IsValidEmail(txtCorreo.Text))
                {
                    infoResponsable.Add("correo", "'" + EscaparTexto(txtCorreo.Text) + "'");
                }
                else
                {
                    infoResponsable.Add("correo", "NULL");
                }
                infoResponsable.Add("telefono1", "'" + EscaparTexto(mtxtTel1.Text) + "'");
                infoResponsable.Add("telefono2", "'" + EscaparTexto(mtxtTel2.Text) + "'");
                // Unquoted number: Interno gives 0 and Externo gives 1.
                infoResponsable.Add("trabajadorinterno", string.Format("{0}", rbInterno.Checked ? "0" : "1"));
                infoResponsable.Add("adicional", "'" + EscaparTexto(rtbAdicional.Text) + "'");
                infoResponsable.Add("FECHA", "GETDATE()");

                // The third argument is the raw code text, neither upper-cased nor escaped, unlike
                // the codigo entry in the dictionary.
                var code = datos.InsertarResponsables(sEmpresa, infoResponsable, txtCodigo.Text);
                // InsertarResponsables answers true when the code already exists or the insert
                // failed: the form stays in edit mode with the entered values, to correct the code.
                // On false the form locks and clears, ready for the next one.
                if (code)
                {
                    MessageBox.Show(null, "El responsable ya existe. Verifique el código.", "Estado de Cuenta.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(null, "El responsable fué registrado correctamente.", "Información del Responsable.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Locks and clears the inputs and, through its toggle, sets edit back to
                    // false.
                    HabilitarCampos(false);
                    lblNuevo.Text = "Nuevo";
                    picGuarda.BackgroundImage = Resources.Plus2;
                }
            }
        }

        /// <summary>
        /// Doubles each backslash and each single quote so the value can sit inside a quoted SQL
        /// literal: O'Neil becomes O''Neil and a\b becomes a\\b. Null is returned unchanged.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            if (valor == null)
                return valor;
            return valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// When band is true, this unlocks the inputs and the Limpiar link and locks the list link;
        /// when false, it does the reverse. In both cases the text boxes are emptied, while the
        /// date, the radio buttons and rtbAdicional keep their values.
        /// </summary>
        private void HabilitarCampos(bool band)
        {
            lblLimpiar.Enabled = band;
            picLimpiar.Enabled = band;
            lblMod.Enabled = !band;
            picMod.Enabled = !band;
            txtCodigo.Enabled = band;
            txtNombre.Enabled = band;
            txtApellido1.Enabled = band;
            txtApellido2.Enabled = band;
            dtpNacimiento.Enabled = band;
            rbHombre.Enabled = band;
            rbMujer.Enabled = band;
            txtCorreo.Enabled = band;
            mtxtTel1.Enabled = band;
            mtxtTel2.Enabled = band;
            rtbAdicional.Enabled = band;
            rbInterno.Enabled = band;
            rbExterno.Enabled = band;

            txtCodigo.Text = "";
            txtNombre.Text = "";
            txtApellido1.Text = "";
            txtApellido2.Text = "";
            txtCorreo.Text = "";
            mtxtTel1.Text = "";
            mtxtTel2.Text = "";

            if (!band)
            {
                edit = !edit;
                lblNuevo.Text = "Nuevo";
                picGuarda.BackgroundImage = Resources.Plus2;
            }
        }

        /// <summary>
        /// Discards the current entry. The Limpiar controls are enabled only in entry mode, which
        /// keeps the edit toggle in HabilitarCampos consistent.
        /// </summary>
        private void LimpiarCampos(object sender, EventArgs e)
        {
            HabilitarCampos(false);
        }

        /// <summary>
        /// The dialog is modal, so this form waits until the list closes; the dialog is disposed
        /// right after.
        /// </summary>
        private void AbrirLista(object sender, EventArgs e)
        {
            FrmListaResponsable dlg = new FrmListaResponsable(sEmpresa);
            dlg.ShowDialog();
            dlg.Dispose();
        }

        #endregion

        #region "Diseño"

        private IContainer components = null;
        private GroupBox gpbPn1;
        private Panel panel2;
        private Label label2;
        private TextBox txtApellido2;
        private Panel panel1;
        private Label label1;
        private TextBox txtApellido1;
        private Panel panel18;
        private Label label16;
        private TextBox txtNombre;
        private Panel panel23;
        private Label lblLimpiar;
        private PictureBox picLimpiar;
        private Panel panel13;
        private Label lblNuevo;
        private PictureBox picGuarda;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label11;
        private Label label13;
        private Panel panel5;
        private RichTextBox txtCodigo;
        private Label label15;
        private Label label18;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel15;
        private Label label9;
        private Panel panel16;
        private DateTimePicker dtpNacimiento;
        private GroupBox groupBox2;
        private RadioButton rbMujer;
        private RadioButton rbHombre;
        private Panel panel17;
        private Label label20;
        private TextBox txtCorreo;
        private GroupBox groupBox3;
        private RadioButton rbExterno;
        private RadioButton rbInterno;
        private TableLayoutPanel tableLayoutPanel4;
        private Panel panel4;
        private Label label24;
        private Panel panel3;
        private Label label22;
        private MaskedTextBox mtxtTel2;
        private MaskedTextBox mtxtTel1;
        private Panel panel6;
        private Panel panel7;
        private RichTextBox rtbAdicional;
        private Label label25;
        private Panel panel8;
        private Label lblMod;
        private PictureBox picMod;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The inputs start disabled with Hombre and Interno checked, matching the
        /// locked mode where edit is false. lblNuevo and picGuarda both call NuevoResponsable,
        /// lblLimpiar and picLimpiar call LimpiarCampos, and only lblMod opens the list.
        /// </summary>
        private void InitializeComponent()
        {
            this.gpbPn1 = new GroupBox();
            this.panel8 = new Panel();
            this.lblMod = new Label();
            this.picMod = new PictureBox();
            this.panel6 = new Panel();
            this.panel7 = new Panel();
            this.rtbAdicional = new RichTextBox();
            this.label25 = new Label();
            this.panel23 = new Panel();
            this.lblLimpiar = new Label();
            this.picLimpiar = new PictureBox();
            this.panel13 = new Panel();
            this.lblNuevo = new Label();
            this.picGuarda = new PictureBox();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.panel4 = new Panel();
            this.label24 = new Label();
            this.mtxtTel2 = new MaskedTextBox();
            this.panel3 = new Panel();
            this.label22 = new Label();
            this.mtxtTel1 = new MaskedTextBox();
            this.groupBox3 = new GroupBox();
            this.rbExterno = new RadioButton();
            this.rbInterno = new RadioButton();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.panel17 = new Panel();
            this.label20 = new Label();
            this.txtCorreo = new TextBox();
            this.panel15 = new Panel();
            this.label9 = new Label();
            this.panel16 = new Panel();
            this.dtpNacimiento = new DateTimePicker();
            this.groupBox2 = new GroupBox();
            this.rbMujer = new RadioButton();
            this.rbHombre = new RadioButton();
            this.panel5 = new Panel();
            this.txtCodigo = new RichTextBox();
            this.label15 = new Label();
            this.label18 = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel2 = new Panel();
            this.label2 = new Label();
            this.txtApellido2 = new TextBox();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.txtApellido1 = new TextBox();
            this.panel18 = new Panel();
            this.label16 = new Label();
            this.txtNombre = new TextBox();
            this.label11 = new Label();
            this.label13 = new Label();
            this.gpbPn1.SuspendLayout();
            this.panel8.SuspendLayout();
            ((ISupportInitialize)(this.picMod)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel23.SuspendLayout();
            ((ISupportInitialize)(this.picLimpiar)).BeginInit();
            this.panel13.SuspendLayout();
            ((ISupportInitialize)(this.picGuarda)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel16.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel18.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbPn1
            // 
            this.gpbPn1.Controls.Add(this.panel8);
            this.gpbPn1.Controls.Add(this.panel6);
            this.gpbPn1.Controls.Add(this.panel23);
            this.gpbPn1.Controls.Add(this.panel13);
            this.gpbPn1.Controls.Add(this.tableLayoutPanel4);
            this.gpbPn1.Controls.Add(this.groupBox3);
            this.gpbPn1.Controls.Add(this.tableLayoutPanel3);
            this.gpbPn1.Controls.Add(this.panel5);
            this.gpbPn1.Controls.Add(this.tableLayoutPanel1);
            this.gpbPn1.Location = new Point(19, 51);
            this.gpbPn1.Name = "gpbPn1";
            this.gpbPn1.Size = new Size(949, 317);
            this.gpbPn1.TabIndex = 0;
            this.gpbPn1.TabStop = false;
            this.gpbPn1.Text = "";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lblMod);
            this.panel8.Controls.Add(this.picMod);
            this.panel8.Location = new Point(628, 175);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(116, 20);
            this.panel8.TabIndex = 23;
            // 
            // lblMod
            // 
            this.lblMod.Cursor = Cursors.Hand;
            this.lblMod.Dock = DockStyle.Fill;
            this.lblMod.ForeColor = Color.Black;
            this.lblMod.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblMod.Location = new Point(20, 0);
            this.lblMod.Name = "lblMod";
            this.lblMod.Size = new Size(96, 20);
            this.lblMod.TabIndex = 2;
            this.lblMod.Text = "";
            this.lblMod.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMod.Click += new EventHandler(this.AbrirLista);
            // 
            // picMod
            // 
            this.picMod.BackgroundImage = Resources.Th_list;
            this.picMod.BackgroundImageLayout = ImageLayout.Stretch;
            this.picMod.Cursor = Cursors.Hand;
            this.picMod.Dock = DockStyle.Left;
            this.picMod.Location = new Point(0, 0);
            this.picMod.Name = "picMod";
            this.picMod.Size = new Size(20, 20);
            this.picMod.TabIndex = 3;
            this.picMod.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.BackColor = Color.White;
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Controls.Add(this.label25);
            this.panel6.Location = new Point(12, 204);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(918, 100);
            this.panel6.TabIndex = 31;
            // 
            // panel7
            // 
            this.panel7.BackColor = Color.White;
            this.panel7.BorderStyle = BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.rtbAdicional);
            this.panel7.Dock = DockStyle.Fill;
            this.panel7.Location = new Point(0, 20);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(918, 80);
            this.panel7.TabIndex = 5;
            // 
            // rtbAdicional
            // 
            this.rtbAdicional.BorderStyle = BorderStyle.None;
            this.rtbAdicional.Dock = DockStyle.Fill;
            this.rtbAdicional.Enabled = false;
            this.rtbAdicional.Location = new Point(0, 0);
            this.rtbAdicional.MaxLength = 500;
            this.rtbAdicional.Name = "rtbAdicional";
            this.rtbAdicional.Size = new Size(916, 78);
            this.rtbAdicional.TabIndex = 0;
            this.rtbAdicional.Text = "";
            // 
            // label25
            // 
            this.label25.BackColor = Color.FromArgb(0, 99, 177);
            this.label25.Cursor = Cursors.Hand;
            this.label25.Dock = DockStyle.Top;
            this.label25.ForeColor = Color.White;
            this.label25.ImageAlign = ContentAlignment.MiddleLeft;
            this.label25.Location = new Point(0, 0);
            this.label25.Name = "label25";
            this.label25.Size = new Size(918, 20);
            this.label25.TabIndex = 2;
            this.label25.Text = "";
            this.label25.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.lblLimpiar);
            this.panel23.Controls.Add(this.picLimpiar);
            this.panel23.Location = new Point(755, 175);
            this.panel23.Name = "panel23";
            this.panel23.Size = new Size(70, 20);
            this.panel23.TabIndex = 21;
            // 
            // lblLimpiar
            // 
            this.lblLimpiar.Cursor = Cursors.Hand;
            this.lblLimpiar.Dock = DockStyle.Fill;
            this.lblLimpiar.Enabled = false;
            this.lblLimpiar.ForeColor = Color.Black;
            this.lblLimpiar.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblLimpiar.Location = new Point(20, 0);
            this.lblLimpiar.Name = "lblLimpiar";
            this.lblLimpiar.Size = new Size(50, 20);
            this.lblLimpiar.TabIndex = 2;
            this.lblLimpiar.Text = "";
            this.lblLimpiar.TextAlign = ContentAlignment.MiddleLeft;
            this.lblLimpiar.Click += new EventHandler(this.LimpiarCampos);
            // 
            // picLimpiar
            // 
            this.picLimpiar.BackgroundImage = Resources.Cancel;
            this.picLimpiar.BackgroundImageLayout = ImageLayout.Stretch;
            this.picLimpiar.Cursor = Cursors.Hand;
            this.picLimpiar.Dock = DockStyle.Left;
            this.picLimpiar.Enabled = false;
            this.picLimpiar.Location = new Point(0, 0);
            this.picLimpiar.Name = "picLimpiar";
            this.picLimpiar.Size = new Size(20, 20);
            this.picLimpiar.TabIndex = 3;
            this.picLimpiar.TabStop = false;
            this.picLimpiar.Click += new EventHandler(this.LimpiarCampos);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.lblNuevo);
            this.panel13.Controls.Add(this.picGuarda);
            this.panel13.Location = new Point(842, 175);
            this.panel13.Name = "panel13";
            this.panel13.Size = new Size(71, 20);
            this.panel13.TabIndex = 22;
            // 
            // lblNuevo
            // 
            this.lblNuevo.Cursor = Cursors.Hand;
            this.lblNuevo.Dock = DockStyle.Fill;
            this.lblNuevo.ForeColor = Color.Black;
            this.lblNuevo.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblNuevo.Location = new Point(20, 0);
            this.lblNuevo.Name = "lblNuevo";
            this.lblNuevo.Size = new Size(51, 20);
            this.lblNuevo.TabIndex = 2;
            this.lblNuevo.Text = "Nuevo";
            this.lblNuevo.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNuevo.Click += new EventHandler(this.NuevoResponsable);
            // 
            // picGuarda
            // 
            this.picGuarda.BackgroundImage = Resources.Plus2;
            this.picGuarda.BackgroundImageLayout = ImageLayout.Stretch;
            this.picGuarda.Cursor = Cursors.Hand;
            this.picGuarda.Dock = DockStyle.Left;
            this.picGuarda.Location = new Point(0, 0);
            this.picGuarda.Name = "picGuarda";
            this.picGuarda.Size = new Size(20, 20);
            this.picGuarda.TabIndex = 3;
            this.picGuarda.TabStop = false;
            this.picGuarda.Click += new EventHandler(this.NuevoResponsable);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 47.93722F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 1.711929F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.35086F));
            this.tableLayoutPanel4.Controls.Add(this.panel4, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel4.Location = new Point(12, 154);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new Size(329, 44);
            this.tableLayoutPanel4.TabIndex = 30;
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.FromArgb(0, 99, 177);
            this.panel4.Controls.Add(this.label24);
            this.panel4.Controls.Add(this.mtxtTel2);
            this.panel4.Dock = DockStyle.Top;
            this.panel4.Location = new Point(165, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(161, 38);
            this.panel4.TabIndex = 31;
            // 
            // label24
            // 
            this.label24.Cursor = Cursors.Hand;
            this.label24.Dock = DockStyle.Fill;
            this.label24.ForeColor = Color.White;
            this.label24.ImageAlign = ContentAlignment.MiddleLeft;
            this.label24.Location = new Point(0, 0);
            this.label24.Name = "label24";
            this.label24.Size = new Size(161, 18);
            this.label24.TabIndex = 2;
            this.label24.Text = "";
            this.label24.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // mtxtTel2
            // 
            this.mtxtTel2.Dock = DockStyle.Bottom;
            this.mtxtTel2.Enabled = false;
            this.mtxtTel2.Location = new Point(0, 18);
            this.mtxtTel2.Mask = "";
            this.mtxtTel2.Name = "mtxtTel2";
            this.mtxtTel2.Size = new Size(161, 20);
            this.mtxtTel2.TabIndex = 31;
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.FromArgb(0, 99, 177);
            this.panel3.Controls.Add(this.label22);
            this.panel3.Controls.Add(this.mtxtTel1);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(151, 38);
            this.panel3.TabIndex = 31;
            // 
            // label22
            // 
            this.label22.Cursor = Cursors.Hand;
            this.label22.Dock = DockStyle.Fill;
            this.label22.ForeColor = Color.White;
            this.label22.ImageAlign = ContentAlignment.MiddleLeft;
            this.label22.Location = new Point(0, 0);
            this.label22.Name = "label22";
            this.label22.Size = new Size(151, 18);
            this.label22.TabIndex = 2;
            this.label22.Text = "";
            this.label22.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // mtxtTel1
            // 
            this.mtxtTel1.Dock = DockStyle.Bottom;
            this.mtxtTel1.Enabled = false;
            this.mtxtTel1.Location = new Point(0, 18);
            this.mtxtTel1.Mask = "";
            this.mtxtTel1.Name = "mtxtTel1";
            this.mtxtTel1.Size = new Size(151, 20);
            this.mtxtTel1.TabIndex = 26;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbExterno);
            this.groupBox3.Controls.Add(this.rbInterno);
            this.groupBox3.Location = new Point(786, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(144, 45);
            this.groupBox3.TabIndex = 29;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "";
            // 
            // rbExterno
            // 
            this.rbExterno.AutoSize = true;
            this.rbExterno.Enabled = false;
            this.rbExterno.Location = new Point(66, 17);
            this.rbExterno.Name = "rbExterno";
            this.rbExterno.Size = new Size(61, 17);
            this.rbExterno.TabIndex = 1;
            this.rbExterno.Text = "";
            this.rbExterno.UseVisualStyleBackColor = true;
            // 
            // rbInterno
            // 
            this.rbInterno.AutoSize = true;
            this.rbInterno.Checked = true;
            this.rbInterno.Enabled = false;
            this.rbInterno.Location = new Point(6, 17);
            this.rbInterno.Name = "rbInterno";
            this.rbInterno.Size = new Size(58, 17);
            this.rbInterno.TabIndex = 0;
            this.rbInterno.TabStop = true;
            this.rbInterno.Text = "";
            this.rbInterno.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 7;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.48715F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.5070503F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15.46841F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.5070503F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35.18518F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.5097884F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.2244F));
            this.tableLayoutPanel3.Controls.Add(this.panel17, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel15, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupBox2, 2, 0);
            this.tableLayoutPanel3.Location = new Point(12, 100);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new Size(918, 48);
            this.tableLayoutPanel3.TabIndex = 28;
            // 
            // panel17
            // 
            this.panel17.BackColor = Color.FromArgb(0, 99, 177);
            this.panel17.Controls.Add(this.label20);
            this.panel17.Controls.Add(this.txtCorreo);
            this.panel17.Dock = DockStyle.Top;
            this.panel17.Location = new Point(286, 3);
            this.panel17.Name = "panel17";
            this.panel17.Size = new Size(317, 40);
            this.panel17.TabIndex = 29;
            // 
            // label20
            // 
            this.label20.Cursor = Cursors.Hand;
            this.label20.Dock = DockStyle.Fill;
            this.label20.ForeColor = Color.White;
            this.label20.ImageAlign = ContentAlignment.MiddleLeft;
            this.label20.Location = new Point(0, 0);
            this.label20.Name = "label20";
            this.label20.Size = new Size(317, 20);
            this.label20.TabIndex = 2;
            this.label20.Text = "";
            this.label20.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtCorreo
            // 
            this.txtCorreo.Dock = DockStyle.Bottom;
            this.txtCorreo.Enabled = false;
            this.txtCorreo.Location = new Point(0, 20);
            this.txtCorreo.Name = "txtCorreo";
            this.txtCorreo.Size = new Size(317, 20);
            this.txtCorreo.TabIndex = 3;
            // 
            // panel15
            // 
            this.panel15.BackColor = Color.FromArgb(0, 99, 177);
            this.panel15.Controls.Add(this.label9);
            this.panel15.Controls.Add(this.panel16);
            this.panel15.Dock = DockStyle.Top;
            this.panel15.Location = new Point(3, 3);
            this.panel15.Name = "panel15";
            this.panel15.Size = new Size(127, 40);
            this.panel15.TabIndex = 27;
            // 
            // label9
            // 
            this.label9.Cursor = Cursors.Hand;
            this.label9.Dock = DockStyle.Fill;
            this.label9.ForeColor = Color.White;
            this.label9.ImageAlign = ContentAlignment.MiddleLeft;
            this.label9.Location = new Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(127, 20);
            this.label9.TabIndex = 2;
            this.label9.Text = "";
            this.label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.dtpNacimiento);
            this.panel16.Dock = DockStyle.Bottom;
            this.panel16.Location = new Point(0, 20);
            this.panel16.Name = "panel16";
            this.panel16.Size = new Size(127, 20);
            this.panel16.TabIndex = 10;
            // 
            // dtpNacimiento
            // 
            this.dtpNacimiento.Dock = DockStyle.Bottom;
            this.dtpNacimiento.Enabled = false;
            this.dtpNacimiento.Format = DateTimePickerFormat.Short;
            this.dtpNacimiento.Location = new Point(0, 0);
            this.dtpNacimiento.Name = "dtpNacimiento";
            this.dtpNacimiento.Size = new Size(127, 20);
            this.dtpNacimiento.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbMujer);
            this.groupBox2.Controls.Add(this.rbHombre);
            this.groupBox2.Location = new Point(140, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(133, 40);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "";
            // 
            // rbMujer
            // 
            this.rbMujer.AutoSize = true;
            this.rbMujer.Enabled = false;
            this.rbMujer.Location = new Point(74, 17);
            this.rbMujer.Name = "rbMujer";
            this.rbMujer.Size = new Size(51, 17);
            this.rbMujer.TabIndex = 1;
            this.rbMujer.Text = "";
            this.rbMujer.UseVisualStyleBackColor = true;
            // 
            // rbHombre
            // 
            this.rbHombre.AutoSize = true;
            this.rbHombre.Checked = true;
            this.rbHombre.Enabled = false;
            this.rbHombre.Location = new Point(6, 17);
            this.rbHombre.Name = "rbHombre";
            this.rbHombre.Size = new Size(62, 17);
            this.rbHombre.TabIndex = 0;
            this.rbHombre.TabStop = true;
            this.rbHombre.Text = "";
            this.rbHombre.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.BackColor = Color.White;
            this.panel5.Controls.Add(this.txtCodigo);
            this.panel5.Controls.Add(this.label15);
            this.panel5.Controls.Add(this.label18);
            this.panel5.Location = new Point(12, 19);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(163, 20);
            this.panel5.TabIndex = 26;
            // 
            // txtCodigo
            // 
            this.txtCodigo.BorderStyle = BorderStyle.None;
            this.txtCodigo.Dock = DockStyle.Bottom;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.Location = new Point(60, 6);
            this.txtCodigo.MaxLength = 21;
            this.txtCodigo.Multiline = false;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.ShowSelectionMargin = true;
            this.txtCodigo.Size = new Size(103, 13);
            this.txtCodigo.TabIndex = 21;
            this.txtCodigo.Text = "";
            // 
            // label15
            // 
            this.label15.BackColor = Color.Black;
            this.label15.Dock = DockStyle.Bottom;
            this.label15.ForeColor = Color.Blue;
            this.label15.Location = new Point(60, 19);
            this.label15.Name = "label15";
            this.label15.Size = new Size(103, 1);
            this.label15.TabIndex = 22;
            // 
            // label18
            // 
            this.label18.BackColor = Color.FromArgb(0, 99, 177);
            this.label18.Cursor = Cursors.Default;
            this.label18.Dock = DockStyle.Left;
            this.label18.ForeColor = Color.White;
            this.label18.ImageAlign = ContentAlignment.MiddleLeft;
            this.label18.Location = new Point(0, 0);
            this.label18.Name = "label18";
            this.label18.Size = new Size(60, 20);
            this.label18.TabIndex = 2;
            this.label18.Text = "";
            this.label18.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32.85496F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.7175524F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32.85496F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.7175524F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32.85496F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel18, 0, 0);
            this.tableLayoutPanel1.Location = new Point(12, 45);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 3F));
            this.tableLayoutPanel1.Size = new Size(918, 49);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(0, 99, 177);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtApellido2);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(617, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(298, 40);
            this.panel2.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.Cursor = Cursors.Hand;
            this.label2.Dock = DockStyle.Fill;
            this.label2.ForeColor = Color.White;
            this.label2.ImageAlign = ContentAlignment.MiddleLeft;
            this.label2.Location = new Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(298, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtApellido2
            // 
            this.txtApellido2.Dock = DockStyle.Bottom;
            this.txtApellido2.Enabled = false;
            this.txtApellido2.Location = new Point(0, 20);
            this.txtApellido2.Name = "txtApellido2";
            this.txtApellido2.Size = new Size(298, 20);
            this.txtApellido2.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(0, 99, 177);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtApellido1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(310, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(295, 40);
            this.panel1.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.Cursor = Cursors.Hand;
            this.label1.Dock = DockStyle.Fill;
            this.label1.ForeColor = Color.White;
            this.label1.ImageAlign = ContentAlignment.MiddleLeft;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(295, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtApellido1
            // 
            this.txtApellido1.Dock = DockStyle.Bottom;
            this.txtApellido1.Enabled = false;
            this.txtApellido1.Location = new Point(0, 20);
            this.txtApellido1.Name = "txtApellido1";
            this.txtApellido1.Size = new Size(295, 20);
            this.txtApellido1.TabIndex = 4;
            // 
            // panel18
            // 
            this.panel18.BackColor = Color.FromArgb(0, 99, 177);
            this.panel18.Controls.Add(this.label16);
            this.panel18.Controls.Add(this.txtNombre);
            this.panel18.Dock = DockStyle.Top;
            this.panel18.Location = new Point(3, 3);
            this.panel18.Name = "panel18";
            this.panel18.Size = new Size(295, 40);
            this.panel18.TabIndex = 14;
            // 
            // label16
            // 
            this.label16.Cursor = Cursors.Hand;
            this.label16.Dock = DockStyle.Fill;
            this.label16.ForeColor = Color.White;
            this.label16.ImageAlign = ContentAlignment.MiddleLeft;
            this.label16.Location = new Point(0, 0);
            this.label16.Name = "label16";
            this.label16.Size = new Size(295, 20);
            this.label16.TabIndex = 2;
            this.label16.Text = "";
            this.label16.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtNombre
            // 
            this.txtNombre.Dock = DockStyle.Bottom;
            this.txtNombre.Enabled = false;
            this.txtNombre.Location = new Point(0, 20);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new Size(295, 20);
            this.txtNombre.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(804, 9);
            this.label11.Name = "label11";
            this.label11.Size = new Size(92, 13);
            this.label11.TabIndex = 24;
            this.label11.Text = "";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(902, 9);
            this.label13.Name = "label13";
            this.label13.Size = new Size(65, 13);
            this.label13.TabIndex = 25;
            this.label13.Text = "";
            // 
            // FrmAgregarResponsable
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(984, 378);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.gpbPn1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAgregarResponsable";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new EventHandler(this.FrmAgregarResponsable_Load);
            this.gpbPn1.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((ISupportInitialize)(this.picMod)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            ((ISupportInitialize)(this.picLimpiar)).EndInit();
            this.panel13.ResumeLayout(false);
            ((ISupportInitialize)(this.picGuarda)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
