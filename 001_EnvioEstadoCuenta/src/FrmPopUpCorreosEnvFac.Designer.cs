namespace EnvioEstadoCuenta
{
    partial class FrmPopUpCorreosEnvFac
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPopUpCorreosEnvFac));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbxCorreo8 = new System.Windows.Forms.CheckBox();
            this.LblCorreo2 = new System.Windows.Forms.Label();
            this.txtCorreo8 = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cbxCorreo9 = new System.Windows.Forms.CheckBox();
            this.LblCorreo3 = new System.Windows.Forms.Label();
            this.txtCorreo9 = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.cbxCorreo6 = new System.Windows.Forms.CheckBox();
            this.LblCorreoAgente3 = new System.Windows.Forms.Label();
            this.txtCorreo6 = new System.Windows.Forms.TextBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.cbxCorreo7 = new System.Windows.Forms.CheckBox();
            this.LblCorreo1 = new System.Windows.Forms.Label();
            this.txtCorreo7 = new System.Windows.Forms.TextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.cbxCorreo4 = new System.Windows.Forms.CheckBox();
            this.LblCorreoAgente1 = new System.Windows.Forms.Label();
            this.txtCorreo4 = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cbxCorreo2 = new System.Windows.Forms.CheckBox();
            this.LblCorreoExtra2 = new System.Windows.Forms.Label();
            this.txtCorreo2 = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cbxCorreo5 = new System.Windows.Forms.CheckBox();
            this.LblCorreoAgente2 = new System.Windows.Forms.Label();
            this.txtCorreo5 = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbxCorreo3 = new System.Windows.Forms.CheckBox();
            this.LblCorreoExtra3 = new System.Windows.Forms.Label();
            this.txtCorreo3 = new System.Windows.Forms.TextBox();
            this.panel17 = new System.Windows.Forms.Panel();
            this.cbxCorreo1 = new System.Windows.Forms.CheckBox();
            this.LblCorreoExtra1 = new System.Windows.Forms.Label();
            this.txtCorreo1 = new System.Windows.Forms.TextBox();
            this.panel32 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel33 = new System.Windows.Forms.Panel();
            this.cmbPlantilla = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.LbllEnvioFacturas = new System.Windows.Forms.Label();
            this.PbEnvioFacturas = new System.Windows.Forms.PictureBox();
            this.pbEspera = new System.Windows.Forms.ProgressBar();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.bgwEnvio = new System.ComponentModel.BackgroundWorker();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel32.SuspendLayout();
            this.panel33.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbEnvioFacturas)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.panel4);
            this.groupBox2.Controls.Add(this.panel7);
            this.groupBox2.Controls.Add(this.panel8);
            this.groupBox2.Controls.Add(this.panel6);
            this.groupBox2.Controls.Add(this.panel5);
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Controls.Add(this.panel17);
            this.groupBox2.Location = new System.Drawing.Point(15, 15);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(789, 209);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Destinatarios";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.panel1.Controls.Add(this.cbxCorreo8);
            this.panel1.Controls.Add(this.LblCorreo2);
            this.panel1.Controls.Add(this.txtCorreo8);
            this.panel1.Location = new System.Drawing.Point(271, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(250, 40);
            this.panel1.TabIndex = 24;
            // 
            // cbxCorreo8
            // 
            this.cbxCorreo8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCorreo8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.cbxCorreo8.Checked = true;
            this.cbxCorreo8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxCorreo8.Location = new System.Drawing.Point(227, 0);
            this.cbxCorreo8.Name = "cbxCorreo8";
            this.cbxCorreo8.Padding = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.cbxCorreo8.Size = new System.Drawing.Size(20, 20);
            this.cbxCorreo8.TabIndex = 14;
            this.cbxCorreo8.UseVisualStyleBackColor = false;
            // 
            // LblCorreo2
            // 
            this.LblCorreo2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblCorreo2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblCorreo2.ForeColor = System.Drawing.Color.White;
            this.LblCorreo2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblCorreo2.Location = new System.Drawing.Point(0, 0);
            this.LblCorreo2.Name = "LblCorreo2";
            this.LblCorreo2.Size = new System.Drawing.Size(250, 20);
            this.LblCorreo2.TabIndex = 2;
            this.LblCorreo2.Text = "Correo Nota de Crédito";
            this.LblCorreo2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCorreo8
            // 
            this.txtCorreo8.BackColor = System.Drawing.Color.White;
            this.txtCorreo8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtCorreo8.Enabled = false;
            this.txtCorreo8.Location = new System.Drawing.Point(0, 20);
            this.txtCorreo8.Name = "txtCorreo8";
            this.txtCorreo8.Size = new System.Drawing.Size(250, 20);
            this.txtCorreo8.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.panel4.Controls.Add(this.cbxCorreo9);
            this.panel4.Controls.Add(this.LblCorreo3);
            this.panel4.Controls.Add(this.txtCorreo9);
            this.panel4.Location = new System.Drawing.Point(527, 29);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(250, 40);
            this.panel4.TabIndex = 23;
            // 
            // cbxCorreo9
            // 
            this.cbxCorreo9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCorreo9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.cbxCorreo9.Checked = true;
            this.cbxCorreo9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxCorreo9.Location = new System.Drawing.Point(227, 0);
            this.cbxCorreo9.Name = "cbxCorreo9";
            this.cbxCorreo9.Padding = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.cbxCorreo9.Size = new System.Drawing.Size(20, 20);
            this.cbxCorreo9.TabIndex = 13;
            this.cbxCorreo9.UseVisualStyleBackColor = false;
            // 
            // LblCorreo3
            // 
            this.LblCorreo3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblCorreo3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblCorreo3.ForeColor = System.Drawing.Color.White;
            this.LblCorreo3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblCorreo3.Location = new System.Drawing.Point(0, 0);
            this.LblCorreo3.Name = "LblCorreo3";
            this.LblCorreo3.Size = new System.Drawing.Size(250, 20);
            this.LblCorreo3.TabIndex = 2;
            this.LblCorreo3.Text = "Correo Carta Porte";
            this.LblCorreo3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCorreo9
            // 
            this.txtCorreo9.BackColor = System.Drawing.Color.White;
            this.txtCorreo9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtCorreo9.Enabled = false;
            this.txtCorreo9.Location = new System.Drawing.Point(0, 20);
            this.txtCorreo9.Name = "txtCorreo9";
            this.txtCorreo9.Size = new System.Drawing.Size(250, 20);
            this.txtCorreo9.TabIndex = 3;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.panel7.Controls.Add(this.cbxCorreo6);
            this.panel7.Controls.Add(this.LblCorreoAgente3);
            this.panel7.Controls.Add(this.txtCorreo6);
            this.panel7.Location = new System.Drawing.Point(527, 164);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(250, 40);
            this.panel7.TabIndex = 22;
            // 
            // cbxCorreo6
            // 
            this.cbxCorreo6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCorreo6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.cbxCorreo6.Location = new System.Drawing.Point(227, 1);
            this.cbxCorreo6.Name = "cbxCorreo6";
            this.cbxCorreo6.Padding = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.cbxCorreo6.Size = new System.Drawing.Size(20, 20);
            this.cbxCorreo6.TabIndex = 16;
            this.cbxCorreo6.UseVisualStyleBackColor = false;
            // 
            // LblCorreoAgente3
            // 
            this.LblCorreoAgente3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblCorreoAgente3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblCorreoAgente3.ForeColor = System.Drawing.Color.White;
            this.LblCorreoAgente3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblCorreoAgente3.Location = new System.Drawing.Point(0, 0);
            this.LblCorreoAgente3.Name = "LblCorreoAgente3";
            this.LblCorreoAgente3.Size = new System.Drawing.Size(250, 20);
            this.LblCorreoAgente3.TabIndex = 2;
            this.LblCorreoAgente3.Text = "Correo Agente 3";
            this.LblCorreoAgente3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCorreo6
            // 
            this.txtCorreo6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtCorreo6.Enabled = false;
            this.txtCorreo6.Location = new System.Drawing.Point(0, 20);
            this.txtCorreo6.Name = "txtCorreo6";
            this.txtCorreo6.Size = new System.Drawing.Size(250, 20);
            this.txtCorreo6.TabIndex = 3;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.panel8.Controls.Add(this.cbxCorreo7);
            this.panel8.Controls.Add(this.LblCorreo1);
            this.panel8.Controls.Add(this.txtCorreo7);
            this.panel8.Location = new System.Drawing.Point(15, 29);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(250, 40);
            this.panel8.TabIndex = 22;
            // 
            // cbxCorreo7
            // 
            this.cbxCorreo7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCorreo7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.cbxCorreo7.Checked = true;
            this.cbxCorreo7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxCorreo7.Location = new System.Drawing.Point(227, 0);
            this.cbxCorreo7.Name = "cbxCorreo7";
            this.cbxCorreo7.Padding = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.cbxCorreo7.Size = new System.Drawing.Size(20, 20);
            this.cbxCorreo7.TabIndex = 12;
            this.cbxCorreo7.UseVisualStyleBackColor = false;
            // 
            // LblCorreo1
            // 
            this.LblCorreo1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblCorreo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblCorreo1.ForeColor = System.Drawing.Color.White;
            this.LblCorreo1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblCorreo1.Location = new System.Drawing.Point(0, 0);
            this.LblCorreo1.Name = "LblCorreo1";
            this.LblCorreo1.Size = new System.Drawing.Size(250, 20);
            this.LblCorreo1.TabIndex = 2;
            this.LblCorreo1.Text = "Correo Factura";
            this.LblCorreo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCorreo7
            // 
            this.txtCorreo7.BackColor = System.Drawing.Color.White;
            this.txtCorreo7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtCorreo7.Enabled = false;
            this.txtCorreo7.Location = new System.Drawing.Point(0, 20);
            this.txtCorreo7.Name = "txtCorreo7";
            this.txtCorreo7.Size = new System.Drawing.Size(250, 20);
            this.txtCorreo7.TabIndex = 3;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.panel6.Controls.Add(this.cbxCorreo4);
            this.panel6.Controls.Add(this.LblCorreoAgente1);
            this.panel6.Controls.Add(this.txtCorreo4);
            this.panel6.Location = new System.Drawing.Point(15, 163);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(250, 40);
            this.panel6.TabIndex = 13;
            // 
            // cbxCorreo4
            // 
            this.cbxCorreo4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCorreo4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.cbxCorreo4.Location = new System.Drawing.Point(227, 0);
            this.cbxCorreo4.Name = "cbxCorreo4";
            this.cbxCorreo4.Padding = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.cbxCorreo4.Size = new System.Drawing.Size(20, 20);
            this.cbxCorreo4.TabIndex = 14;
            this.cbxCorreo4.UseVisualStyleBackColor = false;
            // 
            // LblCorreoAgente1
            // 
            this.LblCorreoAgente1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblCorreoAgente1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblCorreoAgente1.ForeColor = System.Drawing.Color.White;
            this.LblCorreoAgente1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblCorreoAgente1.Location = new System.Drawing.Point(0, 0);
            this.LblCorreoAgente1.Name = "LblCorreoAgente1";
            this.LblCorreoAgente1.Size = new System.Drawing.Size(250, 20);
            this.LblCorreoAgente1.TabIndex = 2;
            this.LblCorreoAgente1.Text = "Correo Agente 1";
            this.LblCorreoAgente1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCorreo4
            // 
            this.txtCorreo4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtCorreo4.Enabled = false;
            this.txtCorreo4.Location = new System.Drawing.Point(0, 20);
            this.txtCorreo4.Name = "txtCorreo4";
            this.txtCorreo4.Size = new System.Drawing.Size(250, 20);
            this.txtCorreo4.TabIndex = 3;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.panel5.Controls.Add(this.cbxCorreo2);
            this.panel5.Controls.Add(this.LblCorreoExtra2);
            this.panel5.Controls.Add(this.txtCorreo2);
            this.panel5.Location = new System.Drawing.Point(271, 98);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(250, 40);
            this.panel5.TabIndex = 21;
            // 
            // cbxCorreo2
            // 
            this.cbxCorreo2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCorreo2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.cbxCorreo2.Checked = true;
            this.cbxCorreo2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxCorreo2.Location = new System.Drawing.Point(227, 0);
            this.cbxCorreo2.Name = "cbxCorreo2";
            this.cbxCorreo2.Padding = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.cbxCorreo2.Size = new System.Drawing.Size(20, 20);
            this.cbxCorreo2.TabIndex = 14;
            this.cbxCorreo2.UseVisualStyleBackColor = false;
            // 
            // LblCorreoExtra2
            // 
            this.LblCorreoExtra2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblCorreoExtra2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblCorreoExtra2.ForeColor = System.Drawing.Color.White;
            this.LblCorreoExtra2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblCorreoExtra2.Location = new System.Drawing.Point(0, 0);
            this.LblCorreoExtra2.Name = "LblCorreoExtra2";
            this.LblCorreoExtra2.Size = new System.Drawing.Size(250, 20);
            this.LblCorreoExtra2.TabIndex = 2;
            this.LblCorreoExtra2.Text = "Correo Extra 2";
            this.LblCorreoExtra2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCorreo2
            // 
            this.txtCorreo2.BackColor = System.Drawing.Color.White;
            this.txtCorreo2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtCorreo2.Location = new System.Drawing.Point(0, 20);
            this.txtCorreo2.Name = "txtCorreo2";
            this.txtCorreo2.Size = new System.Drawing.Size(250, 20);
            this.txtCorreo2.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.panel3.Controls.Add(this.cbxCorreo5);
            this.panel3.Controls.Add(this.LblCorreoAgente2);
            this.panel3.Controls.Add(this.txtCorreo5);
            this.panel3.Location = new System.Drawing.Point(271, 163);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(250, 40);
            this.panel3.TabIndex = 13;
            // 
            // cbxCorreo5
            // 
            this.cbxCorreo5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCorreo5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.cbxCorreo5.Location = new System.Drawing.Point(227, 1);
            this.cbxCorreo5.Name = "cbxCorreo5";
            this.cbxCorreo5.Padding = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.cbxCorreo5.Size = new System.Drawing.Size(20, 20);
            this.cbxCorreo5.TabIndex = 15;
            this.cbxCorreo5.UseVisualStyleBackColor = false;
            // 
            // LblCorreoAgente2
            // 
            this.LblCorreoAgente2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblCorreoAgente2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblCorreoAgente2.ForeColor = System.Drawing.Color.White;
            this.LblCorreoAgente2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblCorreoAgente2.Location = new System.Drawing.Point(0, 0);
            this.LblCorreoAgente2.Name = "LblCorreoAgente2";
            this.LblCorreoAgente2.Size = new System.Drawing.Size(250, 20);
            this.LblCorreoAgente2.TabIndex = 2;
            this.LblCorreoAgente2.Text = "Correo Agente 2";
            this.LblCorreoAgente2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCorreo5
            // 
            this.txtCorreo5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtCorreo5.Enabled = false;
            this.txtCorreo5.Location = new System.Drawing.Point(0, 20);
            this.txtCorreo5.Name = "txtCorreo5";
            this.txtCorreo5.Size = new System.Drawing.Size(250, 20);
            this.txtCorreo5.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.panel2.Controls.Add(this.cbxCorreo3);
            this.panel2.Controls.Add(this.LblCorreoExtra3);
            this.panel2.Controls.Add(this.txtCorreo3);
            this.panel2.Location = new System.Drawing.Point(527, 98);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(250, 40);
            this.panel2.TabIndex = 13;
            // 
            // cbxCorreo3
            // 
            this.cbxCorreo3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCorreo3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.cbxCorreo3.Checked = true;
            this.cbxCorreo3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxCorreo3.Location = new System.Drawing.Point(227, 0);
            this.cbxCorreo3.Name = "cbxCorreo3";
            this.cbxCorreo3.Padding = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.cbxCorreo3.Size = new System.Drawing.Size(20, 20);
            this.cbxCorreo3.TabIndex = 13;
            this.cbxCorreo3.UseVisualStyleBackColor = false;
            // 
            // LblCorreoExtra3
            // 
            this.LblCorreoExtra3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblCorreoExtra3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblCorreoExtra3.ForeColor = System.Drawing.Color.White;
            this.LblCorreoExtra3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblCorreoExtra3.Location = new System.Drawing.Point(0, 0);
            this.LblCorreoExtra3.Name = "LblCorreoExtra3";
            this.LblCorreoExtra3.Size = new System.Drawing.Size(250, 20);
            this.LblCorreoExtra3.TabIndex = 2;
            this.LblCorreoExtra3.Text = "Correo Extra 3";
            this.LblCorreoExtra3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCorreo3
            // 
            this.txtCorreo3.BackColor = System.Drawing.Color.White;
            this.txtCorreo3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtCorreo3.Location = new System.Drawing.Point(0, 20);
            this.txtCorreo3.Name = "txtCorreo3";
            this.txtCorreo3.Size = new System.Drawing.Size(250, 20);
            this.txtCorreo3.TabIndex = 3;
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.panel17.Controls.Add(this.cbxCorreo1);
            this.panel17.Controls.Add(this.LblCorreoExtra1);
            this.panel17.Controls.Add(this.txtCorreo1);
            this.panel17.Location = new System.Drawing.Point(15, 98);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(250, 40);
            this.panel17.TabIndex = 12;
            // 
            // cbxCorreo1
            // 
            this.cbxCorreo1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCorreo1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.cbxCorreo1.Checked = true;
            this.cbxCorreo1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxCorreo1.Location = new System.Drawing.Point(227, 0);
            this.cbxCorreo1.Name = "cbxCorreo1";
            this.cbxCorreo1.Padding = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.cbxCorreo1.Size = new System.Drawing.Size(20, 20);
            this.cbxCorreo1.TabIndex = 12;
            this.cbxCorreo1.UseVisualStyleBackColor = false;
            // 
            // LblCorreoExtra1
            // 
            this.LblCorreoExtra1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblCorreoExtra1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblCorreoExtra1.ForeColor = System.Drawing.Color.White;
            this.LblCorreoExtra1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblCorreoExtra1.Location = new System.Drawing.Point(0, 0);
            this.LblCorreoExtra1.Name = "LblCorreoExtra1";
            this.LblCorreoExtra1.Size = new System.Drawing.Size(250, 20);
            this.LblCorreoExtra1.TabIndex = 2;
            this.LblCorreoExtra1.Text = "Correo Extra 1";
            this.LblCorreoExtra1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCorreo1
            // 
            this.txtCorreo1.BackColor = System.Drawing.Color.White;
            this.txtCorreo1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtCorreo1.Location = new System.Drawing.Point(0, 20);
            this.txtCorreo1.Name = "txtCorreo1";
            this.txtCorreo1.Size = new System.Drawing.Size(250, 20);
            this.txtCorreo1.TabIndex = 3;
            // 
            // panel32
            // 
            this.panel32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(99)))), ((int)(((byte)(177)))));
            this.panel32.Controls.Add(this.label8);
            this.panel32.Controls.Add(this.panel33);
            this.panel32.Location = new System.Drawing.Point(15, 26);
            this.panel32.Name = "panel32";
            this.panel32.Size = new System.Drawing.Size(762, 40);
            this.panel32.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(762, 20);
            this.label8.TabIndex = 2;
            this.label8.Text = "Plantilla";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel33
            // 
            this.panel33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel33.Controls.Add(this.cmbPlantilla);
            this.panel33.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel33.Location = new System.Drawing.Point(0, 20);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(762, 20);
            this.panel33.TabIndex = 10;
            // 
            // cmbPlantilla
            // 
            this.cmbPlantilla.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbPlantilla.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlantilla.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbPlantilla.FormattingEnabled = true;
            this.cmbPlantilla.Location = new System.Drawing.Point(0, 0);
            this.cmbPlantilla.Name = "cmbPlantilla";
            this.cmbPlantilla.Size = new System.Drawing.Size(760, 21);
            this.cmbPlantilla.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel32);
            this.groupBox1.Location = new System.Drawing.Point(15, 230);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(789, 78);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Plantilla de correo";
            // 
            // panel13
            // 
            this.panel13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel13.Controls.Add(this.LbllEnvioFacturas);
            this.panel13.Controls.Add(this.PbEnvioFacturas);
            this.panel13.Location = new System.Drawing.Point(654, 314);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(150, 20);
            this.panel13.TabIndex = 15;
            // 
            // LbllEnvioFacturas
            // 
            this.LbllEnvioFacturas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LbllEnvioFacturas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LbllEnvioFacturas.ForeColor = System.Drawing.Color.Black;
            this.LbllEnvioFacturas.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbllEnvioFacturas.Location = new System.Drawing.Point(20, 0);
            this.LbllEnvioFacturas.Name = "LbllEnvioFacturas";
            this.LbllEnvioFacturas.Size = new System.Drawing.Size(130, 20);
            this.LbllEnvioFacturas.TabIndex = 2;
            this.LbllEnvioFacturas.Text = "Enviar";
            this.LbllEnvioFacturas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbllEnvioFacturas.Click += new System.EventHandler(this.EnviarEstadoDeCuenta);
            // 
            // PbEnvioFacturas
            // 
            this.PbEnvioFacturas.BackgroundImage = global::EnvioEstadoCuenta.Properties.Resources.Mail__03;
            this.PbEnvioFacturas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PbEnvioFacturas.Cursor = System.Windows.Forms.Cursors.Default;
            this.PbEnvioFacturas.Dock = System.Windows.Forms.DockStyle.Left;
            this.PbEnvioFacturas.Location = new System.Drawing.Point(0, 0);
            this.PbEnvioFacturas.Name = "PbEnvioFacturas";
            this.PbEnvioFacturas.Size = new System.Drawing.Size(20, 20);
            this.PbEnvioFacturas.TabIndex = 3;
            this.PbEnvioFacturas.TabStop = false;
            // 
            // pbEspera
            // 
            this.pbEspera.Location = new System.Drawing.Point(-2, 340);
            this.pbEspera.Name = "pbEspera";
            this.pbEspera.Size = new System.Drawing.Size(835, 12);
            this.pbEspera.Step = 40;
            this.pbEspera.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbEspera.TabIndex = 16;
            this.pbEspera.Visible = false;
            // 
            // lblMensaje
            // 
            this.lblMensaje.AutoSize = true;
            this.lblMensaje.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensaje.Location = new System.Drawing.Point(12, 316);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(156, 18);
            this.lblMensaje.TabIndex = 17;
            this.lblMensaje.Text = "Enviando correos...";
            this.lblMensaje.Visible = false;
            // 
            // bgwEnvio
            // 
            this.bgwEnvio.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwEnvio_DoWork);
            this.bgwEnvio.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwEnvio_RunWorkerCompleted);
            // 
            // FrmPopUpCorreosEnvFac
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(830, 356);
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.pbEspera);
            this.Controls.Add(this.panel13);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPopUpCorreosEnvFac";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Envío de Facturas";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEdoCtaSimple_FormClosing);
            this.Load += new System.EventHandler(this.FrmEdoCtaSimple_Load);
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel32.ResumeLayout(false);
            this.panel33.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PbEnvioFacturas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label LblCorreoAgente3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label LblCorreoAgente1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label LblCorreoExtra2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label LblCorreoAgente2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label LblCorreoExtra3;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Label LblCorreoExtra1;
        private System.Windows.Forms.Panel panel32;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel33;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label LbllEnvioFacturas;
        private System.Windows.Forms.PictureBox PbEnvioFacturas;
        private System.Windows.Forms.ProgressBar pbEspera;
        private System.Windows.Forms.Label lblMensaje;
        private System.ComponentModel.BackgroundWorker bgwEnvio;
        public System.Windows.Forms.CheckBox cbxCorreo6;
        public System.Windows.Forms.TextBox txtCorreo6;
        public System.Windows.Forms.CheckBox cbxCorreo4;
        public System.Windows.Forms.TextBox txtCorreo4;
        public System.Windows.Forms.CheckBox cbxCorreo2;
        public System.Windows.Forms.TextBox txtCorreo2;
        public System.Windows.Forms.CheckBox cbxCorreo5;
        public System.Windows.Forms.TextBox txtCorreo5;
        public System.Windows.Forms.CheckBox cbxCorreo3;
        public System.Windows.Forms.TextBox txtCorreo3;
        public System.Windows.Forms.CheckBox cbxCorreo1;
        public System.Windows.Forms.TextBox txtCorreo1;
        public System.Windows.Forms.ComboBox cmbPlantilla;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.CheckBox cbxCorreo8;
        private System.Windows.Forms.Label LblCorreo2;
        public System.Windows.Forms.TextBox txtCorreo8;
        private System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.CheckBox cbxCorreo9;
        private System.Windows.Forms.Label LblCorreo3;
        public System.Windows.Forms.TextBox txtCorreo9;
        private System.Windows.Forms.Panel panel8;
        public System.Windows.Forms.CheckBox cbxCorreo7;
        private System.Windows.Forms.Label LblCorreo1;
        public System.Windows.Forms.TextBox txtCorreo7;
    }
}
