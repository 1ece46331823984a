/*
 * Builds SQL for statement and invoice mailing queries, runs it, and returns the results as a list
 * of _mdtl entries, each tagged with an alias. DocumentosAgendados and Conceptos describe each
 * query as an _mqry (a dictionary of columns, the table and join text, and WHERE fragments) and
 * pass it to _mn.Sql_Transac, which adds results to the shared list2. enviarFacturas and
 * enviarFacturasAuto instead build a subquery, a column list and a WHERE/ORDER BY tail for
 * funciones.getSelectQueryBusquedaGrid. Each method queries only when its connection is non-null
 * and open; otherwise it returns an empty list.
 */
using EnvioEstadoCuenta.Clases;
using EnvioEstadoCuenta.Schema;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using sku_2;
using sku_6;
using _mn = sku_2._mn;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
namespace EnvioEstadoCuenta.Clases
{
	internal partial class ClsDatos
	{
		/// <summary>
		/// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
		/// becomes O''Neil; null stays null, and string concatenation then renders it as empty
		/// text.
		/// </summary>
		private static string EscaparComillasSql(string valor)
		{
			return valor == null ? null : valor.Replace("'", "''");
		}

		/// <summary>
		/// The dictionary keys name the selected columns, the StringBuilder holds the FROM and join
		/// text, and list3 holds the WHERE pieces; results come back in list2 under the alias
		/// "Promesas_Pago".
		/// </summary>
		public List<_mdtl> DocumentosAgendados(string empresa, string fecha, int moneda)
		{
			List<_mqry> list = new List<_mqry>();
			List<_mdtl> list2 = new List<_mdtl>();
			List<string> list3 = new List<string>();
			SqlConnection sqlConnection = this.ConSql.doConexionSQL();
			_mn @object = new _mn();
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			StringBuilder stringBuilder = new StringBuilder();
			bool obj = false;
			if (sqlConnection != null && sqlConnection.State == ConnectionState.Open)
			{
				dictionary.Add("Fecha", "");
				dictionary.Add("Comprobante", "");
				dictionary.Add("Documento", "");
				dictionary.Add("Depto", "");
				dictionary.Add("Mon", "");
				dictionary.Add("Total", "");
				dictionary.Add("Saldo", "");
				dictionary.Add("Emision", "");
				// empresa is put in front of several table names as a prefix, so it has to be a
				// valid database or object qualifier.
				stringBuilder.AppendLine(((empresa + Schema.Comercial.TBL_DORRIMEXPromesaDePago.DBTABLE) + " L") ?? "");
				stringBuilder.AppendLine(((((empresa) ?? "") + ".DB_Documentos D on (L.TDc = D.TDc AND L.Doc = D.Doc AND L.Cla = D.Cla AND L.CCo = D.CCo AND L.Cda = D.Cda )") ?? ""));
				stringBuilder.AppendLine("Inner join DB_Cuentas CU on (CU.Cta=D.Cta)");
				stringBuilder.AppendLine(((((empresa) ?? "") + ".DB_Terceros Te on (Te.Ter = D.Ter)") ?? ""));
				stringBuilder.AppendLine("Inner join DB_TerceroDirecciones   PR ON (PR.Ter = Te.Ter ) ");
				stringBuilder.AppendLine(((((empresa) ?? "") + ".DP_Departamentos DE on (DE.Dep = Pr.Dep)") ?? ""));
				stringBuilder.AppendLine("Inner join DP_Monedas MO on (MO.Mon = D.Mon)");
				// The date test and the optional currency test share one parenthesised group; a
				// moneda of 0 or more adds "D.Mon = n", while a negative value such as -1 drops
				// the currency filter entirely.
				list3.Add("(L.fecha ='" + EscaparComillasSql(fecha) + "'");
				if (!(moneda < 0))
				{
					list3.Add(string.Format(" and D.Mon = {0} ", moneda));
				}
				list3.Add(")  ");
				// Keeps only rows whose account AnD is 0 and whose document Bol is 0 or NULL,
				// since ISNULL maps NULL to 0.
				list3.Add(" AND CU.AnD = 0");
				list3.Add(" AND Isnull(D.Bol, 0) = 0) ");
				list.Add(new _mqry
				{
					_fld = dictionary,
					_tbl = stringBuilder.ToString(),
					_whr = list3
				});
				@object.Sql_Transac(list, ref list2, ref obj, sqlConnection, 1, "Promesas_Pago");
			}
			return list2;
		}

