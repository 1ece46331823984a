using EnvioEstadoCuenta.Clases;
using EnvioEstadoCuenta.Modelos;
using System;
using sku_6;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using EnvioEstadoCuenta.ConfigGlobal;

namespace EnvioEstadoCuenta
{
    public partial class frmCalendario : Form
    {
        /// <summary>
        /// Data access object used by both GetValues and GetEstatus; sEmpresa is passed to both
        /// queries and to the details form, while sNomEmpresa is only forwarded to the details
        /// form.
        /// </summary>
        ClsDatos datos = new ClsDatos();
        string sEmpresa = "";
        string sNomEmpresa = "";
        /// <summary>
        /// Displayed year and month start at the current month and change only through the
        /// navigation buttons, which keep mes within 1–12 by carrying into anio.
        /// </summary>
        int anio = DateTime.Now.Year;
        int mes = DateTime.Now.Month;
        /// <summary>
        /// Tracks whether the filter area is expanded; MostrarFiltro flips it on each call.
        /// </summary>
        bool filtro = false;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each day cell is a panel named pnF{row}{column}, with rows 1–6 and columns 1–7.
        /// GetValues and MostrarUnidades find it by that name among the form's direct controls,
        /// then read its labels by child index: 0 units, 1 average, 2 document total, 3 day number.
        /// Renaming a panel or reordering its children breaks both methods.
        /// </summary>
        private Panel pnF11;
        private Label lbF1Total1;
        private Label lbF1Docs1;
        private Label lbF1Dia1;
        private Panel pnF12;
        private Label lbF1Total2;
        private Label lbF1Docs2;
        private Label lbF1Dia2;
        private Panel pnF13;
        private Label lbF1Total3;
        private Label lbF1Docs3;
        private Label lbF1Dia3;
        private Panel pnF14;
        private Label lbF1Total4;
        private Label lbF1Docs4;
        private Label lbF1Dia4;
        private Panel pnF17;
        private Label lbF1Total7;
        private Label lbF1Docs7;
        private Label lbF1Dia7;
        private Panel pnF16;
        private Label lbF1Total6;
        private Label lbF1Docs6;
        private Label lbF1Dia6;
        private Panel pnF15;
        private Label lbF1Total5;
        private Label lbF1Docs5;
        private Label lbF1Dia5;
        private Panel pnF27;
        private Label lbF2Total7;
        private Label lbF2Docs7;
        private Label lbF2Dia7;
        private Panel pnF26;
        private Label lbF2Total6;
        private Label lbF2Docs6;
        private Label lbF2Dia6;
        private Panel pnF25;
        private Label lbF2Total5;
        private Label lbF2Docs5;
        private Label lbF2Dia5;
        private Panel pnF24;
        private Label lbF2Total4;
        private Label lbF2Docs4;
        private Label lbF2Dia4;
        private Panel pnF23;
        private Label lbF2Total3;
        private Label lbF2Docs3;
        private Label lbF2Dia3;
        private Panel pnF22;
        private Label lbF2Total2;
        private Label lbF2Docs2;
        private Label lbF2Dia2;
        private Panel pnF21;
        private Label lbF2Total1;
        private Label lbF2Docs1;
        private Label lbF2Dia1;
        private Panel pnF37;
        private Label lbF3Total7;
        private Label lbF3Docs7;
        private Label lbF3Dia7;
        private Panel pnF36;
        private Label lbF3Total6;
        private Label lbF3Docs6;
        private Label lbF3Dia6;
        private Panel pnF35;
        private Label lbF3Total5;
        private Label lbF3Docs5;
        private Label lbF3Dia5;
        private Panel pnF34;
        private Label lbF3Total4;
        private Label lbF3Docs4;
        private Label lbF3Dia4;
        private Panel pnF33;
        private Label lbF3Total3;
        private Label lbF3Docs3;
        private Label lbF3Dia3;
        private Panel pnF32;
        private Label lbF3Total2;
        private Label lbF3Docs2;
        private Label lbF3Dia2;
        private Panel pnF31;
        private Label lbF3Total1;
        private Label lbF3Docs1;
        private Label lbF3Dia1;
        private Panel pnF47;
        private Label lbF4Total7;
        private Label lbF4Docs7;
        private Label lbF4Dia7;
        private Panel pnF46;
        private Label lbF4Total6;
        private Label lbF4Docs6;
        private Label lbF4Dia6;
        private Panel pnF45;
        private Label lbF4Total5;
        private Label lbF4Docs5;
        private Label lbF4Dia5;
        private Panel pnF44;
        private Label lbF4Total4;
        private Label lbF4Docs4;
        private Label lbF4Dia4;
        private Panel pnF43;
        private Label lbF4Total3;
        private Label lbF4Docs3;
        private Label lbF4Dia3;
        private Panel pnF42;
        private Label lbF4Total2;
        private Label lbF4Docs2;
        private Label lbF4Dia2;
        private Panel pnF41;
        private Label lbF4Total1;
        private Label lbF4Docs1;
        private Label lbF4Dia1;
        private Panel pnF57;
        private Label lbF5Total7;
        private Label lbF5Docs7;
        private Label lbF5Dia7;
        private Panel pnF56;
        private Label lbF5Total6;
        private Label lbF5Docs6;
        private Label lbF5Dia6;
        private Panel pnF55;
        private Label lbF5Total5;
        private Label lbF5Docs5;
        private Label lbF5Dia5;
        private Panel pnF54;
        private Label lbF5Total4;
        private Label lbF5Docs4;
        private Label lbF5Dia4;
        private Panel pnF53;
        private Label lbF5Total3;
        private Label lbF5Docs3;
        private Label lbF5Dia3;
        private Panel pnF52;
        private Label lbF5Total2;
        private Label lbF5Docs2;
        private Label lbF5Dia2;
        private Panel pnF51;
        private Label lbF5Total1;
        private Label lbF5Docs1;
        private Label lbF5Dia1;
        private Panel pnF67;
        private Label lbF6Total7;
        private Label lbF6Docs7;
        private Label lbF6Dia7;
        private Panel pnF66;
        private Label lbF6Total6;
        private Label lbF6Docs6;
        private Label lbF6Dia6;
        private Panel pnF65;
        private Label lbF6Total5;
        private Label lbF6Docs5;
        private Label lbF6Dia5;
        private Panel pnF64;
        private Label lbF6Total4;
        private Label lbF6Docs4;
        private Label lbF6Dia4;
        private Panel pnF63;
        private Label lbF6Total3;
        private Label lbF6Docs3;
        private Label lbF6Dia3;
        private Panel pnF62;
        private Label lbF6Total2;
        private Label lbF6Docs2;
        private Label lbF6Dia2;
        private Panel pnF61;
        private Label lbF6Total1;
        private Label lbF6Docs1;
        private Label lbF6Dia1;
        private Panel pnSabado;
        private Label lbLunes;
        private Panel pnLun;
        private Label lbLun;
        private Panel pnMar;
        private Label lbMar;
        private Panel pnMie;
        private Label lbMie;
        private Panel pnJue;
        private Label lbJue;
        private Panel pnVie;
        private Label lbSabado;
        private Panel pnDom;
        private Label lbDom;
        private Label lbMesAnio;
        private Button btnBack;
        private Button btnForwar;
        private Label lbTitulo;
        private Panel pnBar;
        private Panel panel5;
        private Label lblFiltro;
        private PictureBox picFiltro;
        private Panel panel23;
        private Label lblUnidades;
        private CheckBox cbxcUnidades;
        private Panel panel11;
        private Label label13;
        private Panel panel3;
        private ComboBox cmbEstatus;
        private Label lbF1Unidad1;
        private Label lblF1Unidad2;
        private Label lblF1Unidad3;
        private Label lblF1Unidad4;
        private Label lblF1Unidad5;
        private Label lblF1Unidad6;
        private Label lbF1Unidad7;
        private Label lbF2Unidad1;
        private Label lbF2Unidad3;
        private Label lbF2Unidad2;
        private Label lbF2Unidad4;
        private Label lbF2Unidad6;
        private Label lbF2Unidad5;
        private Label lbF2Unidad7;
        private Label lbF3Unidad7;
        private Label lbF3Unidad6;
        private Label lbF3Unidad5;
        private Label lbF3Unidad4;
        private Label lbF3Unidad3;
        private Label lbF3Unidad2;
        private Label lbF3Unidad1;
        private Label lbF4Unidad7;
        private Label lbF4Unidad6;
        private Label lbF4Unidad5;
        private Label lbF4Unidad4;
        private Label lbF4Unidad3;
        private Label lbF4Unidad2;
        private Label lbF4Unidad1;
        private Label lbF5Unidad7;
        private Label lbF5Unidad6;
        private Label lbF5Unidad5;
        private Label lbF5Unidad4;
        private Label lbF5Unidad3;
        private Label lbF5Unidad2;
        private Label lbF5Unidad1;
        private Label lbF6Unidad7;
        private Label lbF6Unidad6;
        private Label lbF6Unidad5;
        private Label lbF6Unidad4;
        private Label lbF6Unidad3;
        private Label lbF6Unidad2;
        private Label lbF6Unidad1;
        /// <summary>
        /// The icon is taken from element 0 of the list returned by acceso, so that call must
        /// return at least one entry, or indexing the list throws.
        /// </summary>
        public frmCalendario(string empresa, string NomEmpresa)
        {
            sEmpresa = empresa; sNomEmpresa = NomEmpresa;
            InitializeComponent();
            ControlCompilado c = new ControlCompilado();
            List<InformacionControlLogin> inf = new List<InformacionControlLogin>();
            inf = c.acceso();
            this.Icon = inf[0].icomodulo;
        }

