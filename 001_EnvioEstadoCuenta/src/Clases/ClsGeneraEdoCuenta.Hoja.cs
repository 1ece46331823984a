/*
 * Builds one account-statement worksheet in Excel through COM interop from a list of named data
 * tables. newSheet walks dataResults once. An "Infomacion" entry writes an optional company header
 * and decides which of up to three extra columns exist. A "Clientes" entry writes, for each
 * client, a contact block followed by up to two detail groups split by agreed days, each closed by
 * a TOTAL line and an accumulated-balance line. The row cursor cont, the extra-column flags and
 * the shading columns are shared by both passes, so the Infomacion entry must come first for extra
 * columns and shading width to apply; recorded cell ranges are shaded afterwards, then widths,
 * alignment and OcultarColumnasExcel follow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using sku_6;
using System.Windows.Forms;
using EnvioEstadoCuenta.Modelos;
using System.Data.SqlClient;
using System.Drawing;

namespace EnvioEstadoCuenta.Clases
{
    partial class ClsGeneraEdoCuenta
    {
        public void newSheet(List<_mdtl> dataResults, ref Microsoft.Office.Interop.Excel.Worksheet worksheet, Dictionary<String, String> monedas,
            string reporte, List<MClientes> clientes, bool envio, ref bool dataExcel, bool unicoReporte, bool cabecera, bool observaciones, int IdEmpresa)
        {
            // Filled only after all rows are written, pairing each range dictionary below with the
            // name that picks its fill colour.
            List<MDiccionarioExcel> Diccionario = new List<MDiccionarioExcel>();
            // Each dictionary maps a range's first cell to its last cell, e.g. "A12" to "S12".
            // Keys stay unique because cont only grows, so Add never sees a duplicate key.
            Dictionary<string, string> ColumnaPrincipal = new Dictionary<string, string>();
            Dictionary<string, string> ColumnaAbonos = new Dictionary<string, string>();
            Dictionary<string, string> ColumnaSaldos = new Dictionary<string, string>();
            Dictionary<string, string> ColumnaTotal  = new Dictionary<string, string>();
            Dictionary<string, string> ColumnaSaldo = new Dictionary<string, string>();

            // Detail rows for the first and second agreed-day value of the current client; both
            // are reset to null for every client.
            DataTable proveedorDias;
	        DataTable proveedorDiasRow = new DataTable();

            // cont is the 1-based worksheet row cursor used by every section. The existe flags are
            // 0 or 1, and cantidad counts how many of them are 1.
            int cont = 1, existe13 = 0, existeMISC = 0, existe12 = 0, cantidad = 0;

            // The defaults apply when no extra column exists: header shading ends at Q and the
            // white cell goes in R.
            string colorZebra = "Q", color13 = "", mtg = "", mtg2 = "", mtg3 = "";

            // row is a column-number cursor that starts from 10 before each header or detail row,
            // so the first extra column lands in column 11 (K). newrow keeps the row of the last
            // detail header written and stays 0 if none is written.
            int row=0, newrow = 0;
        
            // Running sum of signed payments for the current detail group, printed on its TOTAL
            // line.
            double total = 0;
        
            Color cellColor;

            foreach (var report in dataResults)
            {
                if (report.alias == "Infomacion")
                {
                    if (report.datos != null)
                    {
                        // When none of the three flags is set, no header is written and cont stays
                        // at 1, so the first client label lands on row 2.
                        if (envio || !unicoReporte || cabecera)
                        {
                            // Rows[0] is read here and again for the extra titles, so a non-null
                            // Infomacion table must hold at least one row. Columns 2 to 7 of that
                            // row fill rows 1 to 6 of column A.
                            worksheet.Cells[string.Format("A{0}", cont), Type.Missing].Value = report.datos.Rows[0][2];
                            cont++;
                            worksheet.Cells[string.Format("A{0}", cont), Type.Missing].Value = report.datos.Rows[0][3];
                            // Labels go to column Q while their values go to column E of the same
                            // row. The date is the current machine date in short format.
                            worksheet.Cells[string.Format("Q{0}", cont), Type.Missing].Value = "Fecha de Corte:";
                            worksheet.Cells[string.Format("E{0}", cont), Type.Missing].Value = DateTime.Now.ToShortDateString();
                            cont++;
                            worksheet.Cells[string.Format("A{0}", cont), Type.Missing].Value = report.datos.Rows[0][4];
                            worksheet.Cells[string.Format("Q{0}", cont), Type.Missing].Value = "Reporte Total de";
                            worksheet.Cells[string.Format("E{0}", cont), Type.Missing].Value = reporte;
                            worksheet.Cells[string.Format("Q{0}", cont), Type.Missing].Font.Bold = true;
                            worksheet.Cells[string.Format("E{0}", cont), Type.Missing].Font.Bold = true;
                            cont++;
                            worksheet.Cells[string.Format("A{0}", cont), Type.Missing].Value = report.datos.Rows[0][5];
                            cont++;
                            worksheet.Cells[string.Format("A{0}", cont), Type.Missing].Value = report.datos.Rows[0][6];
                            cont++;
                            // cont is left on this last header row, so the client block's first
                            // increment starts it on row 7 with no blank row between.
                            worksheet.Cells[string.Format("A{0}", cont), Type.Missing].Value = report.datos.Rows[0][7];
                        }

                        //Columnas adicionales que se muestran solo si la información trae su título
                        existe13 = report.datos.Rows[0][11].ToString().Trim() != "" ? 1 : 0;
                        existeMISC = report.datos.Rows[0][12].ToString().Trim() != "" ? 1 : 0;
                        existe12 = report.datos.Rows[0][13].ToString().Trim() != "" ? 1 : 0;

                        // The titles are kept in mtg, mtg2 and mtg3 and later written in that
                        // order from column 11 onward, with absent ones skipped. For example, when
                        // only existeMISC is set, its title lands in K.
                        if (existe13 == 1)
                        {
                            cantidad++;
                            mtg = report.datos.Rows[0][11].ToString();
                        }
                        if (existeMISC == 1)
                        {
                            cantidad++;
                            mtg2 = report.datos.Rows[0][12].ToString();
                        }
                        if (existe12 == 1)
                        {
                            cantidad++;
                            mtg3 = report.datos.Rows[0][13].ToString();
                        }

                        // Each extra column widens the shaded area by one column. color13 is Q
                        // plus cantidad and is the last shaded column, while colorZebra is one
                        // column past it. For example, two extras give cantidad 2, color13 "S" and
                        // colorZebra "T".
                        colorZebra = cantidad == 1 ? "S" : cantidad == 2 ? "T" : cantidad == 3 ? "U" : "R";
                        color13 = cantidad == 1 ? "R" : cantidad == 2 ? "S" : cantidad == 3 ? "T" : "Q";
                    }
                }
                //Clientes
                if (report.alias == "Clientes" && report.datos != null)
                {
                    // id starts at -1 so the first detail row always opens a client block. id
                    // carries across both detail groups and all clients, so a block is written
                    // only when column 0 changes.
                    DataTable clientedata = new DataTable();
                    DataTable filter = new DataTable();
                    int id = -1;
                    string alias = "";

                    foreach (MClientes cliente in clientes)
                    {
                        // The type filter is reapplied to the full table for every client because
                        // filter is rebuilt from it each time.
                        if (reporte != "TODOS")
                        {
                            report.datos.DefaultView.RowFilter = "TipoReporte = 'AN'";
                        }
                        else
                        {
                            report.datos.DefaultView.RowFilter = "TipoReporte = 'AN' OR TipoReporte = 'CX'";
                        }
                        filter = report.datos.DefaultView.ToTable();
                        if (filter.Rows.Count == 0)
                        {
                            // This depends only on the type filter, not on the client, so no AN/CX
                            // rows at all marks the report as having no data.
                            dataExcel = false;
                        }

                        // The client id is formatted without quotes, so the IdCliente comparison
                        // is numeric.
                        filter.DefaultView.RowFilter = string.Format("IdCliente = {0}", cliente.CIDCLIENTEPROVEEDOR);
                        clientedata = filter.DefaultView.ToTable();

                        DataTable dt = new DataTable();
                        // The query returns one row per distinct CDIACONVENIO for this supplier.
                        // HASTA is the largest day gap when the agreed day is above 0, and 15
                        // otherwise; this method does not read HASTA.
                        string campos = "P.CDIACONVENIO, IIF(P.CDIACONVENIO > 0, MAX(kpdcdiasentreparcialidades.DIAS), 15) AS HASTA";
                        string consulta1 = string.Format("P.CIDPROVEEDOR = P.CIDPROVEEDORSUCURSAL  AND kpdcdiasentreparcialidades.CIDPROVEEDOR  =  {0} GROUP BY P.CDIACONVENIO", cliente.CIDCLIENTEPROVEEDOR);
                        dt = datos.GetDataTable("prDataWebReportes", campos, consulta1, BDempresa);

                        // Only the first two agreed days are turned into detail groups; any
                        // further rows in dt are not written. With no rows, both groups stay
                        // empty for this client.
                        proveedorDias = null;
                        proveedorDiasRow = null;
                        if (dt.Rows.Count > 1)
                        {
                            // Rows are matched to the agreed day by DiasEntreParcialidades. The
                            // first query row feeds the first group and the second feeds the other
                            // group.
                            clientedata.DefaultView.RowFilter = string.Format("DiasEntreParcialidades = {0}", dt.Rows[0]["CDIACONVENIO"]);
                            proveedorDias = clientedata.DefaultView.ToTable();

                            clientedata.DefaultView.RowFilter = string.Format("DiasEntreParcialidades = {0}", dt.Rows[1]["CDIACONVENIO"]);
                            proveedorDiasRow = clientedata.DefaultView.ToTable();
                        }
                        else if (dt.Rows.Count == 1)
                        {
                            clientedata.DefaultView.RowFilter = string.Format("DiasEntreParcialidades = {0}", dt.Rows[0]["CDIACONVENIO"]);
                            proveedorDias = clientedata.DefaultView.ToTable();
                        }


                        // The two groups are written in this fixed order. A group whose table is
                        // null or empty writes nothing, not even its header or TOTAL.
                        List<_mdtl> clientRelation = new List<_mdtl>
                        {
                            new _mdtl() { alias = "DetalleConDias", datos = proveedorDias },
                            new _mdtl() { alias = "DetalleSinDias", datos = proveedorDiasRow },
                        };
                        string moneda = "";
                        foreach (_mdtl relation in clientRelation)
                        {
                            // Clearing alias makes the group's first row write its own header, and
                            // clearing moneda stops one group's currency label from carrying into
                            // the next.
                            moneda = "";
                            alias = "";
                            if (relation.datos != null)
                            {
                                if (relation.datos.Rows.Count > 0)
                                {
                                    foreach (DataRow relationrecord in relation.datos.Rows)
                                    {
                                        // A new block starts only when column 0 differs from the
                                        // previous row, so a client whose rows fall in both groups
                                        // gets one block.
                                        if (id != Convert.ToInt32(relationrecord[0]))
                                        {
                                            // This increment leaves one blank row after the
                                            // previous group's SALDO line, which already moved
                                            // cont past itself.
                                            cont++;
                                            // Resetting here and after each footer keeps each
                                            // group's TOTAL limited to its own rows.
                                            total = 0;

                                            id = Convert.ToInt32(relationrecord[0]);
                                            worksheet.Cells[string.Format("A{0}", cont), Type.Missing].Value = "Cliente / Proveedor:";
                                            worksheet.Cells[string.Format("A{0}", cont), Type.Missing].Font.Bold = true;
                                            cont++;
                                            // The second format argument is empty, so each line
                                            // shows the value in brackets followed by a space. The
                                            // lines take columns 6, 5 and 22, in that order.
                                            worksheet.Cells[string.Format("A{0}", cont), Type.Missing].Value = string.Format("[{0}] {1}", relationrecord[6], "");
                                            cont++;
                                            worksheet.Cells[string.Format("A{0}", cont), Type.Missing].Value = string.Format("[{0}] {1}", relationrecord[5], "");
                                            cont++;
                                            worksheet.Cells[string.Format("A{0}", cont), Type.Missing].Value = string.Format("[{0}] {1}", relationrecord[22], "" ) ;
                                            cont++;
                                            if (observaciones == true)
                                            {
                                                worksheet.Cells[string.Format("A{0}", cont), Type.Missing].Value = string.Format("[{0}] {1}", relationrecord[23], "");
                                                cont++;
                                            }
                                        }

                                        //Títulos de cada grupo de detalles
                                        if (alias != relation.alias)
                                        {
                                            // The currency whose key equals column 10 of the
                                            // group's first row gives the label for the whole
                                            // group; with no match, moneda stays empty.
                                            foreach (KeyValuePair<String, String> simbolo in monedas)
                                            {
                                                if (simbolo.Key == relationrecord[10].ToString())
                                                {
                                                    moneda = simbolo.Value;
                                                }
                                            }

                                            // The header row restarts the extra-column cursor so
                                            // its titles sit above the same columns the detail
                                            // values use.
                                            row = 10;
                                            cont++;
                                            alias = relation.alias;
                                            worksheet.Cells[string.Format("A{0}", cont), Type.Missing].Value = "Emisión";
                                            worksheet.Cells[string.Format("B{0}", cont), Type.Missing].Value = "Recepción";
                                            worksheet.Cells[string.Format("D{0}", cont), Type.Missing].Value = "Usted Recibió";
                                            worksheet.Cells[string.Format("E{0}", cont), Type.Missing].Value = "Usted Pagó";
                                            worksheet.Cells[string.Format("F{0}", cont), Type.Missing].Value = "Del Folio";
                                            worksheet.Cells[string.Format("J{0}", cont), Type.Missing].Value = "Divisa";
                                            worksheet.Cells[string.Format("M{0}", cont), Type.Missing].Value = "Días Vencido";
                                            worksheet.Cells[string.Format("N{0}", cont), Type.Missing].Value = "Monto Recibido";
                                            worksheet.Cells[string.Format("P{0}", cont), Type.Missing].Value = "Monto Pagado";
                                            worksheet.Cells[string.Format("Q{0}", cont), Type.Missing].Value = "Saldo";
                                            // Only the last header row written survives here, and
                                            // this is the row OcultarColumnasExcel receives.
                                            newrow = cont;
                                            if (existe13 == 1)
                                            {
                                                row++;
                                                worksheet.Cells[cont, row] = mtg;
                                            }
                                            if (existeMISC == 1)
                                            {
                                                row++;
                                                worksheet.Cells[cont, row] = mtg2;
                                            }
                                            if (existe12 == 1)
                                            {
                                                row++;
                                                worksheet.Cells[cont, row] = mtg3;
                                            }
                                            // The header row is shaded from A to color13, so its
                                            // width follows the number of extra columns.
                                            ColumnaPrincipal.Add(string.Format("A{0}", cont), string.Format("{0}{1}", color13, cont));
                                            cont++;
                                        }

                                        row = 10;
                                        DateTime dateStart, dateEnd;
                                        TimeSpan span;
                                        Double days, received, pay, total2, saldo;
                                        // span.Days keeps only whole days. For example, 10 days
                                        // and 20 hours gives 10, and a reception date later than
                                        // now gives a negative count.
                                        dateStart = Convert.ToDateTime((relationrecord[4].ToString()).Trim());
                                        dateEnd = DateTime.Now;
                                        span = dateEnd - dateStart;
                                        days = span.Days;
                                        // With received 100 and pay 30, total2 is 70 and is shown
                                        // as Monto Pagado. saldo is 100 - 70 = 30, which is pay up
                                        // to floating rounding.
                                        pay = Convert.ToDouble(relationrecord[2]);
                                        received = Convert.ToDouble(relationrecord[9]);
                                        total2 = received - pay;
                                        saldo = received - total2;

                                        // The leading apostrophe makes Excel keep the date as text
                                        // instead of converting it to its own date value.
                                        worksheet.Cells[string.Format("A{0}", cont), Type.Missing].Value = "'" + Convert.ToDateTime(relationrecord[13].ToString().Trim()).ToShortDateString() + "'";
                                        worksheet.Cells[string.Format("B{0}", cont), Type.Missing].Value = "'" + Convert.ToDateTime(relationrecord[4].ToString().Trim()).ToShortDateString() + "'";
                                        worksheet.Cells[string.Format("D{0}", cont), Type.Missing].Value = relationrecord[19].ToString().Trim();
                                        worksheet.Cells[string.Format("E{0}", cont), Type.Missing].Value = relationrecord[17].ToString().Trim();
                                        worksheet.Cells[string.Format("F{0}", cont), Type.Missing].Value = relationrecord[12].ToString().Trim();
                                        worksheet.Cells[string.Format("J{0}", cont), Type.Missing].Value = relationrecord[8].ToString().Trim();
                                        worksheet.Cells[string.Format("M{0}", cont), Type.Missing].Value = days;
                            
                                        worksheet.Cells[string.Format("N{0}", cont), Type.Missing].Value =
                                            string.Format("{0:F2}", received);

                                        worksheet.Cells[string.Format("P{0}", cont), Type.Missing].Value =
                                            string.Format("{0:F2}", total2);

                                        // Document types 13, 4 and 3 add the payment to the group
                                        // total and show a positive saldo. Any other type
                                        // subtracts it and shows the same amount with a "-"
                                        // prefix.
                                        if (Convert.ToInt32(relationrecord[1]) == 13 || Convert.ToInt32(relationrecord[1]) == 4 || Convert.ToInt32(relationrecord[1]) == 3)
                                        {
                                            total = total + pay;
                                            worksheet.Cells[string.Format("Q{0}", cont), Type.Missing].Value =
                                                string.Format("{0:F2}", saldo);
                                        }
                                        else 
                                        {
                                            total = total - pay;
                                            worksheet.Cells[string.Format("Q{0}", cont), Type.Missing].Value =
                                                string.Format("-{0:F2}", saldo);
                                        }

                                        // Amounts are written as two-decimal strings, and this
                                        // format shows them with a dollar sign across columns N to
                                        // Q.
                                        worksheet.Cells[string.Format("N{0}:Q{1}", cont, cont), Type.Missing].NumberFormat = "$0.00";
                                        if (existe13 == 1)
                                        {
                                            row++;
                                            // The detail values come from columns 14, 15 and 16
                                            // and follow the same order and skipping as the header
                                            // titles, so each stays under its own title.
                                            worksheet.Cells[cont, row] = relationrecord[14];
                                        }
                                        if (existeMISC == 1)
                                        {
                                            row++;
                                            worksheet.Cells[cont, row] = relationrecord[15];
                                        }
                                        if (existe12 == 1)
                                        {
                                            row++;
                                            worksheet.Cells[cont, row] = relationrecord[16];
                                        }
                                        // Every detail row is recorded for shading from A to
                                        // color13, the same width as its header.
                                        ColumnaAbonos.Add(string.Format("A{0}", cont), string.Format("{0}{1}", color13, cont));
                                        cont++;
                                    } //Fin foreach Detalles
                                    // alias is set on a group's first row, so this footer is
                                    // written once for every group that had rows.
                                    if (alias != "")
                                    {
                                        worksheet.Cells[string.Format("Q{0}", cont), Type.Missing].Value =
                                            string.Format("{0:F2}", total);
                                        worksheet.Cells[string.Format("Q{0}", cont), Type.Missing].NumberFormat = "$0.00";
                                        worksheet.Cells[string.Format("P{0}", cont), Type.Missing].Value = "TOTAL";
                                        // The thin border around N to Q marks the TOTAL line. Its
                                        // shading is added later without the grid borders the
                                        // other ranges get.
                                        worksheet.Cells[string.Format("N{0}:Q{1}", cont, cont), Type.Missing].Cells.BorderAround(System.Reflection.Missing.Value, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, System.Drawing.ColorTranslator.ToOle(Color.FromArgb(255,192,0)));
                                        ColumnaTotal.Add(string.Format("N{0}", cont), string.Format("Q{0}", cont));
                                        worksheet.Cells[string.Format("P{0}:Q{1}", cont, cont), Type.Missing].Font.Bold = true;
                                        cont++;
                                        // The label and the currency text fill the merged N to Q
                                        // cell, and no amount is written on this line.
                                        worksheet.Cells[string.Format("N{0}", cont), Type.Missing].Value = "SALDO ACUMULADO: " + moneda;
                                        ColumnaSaldo.Add(string.Format("N{0}", cont), string.Format("Q{0}", cont));
                                        worksheet.Cells[string.Format("N{0}:Q{1}", cont, cont), Type.Missing].Merge();
                                        cont++;
                                        total = 0;
                                    }
                                }
                            } //Fin if datos
                        } //fin for
                    } //Fin clientes
                } //Fin Detalles
            } //Fin Foreach
            // This one cell, one row past the cursor and one column past the shading, is filled
            // white.
            worksheet.Cells[string.Format("{0}{1}", colorZebra, (cont + 1)), Type.Missing].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.White);

            Diccionario.Add(new MDiccionarioExcel()
            {
                nombre = "ColumnaPrincipal",
                coordenadas = ColumnaPrincipal
            });

            Diccionario.Add(new MDiccionarioExcel()
            {
                nombre = "Columna2",
                coordenadas = ColumnaAbonos,
            });

            Diccionario.Add(new MDiccionarioExcel()
            {
                nombre = "Columna3",
                coordenadas = ColumnaSaldos
            });

            Diccionario.Add(new MDiccionarioExcel()
            {
                nombre = "ColumnaTotal",
                coordenadas = ColumnaTotal
            });

            Diccionario.Add(new MDiccionarioExcel()
            {
                nombre = "ColumnaSaldo",
                coordenadas = ColumnaSaldo
            });
            //Color de celdas
            cellColor = default(Color);
            // cellColor is set by the item's name before use. Each name matches exactly one colour
            // branch, so no colour carries over between items.
            foreach (var item in Diccionario)
            {
                String coordenada = "", coordenadaFinal = "";

                if (item.nombre == "ColumnaPrincipal")
                {
                    cellColor = Color.Gray;

                }
                if (item.nombre == "Columna2" || item.nombre == "ColumnaTotal")
                {
                    cellColor = Color.WhiteSmoke;

                }
                if (item.nombre == "Columna3")
                {
                    cellColor = Color.LightGray;
                }
                if (item.nombre == "ColumnaSaldo")
                {
                    cellColor = Color.LightGreen;
                }
                // Total lines are only filled because their border was already drawn by
                // BorderAround.
                if (item.nombre == "ColumnaTotal")
                {
                    foreach (var key in item.coordenadas)
                    {
                        coordenada = key.Key;
                        coordenadaFinal = key.Value;

                        worksheet.Cells[String.Concat(coordenada, ":", coordenadaFinal), Type.Missing].Interior.Color = System.Drawing.ColorTranslator.ToOle(cellColor);
                    }
                }
                // All other recorded ranges get their fill plus continuous borders on every cell
                // edge.
                if (item.nombre != "ColumnaTotal")
                {
                    foreach (var key in item.coordenadas)
                    {
                        coordenada = key.Key;
                        coordenadaFinal = key.Value;
                        worksheet.Cells[String.Concat(coordenada, ":", coordenadaFinal), Type.Missing].Interior.Color = System.Drawing.ColorTranslator.ToOle(cellColor);
                        worksheet.Cells[String.Concat(coordenada, ":", coordenadaFinal), Type.Missing].Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                    }
                }
            }

            //Ajustar tamaño de las columnas
            worksheet.Cells["A:A", Type.Missing].EntireColumn.ColumnWidth = 20;
            // Column G is skipped and keeps its width, and the amount columns L to Q are not sized
            // here either.
            worksheet.Cells["B:B", Type.Missing].EntireColumn.ColumnWidth = 20;
            worksheet.Cells["C:C", Type.Missing].EntireColumn.ColumnWidth = 19;
            worksheet.Cells["D:D", Type.Missing].EntireColumn.ColumnWidth = 20;
            worksheet.Cells["E:E", Type.Missing].EntireColumn.ColumnWidth = 10;
            worksheet.Cells["F:F", Type.Missing].EntireColumn.ColumnWidth = 10;
            worksheet.Cells["H:H", Type.Missing].EntireColumn.ColumnWidth = 20;
            worksheet.Cells["I:I", Type.Missing].EntireColumn.ColumnWidth = 20;
            worksheet.Cells["J:J", Type.Missing].EntireColumn.ColumnWidth = 10;
            worksheet.Cells["K:K", Type.Missing].EntireColumn.ColumnWidth = 20;
          
            //Ajustar alineacion de columnas
            worksheet.Cells["A:A", Type.Missing].EntireColumn.Style.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            // Alignment is set through the column's Style object, which Excel shares among all
            // cells that use that style.
            worksheet.Cells["B:B", Type.Missing].EntireColumn.Style.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            worksheet.Cells["C:C", Type.Missing].EntireColumn.Style.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            worksheet.Cells["D:D", Type.Missing].EntireColumn.Style.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            worksheet.Cells["E:E", Type.Missing].EntireColumn.Style.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            worksheet.Cells["F:F", Type.Missing].EntireColumn.Style.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            worksheet.Cells["H:H", Type.Missing].EntireColumn.Style.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            worksheet.Cells["I:I", Type.Missing].EntireColumn.Style.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            worksheet.Cells["J:J", Type.Missing].EntireColumn.Style.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            worksheet.Cells["K:K", Type.Missing].EntireColumn.Style.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            // OcultarColumnasExcel receives the row of the last detail header, or 0 when no client
            // rows were written, and the company id as text.
            OcultarColumnasExcel(worksheet, newrow, (IdEmpresa).ToString());
        } //Metodo New Sheet

    }
}
