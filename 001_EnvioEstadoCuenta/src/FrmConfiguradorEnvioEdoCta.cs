/*
 * A dialog that chooses which optional fields go into the account statement format for one
 * company. Load asks ClsDatos for the stored configuration string of IdEmpresa and turns it into
 * five flags, which then check the boxes. Aceptar copies the boxes back into the flags, builds
 * ConfigFormato and closes. The caller reads ConfigFormato after the dialog closes; it stays "" if
 * the user cancels.
 */
namespace EnvioEstadoCuenta
{
    using EnvioEstadoCuenta.Clases;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class FrmConfiguradorEnvioEdoCta : Form
    {
        /// <summary>
        /// Used only on Load to read the stored configuration.
        /// </summary>
        private readonly ClsDatos datos;
        /// <summary>
        /// The five flags below keep a fixed order, FechaVenc, LimiteCredito, Concepto, Serie,
        /// DiasVenc, both when building ConfigFormato and when parsing it.
        /// </summary>
        private bool FechaVenc;
        private bool LimiteCredito;
        private bool Concepto;
        private bool Serie;
        private bool DiasVenc;
        /// <summary>
        /// Empty unless Aceptar was clicked, so an empty value tells the caller nothing was
        /// accepted.
        /// </summary>
        public string ConfigFormato;
        /// <summary>
        /// Holds the constructor's company id as text and is used as the query key on Load.
        /// </summary>
        public string IdEmpresa;
        private IContainer components;
        private GroupBox GBConfig;
        private CheckBox ChkFechaVenc;
        private CheckBox ChkLimiteCredito;
        private CheckBox ChkDiasVenc;
        private CheckBox ChkConcepto;
        private CheckBox ChkSerie;
        private PictureBox PbGuardarCorreoC;
        private Label LblGuardarCorreoC;
        private PictureBox PbcancelarCorreoC;
        private Label LblCancelarCorreoC;

        public FrmConfiguradorEnvioEdoCta(int IdEmpresa)
        {
            this.datos = new ClsDatos();
            this.FechaVenc = false;
            this.LimiteCredito = false;
            this.Concepto = false;
            this.Serie = false;
            this.DiasVenc = false;
            this.ConfigFormato = "";
            this.IdEmpresa = "";
            this.components = null;
            this.InitializeComponent();
            // Assigned after InitializeComponent, but before Load can run, so the query on Load
            // already has it.
            this.IdEmpresa = IdEmpresa.ToString();
        }

        private void FrmContactosCliente_Load(object sender, EventArgs e)
        {
            var Config = this.datos.QueryConfigEnvioFormatoEdoCta(IdEmpresa);

            // A null or empty stored value leaves every box unchecked.
            if (!string.IsNullOrEmpty(Config))
            {
                ConvertirArrayStringABoolean(Config);
                this.ChkFechaVenc.Checked = this.FechaVenc;
                this.ChkLimiteCredito.Checked = this.LimiteCredito;
                this.ChkConcepto.Checked = this.Concepto;
                this.ChkSerie.Checked = this.Serie;
                this.ChkDiasVenc.Checked = this.DiasVenc;
            }
        }

        private void LblGuardarCorreoC_Click(object sender, EventArgs e)
        {
            this.FechaVenc = this.ChkFechaVenc.Checked;
            this.LimiteCredito = this.ChkLimiteCredito.Checked;
            this.Concepto = this.ChkConcepto.Checked;
            this.Serie = this.ChkSerie.Checked;
            this.DiasVenc = this.ChkDiasVenc.Checked;

            // Convert.ToInt16 turns each flag into 1 or 0. If only FechaVenc and Serie are
            // checked, the result is "**1**0**0**1**0**".
            this.ConfigFormato = String.Format("**{0}**{1}**{2}**", Convert.ToInt16(this.FechaVenc), Convert.ToInt16(this.LimiteCredito), Convert.ToInt16(this.Concepto))
                                 + String.Format("{0}**{1}**", Convert.ToInt16(this.Serie), Convert.ToInt16(this.DiasVenc));
            this.Close();
        }

        private void LblCancelarCorreoC_Click(object sender, EventArgs e)
        {
            // Closes without touching ConfigFormato, so it stays "".
            this.Close();
        }

        /// <summary>
        /// Convierte un array de los campos del formato 
        /// </summary>
        private void ConvertirArrayStringABoolean(string Config)
        {

            // Removes the '|' and '*' separators so each remaining character is one field, in the order
            // FechaVenc, LimiteCredito, Concepto, Serie, DiasVenc. Example: "1|0|1|0|1" becomes
            // "10101", which turns on FechaVenc, Concepto and DiasVenc.
            string measure = String.Join("", Config.Split('|', '*'));

            // Any character other than '1' becomes false. "**1**0**0**1**0**" reduces to "10010",
            // giving five entries.
            bool[] Campos =
            measure.Select(c => c == '1')
               .ToArray();

            // Fewer than five characters after the separators are removed throws
            // IndexOutOfRangeException here. Characters past the fifth are ignored.
            this.FechaVenc = Campos[0];
            this.LimiteCredito = Campos[1];
            this.Concepto = Campos[2];
            this.Serie = Campos[3];
            this.DiasVenc = Campos[4];
        }

        /// <summary>
        /// Limpiar los recursos que se esten utilizando.
        /// </summary>
        /// <param name="disposing">*Si es true, debe desechar los recursos administrados; de lo contrario, false.*</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmConfiguradorEnvioEdoCta));
            this.GBConfig = new GroupBox();
            this.ChkDiasVenc = new CheckBox();
            this.ChkConcepto = new CheckBox();
            this.ChkSerie = new CheckBox();
            this.ChkFechaVenc = new CheckBox();
            this.ChkLimiteCredito = new CheckBox();
            this.PbGuardarCorreoC = new PictureBox();
            this.LblGuardarCorreoC = new Label();
            this.PbcancelarCorreoC = new PictureBox();
            this.LblCancelarCorreoC = new Label();
            this.GBConfig.SuspendLayout();
            ((ISupportInitialize)this.PbGuardarCorreoC).BeginInit();
            ((ISupportInitialize)this.PbcancelarCorreoC).BeginInit();
            base.SuspendLayout();
            this.GBConfig.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.GBConfig.BackColor = Color.White;
            this.GBConfig.Controls.Add(this.ChkDiasVenc);
            this.GBConfig.Controls.Add(this.ChkConcepto);
            this.GBConfig.Controls.Add(this.ChkSerie);
            this.GBConfig.Controls.Add(this.ChkFechaVenc);
            this.GBConfig.Controls.Add(this.ChkLimiteCredito);
            this.GBConfig.Location = new Point(12, 0x19);
            this.GBConfig.Name = "GBConfig";
            this.GBConfig.Size = new Size(0xdb, 0x9c);
            this.GBConfig.TabIndex = 3;
            this.GBConfig.TabStop = false;
            this.GBConfig.Text = "CAMPOS INCLUIDOS";
            this.ChkDiasVenc.AutoSize = true;
            this.ChkDiasVenc.Location = new Point(6, 0x6f);
            this.ChkDiasVenc.Name = "ChkDiasVenc";
            this.ChkDiasVenc.Size = new Size(0x5f, 0x11);
            this.ChkDiasVenc.TabIndex = 5;
            this.ChkDiasVenc.Text = "Días Vencimiento";
            this.ChkDiasVenc.UseVisualStyleBackColor = true;
            this.ChkConcepto.AutoSize = true;
            this.ChkConcepto.Location = new Point(6, 0x41);
            this.ChkConcepto.Name = "ChkConcepto";
            this.ChkConcepto.Size = new Size(0x48, 0x11);
            this.ChkConcepto.TabIndex = 3;
            this.ChkConcepto.Text = "Concepto";
            this.ChkConcepto.UseVisualStyleBackColor = true;
            this.ChkSerie.AutoSize = true;
            this.ChkSerie.Location = new Point(6, 0x58);
            this.ChkSerie.Name = "ChkSerie";
            this.ChkSerie.Size = new Size(50, 0x11);
            this.ChkSerie.TabIndex = 4;
            this.ChkSerie.Text = "Serie";
            this.ChkSerie.UseVisualStyleBackColor = true;
            this.ChkFechaVenc.AutoSize = true;
            this.ChkFechaVenc.Location = new Point(6, 0x13);
            this.ChkFechaVenc.Name = "ChkFechaVenc";
            this.ChkFechaVenc.Size = new Size(0x75, 0x11);
            this.ChkFechaVenc.TabIndex = 1;
            this.ChkFechaVenc.Text = "Fecha Vencimiento";
            this.ChkFechaVenc.UseVisualStyleBackColor = true;
            this.ChkLimiteCredito.AutoSize = true;
            this.ChkLimiteCredito.Location = new Point(6, 0x2a);
            this.ChkLimiteCredito.Name = "ChkLimiteCredito";
            this.ChkLimiteCredito.Size = new Size(0x69, 0x11);
            this.ChkLimiteCredito.TabIndex = 2;
            this.ChkLimiteCredito.Text = "Límite de Credito";
            this.ChkLimiteCredito.UseVisualStyleBackColor = true;
            this.PbGuardarCorreoC.BackColor = Color.Transparent;
            this.PbGuardarCorreoC.Image = EnvioEstadoCuenta.Properties.Resources.checks;
            this.PbGuardarCorreoC.Location = new Point(0x51, 4);
            this.PbGuardarCorreoC.Name = "PbGuardarCorreoC";
            this.PbGuardarCorreoC.Size = new Size(0x13, 0x17);
            this.PbGuardarCorreoC.SizeMode = PictureBoxSizeMode.Zoom;
            this.PbGuardarCorreoC.TabIndex = 15;
            this.PbGuardarCorreoC.TabStop = false;
            this.LblGuardarCorreoC.AutoSize = true;
            this.LblGuardarCorreoC.BackColor = Color.Transparent;
            this.LblGuardarCorreoC.Cursor = Cursors.Hand;
            this.LblGuardarCorreoC.ForeColor = Color.Black;
            this.LblGuardarCorreoC.Location = new Point(0x6a, 9);
            this.LblGuardarCorreoC.Name = "LblGuardarCorreoC";
            this.LblGuardarCorreoC.Size = new Size(0x2d, 13);
            this.LblGuardarCorreoC.TabIndex = 14;
            this.LblGuardarCorreoC.Text = "Aceptar";
            this.LblGuardarCorreoC.Click += new EventHandler(this.LblGuardarCorreoC_Click);
            this.PbcancelarCorreoC.BackColor = Color.Transparent;
            this.PbcancelarCorreoC.Image = EnvioEstadoCuenta.Properties.Resources.Cancel1;
            this.PbcancelarCorreoC.Location = new Point(0x9d, 4);
            this.PbcancelarCorreoC.Name = "PbcancelarCorreoC";
            this.PbcancelarCorreoC.Size = new Size(0x13, 0x17);
            this.PbcancelarCorreoC.SizeMode = PictureBoxSizeMode.CenterImage;
            this.PbcancelarCorreoC.TabIndex = 13;
            this.PbcancelarCorreoC.TabStop = false;
            this.LblCancelarCorreoC.AutoSize = true;
            this.LblCancelarCorreoC.BackColor = Color.Transparent;
            this.LblCancelarCorreoC.Cursor = Cursors.Hand;
            this.LblCancelarCorreoC.ForeColor = Color.Black;
            this.LblCancelarCorreoC.Location = new Point(0xb6, 9);
            this.LblCancelarCorreoC.Name = "LblCancelarCorreoC";
            this.LblCancelarCorreoC.Size = new Size(0x31, 13);
            this.LblCancelarCorreoC.TabIndex = 12;
            this.LblCancelarCorreoC.Text = "Cancelar";
            this.LblCancelarCorreoC.Click += new EventHandler(this.LblCancelarCorreoC_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0xf3, 0xc1);
            base.Controls.Add(this.PbGuardarCorreoC);
            base.Controls.Add(this.LblGuardarCorreoC);
            base.Controls.Add(this.PbcancelarCorreoC);
            base.Controls.Add(this.LblCancelarCorreoC);
            base.Controls.Add(this.GBConfig);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmConfiguradorEnvioEdoCta";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Configurador Envio Formato Estado de Cuenta";
            base.Load += new EventHandler(this.FrmContactosCliente_Load);
            this.GBConfig.ResumeLayout(false);
            this.GBConfig.PerformLayout();
            ((ISupportInitialize)this.PbGuardarCorreoC).EndInit();
            ((ISupportInitialize)this.PbcancelarCorreoC).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
