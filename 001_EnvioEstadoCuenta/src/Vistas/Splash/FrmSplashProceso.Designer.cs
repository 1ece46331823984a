namespace EnvioEstadoCuenta.Vistas.Splash
{
    partial class FrmSplashProceso
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pl1 = new System.Windows.Forms.Panel();
            this.pbProgreso = new System.Windows.Forms.ProgressBar();
            this.lblProceso = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.bgwVerificando = new System.ComponentModel.BackgroundWorker();
            this.bgwVerificaComer = new System.ComponentModel.BackgroundWorker();
            this.pl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pl1
            // 
            this.pl1.Controls.Add(this.pbProgreso);
            this.pl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pl1.Location = new System.Drawing.Point(0, 434);
            this.pl1.Name = "pl1";
            this.pl1.Size = new System.Drawing.Size(884, 27);
            this.pl1.TabIndex = 0;
            this.pl1.Visible = false;
            // 
            // pbProgreso
            // 
            this.pbProgreso.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pbProgreso.Location = new System.Drawing.Point(0, 2);
            this.pbProgreso.Name = "pbProgreso";
            this.pbProgreso.Size = new System.Drawing.Size(884, 25);
            this.pbProgreso.TabIndex = 0;
            // 
            // lblProceso
            // 
            this.lblProceso.AutoSize = true;
            this.lblProceso.BackColor = System.Drawing.Color.Transparent;
            this.lblProceso.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblProceso.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProceso.Location = new System.Drawing.Point(0, 417);
            this.lblProceso.Name = "lblProceso";
            this.lblProceso.Size = new System.Drawing.Size(0, 17);
            this.lblProceso.TabIndex = 1;
            this.lblProceso.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblProceso.Visible = false;
            // 
            // picLogo
            // 
            this.picLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picLogo.Location = new System.Drawing.Point(0, 0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(884, 434);
            this.picLogo.TabIndex = 2;
            this.picLogo.TabStop = false;
            // 
            // bgwVerificando
            // 
            this.bgwVerificando.DoWork += new System.ComponentModel.DoWorkEventHandler(this.AsyncDbEdoCta);
            this.bgwVerificando.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.AsyncDbEdoCtaComplete);
            // 
            // bgwVerificaComer
            // 
            this.bgwVerificaComer.DoWork += new System.ComponentModel.DoWorkEventHandler(this.AsyncTblCom);
            this.bgwVerificaComer.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwVerificaComer_RunWorkerCompleted);
            // 
            // FrmSplashProceso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(884, 461);
            this.Controls.Add(this.lblProceso);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.pl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSplashProceso";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Verificación";
            this.Load += new System.EventHandler(this.FrmSplashProcesor_Load);
            this.pl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pl1;
        private System.Windows.Forms.ProgressBar pbProgreso;
        private System.Windows.Forms.Label lblProceso;
        private System.Windows.Forms.PictureBox picLogo;
        private System.ComponentModel.BackgroundWorker bgwVerificando;
        private System.ComponentModel.BackgroundWorker bgwVerificaComer;
    }
}
