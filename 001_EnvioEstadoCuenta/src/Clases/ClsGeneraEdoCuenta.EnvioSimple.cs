/*
 * Builds a customer account-statement workbook and, when asked, emails it. The method collects
 * client IDs and details from the passed clients, then reads company rows, recipients, template
 * text and the user's mail settings over the catalog connection. It then opens the company's
 * commercial database to read pending documents and concept names. The three result tables are
 * kept in a fixed order under the aliases "Empresa", "EstadoCuenta" and "Conceptos" and passed to
 * CreaExcelSimple with a code-to-name concept dictionary. The file is then sent through Outlook or
 * SMTP, depending on the user's mail type. The shared field BDempresa is set before any query
 * runs.
 */
namespace EnvioEstadoCuenta.Clases
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Data.SqlClient;
  using EnvioEstadoCuenta.Modelos;
  using MDataTable = sku_6._mdtl;

  internal partial class ClsGeneraEdoCuenta
  {
    /// <summary>
    /// Every query runs in a fixed order, because later steps read mail values from earlier ones
    /// and the report step reads the result list by position (0 = company, 1 = documents, 2 =
    /// concepts). pathsExcel is passed by ref into CreaExcelSimple, which fills it. Concep, when
    /// not empty, replaces any concept text taken from the clients.
    /// </summary>
    public void EnvioEdoCuentaSimple(string empresa, List<MClientes> cliente,
      string reporte, int iIdEmpresa, bool envio, bool unicoReporte,
      bool cabecera, ref List<string> pathsExcel, string Concep = "", string DocNoTim = "")
    {
      List<string> lstID = new List<string>();
      int IDPlantilla = -1; /*Plantilla de correo por cliente*/
      int IDUsuario = -1; /* Id del usuario que solicita el envio del estado de cuenta*/
      string Asunto = "";
      string cuerpo = "";
      string razones = "";
      string txt_Usuario = ""; 
      string RFC = "";
      string servidorCorreo = "";
      string Pass = "";
      string Puerto = "";
      string Inciso = "";
      string Seguridad = "";
      string nombreArchivo = "";
      bool AccionAlComprarCorreo = false;
      int CAT = 0;
      string Concepto = Concep;
      bool bPesosCheck = false;
      BDempresa = empresa; 
      // The match is exact and case-sensitive, so only "Facturar" sets the text. The result is
      // placed in the NOT IN filter on cTextoExtra1 in the document query.
      string DocNoTimbrado = DocNoTim.Equals("Facturar") ? "TIMBRAR Y ADJUNTAR AL CORREO| " : string.Empty; 
      
      // All client IDs are collected, but the template, company name, user and RFC are overwritten
      // on each pass, so the last client wins. For example, clients 5 and 9 give ID "5,9" and the
      // RFC of client 9. Concepto comes from the first client whose concepto is above zero.
      foreach (var item in cliente)
      {
        lstID.Add(item.CIDCLIENTEPROVEEDOR.ToString());
        IDPlantilla = item.idPlantilla;
        razones = item.CRAZONSOCIAL;
        IDUsuario = item.idUsuario;
        RFC = item.CRFC;
        if (string.IsNullOrEmpty(Concepto))
          Concepto = item.concepto > 0 ? $@"Conceptos: {item.concepto}" : "";
      }

      string ID = string.Join(",", lstID);
      List<MDataTable> lstSentencias = new List<MDataTable>();
      SqlConnection ConnCatalogo = this.ConSql.doConexionSQL();
      System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
      System.Text.StringBuilder sbSqlTabla = new System.Text.StringBuilder();
      System.Text.StringBuilder sbSqlWhere = new System.Text.StringBuilder();
      DataTable dtDatos;

      List<string> correos = new List<string>();
      // Every query and the mail settings depend on this check. If the connection is not open,
      // lstSentencias stays empty, the check before CreaExcelSimple fails and no report or mail is
      // produced.
      if (ConnCatalogo != null && ConnCatalogo.State == System.Data.ConnectionState.Open)
      {
        sbSql.AppendLine("SELECT");
        sbSql.AppendLine("DATOSEMPRESA.CNOMBRE as EmpresaNombre,");
        sbSql.AppendLine("DATOSEMPRESA.CDESCRIP1 AS EmpresaDireccion,");
        sbSql.AppendLine("DATOSEMPRESA.CDESCRIP2 AS EmpresaColonia,");
        sbSql.AppendLine("DATOSEMPRESA.CDESCRIP3 AS EmpresaMunicipio,");
        sbSql.AppendLine("DATOSEMPRESA.CDESCRIP4 AS EmpresaEstado,");
        sbSql.AppendLine("DATOSEMPRESA.CIDDATOEMPRESA AS EmpresaIDDatoEmpresa,");
        sbSql.AppendLine("cCveCliente 					AS CCODIGOCLIENTEPROVEEDOR,	");
        sbSql.AppendLine("cRFC				  			AS CRFC,			");
        sbSql.AppendLine("cRazonSocial			    	AS CRAZONSOCIAL,	");
        sbSql.AppendLine("cTelefono1				    AS CTELEFONO1,");
        sbSql.AppendLine("cCorreo		    AS CEMAIL,	");
        sbSql.AppendLine("CLIENTES.CIDMONEDA,ALIAS_CFDINOTAS.ccunumcta,");
        sbSql.AppendLine("CASE WHEN(SELECT COUNT(*) FROM admTiposMovimiento AS TM WHERE TM.CIDTIPOMOVIMIENTO = X1.CIDTIPOMOVIMIENTO)>0 THEN(SELECT TOP 1 TM.CCODIGOTIPOMOVIMIENTO FROM admTiposMovimiento AS TM WHERE TM.CIDTIPOMOVIMIENTO = X1.CIDTIPOMOVIMIENTO) ELSE '' END 	AS CCODIGOTIPOMOVIMIENTO,");
        sbSql.AppendLine("CASE WHEN(SELECT COUNT(*) FROM admTiposMovimiento AS TM WHERE TM.CIDTIPOMOVIMIENTO = X1.CIDTIPOMOVIMIENTO)>0 THEN(SELECT TOP 1 TM.CNOMBRETIPOMOV FROM admTiposMovimiento AS TM WHERE TM.CIDTIPOMOVIMIENTO = X1.CIDTIPOMOVIMIENTO) ELSE '' END 		AS CNOMBRETIPOMOV,");
        sbSql.AppendLine("admDocumentos.cSerieDocumento				AS CSERIEDOCUMENTO,	");
        sbSql.AppendLine("admDocumentos.cFolio						AS CFOLIO,	");
        sbSql.AppendLine("admDocumentos.cRutaPDF 					AS CRUTAPDF,");
        sbSql.AppendLine("admDocumentos.cRutaXML 					AS CRUTAXML,");
        sbSql.AppendLine("admDocumentos.cFechaRecepcion  			AS CFECHARECEPCION,");
        sbSql.AppendLine("admDocumentos.cFechaVencimiento			AS CFECHAVENCIMIENTO,	");
        sbSql.AppendLine("CASE WHEN admDocumentos.DDIASCREDITO=0 THEN  DATEDIFF(day,admDocumentos.CFECHA,  getdate()) ELSE CAST(PC.CVALORPARAMETRO AS INT) - DATEDIFF(day,admDocumentos.cFechaVencimiento,getdate()) END		AS DDIASCREDITO,");
        sbSql.AppendLine(",PC.CVALORPARAMETRO AS CNOMBREPARAMETRO");
        sbSql.AppendLine("admDocumentos.DTOTALUNIDADES,0 AS admDocumentosSIGNO,");
        sbSql.AppendLine(",0 CADMIMPORTEDOCUMENTO");
        sbSql.AppendLine(",admDocumentos.cIDDOCUMENTO");
        sbSql.AppendLine(",CAST(admDocumentos.cCancelado AS INT) AS CCANCELADO");
        sbSql.AppendLine(",CLIENTES.cIDCLIENTEPROVEEDOR,TipoCambio.CTIPOCAMBIO");
        sbSql.AppendLine(",ALIAS_CFDINOTAS.CFUNCIONAL");
        sbSql.AppendLine(",CAST(CLIENTES.CSUSPENDIDO AS INT) CSUSPENDIDO");
        sbSqlTabla.AppendLine("From admDocumentos");
        sbSqlWhere.AppendLine($@"WHERE admDocumentos.cIDEmpresa  = {iIdEmpresa}");
        // This table must be added first, because the report step reads it as lstSentencias[0].
        dtDatos = this.funciones.getSelectQueryBusquedaGrid(sbSqlTabla.ToString(), sbSql.ToString(), sbSqlWhere.ToString(), ConnCatalogo, "");
        lstSentencias.Add(new MDataTable() { alias = "Empresa", datos = dtDatos });

        if (envio)
        {
          correos.Clear();
          // Mail server values are overwritten for each row, so the last row's values stand unless
          // the user's SMTP settings replace them later. For each row, columns 17, 18 and 19
          // enable client address slots 0, 1 and 2, and column 14 enables slots 3 to 5. Each
          // client's correos list must therefore have enough entries for every enabled slot. The
          // same address can be added more than once when several rows enable it.
          foreach (DataRow fila in dtDatos.Rows)
          {
            servidorCorreo = fila[24].ToString();
            Pass = fila[25].ToString();
            Puerto = fila[26].ToString();
            Inciso = fila[27].ToString();
            Seguridad = fila[28].ToString();
            CAT = Convert.ToInt32(fila[15]);
            AccionAlComprarCorreo = Convert.ToBoolean(fila[16]);
            // A positive template from the client takes priority; the row's column 29 is used only
            // when none was given.
            if (!(IDPlantilla > 0))
            {
              IDPlantilla = Convert.ToInt32(fila[29]);
            }
            foreach (var item in cliente)
            {
              if (Convert.ToBoolean(fila[17]))
              {
                if (this.ValidaCorreo.ComprobarFormatoEmail(item.correos[0]) && !string.IsNullOrEmpty(item.correos[0]))
                  correos.Add(item.correos[0]);
              }
              if (Convert.ToBoolean(fila[18]))
              {
                if (this.ValidaCorreo.ComprobarFormatoEmail(item.correos[1]) && !string.IsNullOrEmpty(item.correos[1]))
                  correos.Add(item.correos[1]);
              }
              if (Convert.ToBoolean(fila[19]))
              {
                if (this.ValidaCorreo.ComprobarFormatoEmail(item.correos[2]) && !string.IsNullOrEmpty(item.correos[2]))
                  correos.Add(item.correos[2]);
              }
              if (Convert.ToBoolean(fila[14]))
              {
                if (this.ValidaCorreo.ComprobarFormatoEmail(item.correos[3]) && !string.IsNullOrEmpty(item.correos[3]))
                  correos.Add(item.correos[3]);
                if (this.ValidaCorreo.ComprobarFormatoEmail(item.correos[4]) && !string.IsNullOrEmpty(item.correos[4]))
                  correos.Add(item.correos[4]);
                if (this.ValidaCorreo.ComprobarFormatoEmail(item.correos[5]) && !string.IsNullOrEmpty(item.correos[5]))
                  correos.Add(item.correos[5]);
              }
            }
          }

          // Column 0 of the template row becomes the subject and column 1 the body. With
          // AccionAlComprarCorreo set, a subject "Aviso" for company name "Cliente Uno" becomes
          // "Aviso - Cliente Uno".
          if (IDPlantilla > 0)
          {
            sbSql.Clear();
            sbSqlTabla.Clear();
            sbSqlWhere.Clear();
            sbSql.AppendLine(",PC.CVALORPARAMETRO AS CNOMBREPARAMETRO");
            sbSql.AppendLine(",Cuerpo");
            sbSqlTabla.AppendLine("Plantillas");
            sbSqlWhere.AppendLine($@"WHERE IDPlantilla = {IDPlantilla}");
            dtDatos = this.funciones.getSelectQueryBusquedaGrid(sbSqlTabla.ToString(), sbSql.ToString(), sbSqlWhere.ToString(), ConnCatalogo, "");
            if (dtDatos != null && dtDatos.Rows.Count > 0)
            {
              if (AccionAlComprarCorreo)
                Asunto = string.Format("{0} - {1}", dtDatos.Rows[0][0], razones);
              else
                Asunto = string.Format("{0}", dtDatos.Rows[0][0]);
              cuerpo = string.Format("{0}", dtDatos.Rows[0][1]);
            }
          }

          // The user's row replaces the company-level server, password, port, account and security
          // values only when TipoCorreo is "SMTP". txt_Usuario keeps the type, and the send step
          // uses it to choose Outlook or SMTP.
          sbSql.Clear();
          sbSqlTabla.Clear();
          sbSqlWhere.Clear();
          sbSql.AppendLine("TipoCorreo,");
          sbSql.AppendLine("Correo,");
          sbSql.AppendLine("Password,");
          sbSql.AppendLine("Puerto,");
          sbSql.AppendLine("Servidor,");
          sbSql.AppendLine("SSL");
          sbSqlTabla.AppendLine("Usuarios");
          sbSqlWhere.AppendLine($@"WHERE IDUsuario = {IDUsuario}");
          dtDatos = this.funciones.getSelectQueryBusquedaGrid(sbSqlTabla.ToString(), sbSql.ToString(), sbSqlWhere.ToString(), ConnCatalogo, "");
          if (dtDatos != null && dtDatos.Rows.Count > 0)
          {
            txt_Usuario = dtDatos.Rows[0][0].ToString();
            if (txt_Usuario == "SMTP")
            {
              servidorCorreo = dtDatos.Rows[0][1].ToString();
              Pass = dtDatos.Rows[0][2].ToString();
              Puerto = dtDatos.Rows[0][3].ToString();
              Inciso = dtDatos.Rows[0][4].ToString();
              Seguridad = dtDatos.Rows[0][5].ToString();
            }
          }
        }

        // The catalog connection is closed before the commercial one is opened. The date format
        // must be read from the new connection, because the document filter dates are written in
        // that database's format.
        ConnCatalogo.Close();
        ConnCatalogo = this.ConSql.doConexionSQLBDComercial(empresa);
        List<object> lstConfiguracion = this.datos.Configuraciones(iIdEmpresa);
        string formatoFecha = this.datos.getFormatoFechaSql(ConnCatalogo, "");
        // Configuration is read by position: 4 and 5 give the pending-amount range, 6 the pesos
        // flag passed to the report, 2 picks the date mode, 0 the cutoff date, and 7 and 8 the
        // date range.
        double valorMinimo = Convert.ToDouble(lstConfiguracion[4]);
        double valorMaximo = Convert.ToDouble(lstConfiguracion[5]);
        bPesosCheck = Convert.ToBoolean(lstConfiguracion[6]);
        string filtroFecha;
        // With the flag set, every document up to the cutoff date is included. Otherwise only
        // documents between the two configured dates are included, formatted with the database's
        // pattern. A null pattern falls back to the default DateTime format.
        if (Convert.ToBoolean(lstConfiguracion[2]))
        {
          filtroFecha = string.Format("AND admDocumentos.cFecha <= '{0}'", lstConfiguracion[0]);
        }
        else
        {
          DateTime fechaInicio = Convert.ToDateTime(lstConfiguracion[7].ToString().Trim());
          DateTime fechaFin = Convert.ToDateTime(lstConfiguracion[8].ToString().Trim());
          string sFechaInicio = fechaInicio.ToString(formatoFecha ?? "");
          string sFechaFin = fechaFin.ToString(formatoFecha ?? "");
          filtroFecha = "AND admDocumentos.cFecha BETWEEN '" + sFechaInicio + "' AND '" + sFechaFin + "'";
        }

        sbSql.Clear();
        sbSqlTabla.Clear();
        sbSqlWhere.Clear();
        sbSql.AppendLine("admDocumentos.cIDDOCUMENTO,");
        sbSql.AppendLine("admDocumentos.cSerieDocumento AS CSERIEDOCUMENTO,");
        sbSql.AppendLine("admDocumentos.cFolio AS CFOLIO,");
        sbSql.AppendLine("admDocumentos.cFecha AS CFECHA,");
        sbSql.AppendLine("admDocumentos.cFechaVencimiento AS CFECHAVENCIMIENTO,");
        sbSql.AppendLine("admDocumentos.cRutaPDF AS CRUTAPDF,");
        sbSql.AppendLine("admDocumentos.cRutaXML AS CRUTAXML,");
        sbSql.AppendLine("admDocumentos.cReferencia AS CREFERENCIA,");
        sbSql.AppendLine("admDocumentos.cObservaciones AS COBSERVACIONES,");
        sbSql.AppendLine("admDocumentos.cIDMONEDA,");
        sbSql.AppendLine("admDocumentos.cTotal AS CTOTAL,");
        sbSql.AppendLine("admDocumentos.cPendiente AS CPENDIENTE,");
        sbSql.AppendLine("CLIENTES.cCodigoCliente AS CCODIGOCLIENTEPROVEEDOR,");
        sbSql.AppendLine("CLIENTES.cRazonSocial AS CRAZONSOCIAL,");
        sbSql.AppendLine("CLIENTES.cRFC AS CRFC,");
        sbSql.AppendLine("CLIENTES.cIDMONEDA AS CIDMONEDACLIENTE,");
        sbSql.AppendLine("TipoCambio.CTIPOCAMBIO,");
        // With no credit days this counts the days since the document date. Otherwise it subtracts
        // the days past due from the payment-method parameter; for example, a parameter of 30 and
        // 10 days overdue gives 20.
        sbSql.AppendLine("CASE WHEN admDocumentos.DDIASCREDITO=0 THEN  DATEDIFF(day,admDocumentos.CFECHA,  getdate()) ELSE CAST(PC.CVALORPARAMETRO AS INT) - DATEDIFF(day,admDocumentos.cFechaVencimiento,getdate()) END AS DDIASCREDITO,");
        // Despite its alias, this column holds the due date moved forward by the parameter's
        // number of days.
        sbSql.AppendLine("DATEADD(day, CAST(PC.CVALORPARAMETRO AS INT), admDocumentos.cFechaVencimiento) AS CNOMBREPARAMETRO,");
        // '1' marks a document whose currency differs from the client's own currency.
        sbSql.AppendLine("(CASE WHEN admDocumentos.cIDMONEDA<> CLIENTES.CIDMONEDA THEN '1' else '0' END) AS MonedaDiferente,");
        sbSql.AppendLine("CAST(admDocumentos.cCancelado AS INT) AS CCANCELADO,");
        sbSql.AppendLine("admDocumentos.cIDDIRECCION,");
        sbSql.AppendLine("admDocumentos.cIDConcepto,");
        sbSql.AppendLine("admDocumentos.cTextoExtra1");
        sbSqlTabla.AppendLine("admDocumentos");
        sbSqlTabla.AppendLine("INNER JOIN admClientesProveedores CLIENTES ON admDocumentos.CIDCLIENTEPROVEEDOR =CLIENTES.CIDCLIENTEPROVEEDOR");
        sbSqlTabla.AppendLine("LEFT JOIN admTipoCambioDia TipoCambio ON admDocumentos.cFecha = TipoCambio.CFECHA and TipoCambio.CIDMONEDA<> admDocumentos.cIDMoneda  And TipoCambio.CIDMONEDA = 3");
        sbSqlTabla.AppendLine("LEFT JOIN admClavesSATMetodoPago PC ON  CLIENTES.cIDClaveSATMetodoPago = PC.cIDClaveSATMetodoPago");
        // Only documents that are not cancelled and still have a balance are kept. They must also
        // belong to the collected clients and have a balance inside the configured range. Concepto
        // is added to the WHERE clause exactly as given.
        sbSqlWhere.AppendLine("WHERE admDocumentos.cCancelado = 0");
        sbSqlWhere.AppendLine(Concepto ?? "");
        sbSqlWhere.AppendLine("AND admDocumentos.cPendiente <> 0");
        sbSqlWhere.AppendLine("AND ISNULL(admDocumentos.cTextoExtra1,'') NOT IN ('" + DocNoTimbrado + "')");
        sbSqlWhere.AppendLine("AND admDocumentos.cIDCLIENTEPROVEEDOR IN (" + ID + ")");
        sbSqlWhere.AppendLine($@"AND admDocumentos.cPendiente BETWEEN {valorMinimo} AND {valorMaximo}");
        sbSqlWhere.AppendLine(filtroFecha ?? "");
        dtDatos = this.funciones.getSelectQueryBusquedaGrid(sbSqlTabla.ToString(), sbSql.ToString(), sbSqlWhere.ToString(), ConnCatalogo, "");
        // Stored second, so the report reads it as lstSentencias[1].
        lstSentencias.Add(new MDataTable() { alias = "EstadoCuenta", datos = dtDatos });

        // No WHERE clause is used, so every concept is read; this table is stored third.
        sbSql.Clear();
        sbSqlTabla.Clear();
        sbSqlWhere.Clear();
        sbSql.AppendLine("CCODIGOCONCEPTO,");
        sbSql.AppendLine("CNOMBRECONCEPTO");
        sbSqlTabla.AppendLine("admConceptos");
        dtDatos = this.funciones.getSelectQueryBusquedaGrid(sbSqlTabla.ToString(), sbSql.ToString(), "", ConnCatalogo, "");
        lstSentencias.Add(new MDataTable() { alias = "Conceptos", datos = dtDatos });
        ConnCatalogo.Close();
      }

      // Concept codes become keys that map to names. Dictionary.Add throws if the same code
      // appears twice.
      Dictionary<string, string> dicReferencias = new Dictionary<string, string>();
      foreach (MDataTable sentencia in lstSentencias)
      {
        if (sentencia.alias == "Conceptos")
        {
          foreach (DataRow fila in sentencia.datos.Rows)
            dicReferencias.Add(fila[0].ToString(), fila[1].ToString());
        }
      }

      // All three tables must exist and be non-null. Nothing further runs if the connection check
      // failed or any query returned null.
      if (lstSentencias.Count > 2 && lstSentencias[0].datos != null && lstSentencias[1].datos != null && lstSentencias[2].datos != null)
      {
        CreaExcelSimple(lstSentencias, dicReferencias, reporte, cliente, envio, unicoReporte, RFC, cabecera, ref pathsExcel, bPesosCheck, iIdEmpresa);
        // Without sending, one combined report is named "EstadosDeCuenta.xlsx"; otherwise it takes
        // the RFC of the last client, such as "XAXX010101000.xlsx". A sent report always uses the
        // singular name.
        if (!envio)
        {
          if (unicoReporte)
            nombreArchivo = "EstadosDeCuenta.xlsx";
          else
            nombreArchivo = RFC + ".xlsx";
        }
        else
        {
          nombreArchivo = "EstadoDeCuenta.xlsx";
        }

        // Mail goes out only when envio is set and at least one valid address was collected.
        // Addresses are joined with commas into one recipient string.
        if (correos.Count > 0 & envio)
        {
          // An empty type, meaning no user row was found, also goes through Outlook. Both send
          // paths receive the last collected client ID as the client reference.
          if (txt_Usuario.Equals("OUTLOOK") || txt_Usuario.Equals(""))
          {
            EnviarCorreo.MandaCorreoOutlook(Asunto, string.Join(",", correos), cuerpo, CAT, iIdEmpresa, Convert.ToInt32(lstID[lstID.Count - 1]), RFC, razones, IDUsuario, nombreArchivo);
          }
          else
          {
            // The stored password is decrypted with the INI key only when it is not empty. An
            // empty password is passed to the SMTP sender unchanged.
            if (Pass != "")
              Pass = this.iniReader.Desencriptar(Pass, Cuenta.clsAccesoINI.Llave);
            EnviarCorreo.MandaCorreoSMTP(Asunto, string.Join(",", correos), cuerpo, CAT, servidorCorreo, Pass, iIdEmpresa, IDUsuario, Convert.ToInt32(lstID[lstID.Count - 1]), RFC, razones, nombreArchivo);
          }
        }
      }
    }
  }
}