        private void frmCalendario_Load(object sender, EventArgs e)
        {
            // GetEstatus must run first: GetValues converts cmbEstatus.SelectedValue to an int,
            // and that value exists only once the combo is bound and set to -1.
            GetEstatus();
            GetValues();
        }
        /// <summary>
        /// Rebuilds the whole grid for anio and mes in two passes. The first pass computes 42
        /// consecutive dates starting on the Sunday on or before the 1st and attaches the fetched
        /// counts to each. The second pass pushes every day into its panel's labels. Each call
        /// rewrites all text, colors, visibility and double-click wiring, so it can be rerun on
        /// every navigation or filter change.
        /// </summary>
        public void GetValues()
        {
            List<MCalendario> LMCalendarios = new List<MCalendario>();
            List<DiaModel> LDias = new List<DiaModel>();
            int currentDays = DateTime.DaysInMonth(anio, mes);
            // Both bounds are built as year-month-day text and parsed, giving midnight values that
            // bracket the month so later comparisons can tell month cells from padding cells.
            DateTime firstDayMonth = Convert.ToDateTime(string.Format("{0}-{1:D2}-01", anio, mes));
            DateTime lastDayMonth = Convert.ToDateTime(string.Format("{0}-{1:D2}-{2}", anio, mes, currentDays));
            // DayOfWeek counts Sunday as 0, so this is the number of leading cells taken by the
            // previous month; for a month whose 1st is a Wednesday it is 3.
            int startDayofWeek = Convert.ToInt32(firstDayMonth.DayOfWeek);
            List<_mdtl> calendar;
            // SelectedValue is converted through ToString, so it must be non-null when GetValues
            // runs.
            int idEstatus = Convert.ToInt32(cmbEstatus.SelectedValue.ToString());
            calendar = datos.Calendario(sEmpresa, anio, mes, currentDays, idEstatus);
            DateTime weekIntialDate = firstDayMonth;
            // Step back to the grid's first Sunday. With the Wednesday example the grid starts
            // three days before the 1st, so cell 3 holds the 1st, a 31-day month ends at cell 33,
            // and cells 34–41 hold next month's first days.
            weekIntialDate = weekIntialDate.AddDays(-startDayofWeek);
            int n = 0;
            int rows = 0;
            // The month name comes from the Spanish culture regardless of the machine's culture,
            // then is uppercased for the header.
            string month = new DateTime(anio, mes, 1).ToString("MMMM", CultureInfo.CreateSpecificCulture("es"));
            lbMesAnio.Text = string.Format("{0}, {1}", month.ToUpper(), anio);
            // Rows are numbered 1–6 so that fila matches the row digit in the panel names used in
            // the second pass.
            for (int i = 1; i <= 6; i++)
            {
                LMCalendarios.Add(new MCalendario() { anio = anio, mes = mes, fila = i });
            }
            bool isMonth = false;
            // 42 cells are 6 weeks × 7 days, which covers any month: a 31-day month whose 1st is a
            // Saturday needs 6 + 31 = 37 cells.
            for (int i = 0; i < 42; i++)
            {
                isMonth = false;
                // Adding whole days to a midnight start keeps every dateActual at midnight, so its
                // yyyy-MM-dd text and the range check below compare cleanly.
                DateTime dateActual = weekIntialDate.AddDays(i);
                int cantDocumentos = 0;
                double totalAverage = 0,
                        numUnidades = 0;
                // Only the first result set is used; an empty result or a null table leaves every
                // day at zero documents, zero average and zero units.
                if (calendar.Count > 0)
                {
                    if (calendar[0].datos != null)
                        foreach (DataRow item in calendar[0].datos.Rows)
                        {
                            // Column 0 is matched as yyyy-MM-dd text, and columns 1–3 are read as
                            // document count, average and units. A cell with no matching row keeps
                            // zeros, and if several rows carry the same date, the last one wins
                            // because the loop does not stop.
                            if (dateActual.ToString("yyyy-MM-dd") == item[0].ToString())
                            {
                                cantDocumentos = Convert.ToInt32(item[1]);
                                totalAverage = Convert.ToDouble(item[2]);
                                numUnidades = Convert.ToDouble(item[3]);
                            }
                        }
                }
                // Inclusive range check: the cell belongs to the month when firstDayMonth ≤
                // dateActual ≤ lastDayMonth.
                if ((DateTime.Compare(firstDayMonth, dateActual) <= 0)
                        && (DateTime.Compare(lastDayMonth, dateActual) >= 0))
                {
                    isMonth = true;
                }
                // n is the column 0–6 within the current row and is compared with the Semana
                // values. Each case replaces that weekday's list with a single DiaModel, so each
                // weekday of each row holds exactly one day after this loop.
                switch (n)
                {
                    case (int)Semana.Domingo:
                        LMCalendarios[rows].dom = new List<DiaModel>();
                        LMCalendarios[rows].dom.Add(new DiaModel() { month = isMonth, dia = dateActual.Day, numDocs = cantDocumentos, fecha = dateActual.ToString("yyyy-MM-dd"),
                        numtotal = totalAverage, numUnidades = numUnidades
                        });
                        break;
                    case (int)Semana.Lunes:
                        LMCalendarios[rows].lun = new List<DiaModel>();
                        LMCalendarios[rows].lun.Add(new DiaModel() { month = isMonth, dia = dateActual.Day, numDocs = cantDocumentos, fecha = dateActual.ToString("yyyy-MM-dd"),
                            numtotal = totalAverage, numUnidades = numUnidades
                        });
                        break;
                    case (int)Semana.Martes:
                        LMCalendarios[rows].mar = new List<DiaModel>();
                        LMCalendarios[rows].mar.Add(new DiaModel() { month = isMonth, dia = dateActual.Day, numDocs = cantDocumentos, fecha = dateActual.ToString("yyyy-MM-dd"),
                            numtotal = totalAverage, numUnidades = numUnidades
                        });
                        break;
                    case (int)Semana.Miercoles:
                        LMCalendarios[rows].mie = new List<DiaModel>();
                        LMCalendarios[rows].mie.Add(new DiaModel() { month = isMonth, dia = dateActual.Day, numDocs = cantDocumentos, fecha = dateActual.ToString("yyyy-MM-dd"),
                            numtotal = totalAverage, numUnidades = numUnidades
                        });
                        break;
                    case (int)Semana.Jueves:
                        LMCalendarios[rows].jue = new List<DiaModel>();
                        LMCalendarios[rows].jue.Add(new DiaModel() { month = isMonth, dia = dateActual.Day, numDocs = cantDocumentos, fecha = dateActual.ToString("yyyy-MM-dd"),
                            numtotal = totalAverage, numUnidades = numUnidades
                        });
                        break;
                    case (int)Semana.Viernes:
                        LMCalendarios[rows].vie = new List<DiaModel>();
                        LMCalendarios[rows].vie.Add(new DiaModel() { month = isMonth, dia = dateActual.Day, numDocs = cantDocumentos, fecha = dateActual.ToString("yyyy-MM-dd"),
                            numtotal = totalAverage, numUnidades = numUnidades
                        });
                        break;
                    case (int)Semana.Sabado:
                        LMCalendarios[rows].sab = new List<DiaModel>();
                        LMCalendarios[rows].sab.Add(new DiaModel() { month = isMonth, dia = dateActual.Day, numDocs = cantDocumentos, fecha = dateActual.ToString("yyyy-MM-dd"),
                            numtotal = totalAverage, numUnidades = numUnidades
                        });
                        break;
                }
                n++;
                // After the seventh column the loop moves to the next row; over 42 cells this
                // fills rows 0–5 exactly, matching the six MCalendario entries.
                if (n > 6) { rows++; n = 0; }
            }
            // IsDisplayed hides the document total and the average for cells with no documents; it
            // is reset to true at the end of every cell.
            bool IsDisplayed = true;
            foreach (MCalendario Calendario in LMCalendarios)
            {
                for (int i = 1; i <= 7; i++)
                {
                    int numDoc = 0;
                    int day = 0;
                    double totalAverage = 0,
                        numUnidades = 0; 
                    isMonth = false;
                    // i - 1 yields the same 0–6 numbering that n used in the first pass, so panel
                    // column i shows the day placed at that position in the row.
                    switch ((Semana)(i-1))
                    {
                        case Semana.Domingo:
                            isMonth = Calendario.dom[0].month;
                            day = Calendario.dom[0].dia;
                            numDoc = Calendario.dom[0].numDocs;
                            totalAverage = Calendario.dom[0].numtotal;
                            numUnidades = Calendario.dom[0].numUnidades;
                            break;
                        case Semana.Lunes:
                            isMonth = Calendario.lun[0].month;
                            day = Calendario.lun[0].dia;
                            numDoc = Calendario.lun[0].numDocs;
                            totalAverage = Calendario.lun[0].numtotal;
                            numUnidades = Calendario.lun[0].numUnidades;
                            break;
                        case Semana.Martes:
                            isMonth = Calendario.mar[0].month;
                            day = Calendario.mar[0].dia;
                            numDoc = Calendario.mar[0].numDocs;
                            totalAverage = Calendario.mar[0].numtotal;
                            numUnidades = Calendario.mar[0].numUnidades;
                            break;
                        case Semana.Miercoles:
                            isMonth = Calendario.mie[0].month;
                            day = Calendario.mie[0].dia;
                            numDoc = Calendario.mie[0].numDocs;
                            totalAverage = Calendario.mie[0].numtotal;
                            numUnidades = Calendario.mie[0].numUnidades;
                            break;
                        case Semana.Jueves:
                            isMonth = Calendario.jue[0].month;
                            day = Calendario.jue[0].dia;
                            numDoc = Calendario.jue[0].numDocs;
                            totalAverage = Calendario.jue[0].numtotal;
                            numUnidades = Calendario.jue[0].numUnidades;
                            break;
                        case Semana.Viernes:
                            isMonth = Calendario.vie[0].month;
                            day = Calendario.vie[0].dia;
                            numDoc = Calendario.vie[0].numDocs;
                            totalAverage = Calendario.vie[0].numtotal;
                            numUnidades = Calendario.vie[0].numUnidades;
                            break;
                        case Semana.Sabado:
                            isMonth = Calendario.sab[0].month;
                            day = Calendario.sab[0].dia;
                            numDoc = Calendario.sab[0].numDocs;
                            totalAverage = Calendario.sab[0].numtotal;
                            numUnidades = Calendario.sab[0].numUnidades;
                            break;
                    }
                    Panel panelDay = this.Controls[string.Format("pnF{0}{1}", Calendario.fila, i)] as Panel;
                    // Zero or negative counts both count as no documents and hide the total and
                    // average for this cell.
                    if (numDoc <= 0)
                    {
                        IsDisplayed = false;
                    }
                    // Child 0 is the units label; it is filled but always hidden here, leaving the
                    // average visible until MostrarUnidades swaps the two.
                    Label lbUnidad = this.Controls[string.Format("pnF{0}{1}", Calendario.fila, i)].Controls[0] as Label;
                    if(lbUnidad != null)
                    {
                        lbUnidad.Text = "#Unidades: " + numUnidades.ToString("N");
                        lbUnidad.Visible = false;
                    }
                    // Child 2 shows the document count and child 1 the average; both follow
                    // IsDisplayed, so they stay hidden on days without documents.
                    Label lbTotal = this.Controls[string.Format("pnF{0}{1}", Calendario.fila, i)].Controls[2] as Label;
                    if (lbTotal != null)
                    {
                        lbTotal.Text = string.Format( "#Docs - {0:N}", numDoc);
                        lbTotal.Visible = IsDisplayed;
                    }
                    Label lbAvg = this.Controls[string.Format("pnF{0}{1}", Calendario.fila, i)].Controls[1] as Label;
                    if (lbAvg != null)
                    {
                        lbAvg.Text = "Promedio: " + totalAverage.ToString("N");
                        lbAvg.Visible = IsDisplayed;
                    }
                    Label lbNum = (this.Controls[string.Format("pnF{0}{1}", Calendario.fila, i)].Controls[3] as Label);
                    if (lbNum != null)
                    {
                        // Padding days from the neighbouring months get regular grey styling, and
                        // days of the displayed month get bold white text on blue.
                        if (!isMonth)
                        {
                            lbNum.Font = new Font(lbNum.Font, FontStyle.Regular);
                            lbNum.ForeColor = Color.FromArgb(230, 230, 230);
                            lbNum.BackColor = Color.FromArgb(100, 100, 100);
                        }
                        else
                        {
                            lbNum.Font = new Font(lbNum.Font, FontStyle.Bold);
                            lbNum.ForeColor = Color.White;
                            lbNum.BackColor = Color.FromArgb(0, 99, 176);
                        }
                        // The handler is removed before any add, so repeated GetValues calls never
                        // attach it twice. Days without documents lose it and show the default
                        // cursor, so they cannot be opened.
                        if (numDoc <= 0)
                        {
                            lbNum.DoubleClick -= this.EventGetInfo;
                            lbNum.Cursor = Cursors.Default;
                        }
                        else
                        {
                            lbNum.DoubleClick -= this.EventGetInfo;
                            lbNum.DoubleClick += this.EventGetInfo;
                            lbNum.Cursor = Cursors.Hand;
                        }
                        // This day number is the text EventGetInfo reads back to build the date it
                        // opens.
                        lbNum.Text = string.Format("{0}", day);
                    }
                    IsDisplayed = true;
                }

            }
        }
        public void GetEstatus()
        {
            List<_mdtl> datos = new List<_mdtl>();
            datos = this.datos.DatosEstatus(sEmpresa);
            if (datos.Count > 0)
            {
                if (datos[0].datos != null && datos[0].datos.Rows.Count > 0)
                {
                    if (datos[0].datos != null)
                    {
                        DataRow dr = datos[0].datos.NewRow();
                        dr[0] = "-1";
                        dr[1] = "Todos";
                        dr[2] = "";
                        dr[3] = "";
                        dr[4] = 0; // la bandera del estatus es entera (ProcesarDocumento)
                        datos[0].datos.Rows.InsertAt(dr, 0);
                    }
                    // Display and value members come from the schema's column names, and
                    // SelectedValue -1 selects the inserted row. Setting the value in code does
                    // not raise SelectionChangeCommitted, so no reload is triggered here.
                    cmbEstatus.DataSource = datos[0].datos;
                    cmbEstatus.DisplayMember = Schema.Comercial.TBL_PRINODOR_estatus_Documentos.NOMBRE;
                    cmbEstatus.ValueMember = Schema.Comercial.TBL_PRINODOR_estatus_Documentos.ID_ESTATUS;
                    cmbEstatus.SelectedValue = -1;
                }
            }
        }
        /// <summary>
        /// Advances one month and wraps December to January of the next year (12 → 1, anio + 1).
        /// Unchecking units first keeps the checkbox consistent with the reloaded grid, where units
        /// are hidden. If the box was checked, its CheckedChanged handler swaps the old grid once
        /// before GetValues rewrites it.
        /// </summary>
        private void btnForwar_Click(object sender, EventArgs e)
        {
            mes++;
            if (mes > 12) { mes = 1; anio++; }
            cbxcUnidades.Checked = false;
            GetValues();
        }

