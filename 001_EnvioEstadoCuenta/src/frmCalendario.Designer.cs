// Parte de diseñador de frmCalendario: crea los controles que usa su código y les conecta sus manejadores.
namespace EnvioEstadoCuenta
{
    partial class frmCalendario
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnF11 = new System.Windows.Forms.Panel();
            this.lbF1Total1 = new System.Windows.Forms.Label();
            this.lbF1Docs1 = new System.Windows.Forms.Label();
            this.lbF1Dia1 = new System.Windows.Forms.Label();
            this.pnF12 = new System.Windows.Forms.Panel();
            this.lbF1Total2 = new System.Windows.Forms.Label();
            this.lbF1Docs2 = new System.Windows.Forms.Label();
            this.lbF1Dia2 = new System.Windows.Forms.Label();
            this.pnF13 = new System.Windows.Forms.Panel();
            this.lbF1Total3 = new System.Windows.Forms.Label();
            this.lbF1Docs3 = new System.Windows.Forms.Label();
            this.lbF1Dia3 = new System.Windows.Forms.Label();
            this.pnF14 = new System.Windows.Forms.Panel();
            this.lbF1Total4 = new System.Windows.Forms.Label();
            this.lbF1Docs4 = new System.Windows.Forms.Label();
            this.lbF1Dia4 = new System.Windows.Forms.Label();
            this.pnF17 = new System.Windows.Forms.Panel();
            this.lbF1Total7 = new System.Windows.Forms.Label();
            this.lbF1Docs7 = new System.Windows.Forms.Label();
            this.lbF1Dia7 = new System.Windows.Forms.Label();
            this.pnF16 = new System.Windows.Forms.Panel();
            this.lbF1Total6 = new System.Windows.Forms.Label();
            this.lbF1Docs6 = new System.Windows.Forms.Label();
            this.lbF1Dia6 = new System.Windows.Forms.Label();
            this.pnF15 = new System.Windows.Forms.Panel();
            this.lbF1Total5 = new System.Windows.Forms.Label();
            this.lbF1Docs5 = new System.Windows.Forms.Label();
            this.lbF1Dia5 = new System.Windows.Forms.Label();
            this.pnF27 = new System.Windows.Forms.Panel();
            this.lbF2Total7 = new System.Windows.Forms.Label();
            this.lbF2Docs7 = new System.Windows.Forms.Label();
            this.lbF2Dia7 = new System.Windows.Forms.Label();
            this.pnF26 = new System.Windows.Forms.Panel();
            this.lbF2Total6 = new System.Windows.Forms.Label();
            this.lbF2Docs6 = new System.Windows.Forms.Label();
            this.lbF2Dia6 = new System.Windows.Forms.Label();
            this.pnF25 = new System.Windows.Forms.Panel();
            this.lbF2Total5 = new System.Windows.Forms.Label();
            this.lbF2Docs5 = new System.Windows.Forms.Label();
            this.lbF2Dia5 = new System.Windows.Forms.Label();
            this.pnF24 = new System.Windows.Forms.Panel();
            this.lbF2Total4 = new System.Windows.Forms.Label();
            this.lbF2Docs4 = new System.Windows.Forms.Label();
            this.lbF2Dia4 = new System.Windows.Forms.Label();
            this.pnF23 = new System.Windows.Forms.Panel();
            this.lbF2Total3 = new System.Windows.Forms.Label();
            this.lbF2Docs3 = new System.Windows.Forms.Label();
            this.lbF2Dia3 = new System.Windows.Forms.Label();
            this.pnF22 = new System.Windows.Forms.Panel();
            this.lbF2Total2 = new System.Windows.Forms.Label();
            this.lbF2Docs2 = new System.Windows.Forms.Label();
            this.lbF2Dia2 = new System.Windows.Forms.Label();
            this.pnF21 = new System.Windows.Forms.Panel();
            this.lbF2Total1 = new System.Windows.Forms.Label();
            this.lbF2Docs1 = new System.Windows.Forms.Label();
            this.lbF2Dia1 = new System.Windows.Forms.Label();
            this.pnF37 = new System.Windows.Forms.Panel();
            this.lbF3Total7 = new System.Windows.Forms.Label();
            this.lbF3Docs7 = new System.Windows.Forms.Label();
            this.lbF3Dia7 = new System.Windows.Forms.Label();
            this.pnF36 = new System.Windows.Forms.Panel();
            this.lbF3Total6 = new System.Windows.Forms.Label();
            this.lbF3Docs6 = new System.Windows.Forms.Label();
            this.lbF3Dia6 = new System.Windows.Forms.Label();
            this.pnF35 = new System.Windows.Forms.Panel();
            this.lbF3Total5 = new System.Windows.Forms.Label();
            this.lbF3Docs5 = new System.Windows.Forms.Label();
            this.lbF3Dia5 = new System.Windows.Forms.Label();
            this.pnF34 = new System.Windows.Forms.Panel();
            this.lbF3Total4 = new System.Windows.Forms.Label();
            this.lbF3Docs4 = new System.Windows.Forms.Label();
            this.lbF3Dia4 = new System.Windows.Forms.Label();
            this.pnF33 = new System.Windows.Forms.Panel();
            this.lbF3Total3 = new System.Windows.Forms.Label();
            this.lbF3Docs3 = new System.Windows.Forms.Label();
            this.lbF3Dia3 = new System.Windows.Forms.Label();
            this.pnF32 = new System.Windows.Forms.Panel();
            this.lbF3Total2 = new System.Windows.Forms.Label();
            this.lbF3Docs2 = new System.Windows.Forms.Label();
            this.lbF3Dia2 = new System.Windows.Forms.Label();
            this.pnF31 = new System.Windows.Forms.Panel();
            this.lbF3Total1 = new System.Windows.Forms.Label();
            this.lbF3Docs1 = new System.Windows.Forms.Label();
            this.lbF3Dia1 = new System.Windows.Forms.Label();
            this.pnF47 = new System.Windows.Forms.Panel();
            this.lbF4Total7 = new System.Windows.Forms.Label();
            this.lbF4Docs7 = new System.Windows.Forms.Label();
            this.lbF4Dia7 = new System.Windows.Forms.Label();
            this.pnF46 = new System.Windows.Forms.Panel();
            this.lbF4Total6 = new System.Windows.Forms.Label();
            this.lbF4Docs6 = new System.Windows.Forms.Label();
            this.lbF4Dia6 = new System.Windows.Forms.Label();
            this.pnF45 = new System.Windows.Forms.Panel();
            this.lbF4Total5 = new System.Windows.Forms.Label();
            this.lbF4Docs5 = new System.Windows.Forms.Label();
            this.lbF4Dia5 = new System.Windows.Forms.Label();
            this.pnF44 = new System.Windows.Forms.Panel();
            this.lbF4Total4 = new System.Windows.Forms.Label();
            this.lbF4Docs4 = new System.Windows.Forms.Label();
            this.lbF4Dia4 = new System.Windows.Forms.Label();
            this.pnF43 = new System.Windows.Forms.Panel();
            this.lbF4Total3 = new System.Windows.Forms.Label();
            this.lbF4Docs3 = new System.Windows.Forms.Label();
            this.lbF4Dia3 = new System.Windows.Forms.Label();
            this.pnF42 = new System.Windows.Forms.Panel();
            this.lbF4Total2 = new System.Windows.Forms.Label();
            this.lbF4Docs2 = new System.Windows.Forms.Label();
            this.lbF4Dia2 = new System.Windows.Forms.Label();
            this.pnF41 = new System.Windows.Forms.Panel();
            this.lbF4Total1 = new System.Windows.Forms.Label();
            this.lbF4Docs1 = new System.Windows.Forms.Label();
            this.lbF4Dia1 = new System.Windows.Forms.Label();
            this.pnF57 = new System.Windows.Forms.Panel();
            this.lbF5Total7 = new System.Windows.Forms.Label();
            this.lbF5Docs7 = new System.Windows.Forms.Label();
            this.lbF5Dia7 = new System.Windows.Forms.Label();
            this.pnF56 = new System.Windows.Forms.Panel();
            this.lbF5Total6 = new System.Windows.Forms.Label();
            this.lbF5Docs6 = new System.Windows.Forms.Label();
            this.lbF5Dia6 = new System.Windows.Forms.Label();
            this.pnF55 = new System.Windows.Forms.Panel();
            this.lbF5Total5 = new System.Windows.Forms.Label();
            this.lbF5Docs5 = new System.Windows.Forms.Label();
            this.lbF5Dia5 = new System.Windows.Forms.Label();
            this.pnF54 = new System.Windows.Forms.Panel();
            this.lbF5Total4 = new System.Windows.Forms.Label();
            this.lbF5Docs4 = new System.Windows.Forms.Label();
            this.lbF5Dia4 = new System.Windows.Forms.Label();
            this.pnF53 = new System.Windows.Forms.Panel();
            this.lbF5Total3 = new System.Windows.Forms.Label();
            this.lbF5Docs3 = new System.Windows.Forms.Label();
            this.lbF5Dia3 = new System.Windows.Forms.Label();
            this.pnF52 = new System.Windows.Forms.Panel();
            this.lbF5Total2 = new System.Windows.Forms.Label();
            this.lbF5Docs2 = new System.Windows.Forms.Label();
            this.lbF5Dia2 = new System.Windows.Forms.Label();
            this.pnF51 = new System.Windows.Forms.Panel();
            this.lbF5Total1 = new System.Windows.Forms.Label();
            this.lbF5Docs1 = new System.Windows.Forms.Label();
            this.lbF5Dia1 = new System.Windows.Forms.Label();
            this.pnF67 = new System.Windows.Forms.Panel();
            this.lbF6Total7 = new System.Windows.Forms.Label();
            this.lbF6Docs7 = new System.Windows.Forms.Label();
            this.lbF6Dia7 = new System.Windows.Forms.Label();
            this.pnF66 = new System.Windows.Forms.Panel();
            this.lbF6Total6 = new System.Windows.Forms.Label();
            this.lbF6Docs6 = new System.Windows.Forms.Label();
            this.lbF6Dia6 = new System.Windows.Forms.Label();
            this.pnF65 = new System.Windows.Forms.Panel();
            this.lbF6Total5 = new System.Windows.Forms.Label();
            this.lbF6Docs5 = new System.Windows.Forms.Label();
            this.lbF6Dia5 = new System.Windows.Forms.Label();
            this.pnF64 = new System.Windows.Forms.Panel();
            this.lbF6Total4 = new System.Windows.Forms.Label();
            this.lbF6Docs4 = new System.Windows.Forms.Label();
            this.lbF6Dia4 = new System.Windows.Forms.Label();
            this.pnF63 = new System.Windows.Forms.Panel();
            this.lbF6Total3 = new System.Windows.Forms.Label();
            this.lbF6Docs3 = new System.Windows.Forms.Label();
            this.lbF6Dia3 = new System.Windows.Forms.Label();
            this.pnF62 = new System.Windows.Forms.Panel();
            this.lbF6Total2 = new System.Windows.Forms.Label();
            this.lbF6Docs2 = new System.Windows.Forms.Label();
            this.lbF6Dia2 = new System.Windows.Forms.Label();
            this.pnF61 = new System.Windows.Forms.Panel();
            this.lbF6Total1 = new System.Windows.Forms.Label();
            this.lbF6Docs1 = new System.Windows.Forms.Label();
            this.lbF6Dia1 = new System.Windows.Forms.Label();
            this.pnSabado = new System.Windows.Forms.Panel();
            this.lbLunes = new System.Windows.Forms.Label();
            this.pnLun = new System.Windows.Forms.Panel();
            this.lbLun = new System.Windows.Forms.Label();
            this.pnMar = new System.Windows.Forms.Panel();
            this.lbMar = new System.Windows.Forms.Label();
            this.pnMie = new System.Windows.Forms.Panel();
            this.lbMie = new System.Windows.Forms.Label();
            this.pnJue = new System.Windows.Forms.Panel();
            this.lbJue = new System.Windows.Forms.Label();
            this.pnVie = new System.Windows.Forms.Panel();
            this.lbSabado = new System.Windows.Forms.Label();
            this.pnDom = new System.Windows.Forms.Panel();
            this.lbDom = new System.Windows.Forms.Label();
            this.lbMesAnio = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnForwar = new System.Windows.Forms.Button();
            this.lbTitulo = new System.Windows.Forms.Label();
            this.pnBar = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblFiltro = new System.Windows.Forms.Label();
            this.picFiltro = new System.Windows.Forms.PictureBox();
            this.panel23 = new System.Windows.Forms.Panel();
            this.lblUnidades = new System.Windows.Forms.Label();
            this.cbxcUnidades = new System.Windows.Forms.CheckBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmbEstatus = new System.Windows.Forms.ComboBox();
            this.lbF1Unidad1 = new System.Windows.Forms.Label();
            this.lblF1Unidad2 = new System.Windows.Forms.Label();
            this.lblF1Unidad3 = new System.Windows.Forms.Label();
            this.lblF1Unidad4 = new System.Windows.Forms.Label();
            this.lblF1Unidad5 = new System.Windows.Forms.Label();
            this.lblF1Unidad6 = new System.Windows.Forms.Label();
            this.lbF1Unidad7 = new System.Windows.Forms.Label();
            this.lbF2Unidad1 = new System.Windows.Forms.Label();
            this.lbF2Unidad3 = new System.Windows.Forms.Label();
            this.lbF2Unidad2 = new System.Windows.Forms.Label();
            this.lbF2Unidad4 = new System.Windows.Forms.Label();
            this.lbF2Unidad6 = new System.Windows.Forms.Label();
            this.lbF2Unidad5 = new System.Windows.Forms.Label();
            this.lbF2Unidad7 = new System.Windows.Forms.Label();
            this.lbF3Unidad7 = new System.Windows.Forms.Label();
            this.lbF3Unidad6 = new System.Windows.Forms.Label();
            this.lbF3Unidad5 = new System.Windows.Forms.Label();
            this.lbF3Unidad4 = new System.Windows.Forms.Label();
            this.lbF3Unidad3 = new System.Windows.Forms.Label();
            this.lbF3Unidad2 = new System.Windows.Forms.Label();
            this.lbF3Unidad1 = new System.Windows.Forms.Label();
            this.lbF4Unidad7 = new System.Windows.Forms.Label();
            this.lbF4Unidad6 = new System.Windows.Forms.Label();
            this.lbF4Unidad5 = new System.Windows.Forms.Label();
            this.lbF4Unidad4 = new System.Windows.Forms.Label();
            this.lbF4Unidad3 = new System.Windows.Forms.Label();
            this.lbF4Unidad2 = new System.Windows.Forms.Label();
            this.lbF4Unidad1 = new System.Windows.Forms.Label();
            this.lbF5Unidad7 = new System.Windows.Forms.Label();
            this.lbF5Unidad6 = new System.Windows.Forms.Label();
            this.lbF5Unidad5 = new System.Windows.Forms.Label();
            this.lbF5Unidad4 = new System.Windows.Forms.Label();
            this.lbF5Unidad3 = new System.Windows.Forms.Label();
            this.lbF5Unidad2 = new System.Windows.Forms.Label();
            this.lbF5Unidad1 = new System.Windows.Forms.Label();
            this.lbF6Unidad7 = new System.Windows.Forms.Label();
            this.lbF6Unidad6 = new System.Windows.Forms.Label();
            this.lbF6Unidad5 = new System.Windows.Forms.Label();
            this.lbF6Unidad4 = new System.Windows.Forms.Label();
            this.lbF6Unidad3 = new System.Windows.Forms.Label();
            this.lbF6Unidad2 = new System.Windows.Forms.Label();
            this.lbF6Unidad1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // pnF11
            //
            this.pnF11.Name = "pnF11";
            this.pnF11.Location = new System.Drawing.Point(8, 72);
            this.pnF11.Size = new System.Drawing.Size(145, 95);
            this.pnF11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF11.BackColor = System.Drawing.Color.White;
            //
            // lbF1Total1
            //
            this.lbF1Total1.Name = "lbF1Total1";
            this.lbF1Total1.Text = "";
            this.lbF1Total1.Location = new System.Drawing.Point(0, 50);
            this.lbF1Total1.Size = new System.Drawing.Size(143, 22);
            //
            // lbF1Docs1
            //
            this.lbF1Docs1.Name = "lbF1Docs1";
            this.lbF1Docs1.Text = "";
            this.lbF1Docs1.Location = new System.Drawing.Point(0, 28);
            this.lbF1Docs1.Size = new System.Drawing.Size(143, 22);
            //
            // lbF1Dia1
            //
            this.lbF1Dia1.Name = "lbF1Dia1";
            this.lbF1Dia1.Text = "";
            this.lbF1Dia1.Location = new System.Drawing.Point(0, 0);
            this.lbF1Dia1.Size = new System.Drawing.Size(143, 24);
            this.lbF1Dia1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF12
            //
            this.pnF12.Name = "pnF12";
            this.pnF12.Location = new System.Drawing.Point(155, 72);
            this.pnF12.Size = new System.Drawing.Size(145, 95);
            this.pnF12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF12.BackColor = System.Drawing.Color.White;
            //
            // lbF1Total2
            //
            this.lbF1Total2.Name = "lbF1Total2";
            this.lbF1Total2.Text = "";
            this.lbF1Total2.Location = new System.Drawing.Point(0, 50);
            this.lbF1Total2.Size = new System.Drawing.Size(143, 22);
            //
            // lbF1Docs2
            //
            this.lbF1Docs2.Name = "lbF1Docs2";
            this.lbF1Docs2.Text = "";
            this.lbF1Docs2.Location = new System.Drawing.Point(0, 28);
            this.lbF1Docs2.Size = new System.Drawing.Size(143, 22);
            //
            // lbF1Dia2
            //
            this.lbF1Dia2.Name = "lbF1Dia2";
            this.lbF1Dia2.Text = "";
            this.lbF1Dia2.Location = new System.Drawing.Point(0, 0);
            this.lbF1Dia2.Size = new System.Drawing.Size(143, 24);
            this.lbF1Dia2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF13
            //
            this.pnF13.Name = "pnF13";
            this.pnF13.Location = new System.Drawing.Point(302, 72);
            this.pnF13.Size = new System.Drawing.Size(145, 95);
            this.pnF13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF13.BackColor = System.Drawing.Color.White;
            //
            // lbF1Total3
            //
            this.lbF1Total3.Name = "lbF1Total3";
            this.lbF1Total3.Text = "";
            this.lbF1Total3.Location = new System.Drawing.Point(0, 50);
            this.lbF1Total3.Size = new System.Drawing.Size(143, 22);
            //
            // lbF1Docs3
            //
            this.lbF1Docs3.Name = "lbF1Docs3";
            this.lbF1Docs3.Text = "";
            this.lbF1Docs3.Location = new System.Drawing.Point(0, 28);
            this.lbF1Docs3.Size = new System.Drawing.Size(143, 22);
            //
            // lbF1Dia3
            //
            this.lbF1Dia3.Name = "lbF1Dia3";
            this.lbF1Dia3.Text = "";
            this.lbF1Dia3.Location = new System.Drawing.Point(0, 0);
            this.lbF1Dia3.Size = new System.Drawing.Size(143, 24);
            this.lbF1Dia3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF14
            //
            this.pnF14.Name = "pnF14";
            this.pnF14.Location = new System.Drawing.Point(449, 72);
            this.pnF14.Size = new System.Drawing.Size(145, 95);
            this.pnF14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF14.BackColor = System.Drawing.Color.White;
            //
            // lbF1Total4
            //
            this.lbF1Total4.Name = "lbF1Total4";
            this.lbF1Total4.Text = "";
            this.lbF1Total4.Location = new System.Drawing.Point(0, 50);
            this.lbF1Total4.Size = new System.Drawing.Size(143, 22);
            //
            // lbF1Docs4
            //
            this.lbF1Docs4.Name = "lbF1Docs4";
            this.lbF1Docs4.Text = "";
            this.lbF1Docs4.Location = new System.Drawing.Point(0, 28);
            this.lbF1Docs4.Size = new System.Drawing.Size(143, 22);
            //
            // lbF1Dia4
            //
            this.lbF1Dia4.Name = "lbF1Dia4";
            this.lbF1Dia4.Text = "";
            this.lbF1Dia4.Location = new System.Drawing.Point(0, 0);
            this.lbF1Dia4.Size = new System.Drawing.Size(143, 24);
            this.lbF1Dia4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF17
            //
            this.pnF17.Name = "pnF17";
            this.pnF17.Location = new System.Drawing.Point(890, 72);
            this.pnF17.Size = new System.Drawing.Size(145, 95);
            this.pnF17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF17.BackColor = System.Drawing.Color.White;
            //
            // lbF1Total7
            //
            this.lbF1Total7.Name = "lbF1Total7";
            this.lbF1Total7.Text = "";
            this.lbF1Total7.Location = new System.Drawing.Point(0, 50);
            this.lbF1Total7.Size = new System.Drawing.Size(143, 22);
            //
            // lbF1Docs7
            //
            this.lbF1Docs7.Name = "lbF1Docs7";
            this.lbF1Docs7.Text = "";
            this.lbF1Docs7.Location = new System.Drawing.Point(0, 28);
            this.lbF1Docs7.Size = new System.Drawing.Size(143, 22);
            //
            // lbF1Dia7
            //
            this.lbF1Dia7.Name = "lbF1Dia7";
            this.lbF1Dia7.Text = "";
            this.lbF1Dia7.Location = new System.Drawing.Point(0, 0);
            this.lbF1Dia7.Size = new System.Drawing.Size(143, 24);
            this.lbF1Dia7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF16
            //
            this.pnF16.Name = "pnF16";
            this.pnF16.Location = new System.Drawing.Point(743, 72);
            this.pnF16.Size = new System.Drawing.Size(145, 95);
            this.pnF16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF16.BackColor = System.Drawing.Color.White;
            //
            // lbF1Total6
            //
            this.lbF1Total6.Name = "lbF1Total6";
            this.lbF1Total6.Text = "";
            this.lbF1Total6.Location = new System.Drawing.Point(0, 50);
            this.lbF1Total6.Size = new System.Drawing.Size(143, 22);
            //
            // lbF1Docs6
            //
            this.lbF1Docs6.Name = "lbF1Docs6";
            this.lbF1Docs6.Text = "";
            this.lbF1Docs6.Location = new System.Drawing.Point(0, 28);
            this.lbF1Docs6.Size = new System.Drawing.Size(143, 22);
            //
            // lbF1Dia6
            //
            this.lbF1Dia6.Name = "lbF1Dia6";
            this.lbF1Dia6.Text = "";
            this.lbF1Dia6.Location = new System.Drawing.Point(0, 0);
            this.lbF1Dia6.Size = new System.Drawing.Size(143, 24);
            this.lbF1Dia6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF15
            //
            this.pnF15.Name = "pnF15";
            this.pnF15.Location = new System.Drawing.Point(596, 72);
            this.pnF15.Size = new System.Drawing.Size(145, 95);
            this.pnF15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF15.BackColor = System.Drawing.Color.White;
            //
            // lbF1Total5
            //
            this.lbF1Total5.Name = "lbF1Total5";
            this.lbF1Total5.Text = "";
            this.lbF1Total5.Location = new System.Drawing.Point(0, 50);
            this.lbF1Total5.Size = new System.Drawing.Size(143, 22);
            //
            // lbF1Docs5
            //
            this.lbF1Docs5.Name = "lbF1Docs5";
            this.lbF1Docs5.Text = "";
            this.lbF1Docs5.Location = new System.Drawing.Point(0, 28);
            this.lbF1Docs5.Size = new System.Drawing.Size(143, 22);
            //
            // lbF1Dia5
            //
            this.lbF1Dia5.Name = "lbF1Dia5";
            this.lbF1Dia5.Text = "";
            this.lbF1Dia5.Location = new System.Drawing.Point(0, 0);
            this.lbF1Dia5.Size = new System.Drawing.Size(143, 24);
            this.lbF1Dia5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF27
            //
            this.pnF27.Name = "pnF27";
            this.pnF27.Location = new System.Drawing.Point(890, 169);
            this.pnF27.Size = new System.Drawing.Size(145, 95);
            this.pnF27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF27.BackColor = System.Drawing.Color.White;
            //
            // lbF2Total7
            //
            this.lbF2Total7.Name = "lbF2Total7";
            this.lbF2Total7.Text = "";
            this.lbF2Total7.Location = new System.Drawing.Point(0, 50);
            this.lbF2Total7.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Docs7
            //
            this.lbF2Docs7.Name = "lbF2Docs7";
            this.lbF2Docs7.Text = "";
            this.lbF2Docs7.Location = new System.Drawing.Point(0, 28);
            this.lbF2Docs7.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Dia7
            //
            this.lbF2Dia7.Name = "lbF2Dia7";
            this.lbF2Dia7.Text = "";
            this.lbF2Dia7.Location = new System.Drawing.Point(0, 0);
            this.lbF2Dia7.Size = new System.Drawing.Size(143, 24);
            this.lbF2Dia7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF26
            //
            this.pnF26.Name = "pnF26";
            this.pnF26.Location = new System.Drawing.Point(743, 169);
            this.pnF26.Size = new System.Drawing.Size(145, 95);
            this.pnF26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF26.BackColor = System.Drawing.Color.White;
            //
            // lbF2Total6
            //
            this.lbF2Total6.Name = "lbF2Total6";
            this.lbF2Total6.Text = "";
            this.lbF2Total6.Location = new System.Drawing.Point(0, 50);
            this.lbF2Total6.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Docs6
            //
            this.lbF2Docs6.Name = "lbF2Docs6";
            this.lbF2Docs6.Text = "";
            this.lbF2Docs6.Location = new System.Drawing.Point(0, 28);
            this.lbF2Docs6.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Dia6
            //
            this.lbF2Dia6.Name = "lbF2Dia6";
            this.lbF2Dia6.Text = "";
            this.lbF2Dia6.Location = new System.Drawing.Point(0, 0);
            this.lbF2Dia6.Size = new System.Drawing.Size(143, 24);
            this.lbF2Dia6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF25
            //
            this.pnF25.Name = "pnF25";
            this.pnF25.Location = new System.Drawing.Point(596, 169);
            this.pnF25.Size = new System.Drawing.Size(145, 95);
            this.pnF25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF25.BackColor = System.Drawing.Color.White;
            //
            // lbF2Total5
            //
            this.lbF2Total5.Name = "lbF2Total5";
            this.lbF2Total5.Text = "";
            this.lbF2Total5.Location = new System.Drawing.Point(0, 50);
            this.lbF2Total5.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Docs5
            //
            this.lbF2Docs5.Name = "lbF2Docs5";
            this.lbF2Docs5.Text = "";
            this.lbF2Docs5.Location = new System.Drawing.Point(0, 28);
            this.lbF2Docs5.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Dia5
            //
            this.lbF2Dia5.Name = "lbF2Dia5";
            this.lbF2Dia5.Text = "";
            this.lbF2Dia5.Location = new System.Drawing.Point(0, 0);
            this.lbF2Dia5.Size = new System.Drawing.Size(143, 24);
            this.lbF2Dia5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF24
            //
            this.pnF24.Name = "pnF24";
            this.pnF24.Location = new System.Drawing.Point(449, 169);
            this.pnF24.Size = new System.Drawing.Size(145, 95);
            this.pnF24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF24.BackColor = System.Drawing.Color.White;
            //
            // lbF2Total4
            //
            this.lbF2Total4.Name = "lbF2Total4";
            this.lbF2Total4.Text = "";
            this.lbF2Total4.Location = new System.Drawing.Point(0, 50);
            this.lbF2Total4.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Docs4
            //
            this.lbF2Docs4.Name = "lbF2Docs4";
            this.lbF2Docs4.Text = "";
            this.lbF2Docs4.Location = new System.Drawing.Point(0, 28);
            this.lbF2Docs4.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Dia4
            //
            this.lbF2Dia4.Name = "lbF2Dia4";
            this.lbF2Dia4.Text = "";
            this.lbF2Dia4.Location = new System.Drawing.Point(0, 0);
            this.lbF2Dia4.Size = new System.Drawing.Size(143, 24);
            this.lbF2Dia4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF23
            //
            this.pnF23.Name = "pnF23";
            this.pnF23.Location = new System.Drawing.Point(302, 169);
            this.pnF23.Size = new System.Drawing.Size(145, 95);
            this.pnF23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF23.BackColor = System.Drawing.Color.White;
            //
            // lbF2Total3
            //
            this.lbF2Total3.Name = "lbF2Total3";
            this.lbF2Total3.Text = "";
            this.lbF2Total3.Location = new System.Drawing.Point(0, 50);
            this.lbF2Total3.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Docs3
            //
            this.lbF2Docs3.Name = "lbF2Docs3";
            this.lbF2Docs3.Text = "";
            this.lbF2Docs3.Location = new System.Drawing.Point(0, 28);
            this.lbF2Docs3.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Dia3
            //
            this.lbF2Dia3.Name = "lbF2Dia3";
            this.lbF2Dia3.Text = "";
            this.lbF2Dia3.Location = new System.Drawing.Point(0, 0);
            this.lbF2Dia3.Size = new System.Drawing.Size(143, 24);
            this.lbF2Dia3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF22
            //
            this.pnF22.Name = "pnF22";
            this.pnF22.Location = new System.Drawing.Point(155, 169);
            this.pnF22.Size = new System.Drawing.Size(145, 95);
            this.pnF22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF22.BackColor = System.Drawing.Color.White;
            //
            // lbF2Total2
            //
            this.lbF2Total2.Name = "lbF2Total2";
            this.lbF2Total2.Text = "";
            this.lbF2Total2.Location = new System.Drawing.Point(0, 50);
            this.lbF2Total2.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Docs2
            //
            this.lbF2Docs2.Name = "lbF2Docs2";
            this.lbF2Docs2.Text = "";
            this.lbF2Docs2.Location = new System.Drawing.Point(0, 28);
            this.lbF2Docs2.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Dia2
            //
            this.lbF2Dia2.Name = "lbF2Dia2";
            this.lbF2Dia2.Text = "";
            this.lbF2Dia2.Location = new System.Drawing.Point(0, 0);
            this.lbF2Dia2.Size = new System.Drawing.Size(143, 24);
            this.lbF2Dia2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF21
            //
            this.pnF21.Name = "pnF21";
            this.pnF21.Location = new System.Drawing.Point(8, 169);
            this.pnF21.Size = new System.Drawing.Size(145, 95);
            this.pnF21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF21.BackColor = System.Drawing.Color.White;
            //
            // lbF2Total1
            //
            this.lbF2Total1.Name = "lbF2Total1";
            this.lbF2Total1.Text = "";
            this.lbF2Total1.Location = new System.Drawing.Point(0, 50);
            this.lbF2Total1.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Docs1
            //
            this.lbF2Docs1.Name = "lbF2Docs1";
            this.lbF2Docs1.Text = "";
            this.lbF2Docs1.Location = new System.Drawing.Point(0, 28);
            this.lbF2Docs1.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Dia1
            //
            this.lbF2Dia1.Name = "lbF2Dia1";
            this.lbF2Dia1.Text = "";
            this.lbF2Dia1.Location = new System.Drawing.Point(0, 0);
            this.lbF2Dia1.Size = new System.Drawing.Size(143, 24);
            this.lbF2Dia1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF37
            //
            this.pnF37.Name = "pnF37";
            this.pnF37.Location = new System.Drawing.Point(890, 266);
            this.pnF37.Size = new System.Drawing.Size(145, 95);
            this.pnF37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF37.BackColor = System.Drawing.Color.White;
            //
            // lbF3Total7
            //
            this.lbF3Total7.Name = "lbF3Total7";
            this.lbF3Total7.Text = "";
            this.lbF3Total7.Location = new System.Drawing.Point(0, 50);
            this.lbF3Total7.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Docs7
            //
            this.lbF3Docs7.Name = "lbF3Docs7";
            this.lbF3Docs7.Text = "";
            this.lbF3Docs7.Location = new System.Drawing.Point(0, 28);
            this.lbF3Docs7.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Dia7
            //
            this.lbF3Dia7.Name = "lbF3Dia7";
            this.lbF3Dia7.Text = "";
            this.lbF3Dia7.Location = new System.Drawing.Point(0, 0);
            this.lbF3Dia7.Size = new System.Drawing.Size(143, 24);
            this.lbF3Dia7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF36
            //
            this.pnF36.Name = "pnF36";
            this.pnF36.Location = new System.Drawing.Point(743, 266);
            this.pnF36.Size = new System.Drawing.Size(145, 95);
            this.pnF36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF36.BackColor = System.Drawing.Color.White;
            //
            // lbF3Total6
            //
            this.lbF3Total6.Name = "lbF3Total6";
            this.lbF3Total6.Text = "";
            this.lbF3Total6.Location = new System.Drawing.Point(0, 50);
            this.lbF3Total6.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Docs6
            //
            this.lbF3Docs6.Name = "lbF3Docs6";
            this.lbF3Docs6.Text = "";
            this.lbF3Docs6.Location = new System.Drawing.Point(0, 28);
            this.lbF3Docs6.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Dia6
            //
            this.lbF3Dia6.Name = "lbF3Dia6";
            this.lbF3Dia6.Text = "";
            this.lbF3Dia6.Location = new System.Drawing.Point(0, 0);
            this.lbF3Dia6.Size = new System.Drawing.Size(143, 24);
            this.lbF3Dia6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF35
            //
            this.pnF35.Name = "pnF35";
            this.pnF35.Location = new System.Drawing.Point(596, 266);
            this.pnF35.Size = new System.Drawing.Size(145, 95);
            this.pnF35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF35.BackColor = System.Drawing.Color.White;
            //
            // lbF3Total5
            //
            this.lbF3Total5.Name = "lbF3Total5";
            this.lbF3Total5.Text = "";
            this.lbF3Total5.Location = new System.Drawing.Point(0, 50);
            this.lbF3Total5.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Docs5
            //
            this.lbF3Docs5.Name = "lbF3Docs5";
            this.lbF3Docs5.Text = "";
            this.lbF3Docs5.Location = new System.Drawing.Point(0, 28);
            this.lbF3Docs5.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Dia5
            //
            this.lbF3Dia5.Name = "lbF3Dia5";
            this.lbF3Dia5.Text = "";
            this.lbF3Dia5.Location = new System.Drawing.Point(0, 0);
            this.lbF3Dia5.Size = new System.Drawing.Size(143, 24);
            this.lbF3Dia5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF34
            //
            this.pnF34.Name = "pnF34";
            this.pnF34.Location = new System.Drawing.Point(449, 266);
            this.pnF34.Size = new System.Drawing.Size(145, 95);
            this.pnF34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF34.BackColor = System.Drawing.Color.White;
            //
            // lbF3Total4
            //
            this.lbF3Total4.Name = "lbF3Total4";
            this.lbF3Total4.Text = "";
            this.lbF3Total4.Location = new System.Drawing.Point(0, 50);
            this.lbF3Total4.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Docs4
            //
            this.lbF3Docs4.Name = "lbF3Docs4";
            this.lbF3Docs4.Text = "";
            this.lbF3Docs4.Location = new System.Drawing.Point(0, 28);
            this.lbF3Docs4.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Dia4
            //
            this.lbF3Dia4.Name = "lbF3Dia4";
            this.lbF3Dia4.Text = "";
            this.lbF3Dia4.Location = new System.Drawing.Point(0, 0);
            this.lbF3Dia4.Size = new System.Drawing.Size(143, 24);
            this.lbF3Dia4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF33
            //
            this.pnF33.Name = "pnF33";
            this.pnF33.Location = new System.Drawing.Point(302, 266);
            this.pnF33.Size = new System.Drawing.Size(145, 95);
            this.pnF33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF33.BackColor = System.Drawing.Color.White;
            //
            // lbF3Total3
            //
            this.lbF3Total3.Name = "lbF3Total3";
            this.lbF3Total3.Text = "";
            this.lbF3Total3.Location = new System.Drawing.Point(0, 50);
            this.lbF3Total3.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Docs3
            //
            this.lbF3Docs3.Name = "lbF3Docs3";
            this.lbF3Docs3.Text = "";
            this.lbF3Docs3.Location = new System.Drawing.Point(0, 28);
            this.lbF3Docs3.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Dia3
            //
            this.lbF3Dia3.Name = "lbF3Dia3";
            this.lbF3Dia3.Text = "";
            this.lbF3Dia3.Location = new System.Drawing.Point(0, 0);
            this.lbF3Dia3.Size = new System.Drawing.Size(143, 24);
            this.lbF3Dia3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF32
            //
            this.pnF32.Name = "pnF32";
            this.pnF32.Location = new System.Drawing.Point(155, 266);
            this.pnF32.Size = new System.Drawing.Size(145, 95);
            this.pnF32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF32.BackColor = System.Drawing.Color.White;
            //
            // lbF3Total2
            //
            this.lbF3Total2.Name = "lbF3Total2";
            this.lbF3Total2.Text = "";
            this.lbF3Total2.Location = new System.Drawing.Point(0, 50);
            this.lbF3Total2.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Docs2
            //
            this.lbF3Docs2.Name = "lbF3Docs2";
            this.lbF3Docs2.Text = "";
            this.lbF3Docs2.Location = new System.Drawing.Point(0, 28);
            this.lbF3Docs2.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Dia2
            //
            this.lbF3Dia2.Name = "lbF3Dia2";
            this.lbF3Dia2.Text = "";
            this.lbF3Dia2.Location = new System.Drawing.Point(0, 0);
            this.lbF3Dia2.Size = new System.Drawing.Size(143, 24);
            this.lbF3Dia2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF31
            //
            this.pnF31.Name = "pnF31";
            this.pnF31.Location = new System.Drawing.Point(8, 266);
            this.pnF31.Size = new System.Drawing.Size(145, 95);
            this.pnF31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF31.BackColor = System.Drawing.Color.White;
            //
            // lbF3Total1
            //
            this.lbF3Total1.Name = "lbF3Total1";
            this.lbF3Total1.Text = "";
            this.lbF3Total1.Location = new System.Drawing.Point(0, 50);
            this.lbF3Total1.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Docs1
            //
            this.lbF3Docs1.Name = "lbF3Docs1";
            this.lbF3Docs1.Text = "";
            this.lbF3Docs1.Location = new System.Drawing.Point(0, 28);
            this.lbF3Docs1.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Dia1
            //
            this.lbF3Dia1.Name = "lbF3Dia1";
            this.lbF3Dia1.Text = "";
            this.lbF3Dia1.Location = new System.Drawing.Point(0, 0);
            this.lbF3Dia1.Size = new System.Drawing.Size(143, 24);
            this.lbF3Dia1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF47
            //
            this.pnF47.Name = "pnF47";
            this.pnF47.Location = new System.Drawing.Point(890, 363);
            this.pnF47.Size = new System.Drawing.Size(145, 95);
            this.pnF47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF47.BackColor = System.Drawing.Color.White;
            //
            // lbF4Total7
            //
            this.lbF4Total7.Name = "lbF4Total7";
            this.lbF4Total7.Text = "";
            this.lbF4Total7.Location = new System.Drawing.Point(0, 50);
            this.lbF4Total7.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Docs7
            //
            this.lbF4Docs7.Name = "lbF4Docs7";
            this.lbF4Docs7.Text = "";
            this.lbF4Docs7.Location = new System.Drawing.Point(0, 28);
            this.lbF4Docs7.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Dia7
            //
            this.lbF4Dia7.Name = "lbF4Dia7";
            this.lbF4Dia7.Text = "";
            this.lbF4Dia7.Location = new System.Drawing.Point(0, 0);
            this.lbF4Dia7.Size = new System.Drawing.Size(143, 24);
            this.lbF4Dia7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF46
            //
            this.pnF46.Name = "pnF46";
            this.pnF46.Location = new System.Drawing.Point(743, 363);
            this.pnF46.Size = new System.Drawing.Size(145, 95);
            this.pnF46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF46.BackColor = System.Drawing.Color.White;
            //
            // lbF4Total6
            //
            this.lbF4Total6.Name = "lbF4Total6";
            this.lbF4Total6.Text = "";
            this.lbF4Total6.Location = new System.Drawing.Point(0, 50);
            this.lbF4Total6.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Docs6
            //
            this.lbF4Docs6.Name = "lbF4Docs6";
            this.lbF4Docs6.Text = "";
            this.lbF4Docs6.Location = new System.Drawing.Point(0, 28);
            this.lbF4Docs6.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Dia6
            //
            this.lbF4Dia6.Name = "lbF4Dia6";
            this.lbF4Dia6.Text = "";
            this.lbF4Dia6.Location = new System.Drawing.Point(0, 0);
            this.lbF4Dia6.Size = new System.Drawing.Size(143, 24);
            this.lbF4Dia6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF45
            //
            this.pnF45.Name = "pnF45";
            this.pnF45.Location = new System.Drawing.Point(596, 363);
            this.pnF45.Size = new System.Drawing.Size(145, 95);
            this.pnF45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF45.BackColor = System.Drawing.Color.White;
            //
            // lbF4Total5
            //
            this.lbF4Total5.Name = "lbF4Total5";
            this.lbF4Total5.Text = "";
            this.lbF4Total5.Location = new System.Drawing.Point(0, 50);
            this.lbF4Total5.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Docs5
            //
            this.lbF4Docs5.Name = "lbF4Docs5";
            this.lbF4Docs5.Text = "";
            this.lbF4Docs5.Location = new System.Drawing.Point(0, 28);
            this.lbF4Docs5.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Dia5
            //
            this.lbF4Dia5.Name = "lbF4Dia5";
            this.lbF4Dia5.Text = "";
            this.lbF4Dia5.Location = new System.Drawing.Point(0, 0);
            this.lbF4Dia5.Size = new System.Drawing.Size(143, 24);
            this.lbF4Dia5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF44
            //
            this.pnF44.Name = "pnF44";
            this.pnF44.Location = new System.Drawing.Point(449, 363);
            this.pnF44.Size = new System.Drawing.Size(145, 95);
            this.pnF44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF44.BackColor = System.Drawing.Color.White;
            //
            // lbF4Total4
            //
            this.lbF4Total4.Name = "lbF4Total4";
            this.lbF4Total4.Text = "";
            this.lbF4Total4.Location = new System.Drawing.Point(0, 50);
            this.lbF4Total4.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Docs4
            //
            this.lbF4Docs4.Name = "lbF4Docs4";
            this.lbF4Docs4.Text = "";
            this.lbF4Docs4.Location = new System.Drawing.Point(0, 28);
            this.lbF4Docs4.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Dia4
            //
            this.lbF4Dia4.Name = "lbF4Dia4";
            this.lbF4Dia4.Text = "";
            this.lbF4Dia4.Location = new System.Drawing.Point(0, 0);
            this.lbF4Dia4.Size = new System.Drawing.Size(143, 24);
            this.lbF4Dia4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF43
            //
            this.pnF43.Name = "pnF43";
            this.pnF43.Location = new System.Drawing.Point(302, 363);
            this.pnF43.Size = new System.Drawing.Size(145, 95);
            this.pnF43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF43.BackColor = System.Drawing.Color.White;
            //
            // lbF4Total3
            //
            this.lbF4Total3.Name = "lbF4Total3";
            this.lbF4Total3.Text = "";
            this.lbF4Total3.Location = new System.Drawing.Point(0, 50);
            this.lbF4Total3.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Docs3
            //
            this.lbF4Docs3.Name = "lbF4Docs3";
            this.lbF4Docs3.Text = "";
            this.lbF4Docs3.Location = new System.Drawing.Point(0, 28);
            this.lbF4Docs3.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Dia3
            //
            this.lbF4Dia3.Name = "lbF4Dia3";
            this.lbF4Dia3.Text = "";
            this.lbF4Dia3.Location = new System.Drawing.Point(0, 0);
            this.lbF4Dia3.Size = new System.Drawing.Size(143, 24);
            this.lbF4Dia3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF42
            //
            this.pnF42.Name = "pnF42";
            this.pnF42.Location = new System.Drawing.Point(155, 363);
            this.pnF42.Size = new System.Drawing.Size(145, 95);
            this.pnF42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF42.BackColor = System.Drawing.Color.White;
            //
            // lbF4Total2
            //
            this.lbF4Total2.Name = "lbF4Total2";
            this.lbF4Total2.Text = "";
            this.lbF4Total2.Location = new System.Drawing.Point(0, 50);
            this.lbF4Total2.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Docs2
            //
            this.lbF4Docs2.Name = "lbF4Docs2";
            this.lbF4Docs2.Text = "";
            this.lbF4Docs2.Location = new System.Drawing.Point(0, 28);
            this.lbF4Docs2.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Dia2
            //
            this.lbF4Dia2.Name = "lbF4Dia2";
            this.lbF4Dia2.Text = "";
            this.lbF4Dia2.Location = new System.Drawing.Point(0, 0);
            this.lbF4Dia2.Size = new System.Drawing.Size(143, 24);
            this.lbF4Dia2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF41
            //
            this.pnF41.Name = "pnF41";
            this.pnF41.Location = new System.Drawing.Point(8, 363);
            this.pnF41.Size = new System.Drawing.Size(145, 95);
            this.pnF41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF41.BackColor = System.Drawing.Color.White;
            //
            // lbF4Total1
            //
            this.lbF4Total1.Name = "lbF4Total1";
            this.lbF4Total1.Text = "";
            this.lbF4Total1.Location = new System.Drawing.Point(0, 50);
            this.lbF4Total1.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Docs1
            //
            this.lbF4Docs1.Name = "lbF4Docs1";
            this.lbF4Docs1.Text = "";
            this.lbF4Docs1.Location = new System.Drawing.Point(0, 28);
            this.lbF4Docs1.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Dia1
            //
            this.lbF4Dia1.Name = "lbF4Dia1";
            this.lbF4Dia1.Text = "";
            this.lbF4Dia1.Location = new System.Drawing.Point(0, 0);
            this.lbF4Dia1.Size = new System.Drawing.Size(143, 24);
            this.lbF4Dia1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF57
            //
            this.pnF57.Name = "pnF57";
            this.pnF57.Location = new System.Drawing.Point(890, 460);
            this.pnF57.Size = new System.Drawing.Size(145, 95);
            this.pnF57.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF57.BackColor = System.Drawing.Color.White;
            //
            // lbF5Total7
            //
            this.lbF5Total7.Name = "lbF5Total7";
            this.lbF5Total7.Text = "";
            this.lbF5Total7.Location = new System.Drawing.Point(0, 50);
            this.lbF5Total7.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Docs7
            //
            this.lbF5Docs7.Name = "lbF5Docs7";
            this.lbF5Docs7.Text = "";
            this.lbF5Docs7.Location = new System.Drawing.Point(0, 28);
            this.lbF5Docs7.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Dia7
            //
            this.lbF5Dia7.Name = "lbF5Dia7";
            this.lbF5Dia7.Text = "";
            this.lbF5Dia7.Location = new System.Drawing.Point(0, 0);
            this.lbF5Dia7.Size = new System.Drawing.Size(143, 24);
            this.lbF5Dia7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF56
            //
            this.pnF56.Name = "pnF56";
            this.pnF56.Location = new System.Drawing.Point(743, 460);
            this.pnF56.Size = new System.Drawing.Size(145, 95);
            this.pnF56.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF56.BackColor = System.Drawing.Color.White;
            //
            // lbF5Total6
            //
            this.lbF5Total6.Name = "lbF5Total6";
            this.lbF5Total6.Text = "";
            this.lbF5Total6.Location = new System.Drawing.Point(0, 50);
            this.lbF5Total6.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Docs6
            //
            this.lbF5Docs6.Name = "lbF5Docs6";
            this.lbF5Docs6.Text = "";
            this.lbF5Docs6.Location = new System.Drawing.Point(0, 28);
            this.lbF5Docs6.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Dia6
            //
            this.lbF5Dia6.Name = "lbF5Dia6";
            this.lbF5Dia6.Text = "";
            this.lbF5Dia6.Location = new System.Drawing.Point(0, 0);
            this.lbF5Dia6.Size = new System.Drawing.Size(143, 24);
            this.lbF5Dia6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF55
            //
            this.pnF55.Name = "pnF55";
            this.pnF55.Location = new System.Drawing.Point(596, 460);
            this.pnF55.Size = new System.Drawing.Size(145, 95);
            this.pnF55.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF55.BackColor = System.Drawing.Color.White;
            //
            // lbF5Total5
            //
            this.lbF5Total5.Name = "lbF5Total5";
            this.lbF5Total5.Text = "";
            this.lbF5Total5.Location = new System.Drawing.Point(0, 50);
            this.lbF5Total5.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Docs5
            //
            this.lbF5Docs5.Name = "lbF5Docs5";
            this.lbF5Docs5.Text = "";
            this.lbF5Docs5.Location = new System.Drawing.Point(0, 28);
            this.lbF5Docs5.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Dia5
            //
            this.lbF5Dia5.Name = "lbF5Dia5";
            this.lbF5Dia5.Text = "";
            this.lbF5Dia5.Location = new System.Drawing.Point(0, 0);
            this.lbF5Dia5.Size = new System.Drawing.Size(143, 24);
            this.lbF5Dia5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF54
            //
            this.pnF54.Name = "pnF54";
            this.pnF54.Location = new System.Drawing.Point(449, 460);
            this.pnF54.Size = new System.Drawing.Size(145, 95);
            this.pnF54.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF54.BackColor = System.Drawing.Color.White;
            //
            // lbF5Total4
            //
            this.lbF5Total4.Name = "lbF5Total4";
            this.lbF5Total4.Text = "";
            this.lbF5Total4.Location = new System.Drawing.Point(0, 50);
            this.lbF5Total4.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Docs4
            //
            this.lbF5Docs4.Name = "lbF5Docs4";
            this.lbF5Docs4.Text = "";
            this.lbF5Docs4.Location = new System.Drawing.Point(0, 28);
            this.lbF5Docs4.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Dia4
            //
            this.lbF5Dia4.Name = "lbF5Dia4";
            this.lbF5Dia4.Text = "";
            this.lbF5Dia4.Location = new System.Drawing.Point(0, 0);
            this.lbF5Dia4.Size = new System.Drawing.Size(143, 24);
            this.lbF5Dia4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF53
            //
            this.pnF53.Name = "pnF53";
            this.pnF53.Location = new System.Drawing.Point(302, 460);
            this.pnF53.Size = new System.Drawing.Size(145, 95);
            this.pnF53.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF53.BackColor = System.Drawing.Color.White;
            //
            // lbF5Total3
            //
            this.lbF5Total3.Name = "lbF5Total3";
            this.lbF5Total3.Text = "";
            this.lbF5Total3.Location = new System.Drawing.Point(0, 50);
            this.lbF5Total3.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Docs3
            //
            this.lbF5Docs3.Name = "lbF5Docs3";
            this.lbF5Docs3.Text = "";
            this.lbF5Docs3.Location = new System.Drawing.Point(0, 28);
            this.lbF5Docs3.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Dia3
            //
            this.lbF5Dia3.Name = "lbF5Dia3";
            this.lbF5Dia3.Text = "";
            this.lbF5Dia3.Location = new System.Drawing.Point(0, 0);
            this.lbF5Dia3.Size = new System.Drawing.Size(143, 24);
            this.lbF5Dia3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF52
            //
            this.pnF52.Name = "pnF52";
            this.pnF52.Location = new System.Drawing.Point(155, 460);
            this.pnF52.Size = new System.Drawing.Size(145, 95);
            this.pnF52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF52.BackColor = System.Drawing.Color.White;
            //
            // lbF5Total2
            //
            this.lbF5Total2.Name = "lbF5Total2";
            this.lbF5Total2.Text = "";
            this.lbF5Total2.Location = new System.Drawing.Point(0, 50);
            this.lbF5Total2.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Docs2
            //
            this.lbF5Docs2.Name = "lbF5Docs2";
            this.lbF5Docs2.Text = "";
            this.lbF5Docs2.Location = new System.Drawing.Point(0, 28);
            this.lbF5Docs2.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Dia2
            //
            this.lbF5Dia2.Name = "lbF5Dia2";
            this.lbF5Dia2.Text = "";
            this.lbF5Dia2.Location = new System.Drawing.Point(0, 0);
            this.lbF5Dia2.Size = new System.Drawing.Size(143, 24);
            this.lbF5Dia2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF51
            //
            this.pnF51.Name = "pnF51";
            this.pnF51.Location = new System.Drawing.Point(8, 460);
            this.pnF51.Size = new System.Drawing.Size(145, 95);
            this.pnF51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF51.BackColor = System.Drawing.Color.White;
            //
            // lbF5Total1
            //
            this.lbF5Total1.Name = "lbF5Total1";
            this.lbF5Total1.Text = "";
            this.lbF5Total1.Location = new System.Drawing.Point(0, 50);
            this.lbF5Total1.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Docs1
            //
            this.lbF5Docs1.Name = "lbF5Docs1";
            this.lbF5Docs1.Text = "";
            this.lbF5Docs1.Location = new System.Drawing.Point(0, 28);
            this.lbF5Docs1.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Dia1
            //
            this.lbF5Dia1.Name = "lbF5Dia1";
            this.lbF5Dia1.Text = "";
            this.lbF5Dia1.Location = new System.Drawing.Point(0, 0);
            this.lbF5Dia1.Size = new System.Drawing.Size(143, 24);
            this.lbF5Dia1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF67
            //
            this.pnF67.Name = "pnF67";
            this.pnF67.Location = new System.Drawing.Point(890, 557);
            this.pnF67.Size = new System.Drawing.Size(145, 95);
            this.pnF67.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF67.BackColor = System.Drawing.Color.White;
            //
            // lbF6Total7
            //
            this.lbF6Total7.Name = "lbF6Total7";
            this.lbF6Total7.Text = "";
            this.lbF6Total7.Location = new System.Drawing.Point(0, 50);
            this.lbF6Total7.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Docs7
            //
            this.lbF6Docs7.Name = "lbF6Docs7";
            this.lbF6Docs7.Text = "";
            this.lbF6Docs7.Location = new System.Drawing.Point(0, 28);
            this.lbF6Docs7.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Dia7
            //
            this.lbF6Dia7.Name = "lbF6Dia7";
            this.lbF6Dia7.Text = "";
            this.lbF6Dia7.Location = new System.Drawing.Point(0, 0);
            this.lbF6Dia7.Size = new System.Drawing.Size(143, 24);
            this.lbF6Dia7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF66
            //
            this.pnF66.Name = "pnF66";
            this.pnF66.Location = new System.Drawing.Point(743, 557);
            this.pnF66.Size = new System.Drawing.Size(145, 95);
            this.pnF66.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF66.BackColor = System.Drawing.Color.White;
            //
            // lbF6Total6
            //
            this.lbF6Total6.Name = "lbF6Total6";
            this.lbF6Total6.Text = "";
            this.lbF6Total6.Location = new System.Drawing.Point(0, 50);
            this.lbF6Total6.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Docs6
            //
            this.lbF6Docs6.Name = "lbF6Docs6";
            this.lbF6Docs6.Text = "";
            this.lbF6Docs6.Location = new System.Drawing.Point(0, 28);
            this.lbF6Docs6.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Dia6
            //
            this.lbF6Dia6.Name = "lbF6Dia6";
            this.lbF6Dia6.Text = "";
            this.lbF6Dia6.Location = new System.Drawing.Point(0, 0);
            this.lbF6Dia6.Size = new System.Drawing.Size(143, 24);
            this.lbF6Dia6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF65
            //
            this.pnF65.Name = "pnF65";
            this.pnF65.Location = new System.Drawing.Point(596, 557);
            this.pnF65.Size = new System.Drawing.Size(145, 95);
            this.pnF65.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF65.BackColor = System.Drawing.Color.White;
            //
            // lbF6Total5
            //
            this.lbF6Total5.Name = "lbF6Total5";
            this.lbF6Total5.Text = "";
            this.lbF6Total5.Location = new System.Drawing.Point(0, 50);
            this.lbF6Total5.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Docs5
            //
            this.lbF6Docs5.Name = "lbF6Docs5";
            this.lbF6Docs5.Text = "";
            this.lbF6Docs5.Location = new System.Drawing.Point(0, 28);
            this.lbF6Docs5.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Dia5
            //
            this.lbF6Dia5.Name = "lbF6Dia5";
            this.lbF6Dia5.Text = "";
            this.lbF6Dia5.Location = new System.Drawing.Point(0, 0);
            this.lbF6Dia5.Size = new System.Drawing.Size(143, 24);
            this.lbF6Dia5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF64
            //
            this.pnF64.Name = "pnF64";
            this.pnF64.Location = new System.Drawing.Point(449, 557);
            this.pnF64.Size = new System.Drawing.Size(145, 95);
            this.pnF64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF64.BackColor = System.Drawing.Color.White;
            //
            // lbF6Total4
            //
            this.lbF6Total4.Name = "lbF6Total4";
            this.lbF6Total4.Text = "";
            this.lbF6Total4.Location = new System.Drawing.Point(0, 50);
            this.lbF6Total4.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Docs4
            //
            this.lbF6Docs4.Name = "lbF6Docs4";
            this.lbF6Docs4.Text = "";
            this.lbF6Docs4.Location = new System.Drawing.Point(0, 28);
            this.lbF6Docs4.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Dia4
            //
            this.lbF6Dia4.Name = "lbF6Dia4";
            this.lbF6Dia4.Text = "";
            this.lbF6Dia4.Location = new System.Drawing.Point(0, 0);
            this.lbF6Dia4.Size = new System.Drawing.Size(143, 24);
            this.lbF6Dia4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF63
            //
            this.pnF63.Name = "pnF63";
            this.pnF63.Location = new System.Drawing.Point(302, 557);
            this.pnF63.Size = new System.Drawing.Size(145, 95);
            this.pnF63.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF63.BackColor = System.Drawing.Color.White;
            //
            // lbF6Total3
            //
            this.lbF6Total3.Name = "lbF6Total3";
            this.lbF6Total3.Text = "";
            this.lbF6Total3.Location = new System.Drawing.Point(0, 50);
            this.lbF6Total3.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Docs3
            //
            this.lbF6Docs3.Name = "lbF6Docs3";
            this.lbF6Docs3.Text = "";
            this.lbF6Docs3.Location = new System.Drawing.Point(0, 28);
            this.lbF6Docs3.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Dia3
            //
            this.lbF6Dia3.Name = "lbF6Dia3";
            this.lbF6Dia3.Text = "";
            this.lbF6Dia3.Location = new System.Drawing.Point(0, 0);
            this.lbF6Dia3.Size = new System.Drawing.Size(143, 24);
            this.lbF6Dia3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF62
            //
            this.pnF62.Name = "pnF62";
            this.pnF62.Location = new System.Drawing.Point(155, 557);
            this.pnF62.Size = new System.Drawing.Size(145, 95);
            this.pnF62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF62.BackColor = System.Drawing.Color.White;
            //
            // lbF6Total2
            //
            this.lbF6Total2.Name = "lbF6Total2";
            this.lbF6Total2.Text = "";
            this.lbF6Total2.Location = new System.Drawing.Point(0, 50);
            this.lbF6Total2.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Docs2
            //
            this.lbF6Docs2.Name = "lbF6Docs2";
            this.lbF6Docs2.Text = "";
            this.lbF6Docs2.Location = new System.Drawing.Point(0, 28);
            this.lbF6Docs2.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Dia2
            //
            this.lbF6Dia2.Name = "lbF6Dia2";
            this.lbF6Dia2.Text = "";
            this.lbF6Dia2.Location = new System.Drawing.Point(0, 0);
            this.lbF6Dia2.Size = new System.Drawing.Size(143, 24);
            this.lbF6Dia2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnF61
            //
            this.pnF61.Name = "pnF61";
            this.pnF61.Location = new System.Drawing.Point(8, 557);
            this.pnF61.Size = new System.Drawing.Size(145, 95);
            this.pnF61.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnF61.BackColor = System.Drawing.Color.White;
            //
            // lbF6Total1
            //
            this.lbF6Total1.Name = "lbF6Total1";
            this.lbF6Total1.Text = "";
            this.lbF6Total1.Location = new System.Drawing.Point(0, 50);
            this.lbF6Total1.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Docs1
            //
            this.lbF6Docs1.Name = "lbF6Docs1";
            this.lbF6Docs1.Text = "";
            this.lbF6Docs1.Location = new System.Drawing.Point(0, 28);
            this.lbF6Docs1.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Dia1
            //
            this.lbF6Dia1.Name = "lbF6Dia1";
            this.lbF6Dia1.Text = "";
            this.lbF6Dia1.Location = new System.Drawing.Point(0, 0);
            this.lbF6Dia1.Size = new System.Drawing.Size(143, 24);
            this.lbF6Dia1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnSabado
            //
            this.pnSabado.Name = "pnSabado";
            this.pnSabado.Location = new System.Drawing.Point(890, 45);
            this.pnSabado.Size = new System.Drawing.Size(145, 24);
            this.pnSabado.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            //
            // lbLunes
            //
            this.lbLunes.Name = "lbLunes";
            this.lbLunes.Text = "Viernes";
            this.lbLunes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbLunes.ForeColor = System.Drawing.Color.White;
            this.lbLunes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnLun
            //
            this.pnLun.Name = "pnLun";
            this.pnLun.Location = new System.Drawing.Point(155, 45);
            this.pnLun.Size = new System.Drawing.Size(145, 24);
            this.pnLun.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            //
            // lbLun
            //
            this.lbLun.Name = "lbLun";
            this.lbLun.Text = "Lunes";
            this.lbLun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbLun.ForeColor = System.Drawing.Color.White;
            this.lbLun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnMar
            //
            this.pnMar.Name = "pnMar";
            this.pnMar.Location = new System.Drawing.Point(302, 45);
            this.pnMar.Size = new System.Drawing.Size(145, 24);
            this.pnMar.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            //
            // lbMar
            //
            this.lbMar.Name = "lbMar";
            this.lbMar.Text = "Martes";
            this.lbMar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMar.ForeColor = System.Drawing.Color.White;
            this.lbMar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnMie
            //
            this.pnMie.Name = "pnMie";
            this.pnMie.Location = new System.Drawing.Point(449, 45);
            this.pnMie.Size = new System.Drawing.Size(145, 24);
            this.pnMie.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            //
            // lbMie
            //
            this.lbMie.Name = "lbMie";
            this.lbMie.Text = "Miércoles";
            this.lbMie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMie.ForeColor = System.Drawing.Color.White;
            this.lbMie.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnJue
            //
            this.pnJue.Name = "pnJue";
            this.pnJue.Location = new System.Drawing.Point(596, 45);
            this.pnJue.Size = new System.Drawing.Size(145, 24);
            this.pnJue.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            //
            // lbJue
            //
            this.lbJue.Name = "lbJue";
            this.lbJue.Text = "Jueves";
            this.lbJue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbJue.ForeColor = System.Drawing.Color.White;
            this.lbJue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnVie
            //
            this.pnVie.Name = "pnVie";
            this.pnVie.Location = new System.Drawing.Point(743, 45);
            this.pnVie.Size = new System.Drawing.Size(145, 24);
            this.pnVie.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            //
            // lbSabado
            //
            this.lbSabado.Name = "lbSabado";
            this.lbSabado.Text = "Sábado";
            this.lbSabado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSabado.ForeColor = System.Drawing.Color.White;
            this.lbSabado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnDom
            //
            this.pnDom.Name = "pnDom";
            this.pnDom.Location = new System.Drawing.Point(8, 45);
            this.pnDom.Size = new System.Drawing.Size(145, 24);
            this.pnDom.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            //
            // lbDom
            //
            this.lbDom.Name = "lbDom";
            this.lbDom.Text = "Domingo";
            this.lbDom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDom.ForeColor = System.Drawing.Color.White;
            this.lbDom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lbMesAnio
            //
            this.lbMesAnio.Name = "lbMesAnio";
            this.lbMesAnio.Text = "";
            this.lbMesAnio.ForeColor = System.Drawing.Color.White;
            this.lbMesAnio.Size = new System.Drawing.Size(200, 26);
            this.lbMesAnio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbMesAnio.Location = new System.Drawing.Point(8, 8);
            //
            // btnBack
            //
            this.btnBack.Name = "btnBack";
            this.btnBack.Text = "<";
            this.btnBack.Size = new System.Drawing.Size(40, 26);
            this.btnBack.Location = new System.Drawing.Point(214, 8);
            //
            // btnForwar
            //
            this.btnForwar.Name = "btnForwar";
            this.btnForwar.Text = ">";
            this.btnForwar.Size = new System.Drawing.Size(40, 26);
            this.btnForwar.Location = new System.Drawing.Point(260, 8);
            //
            // lbTitulo
            //
            this.lbTitulo.Name = "lbTitulo";
            this.lbTitulo.Text = "Calendario de Entregas";
            this.lbTitulo.ForeColor = System.Drawing.Color.White;
            this.lbTitulo.Size = new System.Drawing.Size(200, 26);
            this.lbTitulo.Location = new System.Drawing.Point(306, 8);
            //
            // pnBar
            //
            this.pnBar.Name = "pnBar";
            this.pnBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnBar.Size = new System.Drawing.Size(1035, 40);
            this.pnBar.BackColor = System.Drawing.Color.FromArgb(0, 99, 176);
            //
            // panel5
            //
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(140, 30);
            this.panel5.Location = new System.Drawing.Point(512, 8);
            //
            // lblFiltro
            //
            this.lblFiltro.Name = "lblFiltro";
            this.lblFiltro.Text = "Filtros";
            this.lblFiltro.ForeColor = System.Drawing.Color.White;
            this.lblFiltro.Size = new System.Drawing.Size(70, 22);
            this.lblFiltro.Location = new System.Drawing.Point(8, 8);
            //
            // picFiltro
            //
            this.picFiltro.Name = "picFiltro";
            this.picFiltro.Image = EnvioEstadoCuenta.Properties.Resources.Circle_Block;
            this.picFiltro.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFiltro.Location = new System.Drawing.Point(84, 8);
            this.picFiltro.Size = new System.Drawing.Size(24, 24);
            //
            // panel23
            //
            this.panel23.Name = "panel23";
            this.panel23.Location = new System.Drawing.Point(8, 660);
            this.panel23.Size = new System.Drawing.Size(170, 30);
            //
            // lblUnidades
            //
            this.lblUnidades.Name = "lblUnidades";
            this.lblUnidades.Text = "Mostrar unidades";
            this.lblUnidades.Location = new System.Drawing.Point(8, 8);
            this.lblUnidades.Size = new System.Drawing.Size(110, 20);
            //
            // cbxcUnidades
            //
            this.cbxcUnidades.Name = "cbxcUnidades";
            this.cbxcUnidades.Text = "";
            this.cbxcUnidades.Size = new System.Drawing.Size(20, 20);
            this.cbxcUnidades.Location = new System.Drawing.Point(124, 8);
            //
            // panel11
            //
            this.panel11.Name = "panel11";
            this.panel11.Location = new System.Drawing.Point(184, 660);
            this.panel11.Size = new System.Drawing.Size(70, 30);
            //
            // label13
            //
            this.label13.Name = "label13";
            this.label13.Text = "Estatus";
            this.label13.Size = new System.Drawing.Size(60, 20);
            this.label13.Location = new System.Drawing.Point(8, 8);
            //
            // panel3
            //
            this.panel3.Name = "panel3";
            this.panel3.Location = new System.Drawing.Point(260, 660);
            this.panel3.Size = new System.Drawing.Size(200, 30);
            //
            // cmbEstatus
            //
            this.cmbEstatus.Name = "cmbEstatus";
            this.cmbEstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEstatus.Location = new System.Drawing.Point(8, 8);
            this.cmbEstatus.Size = new System.Drawing.Size(180, 21);
            //
            // lbF1Unidad1
            //
            this.lbF1Unidad1.Name = "lbF1Unidad1";
            this.lbF1Unidad1.Text = "";
            this.lbF1Unidad1.Location = new System.Drawing.Point(0, 72);
            this.lbF1Unidad1.Size = new System.Drawing.Size(143, 22);
            //
            // lblF1Unidad2
            //
            this.lblF1Unidad2.Name = "lblF1Unidad2";
            this.lblF1Unidad2.Text = "";
            this.lblF1Unidad2.Location = new System.Drawing.Point(0, 72);
            this.lblF1Unidad2.Size = new System.Drawing.Size(143, 22);
            //
            // lblF1Unidad3
            //
            this.lblF1Unidad3.Name = "lblF1Unidad3";
            this.lblF1Unidad3.Text = "";
            this.lblF1Unidad3.Location = new System.Drawing.Point(0, 72);
            this.lblF1Unidad3.Size = new System.Drawing.Size(143, 22);
            //
            // lblF1Unidad4
            //
            this.lblF1Unidad4.Name = "lblF1Unidad4";
            this.lblF1Unidad4.Text = "";
            this.lblF1Unidad4.Location = new System.Drawing.Point(0, 72);
            this.lblF1Unidad4.Size = new System.Drawing.Size(143, 22);
            //
            // lblF1Unidad5
            //
            this.lblF1Unidad5.Name = "lblF1Unidad5";
            this.lblF1Unidad5.Text = "";
            this.lblF1Unidad5.Location = new System.Drawing.Point(0, 72);
            this.lblF1Unidad5.Size = new System.Drawing.Size(143, 22);
            //
            // lblF1Unidad6
            //
            this.lblF1Unidad6.Name = "lblF1Unidad6";
            this.lblF1Unidad6.Text = "";
            this.lblF1Unidad6.Location = new System.Drawing.Point(0, 72);
            this.lblF1Unidad6.Size = new System.Drawing.Size(143, 22);
            //
            // lbF1Unidad7
            //
            this.lbF1Unidad7.Name = "lbF1Unidad7";
            this.lbF1Unidad7.Text = "";
            this.lbF1Unidad7.Location = new System.Drawing.Point(0, 72);
            this.lbF1Unidad7.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Unidad1
            //
            this.lbF2Unidad1.Name = "lbF2Unidad1";
            this.lbF2Unidad1.Text = "";
            this.lbF2Unidad1.Location = new System.Drawing.Point(0, 72);
            this.lbF2Unidad1.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Unidad3
            //
            this.lbF2Unidad3.Name = "lbF2Unidad3";
            this.lbF2Unidad3.Text = "";
            this.lbF2Unidad3.Location = new System.Drawing.Point(0, 72);
            this.lbF2Unidad3.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Unidad2
            //
            this.lbF2Unidad2.Name = "lbF2Unidad2";
            this.lbF2Unidad2.Text = "";
            this.lbF2Unidad2.Location = new System.Drawing.Point(0, 72);
            this.lbF2Unidad2.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Unidad4
            //
            this.lbF2Unidad4.Name = "lbF2Unidad4";
            this.lbF2Unidad4.Text = "";
            this.lbF2Unidad4.Location = new System.Drawing.Point(0, 72);
            this.lbF2Unidad4.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Unidad6
            //
            this.lbF2Unidad6.Name = "lbF2Unidad6";
            this.lbF2Unidad6.Text = "";
            this.lbF2Unidad6.Location = new System.Drawing.Point(0, 72);
            this.lbF2Unidad6.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Unidad5
            //
            this.lbF2Unidad5.Name = "lbF2Unidad5";
            this.lbF2Unidad5.Text = "";
            this.lbF2Unidad5.Location = new System.Drawing.Point(0, 72);
            this.lbF2Unidad5.Size = new System.Drawing.Size(143, 22);
            //
            // lbF2Unidad7
            //
            this.lbF2Unidad7.Name = "lbF2Unidad7";
            this.lbF2Unidad7.Text = "";
            this.lbF2Unidad7.Location = new System.Drawing.Point(0, 72);
            this.lbF2Unidad7.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Unidad7
            //
            this.lbF3Unidad7.Name = "lbF3Unidad7";
            this.lbF3Unidad7.Text = "";
            this.lbF3Unidad7.Location = new System.Drawing.Point(0, 72);
            this.lbF3Unidad7.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Unidad6
            //
            this.lbF3Unidad6.Name = "lbF3Unidad6";
            this.lbF3Unidad6.Text = "";
            this.lbF3Unidad6.Location = new System.Drawing.Point(0, 72);
            this.lbF3Unidad6.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Unidad5
            //
            this.lbF3Unidad5.Name = "lbF3Unidad5";
            this.lbF3Unidad5.Text = "";
            this.lbF3Unidad5.Location = new System.Drawing.Point(0, 72);
            this.lbF3Unidad5.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Unidad4
            //
            this.lbF3Unidad4.Name = "lbF3Unidad4";
            this.lbF3Unidad4.Text = "";
            this.lbF3Unidad4.Location = new System.Drawing.Point(0, 72);
            this.lbF3Unidad4.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Unidad3
            //
            this.lbF3Unidad3.Name = "lbF3Unidad3";
            this.lbF3Unidad3.Text = "";
            this.lbF3Unidad3.Location = new System.Drawing.Point(0, 72);
            this.lbF3Unidad3.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Unidad2
            //
            this.lbF3Unidad2.Name = "lbF3Unidad2";
            this.lbF3Unidad2.Text = "";
            this.lbF3Unidad2.Location = new System.Drawing.Point(0, 72);
            this.lbF3Unidad2.Size = new System.Drawing.Size(143, 22);
            //
            // lbF3Unidad1
            //
            this.lbF3Unidad1.Name = "lbF3Unidad1";
            this.lbF3Unidad1.Text = "";
            this.lbF3Unidad1.Location = new System.Drawing.Point(0, 72);
            this.lbF3Unidad1.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Unidad7
            //
            this.lbF4Unidad7.Name = "lbF4Unidad7";
            this.lbF4Unidad7.Text = "";
            this.lbF4Unidad7.Location = new System.Drawing.Point(0, 72);
            this.lbF4Unidad7.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Unidad6
            //
            this.lbF4Unidad6.Name = "lbF4Unidad6";
            this.lbF4Unidad6.Text = "";
            this.lbF4Unidad6.Location = new System.Drawing.Point(0, 72);
            this.lbF4Unidad6.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Unidad5
            //
            this.lbF4Unidad5.Name = "lbF4Unidad5";
            this.lbF4Unidad5.Text = "";
            this.lbF4Unidad5.Location = new System.Drawing.Point(0, 72);
            this.lbF4Unidad5.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Unidad4
            //
            this.lbF4Unidad4.Name = "lbF4Unidad4";
            this.lbF4Unidad4.Text = "";
            this.lbF4Unidad4.Location = new System.Drawing.Point(0, 72);
            this.lbF4Unidad4.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Unidad3
            //
            this.lbF4Unidad3.Name = "lbF4Unidad3";
            this.lbF4Unidad3.Text = "";
            this.lbF4Unidad3.Location = new System.Drawing.Point(0, 72);
            this.lbF4Unidad3.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Unidad2
            //
            this.lbF4Unidad2.Name = "lbF4Unidad2";
            this.lbF4Unidad2.Text = "";
            this.lbF4Unidad2.Location = new System.Drawing.Point(0, 72);
            this.lbF4Unidad2.Size = new System.Drawing.Size(143, 22);
            //
            // lbF4Unidad1
            //
            this.lbF4Unidad1.Name = "lbF4Unidad1";
            this.lbF4Unidad1.Text = "";
            this.lbF4Unidad1.Location = new System.Drawing.Point(0, 72);
            this.lbF4Unidad1.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Unidad7
            //
            this.lbF5Unidad7.Name = "lbF5Unidad7";
            this.lbF5Unidad7.Text = "";
            this.lbF5Unidad7.Location = new System.Drawing.Point(0, 72);
            this.lbF5Unidad7.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Unidad6
            //
            this.lbF5Unidad6.Name = "lbF5Unidad6";
            this.lbF5Unidad6.Text = "";
            this.lbF5Unidad6.Location = new System.Drawing.Point(0, 72);
            this.lbF5Unidad6.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Unidad5
            //
            this.lbF5Unidad5.Name = "lbF5Unidad5";
            this.lbF5Unidad5.Text = "";
            this.lbF5Unidad5.Location = new System.Drawing.Point(0, 72);
            this.lbF5Unidad5.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Unidad4
            //
            this.lbF5Unidad4.Name = "lbF5Unidad4";
            this.lbF5Unidad4.Text = "";
            this.lbF5Unidad4.Location = new System.Drawing.Point(0, 72);
            this.lbF5Unidad4.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Unidad3
            //
            this.lbF5Unidad3.Name = "lbF5Unidad3";
            this.lbF5Unidad3.Text = "";
            this.lbF5Unidad3.Location = new System.Drawing.Point(0, 72);
            this.lbF5Unidad3.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Unidad2
            //
            this.lbF5Unidad2.Name = "lbF5Unidad2";
            this.lbF5Unidad2.Text = "";
            this.lbF5Unidad2.Location = new System.Drawing.Point(0, 72);
            this.lbF5Unidad2.Size = new System.Drawing.Size(143, 22);
            //
            // lbF5Unidad1
            //
            this.lbF5Unidad1.Name = "lbF5Unidad1";
            this.lbF5Unidad1.Text = "";
            this.lbF5Unidad1.Location = new System.Drawing.Point(0, 72);
            this.lbF5Unidad1.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Unidad7
            //
            this.lbF6Unidad7.Name = "lbF6Unidad7";
            this.lbF6Unidad7.Text = "";
            this.lbF6Unidad7.Location = new System.Drawing.Point(0, 72);
            this.lbF6Unidad7.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Unidad6
            //
            this.lbF6Unidad6.Name = "lbF6Unidad6";
            this.lbF6Unidad6.Text = "";
            this.lbF6Unidad6.Location = new System.Drawing.Point(0, 72);
            this.lbF6Unidad6.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Unidad5
            //
            this.lbF6Unidad5.Name = "lbF6Unidad5";
            this.lbF6Unidad5.Text = "";
            this.lbF6Unidad5.Location = new System.Drawing.Point(0, 72);
            this.lbF6Unidad5.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Unidad4
            //
            this.lbF6Unidad4.Name = "lbF6Unidad4";
            this.lbF6Unidad4.Text = "";
            this.lbF6Unidad4.Location = new System.Drawing.Point(0, 72);
            this.lbF6Unidad4.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Unidad3
            //
            this.lbF6Unidad3.Name = "lbF6Unidad3";
            this.lbF6Unidad3.Text = "";
            this.lbF6Unidad3.Location = new System.Drawing.Point(0, 72);
            this.lbF6Unidad3.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Unidad2
            //
            this.lbF6Unidad2.Name = "lbF6Unidad2";
            this.lbF6Unidad2.Text = "";
            this.lbF6Unidad2.Location = new System.Drawing.Point(0, 72);
            this.lbF6Unidad2.Size = new System.Drawing.Size(143, 22);
            //
            // lbF6Unidad1
            //
            this.lbF6Unidad1.Name = "lbF6Unidad1";
            this.lbF6Unidad1.Text = "";
            this.lbF6Unidad1.Location = new System.Drawing.Point(0, 72);
            this.lbF6Unidad1.Size = new System.Drawing.Size(143, 22);
            this.pnF11.Controls.Add(this.lbF1Unidad1);
            this.pnF11.Controls.Add(this.lbF1Total1);
            this.pnF11.Controls.Add(this.lbF1Docs1);
            this.pnF11.Controls.Add(this.lbF1Dia1);
            this.pnF12.Controls.Add(this.lblF1Unidad2);
            this.pnF12.Controls.Add(this.lbF1Total2);
            this.pnF12.Controls.Add(this.lbF1Docs2);
            this.pnF12.Controls.Add(this.lbF1Dia2);
            this.pnF13.Controls.Add(this.lblF1Unidad3);
            this.pnF13.Controls.Add(this.lbF1Total3);
            this.pnF13.Controls.Add(this.lbF1Docs3);
            this.pnF13.Controls.Add(this.lbF1Dia3);
            this.pnF14.Controls.Add(this.lblF1Unidad4);
            this.pnF14.Controls.Add(this.lbF1Total4);
            this.pnF14.Controls.Add(this.lbF1Docs4);
            this.pnF14.Controls.Add(this.lbF1Dia4);
            this.pnF17.Controls.Add(this.lbF1Unidad7);
            this.pnF17.Controls.Add(this.lbF1Total7);
            this.pnF17.Controls.Add(this.lbF1Docs7);
            this.pnF17.Controls.Add(this.lbF1Dia7);
            this.pnF16.Controls.Add(this.lblF1Unidad6);
            this.pnF16.Controls.Add(this.lbF1Total6);
            this.pnF16.Controls.Add(this.lbF1Docs6);
            this.pnF16.Controls.Add(this.lbF1Dia6);
            this.pnF15.Controls.Add(this.lblF1Unidad5);
            this.pnF15.Controls.Add(this.lbF1Total5);
            this.pnF15.Controls.Add(this.lbF1Docs5);
            this.pnF15.Controls.Add(this.lbF1Dia5);
            this.pnF27.Controls.Add(this.lbF2Unidad7);
            this.pnF27.Controls.Add(this.lbF2Total7);
            this.pnF27.Controls.Add(this.lbF2Docs7);
            this.pnF27.Controls.Add(this.lbF2Dia7);
            this.pnF26.Controls.Add(this.lbF2Unidad6);
            this.pnF26.Controls.Add(this.lbF2Total6);
            this.pnF26.Controls.Add(this.lbF2Docs6);
            this.pnF26.Controls.Add(this.lbF2Dia6);
            this.pnF25.Controls.Add(this.lbF2Unidad5);
            this.pnF25.Controls.Add(this.lbF2Total5);
            this.pnF25.Controls.Add(this.lbF2Docs5);
            this.pnF25.Controls.Add(this.lbF2Dia5);
            this.pnF24.Controls.Add(this.lbF2Unidad4);
            this.pnF24.Controls.Add(this.lbF2Total4);
            this.pnF24.Controls.Add(this.lbF2Docs4);
            this.pnF24.Controls.Add(this.lbF2Dia4);
            this.pnF23.Controls.Add(this.lbF2Unidad3);
            this.pnF23.Controls.Add(this.lbF2Total3);
            this.pnF23.Controls.Add(this.lbF2Docs3);
            this.pnF23.Controls.Add(this.lbF2Dia3);
            this.pnF22.Controls.Add(this.lbF2Unidad2);
            this.pnF22.Controls.Add(this.lbF2Total2);
            this.pnF22.Controls.Add(this.lbF2Docs2);
            this.pnF22.Controls.Add(this.lbF2Dia2);
            this.pnF21.Controls.Add(this.lbF2Unidad1);
            this.pnF21.Controls.Add(this.lbF2Total1);
            this.pnF21.Controls.Add(this.lbF2Docs1);
            this.pnF21.Controls.Add(this.lbF2Dia1);
            this.pnF37.Controls.Add(this.lbF3Unidad7);
            this.pnF37.Controls.Add(this.lbF3Total7);
            this.pnF37.Controls.Add(this.lbF3Docs7);
            this.pnF37.Controls.Add(this.lbF3Dia7);
            this.pnF36.Controls.Add(this.lbF3Unidad6);
            this.pnF36.Controls.Add(this.lbF3Total6);
            this.pnF36.Controls.Add(this.lbF3Docs6);
            this.pnF36.Controls.Add(this.lbF3Dia6);
            this.pnF35.Controls.Add(this.lbF3Unidad5);
            this.pnF35.Controls.Add(this.lbF3Total5);
            this.pnF35.Controls.Add(this.lbF3Docs5);
            this.pnF35.Controls.Add(this.lbF3Dia5);
            this.pnF34.Controls.Add(this.lbF3Unidad4);
            this.pnF34.Controls.Add(this.lbF3Total4);
            this.pnF34.Controls.Add(this.lbF3Docs4);
            this.pnF34.Controls.Add(this.lbF3Dia4);
            this.pnF33.Controls.Add(this.lbF3Unidad3);
            this.pnF33.Controls.Add(this.lbF3Total3);
            this.pnF33.Controls.Add(this.lbF3Docs3);
            this.pnF33.Controls.Add(this.lbF3Dia3);
            this.pnF32.Controls.Add(this.lbF3Unidad2);
            this.pnF32.Controls.Add(this.lbF3Total2);
            this.pnF32.Controls.Add(this.lbF3Docs2);
            this.pnF32.Controls.Add(this.lbF3Dia2);
            this.pnF31.Controls.Add(this.lbF3Unidad1);
            this.pnF31.Controls.Add(this.lbF3Total1);
            this.pnF31.Controls.Add(this.lbF3Docs1);
            this.pnF31.Controls.Add(this.lbF3Dia1);
            this.pnF47.Controls.Add(this.lbF4Unidad7);
            this.pnF47.Controls.Add(this.lbF4Total7);
            this.pnF47.Controls.Add(this.lbF4Docs7);
            this.pnF47.Controls.Add(this.lbF4Dia7);
            this.pnF46.Controls.Add(this.lbF4Unidad6);
            this.pnF46.Controls.Add(this.lbF4Total6);
            this.pnF46.Controls.Add(this.lbF4Docs6);
            this.pnF46.Controls.Add(this.lbF4Dia6);
            this.pnF45.Controls.Add(this.lbF4Unidad5);
            this.pnF45.Controls.Add(this.lbF4Total5);
            this.pnF45.Controls.Add(this.lbF4Docs5);
            this.pnF45.Controls.Add(this.lbF4Dia5);
            this.pnF44.Controls.Add(this.lbF4Unidad4);
            this.pnF44.Controls.Add(this.lbF4Total4);
            this.pnF44.Controls.Add(this.lbF4Docs4);
            this.pnF44.Controls.Add(this.lbF4Dia4);
            this.pnF43.Controls.Add(this.lbF4Unidad3);
            this.pnF43.Controls.Add(this.lbF4Total3);
            this.pnF43.Controls.Add(this.lbF4Docs3);
            this.pnF43.Controls.Add(this.lbF4Dia3);
            this.pnF42.Controls.Add(this.lbF4Unidad2);
            this.pnF42.Controls.Add(this.lbF4Total2);
            this.pnF42.Controls.Add(this.lbF4Docs2);
            this.pnF42.Controls.Add(this.lbF4Dia2);
            this.pnF41.Controls.Add(this.lbF4Unidad1);
            this.pnF41.Controls.Add(this.lbF4Total1);
            this.pnF41.Controls.Add(this.lbF4Docs1);
            this.pnF41.Controls.Add(this.lbF4Dia1);
            this.pnF57.Controls.Add(this.lbF5Unidad7);
            this.pnF57.Controls.Add(this.lbF5Total7);
            this.pnF57.Controls.Add(this.lbF5Docs7);
            this.pnF57.Controls.Add(this.lbF5Dia7);
            this.pnF56.Controls.Add(this.lbF5Unidad6);
            this.pnF56.Controls.Add(this.lbF5Total6);
            this.pnF56.Controls.Add(this.lbF5Docs6);
            this.pnF56.Controls.Add(this.lbF5Dia6);
            this.pnF55.Controls.Add(this.lbF5Unidad5);
            this.pnF55.Controls.Add(this.lbF5Total5);
            this.pnF55.Controls.Add(this.lbF5Docs5);
            this.pnF55.Controls.Add(this.lbF5Dia5);
            this.pnF54.Controls.Add(this.lbF5Unidad4);
            this.pnF54.Controls.Add(this.lbF5Total4);
            this.pnF54.Controls.Add(this.lbF5Docs4);
            this.pnF54.Controls.Add(this.lbF5Dia4);
            this.pnF53.Controls.Add(this.lbF5Unidad3);
            this.pnF53.Controls.Add(this.lbF5Total3);
            this.pnF53.Controls.Add(this.lbF5Docs3);
            this.pnF53.Controls.Add(this.lbF5Dia3);
            this.pnF52.Controls.Add(this.lbF5Unidad2);
            this.pnF52.Controls.Add(this.lbF5Total2);
            this.pnF52.Controls.Add(this.lbF5Docs2);
            this.pnF52.Controls.Add(this.lbF5Dia2);
            this.pnF51.Controls.Add(this.lbF5Unidad1);
            this.pnF51.Controls.Add(this.lbF5Total1);
            this.pnF51.Controls.Add(this.lbF5Docs1);
            this.pnF51.Controls.Add(this.lbF5Dia1);
            this.pnF67.Controls.Add(this.lbF6Unidad7);
            this.pnF67.Controls.Add(this.lbF6Total7);
            this.pnF67.Controls.Add(this.lbF6Docs7);
            this.pnF67.Controls.Add(this.lbF6Dia7);
            this.pnF66.Controls.Add(this.lbF6Unidad6);
            this.pnF66.Controls.Add(this.lbF6Total6);
            this.pnF66.Controls.Add(this.lbF6Docs6);
            this.pnF66.Controls.Add(this.lbF6Dia6);
            this.pnF65.Controls.Add(this.lbF6Unidad5);
            this.pnF65.Controls.Add(this.lbF6Total5);
            this.pnF65.Controls.Add(this.lbF6Docs5);
            this.pnF65.Controls.Add(this.lbF6Dia5);
            this.pnF64.Controls.Add(this.lbF6Unidad4);
            this.pnF64.Controls.Add(this.lbF6Total4);
            this.pnF64.Controls.Add(this.lbF6Docs4);
            this.pnF64.Controls.Add(this.lbF6Dia4);
            this.pnF63.Controls.Add(this.lbF6Unidad3);
            this.pnF63.Controls.Add(this.lbF6Total3);
            this.pnF63.Controls.Add(this.lbF6Docs3);
            this.pnF63.Controls.Add(this.lbF6Dia3);
            this.pnF62.Controls.Add(this.lbF6Unidad2);
            this.pnF62.Controls.Add(this.lbF6Total2);
            this.pnF62.Controls.Add(this.lbF6Docs2);
            this.pnF62.Controls.Add(this.lbF6Dia2);
            this.pnF61.Controls.Add(this.lbF6Unidad1);
            this.pnF61.Controls.Add(this.lbF6Total1);
            this.pnF61.Controls.Add(this.lbF6Docs1);
            this.pnF61.Controls.Add(this.lbF6Dia1);
            this.pnVie.Controls.Add(this.lbLunes);
            this.pnLun.Controls.Add(this.lbLun);
            this.pnMar.Controls.Add(this.lbMar);
            this.pnMie.Controls.Add(this.lbMie);
            this.pnJue.Controls.Add(this.lbJue);
            this.pnSabado.Controls.Add(this.lbSabado);
            this.pnDom.Controls.Add(this.lbDom);
            this.pnBar.Controls.Add(this.lbMesAnio);
            this.pnBar.Controls.Add(this.btnBack);
            this.pnBar.Controls.Add(this.btnForwar);
            this.pnBar.Controls.Add(this.lbTitulo);
            this.pnBar.Controls.Add(this.panel5);
            this.panel5.Controls.Add(this.lblFiltro);
            this.panel5.Controls.Add(this.picFiltro);
            this.panel23.Controls.Add(this.lblUnidades);
            this.panel23.Controls.Add(this.cbxcUnidades);
            this.panel11.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.cmbEstatus);
            this.ClientSize = new System.Drawing.Size(1035, 656);
            this.Text = "Calendario";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Controls.Add(this.pnF11);
            this.Controls.Add(this.pnF12);
            this.Controls.Add(this.pnF13);
            this.Controls.Add(this.pnF14);
            this.Controls.Add(this.pnF17);
            this.Controls.Add(this.pnF16);
            this.Controls.Add(this.pnF15);
            this.Controls.Add(this.pnF27);
            this.Controls.Add(this.pnF26);
            this.Controls.Add(this.pnF25);
            this.Controls.Add(this.pnF24);
            this.Controls.Add(this.pnF23);
            this.Controls.Add(this.pnF22);
            this.Controls.Add(this.pnF21);
            this.Controls.Add(this.pnF37);
            this.Controls.Add(this.pnF36);
            this.Controls.Add(this.pnF35);
            this.Controls.Add(this.pnF34);
            this.Controls.Add(this.pnF33);
            this.Controls.Add(this.pnF32);
            this.Controls.Add(this.pnF31);
            this.Controls.Add(this.pnF47);
            this.Controls.Add(this.pnF46);
            this.Controls.Add(this.pnF45);
            this.Controls.Add(this.pnF44);
            this.Controls.Add(this.pnF43);
            this.Controls.Add(this.pnF42);
            this.Controls.Add(this.pnF41);
            this.Controls.Add(this.pnF57);
            this.Controls.Add(this.pnF56);
            this.Controls.Add(this.pnF55);
            this.Controls.Add(this.pnF54);
            this.Controls.Add(this.pnF53);
            this.Controls.Add(this.pnF52);
            this.Controls.Add(this.pnF51);
            this.Controls.Add(this.pnF67);
            this.Controls.Add(this.pnF66);
            this.Controls.Add(this.pnF65);
            this.Controls.Add(this.pnF64);
            this.Controls.Add(this.pnF63);
            this.Controls.Add(this.pnF62);
            this.Controls.Add(this.pnF61);
            this.Controls.Add(this.pnSabado);
            this.Controls.Add(this.pnLun);
            this.Controls.Add(this.pnMar);
            this.Controls.Add(this.pnMie);
            this.Controls.Add(this.pnJue);
            this.Controls.Add(this.pnVie);
            this.Controls.Add(this.pnDom);
            this.Controls.Add(this.pnBar);
            this.Controls.Add(this.panel23);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.panel3);
            this.Load += new System.EventHandler(this.frmCalendario_Load);
            this.btnForwar.Click += new System.EventHandler(this.btnForwar_Click);
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            this.lblFiltro.Click += new System.EventHandler(this.MostrarFiltro);
            this.picFiltro.Click += new System.EventHandler(this.MostrarFiltro);
            this.cbxcUnidades.CheckedChanged += new System.EventHandler(this.cbxcUnidades_CheckedChanged);
            this.cmbEstatus.SelectionChangeCommitted += new System.EventHandler(this.cmbEstatus_SelectionChangeCommitted);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