		/// <summary>
		/// Runs three queries one after another on the same connection and adds each result to
		/// list2 under the aliases "Conceptos", "InfoCorreo" and "Configuraciones"; the connection
		/// is closed only after the third.
		/// </summary>
		public List<_mdtl> Conceptos(string empresa, int iEmpresa, string formatoFecha, bool parametrosEnvio = false)
		{
			List<_mqry> list = new List<_mqry>();
			List<_mdtl> list2 = new List<_mdtl>();
			List<string> list3 = new List<string>();
			SqlConnection sqlConnection = this.ConSql.doConexionSQL();
			_mn @object = new _mn();
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			StringBuilder stringBuilder = new StringBuilder();
			bool obj = false;
			if (sqlConnection != null && sqlConnection.State == ConnectionState.Open)
			{
				List<object> list4 = this.Configuraciones(iEmpresa);
				double num = Conversions.ToDouble(RuntimeHelpers.GetObjectValue(list4[4]));
				double num2 = Conversions.ToDouble(RuntimeHelpers.GetObjectValue(list4[5]));
				dictionary.Add("CongTipoDoc", "");
				dictionary.Add("Nombre", "");
				// The "db..table" form names the table in database empresa under its default
				// schema.
				stringBuilder.AppendLine(((((empresa) ?? "") + "..DP_CongTipoDoc") ?? "") + " ");
				list3.Add("Nombre IS NOT NULL");
				list.Add(new _mqry
				{
					_fld = dictionary,
					_tbl = stringBuilder.ToString(),
					_whr = list3
				});
				@object.Sql_Transac(list, ref list2, ref obj, sqlConnection, 1, "Conceptos");
				if (list2.Count > 0)
				{
					foreach (_mdtl item in list2)
					{
						// Puts a placeholder row ("0", "Seleccion de concepto") at index 0 so a
						// list bound to it opens on a neutral choice; if no table came back, a
						// two-column table holding only that row is built. enviarFacturasAuto
						// reads the concept id "0" as "no concept" (Cto IS NULL).
						if (Operators.CompareString(item.alias, "Conceptos", false) == 0 && item.datos != null)
						{
							DataRow dataRow = item.datos.NewRow();
							dataRow[0] = "0";
							dataRow[1] = "Seleccion de concepto";
							item.datos.Rows.InsertAt(dataRow, 0);
						}
						else if (Operators.CompareString(item.alias, "Conceptos", false) == 0)
						{
							item.datos = new DataTable();
							item.datos.Columns.Add("CongTipoDoc");
							item.datos.Columns.Add("Nombre");
							item.datos.Rows.Add("0", "Seleccion de concepto");
						}
					}
				}
				// The same list, dictionary, builder and WHERE list are reused, so they must be
				// cleared; otherwise the next _mqry would carry the previous columns, table text
				// and filters.
				list.Clear();
				dictionary.Clear();
				stringBuilder.Clear();
				list3.Clear();
				dictionary.Add("NombreArchivo", "");
				dictionary.Add("AsuntoCorreo", "");
				// No WHERE fragments are added, so every row of the mail content table is
				// returned.
				stringBuilder.AppendLine(((DB.DBNAME + ".dbo." + TBL_ContenidoCorreos.DBTABLE) + " "));
				list.Add(new _mqry
				{
					_fld = dictionary,
					_tbl = stringBuilder.ToString(),
					_whr = list3
				});
				@object.Sql_Transac(list, ref list2, ref obj, sqlConnection, 1, "InfoCorreo");
				list.Clear();
				dictionary.Clear();
				stringBuilder.Clear();
				list3.Clear();
				dictionary.Add("ServidorSMTP", "");
				dictionary.Add("PuertoSMTP", "");
				dictionary.Add("UsarCorreoPredeterminado", "");
				dictionary.Add("PermitirConseguir", "");
				dictionary.Add("UsarSSL", "");
				// Unlike the content query, this one is limited to the company's row through
				// IdEmpresa.
				stringBuilder.AppendLine(((DB.DBNAME + ".dbo." + TBL_Configuraciones.DBTABLE) + " "));
				list3.Add(string.Format("IdEmpresa = {0} ", iEmpresa));
				list.Add(new _mqry
				{
					_fld = dictionary,
					_tbl = stringBuilder.ToString(),
					_whr = list3
				});
				@object.Sql_Transac(list, ref list2, ref obj, sqlConnection, 1, "Configuraciones");
				sqlConnection.Close();
			}
			return list2;
		}