        /// <summary>
        /// Mirrors the forward button: January wraps to December of the previous year before the
        /// grid reloads with units unchecked.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            mes--;
            if (mes < 1) { mes = 12; anio--; }
            cbxcUnidades.Checked = false;
            GetValues();
        }

        /// <summary>
        /// The date is built from the displayed anio and mes plus the clicked label's day text,
        /// without zero-padding the day; day 7 with mes 3 gives "{anio}-03-7". The details form
        /// opens modally with the current status filter, and this form waits until it closes.
        /// </summary>
        private void EventGetInfo(object sender, EventArgs e)
        {
            string mesFiltro = string.Format("{0}-{1:D2}-{2}", anio, mes, (sender as Label).Text);
            int estatusFiltro = Convert.ToInt32(cmbEstatus.SelectedValue.ToString());
            FrmDocumentosEntregaCalendario f1 = new FrmDocumentosEntregaCalendario(sNomEmpresa, mesFiltro, sEmpresa, 1, -1, estatusFiltro);
            f1.ShowDialog();
        }

        /// <summary>
        /// Toggles filtro and switches the form height between 745 and 695, a 50-pixel difference,
        /// at a fixed width of 1051. The picture shows Circle_Block only while filtro is false.
        /// </summary>
        private void MostrarFiltro(object sender, EventArgs e)
        {
            filtro = !filtro;
            if (filtro)
            {
                this.Size = new Size(1051, 745);
                picFiltro.Image = null;
            }
            else
            {
                this.Size = new Size(1051, 695);
                picFiltro.Image = Properties.Resources.Circle_Block;
            }
        }

