/*
 * Builds one plain statement-of-account worksheet through Excel interop from a list of named data
 * tables. newSheetSimple walks the list once. A header entry writes the company block at the top
 * and decides which of up to three optional product columns appear. A detail entry writes, for
 * each client, a title block and then up to two segment tables, each with a column header row, one
 * row per document and a total row. A single running row counter places everything, and the rows
 * used by headers, documents and totals are kept in coordinate dictionaries that are coloured and
 * bordered once all data is written, before widths, alignment and the final OcultarColumnasExcel
 * call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;
using EnvioEstadoCuenta.Modelos;
using sku_6;

namespace EnvioEstadoCuenta.Clases
{
    partial class ClsGeneraEdoCuenta
    {
        /// <summary>
        /// Expects the header entry to come before the detail entry in dataResults, because the
        /// optional column flags and the colour choices it sets are read while detail rows are
        /// written. dataExcel is only ever set to false here, so a caller that wants it to end up
        /// true must set it first. monedas is searched by the text of column 10 of each document
        /// row, and the matching value is appended to the segment's closing label.
        /// </summary>
        public void newSheetSimple(List<_mdtl> dataResults, ref Microsoft.Office.Interop.Excel.Worksheet worksheet, System.Collections.Generic.Dictionary<string, string> monedas, string reporte, List<MClientes> clientes, bool envio, ref bool dataExcel, bool unicoReporte, bool cabecera, bool observaciones, int IdEmpresa)
        {
            // Filled only after all rows are written, pairing a group name with its coordinate
            // dictionary so that each group can get its own fill colour.
            List<MDiccionarioExcel> res_excel_coordenadas = new List<MDiccionarioExcel>();
            // These dictionaries map a start cell to an end cell or end format for later styling.
            // Their keys stay unique because rowCount only grows between Add calls, so Add never
            // meets a duplicate.
            Dictionary<string, string> coordenadas_cabeceras = new Dictionary<string, string>();
            Dictionary<string, string> coordenadas_housekeeping = new Dictionary<string, string>();
            Dictionary<string, string> coordenadas_totales = new Dictionary<string, string>();
            Dictionary<string, string> coordenadas_segmentos = new Dictionary<string, string>();
            Dictionary<string, string> coordenadas_separador = new Dictionary<string, string>();
            DataTable res_documento;
            DataTable res_documento_k = new DataTable();
            // Always holds a worksheet row number. After the header block it points at the last
            // written row, and each later block increments it before writing.
            int rowCount = 1;
            // Each flag is 1 when the header's matching title column (11, 12 or 13) is not blank,
            // and it decides whether the matching product column is written.
            int productosDefaultD = 0;
            int productosDefaultC = 0;
            int productosDefaultB = 0;
            int columna;
            // Counts the optional columns over every header entry seen. It selects both colour
            // values below and is not reset between entries.
            int cont_agregadas = 0;
            // Initial value used at the end of the method when no header entry sets color_letra.
            string color_letra = CFacturacionElectronica.DescencriptarLigth(100948);
            string color_letra_text = "";
            string color_letra_numbers = "";
            string titulo_columna_d = "";
            string titulo_columna_c = "";
            string titulo_columna_b = "";
            double totales = 0;
            // Ends up as the row of the last column header written. It stays 0 when no document
            // rows exist and is passed to OcultarColumnasExcel.
            int separador = 0;
            Color color;

            foreach (var key in dataResults)
            {
                // Only Rows[0] of the header table is read, so it needs at least one row with at
                // least 14 columns.
                if (key.alias == CFacturacionElectronica.DescencriptarLigth(163798) && key.datos != null)
                {
                    // When all three conditions fail, no header text is written and rowCount stays
                    // 1, so the first client block starts on row 2.
                    if (envio || !unicoReporte || cabecera)
                    {
                        // Trace: values go to a1 through a6 from columns 2 to 7 of the first row.
                        // Rows 2 and 3 also get a label in column j plus today's date and the
                        // report name in a second column. rowCount ends at 6, so the first client
                        // block, which increments first, starts on row 7.
                        worksheet.Range[string.Format("a{0}", rowCount), Type.Missing].Value = key.datos.Rows[0][2];
                        rowCount++;
                        worksheet.Range[string.Format("a{0}", rowCount), Type.Missing].Value = key.datos.Rows[0][3];
                        worksheet.Range[string.Format("j{0}", rowCount), Type.Missing].Value = CFacturacionElectronica.DescencriptarLigth(167314);
                        worksheet.Range[string.Format(CFacturacionElectronica.DescencriptarLigth(167330), rowCount), Type.Missing].Value = DateTime.Now.ToShortDateString();
                        rowCount++;
                        worksheet.Range[string.Format("a{0}", rowCount), Type.Missing].Value = key.datos.Rows[0][4];
                        worksheet.Range[string.Format("j{0}", rowCount), Type.Missing].Value = CFacturacionElectronica.DescencriptarLigth(167342);
                        worksheet.Range[string.Format(CFacturacionElectronica.DescencriptarLigth(167330), rowCount), Type.Missing].Value = reporte;
                        worksheet.Range[string.Format("j{0}", rowCount), Type.Missing].Font.Bold = true;
                        worksheet.Range[string.Format(CFacturacionElectronica.DescencriptarLigth(167330), rowCount), Type.Missing].Font.Bold = true;
                        rowCount++;
                        worksheet.Range[string.Format("a{0}", rowCount), Type.Missing].Value = key.datos.Rows[0][5];
                        rowCount++;
                        worksheet.Range[string.Format("a{0}", rowCount), Type.Missing].Value = key.datos.Rows[0][6];
                        rowCount++;
                        worksheet.Range[string.Format("a{0}", rowCount), Type.Missing].Value = key.datos.Rows[0][7];

                    }
                    // A DBNull value turns into an empty string here, so a null title counts as
                    // absent, just like a blank one.
                    productosDefaultD = key.datos.Rows[0][11].ToString().Trim() != "" ? 1 : 0;
                    productosDefaultC = key.datos.Rows[0][12].ToString().Trim() != "" ? 1 : 0;
                    productosDefaultB = key.datos.Rows[0][13].ToString().Trim() != "" ? 1 : 0;

                    if (productosDefaultD == 1)
                    {
                        cont_agregadas++;
                        titulo_columna_d = key.datos.Rows[0][11].ToString();
                    }

                    if (productosDefaultC == 1)
                    {
                        cont_agregadas++;
                        titulo_columna_c = key.datos.Rows[0][12].ToString();
                    }

                    if (productosDefaultB == 1)
                    {
                        cont_agregadas++;
                        titulo_columna_b = key.datos.Rows[0][13].ToString();
                    }

                    // The count is 0 to 3, and the default branch covers 0, when no optional
                    // column is present.
                    switch (cont_agregadas)
                    {
                        case 1:
                            color_letra_text = CFacturacionElectronica.DescencriptarLigth(100960);
                            break;
                        case 2:
                            color_letra_text = CFacturacionElectronica.DescencriptarLigth(100966);
                            break;
                        case 3:
                            color_letra_text = CFacturacionElectronica.DescencriptarLigth(102630);
                            break;
                        default:
                            color_letra_text = CFacturacionElectronica.DescencriptarLigth(100954);
                            break;
                    }
                    // For each count this picks the value the text switch uses for one column
                    // fewer. For example, count 2 here matches text's case 1, and count 0 falls
                    // back to the initial color_letra value.
                    switch (cont_agregadas)
                    {
                        case 1:
                            color_letra_numbers = CFacturacionElectronica.DescencriptarLigth(100954);
                            break;
                        case 2:
                            color_letra_numbers = CFacturacionElectronica.DescencriptarLigth(100960);
                            break;
                        case 3:
                            color_letra_numbers = CFacturacionElectronica.DescencriptarLigth(100966);
                            break;
                        default:
                            color_letra_numbers = CFacturacionElectronica.DescencriptarLigth(100948);
                            break;
                    }
                    // Only the text variant is kept for the final white fill after the loop.
                    // color_letra_numbers is used for the header and document row ranges.
                    color_letra = color_letra_text;
                }

                if (key.alias == CFacturacionElectronica.DescencriptarLigth(166550) && key.datos != null)
                {
                    DataTable res_documento_c = new DataTable();
                    DataTable temporal = new DataTable();
                    // Declared outside the client loop, so it keeps the last client id across
                    // clients and segments. A client title block is written only on the first row
                    // whose id differs from the previous row.
                    int CIDCLIENTE = -1;
                    string res_MONEDA = "";
                    foreach (MClientes clave in clientes)
                    {
                        // The same filter is applied on every pass of the client loop. The choice
                        // depends only on the reporte parameter, so temporal is rebuilt with
                        // identical rows for each client.
                        if (reporte == CFacturacionElectronica.DescencriptarLigth(54932))
                        {
                            key.datos.DefaultView.RowFilter = CFacturacionElectronica.DescencriptarLigth(167188);
                        }
                        else
                        {
                            key.datos.DefaultView.RowFilter = CFacturacionElectronica.DescencriptarLigth(167092);
                        }
                        temporal = key.datos.DefaultView.ToTable();
                        // Sets dataExcel to false whenever the report-filtered table is empty. It
                        // does not skip the client, and later filtering then yields no rows.
                        if (!(temporal.Rows.Count > 0))
                        {
                            dataExcel = false;
                        }
                        // Narrows the report-filtered rows to the current client through
                        // temporal's own view, leaving key.datos unchanged for the next client.
                        temporal.DefaultView.RowFilter = string.Format(CFacturacionElectronica.DescencriptarLigth(167362), clave.CIDCLIENTEPROVEEDOR);
                        res_documento_c = temporal.DefaultView.ToTable();
                        DataTable saldos_segmentados = new DataTable();
                        string fields = CFacturacionElectronica.DescencriptarLigth(167416);
                        string parametros = string.Format(CFacturacionElectronica.DescencriptarLigth(167458), clave.CIDCLIENTEPROVEEDOR);
                        // The query returns the balance segments of this client. A client with
                        // no segment rows is skipped.
                        saldos_segmentados = datos.GetDataTable(CFacturacionElectronica.DescencriptarLigth(12022), fields, parametros, BDempresa);
                        // Only the first two segment rows are used. The first segment's documents
                        // go to res_documento and the second's to res_documento_k. Any further
                        // segment rows are ignored.
                        if (saldos_segmentados.Rows.Count > 1)
                        {
                            res_documento_c.DefaultView.RowFilter = string.Format(CFacturacionElectronica.DescencriptarLigth(167524), saldos_segmentados.Rows[0][CFacturacionElectronica.DescencriptarLigth(1534)]);
                            res_documento = res_documento_c.DefaultView.ToTable();
                            res_documento_c.DefaultView.RowFilter = string.Format(CFacturacionElectronica.DescencriptarLigth(167524), saldos_segmentados.Rows[1][CFacturacionElectronica.DescencriptarLigth(1534)]);
                            res_documento_k = res_documento_c.DefaultView.ToTable();
                        }
                        else if (saldos_segmentados.Rows.Count > 0)
                        {
                            res_documento_c.DefaultView.RowFilter = string.Format(CFacturacionElectronica.DescencriptarLigth(167524), saldos_segmentados.Rows[0][CFacturacionElectronica.DescencriptarLigth(1534)]);
                            res_documento = res_documento_c.DefaultView.ToTable();
                            // Resetting is needed because res_documento_k lives outside the client
                            // loop. Without it, a one-segment client would print the previous
                            // client's second segment.
                            res_documento_k = new DataTable();
                        }
                        else
                        {
                            continue;
                        }
                        // The two entries are written in this order, first segment then second.
                        // Their aliases tell the segments apart in res_MONEDA.
                        List<_mdtl> InfoY = new List<_mdtl>();
                        InfoY.Add(new _mdtl() { alias = CFacturacionElectronica.DescencriptarLigth(167558), datos = res_documento });
                        InfoY.Add(new _mdtl() { alias = CFacturacionElectronica.DescencriptarLigth(167582), datos = res_documento_k });
                        int row_moneda = 0;
                        string simb_moneda_total = "";
                        foreach (var extrayendoC in InfoY)
                        {
                            // Cleared for each segment so that the first document row of every
                            // segment writes its own column header row and symbol lookup.
                            simb_moneda_total = "";
                            res_MONEDA = "";
                            if (extrayendoC.datos != null && extrayendoC.datos.Rows.Count > 0)
                            {
                                foreach (DataRow row in extrayendoC.datos.Rows)
                                {
                                    // Trace without observaciones: if rowCount was 6, the title
                                    // goes on a7 and the three detail lines on a8 to a10, leaving
                                    // rowCount at 11. The segment header then increments to 12, so
                                    // row 11 stays blank.
                                    if (CIDCLIENTE != Convert.ToInt32(row[0]))
                                    {
                                        rowCount++;
                                        totales = 0;
                                        CIDCLIENTE = Convert.ToInt32(row[0]);
                                        worksheet.Range[string.Format("a{0}", rowCount), Type.Missing].Value = CFacturacionElectronica.DescencriptarLigth(167606);
                                        worksheet.Range[string.Format("a{0}", rowCount), Type.Missing].Font.Bold = true;
                                        rowCount++;
                                        worksheet.Range[string.Format("a{0}", rowCount), Type.Missing].Value = string.Format(CFacturacionElectronica.DescencriptarLigth(167644), row[6]);
                                        rowCount++;
                                        worksheet.Range[string.Format("a{0}", rowCount), Type.Missing].Value = string.Format(CFacturacionElectronica.DescencriptarLigth(167670), row[5]);
                                        rowCount++;
                                        worksheet.Range[string.Format("a{0}", rowCount), Type.Missing].Value = string.Format(CFacturacionElectronica.DescencriptarLigth(167690), row[22]);
                                        rowCount++;
                                        // Adds one more line, with column 23 of the first row,
                                        // when observaciones is set, and moves everything below it
                                        // down a row.
                                        if (observaciones)
                                        {
                                            worksheet.Range[string.Format("a{0}", rowCount), Type.Missing].Value = string.Format(CFacturacionElectronica.DescencriptarLigth(167714), row[23]);
                                            rowCount++;
                                        }
                                    }

                                    // True only for the first document row of each segment, so
                                    // each segment gets exactly one column header row.
                                    if (res_MONEDA != extrayendoC.alias)
                                    {
                                        // Dictionary keys are unique, so at most one entry
                                        // matches. With no match the symbol stays empty and the
                                        // closing label has no suffix.
                                        foreach (var moneda_sim in monedas)
                                        {
                                            if (moneda_sim.Key == row[10].ToString())
                                            {
                                                simb_moneda_total = moneda_sim.Value;
                                            }
                                        }

                                        // Column 10 is j, the last fixed column, so optional
                                        // titles start at k.
                                        columna = 10;
                                        rowCount++;
                                        res_MONEDA = extrayendoC.alias;
                                        worksheet.Range[string.Format("a{0}", rowCount), Type.Missing].Value = CFacturacionElectronica.DescencriptarLigth(101186);
                                        worksheet.Range[string.Format("b{0}", rowCount), Type.Missing].Value = CFacturacionElectronica.DescencriptarLigth(101220);
                                        worksheet.Range[string.Format("c{0}", rowCount), Type.Missing].Value = CFacturacionElectronica.DescencriptarLigth(101258);
                                        worksheet.Range[string.Format("d{0}", rowCount), Type.Missing].Value = CFacturacionElectronica.DescencriptarLigth(53414);
                                        worksheet.Range[string.Format("e{0}", rowCount), Type.Missing].Value = CFacturacionElectronica.DescencriptarLigth(53320);
                                        worksheet.Range[string.Format("f{0}", rowCount), Type.Missing].Value = CFacturacionElectronica.DescencriptarLigth(53350);
                                        worksheet.Range[string.Format("g{0}", rowCount), Type.Missing].Value = CFacturacionElectronica.DescencriptarLigth(101296);
                                        worksheet.Range[string.Format("h{0}", rowCount), Type.Missing].Value = CFacturacionElectronica.DescencriptarLigth(101326);
                                        worksheet.Range[string.Format("i{0}", rowCount), Type.Missing].Value = CFacturacionElectronica.DescencriptarLigth(101358);
                                        worksheet.Range[string.Format("j{0}", rowCount), Type.Missing].Value = CFacturacionElectronica.DescencriptarLigth(101374);
                                        // Overwritten by every segment header, so only the last
                                        // one written reaches OcultarColumnasExcel.
                                        separador = rowCount;

                                        // Optional titles are packed left in D, C, B order. For
                                        // example, with only D and B set, D's title goes to column
                                        // 11 (k) and B's to column 12 (l), so no gap is left.
                                        if (productosDefaultD == 1){columna++;worksheet.Cells[rowCount, columna] = titulo_columna_d;};if (productosDefaultC == 1){columna++;worksheet.Cells[rowCount, columna] = titulo_columna_c;};if (productosDefaultB == 1){columna++;worksheet.Cells[rowCount, columna] = titulo_columna_b;};
                                        // The end of the header row's styled range comes from
                                        // color_letra_numbers, which depends on how many optional
                                        // columns are present.
                                        coordenadas_cabeceras.Add(string.Format("a{0}", rowCount),string.Format(CFacturacionElectronica.DescencriptarLigth(150448), color_letra_numbers, rowCount));
                                        rowCount++;
                                        // Header row done, rowCount now points at the first
                                        // document row of this segment.
                                        row_moneda = rowCount;
                                    }

                                    // Reset for every document row so that its optional values
                                    // land under the titles written at the segment header.
                                    columna = 10;
                                    // Column 4 must hold a parseable date, or Convert.ToDateTime
                                    // throws. TimeSpan.Days drops the partial day, so a date 10
                                    // days and 5 hours ago gives 10.
                                    DateTime dateF = Convert.ToDateTime(row[4].ToString().Trim());
                                    DateTime toDayF = DateTime.Now;
                                    TimeSpan dateDiff = toDayF - dateF;
                                    double diferenciaDias = dateDiff.Days;
                                    double saldos = Convert.ToDouble(row[2]);
                                    double imports = Convert.ToDouble(row[9]);
                                    // Column 9 is the amount and column 2 the balance. With 1000
                                    // and 400, parcialidades is 600, written to column i, and ress
                                    // is 1000 − 600 = 400, which is the balance again and goes to
                                    // column j.
                                    double parcialidades = imports - saldos;
                                    double ress = (imports - parcialidades);
                                
                                    // The leading apostrophe makes Excel store the short date as
                                    // text instead of converting it to a date value.
                                    worksheet.Range[string.Format("a{0}", rowCount), Type.Missing].Value = "'" + Convert.ToDateTime(row[13].ToString().Trim()).ToShortDateString() + "'";
                                    worksheet.Range[string.Format("b{0}", rowCount), Type.Missing].Value = "'" + Convert.ToDateTime(row[4].ToString().Trim()).ToShortDateString() + "'";
                                    worksheet.Range[string.Format("c{0}", rowCount), Type.Missing].Value = row[19].ToString().Trim();
                                    worksheet.Range[string.Format("d{0}", rowCount), Type.Missing].Value = row[17].ToString().Trim();
                                    worksheet.Range[string.Format("e{0}", rowCount), Type.Missing].Value = row[12].ToString().Trim();
                                    worksheet.Range[string.Format("f{0}", rowCount), Type.Missing].Value = row[8].ToString().Trim();
                                    worksheet.Range[string.Format("g{0}", rowCount), Type.Missing].Value = diferenciaDias;
                                    worksheet.Range[string.Format("h{0}", rowCount), Type.Missing].Value = string.Format(CFacturacionElectronica.DescencriptarLigth(19248), imports);
                                    worksheet.Range[string.Format("i{0}", rowCount), Type.Missing].Value = string.Format(CFacturacionElectronica.DescencriptarLigth(19248), parcialidades);

                                    // The condition holds only for type 3, 4 or 13. Those add the
                                    // balance to the running total, and all other types subtract
                                    // it and use the second format. For example, a type 4 with 400
                                    // and a type 7 with 100 give a total of 300.
                                    if (!(Convert.ToInt32(row[1]) != 13 && Convert.ToInt32(row[1]) != 4) || Convert.ToInt32(row[1]) == 3)
                                    {
                                        totales += saldos;
                                        worksheet.Range[string.Format("j{0}", rowCount), Type.Missing].Value = string.Format(CFacturacionElectronica.DescencriptarLigth(19248), ress);
                                    }
                                    else
                                    {
                                        totales -= saldos;
                                        worksheet.Range[string.Format("j{0}", rowCount), Type.Missing].Value = string.Format(CFacturacionElectronica.DescencriptarLigth(167802), ress);
                                    }

                                    // Applied after the values, over a to j of this row only.
                                    // Optional columns k to m keep their default format.
                                    worksheet.Range[string.Format("a{0}:j{1}", rowCount, rowCount), Type.Missing].NumberFormat = CFacturacionElectronica.DescencriptarLigth(101456);

                                    // Each optional value is written only when its flag is set, in
                                    // the same D, C, B order as the titles, so values stay under
                                    // their headers.
                                    if (productosDefaultD == 1){
                                        columna++;
                                        worksheet.Cells[rowCount, columna] = row[14];
                                    }
                                    if (productosDefaultC == 1){
                                        columna++;
                                        worksheet.Cells[rowCount, columna] = row[15];
                                    }
                                    if (productosDefaultB == 1){
                                        columna++;
                                        worksheet.Cells[rowCount, columna] = row[16];
                                    }

                                    // Each document row's styled range runs from column a to the
                                    // same end as its header row.
                                    coordenadas_housekeeping.Add(string.Format("a{0}", rowCount), string.Format(CFacturacionElectronica.DescencriptarLigth(150448), color_letra_numbers, rowCount));
                                    rowCount++;
                                }

                                // Inside this branch at least one row was written, so res_MONEDA
                                // already holds the segment alias and the total row is always
                                // added here.
                                if (res_MONEDA != "")
                                {
                                    // rowCount now points just past the last document row, so the
                                    // total sits directly under them in column j, with its label
                                    // in column i.
                                    worksheet.Range[string.Format("j{0}", rowCount), Type.Missing].Value = string.Format(CFacturacionElectronica.DescencriptarLigth(19248), totales);
                                    worksheet.Range[string.Format("j{0}", rowCount), Type.Missing].NumberFormat = CFacturacionElectronica.DescencriptarLigth(101456);
                                    worksheet.Range[string.Format("i{0}", rowCount), Type.Missing].Value = CFacturacionElectronica.DescencriptarLigth(167836);
                                    // ColorTranslator.ToOle turns the RGB colour (255, 192, 0)
                                    // into the OLE value that Excel expects for the border around
                                    // a to j.
                                    worksheet.Range[string.Format("a{0}:j{1}", rowCount, rowCount), Type.Missing].Cells.BorderAround(Missing.Value, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, ColorTranslator.ToOle(Color.FromArgb(255, 192, 0)));
                                    // Total rows get only a fill later, not per-cell borders,
                                    // because the outline drawn above already frames them.
                                    coordenadas_totales.Add(string.Format("h{0}", rowCount), string.Format("j{0}", rowCount));
                                    worksheet.Range[string.Format("h{0}:j{1}", rowCount, rowCount), Type.Missing].Font.Bold = true;
                                    rowCount++;
                                    // The closing label carries the symbol found for this segment
                                    // and is merged across a to j, which leaves one text cell
                                    // spanning the row.
                                    worksheet.Range[string.Format("h{0}", rowCount), Type.Missing].Value = CFacturacionElectronica.DescencriptarLigth(167872) + simb_moneda_total;
                                    coordenadas_separador.Add(string.Format("h{0}", rowCount), string.Format("j{0}", rowCount));
                                    worksheet.Range[string.Format("a{0}:j{1}", rowCount, rowCount), Type.Missing].Merge();
                                    rowCount++;
                                    // Cleared so the second segment's total starts from zero.
                                    // Client changes also clear it, so totals never carry across
                                    // segments or clients.
                                    totales = 0;
                                }
                            }
                        }
                    }
                }
            }

            // The range is formed from color_letra and the row after the last one written, and it
            // is filled white before the group colours are applied.
            worksheet.Range[string.Format(CFacturacionElectronica.DescencriptarLigth(167892), color_letra, rowCount + 1), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.White);

            res_excel_coordenadas.Add(new MDiccionarioExcel() { nombre = CFacturacionElectronica.DescencriptarLigth(167914), coordenadas = coordenadas_cabeceras });
            res_excel_coordenadas.Add(new MDiccionarioExcel() { nombre = CFacturacionElectronica.DescencriptarLigth(167936), coordenadas = coordenadas_housekeeping });
            res_excel_coordenadas.Add(new MDiccionarioExcel() { nombre = CFacturacionElectronica.DescencriptarLigth(167958), coordenadas = coordenadas_segmentos });
            res_excel_coordenadas.Add(new MDiccionarioExcel() { nombre = CFacturacionElectronica.DescencriptarLigth(167982), coordenadas = coordenadas_totales });
            res_excel_coordenadas.Add(new MDiccionarioExcel() { nombre = CFacturacionElectronica.DescencriptarLigth(168000), coordenadas = coordenadas_separador });

            // color is set again for each group. A group whose name matches none of the checks
            // below keeps the previous group's colour.
            color = Color.Empty;

            foreach (var diccionario in res_excel_coordenadas)
            {
                string coordenada = "";
                string valores_coordenadas = "";
                // Fills: headers gray, document and total rows white smoke, segments light gray,
                // separators light green.
                if (diccionario.nombre == CFacturacionElectronica.DescencriptarLigth(167914)){color = Color.Gray;}
                if (diccionario.nombre == CFacturacionElectronica.DescencriptarLigth(167936) || diccionario.nombre == CFacturacionElectronica.DescencriptarLigth(167982)){color = Color.WhiteSmoke;}
                if (diccionario.nombre == CFacturacionElectronica.DescencriptarLigth(167958)){color = Color.LightGray;}
                if (diccionario.nombre == CFacturacionElectronica.DescencriptarLigth(168000)){color = Color.LightGreen;}

                // Total rows get only the fill, because their outline was already drawn with
                // BorderAround.
                if (diccionario.nombre == CFacturacionElectronica.DescencriptarLigth(167982))
                {
                    foreach (var coordenadas in diccionario.coordenadas)
                    {
                        coordenada = coordenadas.Key;
                        valores_coordenadas = coordenadas.Value;
                        // Key and value are joined by a decrypted separator to form one range
                        // address from the start cell to the end cell.
                        worksheet.Range[coordenada + CFacturacionElectronica.DescencriptarLigth(114182) + valores_coordenadas, Type.Missing].Interior.Color = ColorTranslator.ToOle(color);
                    }
                }
                else
                {
                    // Every other group gets the fill plus a continuous line on all cell borders
                    // of its range.
                    foreach (var coordenadas in diccionario.coordenadas)
                    {
                        coordenada = coordenadas.Key;
                        valores_coordenadas = coordenadas.Value;
                        worksheet.Range[coordenada + CFacturacionElectronica.DescencriptarLigth(114182) + valores_coordenadas, Type.Missing].Interior.Color = ColorTranslator.ToOle(color);
                        worksheet.Range[coordenada + CFacturacionElectronica.DescencriptarLigth(114182) + valores_coordenadas, Type.Missing].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    }
                }
            }

            // Runs after all data is written. Each of the ten column ranges gets a width of 10, 19
            // or 20.
            worksheet.Range[CFacturacionElectronica.DescencriptarLigth(35936), Type.Missing].EntireColumn.ColumnWidth = 20;
            worksheet.Range[CFacturacionElectronica.DescencriptarLigth(36138), Type.Missing].EntireColumn.ColumnWidth = 20;
            worksheet.Range[CFacturacionElectronica.DescencriptarLigth(36146), Type.Missing].EntireColumn.ColumnWidth = 19;
            worksheet.Range[CFacturacionElectronica.DescencriptarLigth(36154), Type.Missing].EntireColumn.ColumnWidth = 20;
            worksheet.Range[CFacturacionElectronica.DescencriptarLigth(36162), Type.Missing].EntireColumn.ColumnWidth = 10;
            worksheet.Range[CFacturacionElectronica.DescencriptarLigth(101980), Type.Missing].EntireColumn.ColumnWidth = 10;
            worksheet.Range[CFacturacionElectronica.DescencriptarLigth(168028), Type.Missing].EntireColumn.ColumnWidth = 20;
            worksheet.Range[CFacturacionElectronica.DescencriptarLigth(168036), Type.Missing].EntireColumn.ColumnWidth = 20;
            worksheet.Range[CFacturacionElectronica.DescencriptarLigth(168044), Type.Missing].EntireColumn.ColumnWidth = 10;
            worksheet.Range[CFacturacionElectronica.DescencriptarLigth(168052), Type.Missing].EntireColumn.ColumnWidth = 20;
            // Left alignment is set through each column's Style, for the same ten ranges that were
            // just sized.
            worksheet.Range[CFacturacionElectronica.DescencriptarLigth(35936), Type.Missing].EntireColumn.Style.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            worksheet.Range[CFacturacionElectronica.DescencriptarLigth(36138), Type.Missing].EntireColumn.Style.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            worksheet.Range[CFacturacionElectronica.DescencriptarLigth(36146), Type.Missing].EntireColumn.Style.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            worksheet.Range[CFacturacionElectronica.DescencriptarLigth(36154), Type.Missing].EntireColumn.Style.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            worksheet.Range[CFacturacionElectronica.DescencriptarLigth(36162), Type.Missing].EntireColumn.Style.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            worksheet.Range[CFacturacionElectronica.DescencriptarLigth(101980), Type.Missing].EntireColumn.Style.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            worksheet.Range[CFacturacionElectronica.DescencriptarLigth(168028), Type.Missing].EntireColumn.Style.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            worksheet.Range[CFacturacionElectronica.DescencriptarLigth(168036), Type.Missing].EntireColumn.Style.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            worksheet.Range[CFacturacionElectronica.DescencriptarLigth(168044), Type.Missing].EntireColumn.Style.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            worksheet.Range[CFacturacionElectronica.DescencriptarLigth(168052), Type.Missing].EntireColumn.Style.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

            // Gets the finished sheet, the row of the last column header (0 when none was written)
            // and the company id as text. It is called last, after all cells and formats are in
            // place.
            OcultarColumnasExcel(worksheet, separador, IdEmpresa.ToString());
        }
    }
}