		/// <summary>
		/// opcion picks a filter: "C" keeps client third parties (Cli = 1), "E" keeps EV = 1, "N"
		/// keeps EV = 0, and any other value adds none. Equals is case-sensitive and throws on a
		/// null opcion.
		/// </summary>
		public List<_mdtl> enviarFacturas(string empresa, string fechainicio, string fechafin, double minImp, double minImpExt, bool usLim, string opcion)
		{
			List<string> list = new List<string>();
			List<_mdtl> list2 = new List<_mdtl>();
			SqlConnection sqlConnection = this.ConSql.doConexionSQLBDComercial(empresa);
			StringBuilder stringBuilder = new StringBuilder();
			StringBuilder stringBuilder2 = new StringBuilder();
			// The tail starts with the Where keyword because it is passed as the text that follows
			// the FROM part; ORDER BY is added after every filter so it stays last.
			list.Add("Where SUBQRY.Anl = 0 ");
			list.Add(" AND SUBQRY.Em >= '2011-01-01 00:00:00'");
			list.Add(" AND SUBQRY.Fecha BETWEEN '" + EscaparComillasSql(fechainicio) + "' AND '" + EscaparComillasSql(fechafin) + "' ");
			if (opcion.Equals("C"))
			{
				list.Add(" AND (SUBQRY.Cli = 1)");
			}
			if (opcion.Equals("E"))
			{
				list.Add(" AND (SUBQRY.EV = 1)");
			}
			if (opcion.Equals("N"))
			{
				list.Add(" AND (SUBQRY.EV = 0)");
			}
			if (usLim)
			{
				// InvariantCulture keeps '.' as the decimal separator whatever the machine locale,
				// so 1500.5 is written as "1500.5" and not "1500,5". Rows with an RFC must be
				// strictly below minImp, and rows with a VAT must be at or below minImpExt.
				list.Add(string.Format(CultureInfo.InvariantCulture, " AND ((SUBQRY.BYM < {0} AND SUBQRY.RFC IS NOT NULL) OR (SUBQRY.BYM <= {1} AND SUBQRY.VAT IS NOT NULL))", minImp, minImpExt));
			}
			list.Add(" ORDER BY SUBQRY.Em");
			// Column list the grid query selects from the SUBQRY alias; the same names are
			// available to the filters above.
			stringBuilder2.AppendLine("   SUBQRY.UUID ");
			stringBuilder2.AppendLine(",SUBQRY.Correo ");
			stringBuilder2.AppendLine(", SUBQRY.Em ");
			stringBuilder2.AppendLine(", SUBQRY.Fecha ");
			stringBuilder2.AppendLine(", SUBQRY.Referencia ");
			stringBuilder2.AppendLine(", SUBQRY.Ter ");
			stringBuilder2.AppendLine(", SUBQRY.Doc ");
			stringBuilder2.AppendLine(", SUBQRY.EV ");
			stringBuilder2.AppendLine(", SUBQRY.Total ");
			stringBuilder2.AppendLine(", SUBQRY.Cto ");
			stringBuilder2.AppendLine(", SUBQRY.Folio ");
			stringBuilder2.AppendLine(", SUBQRY.DOCTBL ");
			string text = "  " + string.Join(" ", list);
			if (sqlConnection != null && sqlConnection.State == ConnectionState.Open)
			{
				// The UUID comes from the left-joined fv row; when that is NULL, a correlated
				// lookup also requires the invoice Fecha to equal the document's Em.
				stringBuilder.AppendLine(" (SELECT DB_Documentos.*, DB_Terceros.Cli, DB_Terceros.RFC, DB_Terceros.VAT ");
				stringBuilder.AppendLine(", ISNULL(fv.UUID,(SELECT UUID FROM DB_FEFacturaV3 WHERE Status = '1' and Fecha = DB_Documentos.Em and Ter = DB_Documentos.Ter and DB_Documentos.Folio = Referencia)) AS UUID ");
				stringBuilder.AppendLine(", DB_TerceroFelDirecciones.Correo ");
				stringBuilder.AppendLine(", TablaDocumentos.Alias DOCTBL ");
				stringBuilder.AppendLine(", Tablasysorigen.Descripcion DescSys ");
				stringBuilder.AppendLine(" FROM DB_Documentos ");
				stringBuilder.AppendLine(" INNER JOIN DB_Terceros on DB_Documentos.Ter = DB_Terceros.ter ");
				stringBuilder.AppendLine(" INNER JOIN DB_TerceroFelDirecciones on (DB_TerceroFelDirecciones.Ter = DB_Documentos.Ter and DB_TerceroFelDirecciones.pre = 1) ");
				stringBuilder.AppendLine(" INNER JOIN DP_Monedas tm On tm.Mon = DB_Documentos.Mon ");
				stringBuilder.AppendLine(" LEFT JOIN DP_Tablas TablaDocumentos ON TablaDocumentos.Tbl = 3 AND TablaDocumentos.Cmp = DB_Documentos.TDc ");
				stringBuilder.AppendLine(" LEFT JOIN DP_Tablasys Tablasysorigen ON Tablasysorigen.Catalogo = 'ORD' AND Tablasysorigen.Codigo = DB_Documentos.TpO ");
				stringBuilder.AppendLine(" LEFT JOIN DB_FEFacturaV3 fv ON fv.Status = '1' AND fv.Ter = DB_Documentos.Ter AND fv.Referencia = DB_Documentos.Folio) SUBQRY ");
				// The entry is added even when the table is null or empty, so callers must check
				// datos themselves, unlike enviarFacturasAuto.
				DataTable dataTable = this.funciones.getSelectQueryBusquedaGrid(stringBuilder.ToString(), stringBuilder2.ToString(), text, sqlConnection, "");
				list2.Add(new _mdtl
				{
					alias = "CorreosFacturas",
					datos = dataTable
				});
			}
			return list2;
		}