        /// <summary>
        /// Every change of the checkbox runs one swap, including the unchecking done by the
        /// navigation buttons.
        /// </summary>
        private void cbxcUnidades_CheckedChanged(object sender, EventArgs e)
        {
            MostrarUnidades();
        }
        /// <summary>
        /// Swaps the average and units labels in every cell whose document total is visible, which
        /// means days with documents. Because it toggles rather than sets, each call reverses the
        /// previous one, so two calls in a row return to the original labels.
        /// </summary>
        public void MostrarUnidades()
        {
            for (int i = 1; i <= 6; i++)
            {
                for (int j = 1; j <= 7; j++)
                {
                    Label lbAvg = this.Controls[string.Format("pnF{0}{1}", i, j)].Controls[1] as Label;
                    Label lbUnidad = this.Controls[string.Format("pnF{0}{1}", i, j)].Controls[0] as Label;

                    Label lbTotal = this.Controls[string.Format("pnF{0}{1}", i, j)].Controls[2] as Label;
                    if (lbTotal.Visible)
                    {
                        lbAvg.Visible = !lbAvg.Visible;
                        lbUnidad.Visible = !lbUnidad.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the grid with the newly chosen status; this event fires for selections made by
        /// the user, not for the value set in GetEstatus.
        /// </summary>
        private void cmbEstatus_SelectionChangeCommitted(object sender, EventArgs e)
        {
            GetValues();
        }

        /// <summary>
        /// Disposes the designer components when disposing is true, then lets the base form release
        /// its own resources and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