		/// <summary>
		/// Selects unsent documents (EV = 0) for one date, either with no concept when idConcepto
		/// is "0" or with exactly that concept.
		/// </summary>
		public List<_mdtl> enviarFacturasAuto(string empresa, string fecha, string tiempoEmi, string formatoFecha, string idConcepto)
		{
			List<string> list = new List<string>();
			List<_mdtl> list2 = new List<_mdtl>();
			SqlConnection sqlConnection = this.ConSql.doConexionSQLBDComercial(empresa);
			StringBuilder stringBuilder = new StringBuilder();
			StringBuilder stringBuilder2 = new StringBuilder();
			list.Add("Where SUBQRY.Anl = 0 ");
			list.Add(" AND SUBQRY.Em >= '2011-01-01 00:00:00'");
			if (idConcepto.Equals("0"))
			{
				list.Add(" AND (SUBQRY.Cto is NULL)");
			}
			else
			{
				list.Add(" AND SUBQRY.Cto = '" + EscaparComillasSql(idConcepto) + "'");
			}
			list.Add(" AND (SUBQRY.EV = 0)");
			list.Add(" AND SUBQRY.fecha ='" + EscaparComillasSql(fecha) + "' ");
			// Em passes if its text contains the date string, or if it is earlier than an
			// expression built from the date (converted using formatoFecha as the CONVERT style),
			// tiempoEmi, and the same date joined with the current local time HH:mm:ss; the
			// closing parenthesis comes at the end of the next fragment.
			list.Add(" AND (SUBQRY.em LIKE '%" + EscaparComillasSql(fecha) + "%' OR  SUBQRY.em < convert (datetime,'" + EscaparComillasSql(fecha) + "',");
			list.Add("'" + EscaparComillasSql(formatoFecha) + "') -'" + EscaparComillasSql(tiempoEmi) + "' - convert(datetime,'" + EscaparComillasSql(fecha) + " " + DateTime.Now.ToString("HH:mm:ss") + "'))");
			list.Add(" ORDER BY SUBQRY.Em");
			string text = "  " + string.Join(" ", list);
			if (sqlConnection != null && sqlConnection.State == ConnectionState.Open)
			{
				stringBuilder.AppendLine(" (SELECT DB_Documentos.* ");
				stringBuilder.AppendLine(", ISNULL(fv.UUID,(SELECT UUID FROM DB_FEFacturaV3 WHERE Status = '1' and Fecha = DB_Documentos.Em and Ter = DB_Documentos.Ter and DB_Documentos.Folio = Referencia)) AS UUID ");
				stringBuilder.AppendLine(", DB_TerceroFelDirecciones.Correo ");
				stringBuilder.AppendLine(", TablaDocumentos.Alias DOCTBL ");
				stringBuilder.AppendLine(", Tablasysorigen.Descripcion DescSys ");
				stringBuilder.AppendLine(" FROM DB_Documentos ");
				stringBuilder.AppendLine(" INNER JOIN DB_Terceros on DB_Documentos.Ter = DB_Terceros.ter ");
				stringBuilder.AppendLine(" INNER JOIN DB_TerceroFelDirecciones on (DB_TerceroFelDirecciones.Ter = DB_Documentos.Ter and DB_TerceroFelDirecciones.pre = 1) ");
				stringBuilder.AppendLine(" INNER JOIN DP_Monedas tm On tm.Mon = DB_Documentos.Mon ");
				stringBuilder.AppendLine(" LEFT JOIN DP_Tablas TablaDocumentos ON TablaDocumentos.Tbl = 3 AND TablaDocumentos.Cmp = DB_Documentos.TDc ");
				stringBuilder.AppendLine(" LEFT JOIN DP_Tablasys Tablasysorigen ON Tablasysorigen.Catalogo = 'ORD' AND Tablasysorigen.Codigo = DB_Documentos.TpO ");
				stringBuilder.AppendLine(" LEFT JOIN DB_FEFacturaV3 fv ON fv.Status = '1' AND fv.Ter = DB_Documentos.Ter AND fv.Referencia = DB_Documentos.Folio) SUBQRY ");
				stringBuilder2.AppendLine("   SUBQRY.UUID ");
				stringBuilder2.AppendLine(",SUBQRY.Correo ");
				stringBuilder2.AppendLine(", SUBQRY.Em ");
				stringBuilder2.AppendLine(", SUBQRY.Fecha ");
				stringBuilder2.AppendLine(", SUBQRY.Ter ");
				stringBuilder2.AppendLine(", SUBQRY.Referencia ");
				stringBuilder2.AppendLine(", SUBQRY.Doc ");
				stringBuilder2.AppendLine(", SUBQRY.EV ");
				stringBuilder2.AppendLine(", SUBQRY.Total ");
				DataTable dataTable = this.funciones.getSelectQueryBusquedaGrid(stringBuilder.ToString(), stringBuilder2.ToString(), text, sqlConnection, "");
				// An entry is added only when rows exist, so an empty result means either no open
				// connection or no matching documents.
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					list2.Add(new _mdtl
					{
						alias = "CorreosFacturas",
						datos = dataTable
					});
				}
			}
			return list2;
		}
	}
}
