/*
Nombre: "FrmEnvioFactAut"||
Cuando se requiera: cuando se requiera mostrar la pantalla encargada de la configuración de los documentos que serán enviados de manera automática.
Componentes requeridos: panel; label; groupbox; datagridview; picturebox; etc.
Funcionamiento: es una pantalla solida que se interconecta directamente a las clases que contiene el modulo de envio de estados de cuentas para poder realizar el filtro de las facturas que se van realizando cada día y se pueda llegar a realizar el envío automático en un tiempo estipulado.
*/
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using EnvioEstadoCuenta.Clases;
using sku_6;

namespace EnvioEstadoCuenta.Vistas.Estado_de_cuenta.Envio_de_documentos
{
    public partial class FrmEnvioFactAut : Form
    {
        private int idEmpresa, idUsuario, puertoG, puerto; // variable de la empresa y usuario enlazados, puerto
        private bool errorSMTP = false, usoOutlook = false, abierto = false, sslG, ssl, refresh, procesoIniciado, cargarIntervalo; // booleanos para errores, envio mediante la version de outlook, ssl
        private double tiempoInter; //variable capturar el tiempo del timer
        private string empresa = "", formatoFecha = "", correoG = "", servidorG = "", passwordG = "" // varables string para obtener los datos del smtp guardado en config primer login
                    , correo = "", password = "", servidor = "", clas = "", rutaEmp = "", fecha = "";  //variables string constantes
        private DateTime startTime, dtpTiempo = DateTime.Now; // variable para el timer de cuando empieza el proceso de enviar
        private TimeSpan ts; // variable para el cuando termina el proceso de enviar
        private ClsDatos datos = new ClsDatos(); // variable constante de clase clsDatos
        private Dictionary<int, Modelos.MClientes> aux; // clientes con sus correos y documentos a enviar

        public FrmEnvioFactAut(string empresa, int idEmpresa, int idUsuario, string formatoFecha,
                                    double importeMin, double importeMinExt, string rutaEmp, string correoG, string servidorG, int puertoG, string passwordG, bool sslG)
        {   //constructor del formulario
            InitializeComponent();
            this.empresa = empresa; // carga el string de empresa
            this.idEmpresa = idEmpresa; // carga la variable de empresa
            this.idUsuario = idUsuario; // carga la variable de usuario
            this.formatoFecha = formatoFecha; // carga la variable de formato fecha
            this.correoG = correoG; // carga la variable del smtp obtenido en user.config
            this.servidorG = servidorG; // carga la variable del smtp obtenido en user.config
            this.puertoG = puertoG; // carga la variable del smtp obtenido en user.config
            this.passwordG = passwordG; // carga la variable del smtp obtenido en user.config
            this.sslG = sslG; // carga la variable del smtp obtenido en user.config
            this.rutaEmp = rutaEmp; // carga la variable de la ruta de documentos del cliente
            timer1.Interval = 1000; // carga el intervalo del timer a 1000 milisegundos
            List<_mdtl> oDTBDatos = datos.ParametrosCorreo(idUsuario);  //consuta de los parametros de correo
            if (oDTBDatos.Count > 0) // si tiene registros
            {
                 // The third column of the first row selects the send mode. "S" (any case) means
                 // the desktop mail client, and anything else means SMTP.
                 if (oDTBDatos[0].datos.Rows[0][2].ToString().ToUpper() != "S") // si el tipo de envio de correo es por smtp, quiere decir que no se usara el outlook
                {
                    usoOutlook = false; // pone en falso el uso de outlook porque el envio es por smtp
                    correo = oDTBDatos[0].datos.Rows[0]["CCORREO"].ToString() != "" ? oDTBDatos[0].datos.Rows[0]["CCORREO"].ToString() : "";
                    password = oDTBDatos[0].datos.Rows[0]["CPASSWORD"].ToString() != "" ? oDTBDatos[0].datos.Rows[0]["CPASSWORD"].ToString() : "";
                    if (oDTBDatos[0].datos.Rows[0]["CEJECUTARSSL"].ToString() != "")
                    {
                        Console.WriteLine(oDTBDatos[0].datos.Rows[0]["CEJECUTARSSL"].ToString());
                        // The stored value is numeric, so it goes through Int32 before Boolean. 0
                        // gives false and any other number gives true.
                        ssl =  Convert.ToBoolean(Convert.ToInt32(oDTBDatos[0].datos.Rows[0]["CEJECUTARSSL"]));
                    }
                    else
                    {
                        ssl = true;
                    }

                    servidor = oDTBDatos[0].datos.Rows[0]["CSERVIDORSMTP"].ToString() != "" ? oDTBDatos[0].datos.Rows[0]["CSERVIDORSMTP"].ToString() : "";
                    puerto = oDTBDatos[0].datos.Rows[0]["CPUERTOSMTP"].ToString() != "" ? Convert.ToInt32(oDTBDatos[0].datos.Rows[0]["CPUERTOSMTP"].ToString()) : 0;

                    // When any SMTP field of the user is blank, all of them are replaced by the
                    // values from user.config, not only the missing ones.
                    if (correo == "" || password == "" || servidor == ""
                        || oDTBDatos[0].datos.Rows[0]["CEJECUTARSSL"].ToString() == ""
                        || oDTBDatos[0].datos.Rows[0]["CPUERTOSMTP"].ToString() == "") // si falta algún dato del smtp del usuario se toman los guardados en config
                    {
                        correo = correoG != "" ? correoG : "";
                        password = passwordG != "" ? passwordG : "";
                        servidor = servidorG != "" ? servidorG : "";
                        puerto = puertoG != 0 ? puertoG :0;
                        ssl = sslG;
                        // A blank field or port 0 after the fallback marks SMTP as unusable.
                        // correrProceso then shows a warning instead of sending, unless the mail
                        // client is used.
                        if (correo.Equals("") || password.Equals("") || servidor.Equals("") || puerto == 0)
                            errorSMTP = true;
                    }

                }
                else // si el tipo de envio es por outlook
                    this.usoOutlook = true; // pone true que se usara el outlook
                    
            }
        }

        private void FrmEnvioFactAut_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is blocked while the process is running, so the timers cannot fire against a
            // closed form.
            if (procesoIniciado)  // valida que el proceso este ejecutandose para poder evitar que se cierre
            {
                MessageBox.Show("Se encuentra en ejecución el proceso no se puede cerrar hasta detenerlo.", "Estados de cuenta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        private void FrmEnvioFactAut_Load(object sender, EventArgs e)
        {
            // Files left in the EniviosAutoPDF subfolder of rutaEmp are deleted on every load. If
            // the folder cannot be read or a file cannot be deleted, the form closes.
            validarArchivosCreados(); // elimina los archivos generados en envíos anteriores
            List<_mdtl> oDTBDatos = datos.Conceptos(empresa, idEmpresa, formatoFecha, true); // cosulta a la base de datos de cargar los conceptos
            if (oDTBDatos.Count > 0) // si tiene resultados
            {
                foreach (_mdtl item in oDTBDatos) // recorre los resultados
                {
                    switch (item.alias) // recorre los resultados por alias
                    {
                        case "Conceptos"://valida cuando el alias es conceptos cargar el combobox
                            cbConceptos.DataSource = item.datos;
                            cbConceptos.ValueMember = "CongTipoDoc";
                            cbConceptos.DisplayMember = "Nombre";
                            break;
                        case "Plantillas"://valida cuando el alias es Plantillas cargar el combobox
                            cbPlantillas.DataSource = item.datos;
                            cbPlantillas.ValueMember = "idPlantilla";
                            cbPlantillas.DisplayMember = "nombre";
                            break;
                        case "Config"://valida cuando el alias es Config cargar el combobox y sus demás objetos
                            // Each setting is applied only when its cell is not blank. A blank
                            // cell keeps the designer default, which is 60 minutes for the up-down
                            // controls.
                            if (!item.datos.Rows[0][0].ToString().Equals("") && item.datos.Rows[0][0] != null && item.datos.Rows[0][0] != DBNull.Value)
                            {
                                cbConceptos.SelectedValue = int.Parse(item.datos.Rows[0][0].ToString());
                            }
                            if (!item.datos.Rows[0][1].ToString().Equals("") && item.datos.Rows[0][1] != null && item.datos.Rows[0][1] != DBNull.Value)
                            {
                                cbPlantillas.SelectedValue = int.Parse(item.datos.Rows[0][1].ToString());
                            }
                            if (!item.datos.Rows[0][2].ToString().Equals("") && item.datos.Rows[0][2] != null && item.datos.Rows[0][2] != DBNull.Value)
                            {
                                nudIntervalo.Value = int.Parse(item.datos.Rows[0][2].ToString());
                            }
                            if (!item.datos.Rows[0][3].ToString().Equals("") && item.datos.Rows[0][3] != null && item.datos.Rows[0][3] != DBNull.Value)
                            {
                                nudTiempoEmi.Value = int.Parse(item.datos.Rows[0][3].ToString());
                            }
                            
                            // The folder is taken as stored. It is checked for existence only when
                            // the process is started.
                            txtCarpetaDestino.Text = item.datos.Rows[0][4].ToString();
                            break;

                    }
                }

                // The date string uses the company's format and is reused as both bounds of the
                // day query.
                fecha = DateTime.Now.ToString(formatoFecha);
                cargarFacturasDia(false);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

            if (refresh) // refresh es como el temporal que inicia el proceso timer, coloca el determine que le falte para poder terminar
            { // variable timespan le coloca la ts la manera del valor de convertir los minutos que son double a timepan
                // Time left is the full interval minus the time since the last start. For example,
                // with 60 minutes and 15 elapsed, ts is 45 minutes and the label shows "0:45:0",
                // because the parts are not zero-padded.
                ts = TimeSpan.FromMinutes(tiempoInter) - (DateTime.Now - startTime);
                lblTimer.Text = ts.Hours.ToString() + ":" + ts.Minutes.ToString() + ":" + ts.Seconds.ToString();
                // cargarIntervalo is set while a run is in progress (refresh false) and is cleared
                // on the first tick after the run ends. This reloads tProcesar exactly once per
                // run, so its next tick is counted from when the run finished, not from when it
                // started.
                if (cargarIntervalo)  //si ya ha terminado las condiciones pone en falso el cargar intervalo y cambia el temporizador tProcesar,
                {
                    cargarIntervalo = false;
                    // Disabling and re-enabling the timer restarts its count with the new
                    // interval. Only setting Interval would leave the timing tied to the earlier
                    // start.
                    tProcesar.Enabled = false;
                    // Converts minutes to milliseconds, for example 60 * 60 * 1000 = 3,600,000.
                    // The up-down range of 5 to 1440 keeps the largest value at 86,400,000, which
                    // fits in an int.
                    tProcesar.Interval = System.Convert.ToInt32(tiempoInter) * 60 * 1000;  
                    tProcesar.Enabled = true;
                }
            }
            else
            {
                cargarIntervalo = true;
            }
        }

        private void tProcesar_Tick(object sender, EventArgs e) // inicia el proceso de la correr proceso
        {

            // refresh is false from the start of correrProceso until the background send ends.
            // Ticks that arrive in between are skipped, so two runs never overlap.
            if (refresh)
            {
                correrProceso();
            }
        }

        void iniciarTimer(Boolean delHilo)
        {

            if (delHilo) //valida si es true
            {
                // Called from the background send, so the label is updated on the UI thread.
                lblTimer.Invoke(new MethodInvoker(delegate ()  // desde el hilo coloca en el label el tiempo que falta para el siguiente proceso
                { lblTimer.Text = TimeSpan.FromMinutes(tiempoInter).ToString(); }));
            }
            else // sino lo coloca directamente en el label
            {
                lblTimer.Text = TimeSpan.FromMinutes(tiempoInter).ToString();
            }
            // The reference time for the countdown computed in timer1_Tick.
            startTime = DateTime.Now; // reinicia el tiempo de inicio del conteo
        }

        void cargarFacturasDia(Boolean delHilo) // trae toda la información del proceso
        {
            // Passing the same date as both bounds limits the query to that single day.
            DataTable dtTemp = datos.GetDataTable("PA_EnviosDocumentos",  // paso de parametros con información quemada
                                                    "<cadena de conexión>",
                                                    "@Accion = 'ConsultaProcesar', " +
                                                    "@Fecha1 = '" + fecha + "', " +
                                                    "@Fecha2 = '" + fecha + "', " +
                                                    "@NIDENVIO = 0 ", empresa);// consulta los documentos procesados en la fecha

            // With no rows, the grid is not cleared and keeps whatever it showed before.
            if (dtTemp != null && dtTemp.Rows.Count > 0) // valida que la tabla temporal no sea nula y que tenga elementos
            {
                if (delHilo) 
                {
                    dgvProcesadas.Invoke(new MethodInvoker(delegate () // desde el hilo le asigna al data grid view la información del dtTemp
                    { dgvProcesadas.DataSource = dtTemp; }));
                }
                else
                {
                    dgvProcesadas.DataSource = dtTemp;
                }
            }
        }

        void validarArchivosCreados() // elimina los archivos generados en envíos anteriores
        {
            try
            {
                DirectoryInfo d = new DirectoryInfo(rutaEmp + "\\EniviosAutoPDF");
                foreach (FileInfo file in d.GetFiles()) // recorre los archivos de la carpeta
                {
                    file.Delete();// se elimina por cada archiv de cada vuelta
                }
            }
            catch(Exception ex)
            {
                // Closing here also ends the load, because Load calls this method first.
                MessageBox.Show(ex.Message + " Se cerrará el formulario.", "Estados de cuenta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        void correrProceso() // arma la lista de clientes con sus documentos y lanza el envío
        {
            // Kept disabled while the run is in progress. It is re-enabled on every path that ends
            // a run.
            lblIniciarProc.Enabled = false; //  en falso que el botón de iniciar proceso este habilitado, esto porque necesita primero a todos sus hilos liberar
            lblEstado.Text = "Buscando...";
            // Stays false until EnvioDocumentos or one of the "nothing to send" branches sets it
            // back to true. Both timers rely on it to tell whether a run is in progress.
            refresh = false; // pone en falso el refresh, esto estara falso hasta que termine la valida de la hora de envio
            string miDirectorioApp = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\user.config"; // ruta del archivo de configuración
            Cuenta.clsAccesoINI variablesIni = new Cuenta.clsAccesoINI(miDirectorioApp);
            String tamañoFuente = variablesIni.LeerValorINI("configuracion", "FONT-SIZE"); // obtiene y asigna el tamaño de fuente

            if (errorSMTP && !usoOutlook) // si error y no usa outlook la condición es verdadera marcara un aviso del smtp que no es correcto o no hay nada para llenar el smtp
            {
                MessageBox.Show(null, "Configure el DataOut para envíos correctamente.", "Estados de cuenta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                lblIniciarProc.Enabled = true;// el botón de iniciar proceso se activa
                refresh = true;
            }
            else
            {// fecha actual se activa siempre simpre y cuando la condición haya sido falsa
                fecha = DateTime.Now.ToString(formatoFecha); 
                List<_mdtl> oDTBDatos = datos.enviarFacturasAuto(empresa,  // del clsDatos busca y después compara en base a las siguientes variables
                                                                fecha,
                                                                nudTiempoEmi.Value.ToString(),
                                                                formatoFecha,
                                                                cbConceptos.SelectedValue.ToString());

                if (oDTBDatos.Count > 0) //valida que la consulta tenga resultados
                {
                    if (oDTBDatos[0].datos != null && oDTBDatos[0].datos.Rows.Count > 0)
                    {
                        //se hace una copia de la tabla obtenida
                        DataTable dtEnvio = new DataTable(); 
                        aux = new Dictionary<int, Modelos.MClientes>();
                        int idcliente = -1;
                        dtEnvio = oDTBDatos[0].datos.Copy();
                        dtEnvio.DefaultView.RowFilter = this.clas; // selecciona el filtro de la clase
                        // Rows must be ordered by client so that all documents of one client are
                        // consecutive. The loop below starts a new document list only when
                        // cIdCliente changes.
                        dtEnvio.DefaultView.Sort = "cidcliente, ciddocumento"; // ordena de la tabla dtenvio mediante el filtro de la clase y los items que se detallan
                        DataTable dt = dtEnvio.DefaultView.ToTable(); // carga los resultados con las instancias anteriores en un nuevo datatable
                        List<Modelos.MDocumento> listaDocs = new List<Modelos.MDocumento>(); // variable de la clase lista para poder hacer el obtener la información de mdocumentos que se reciban
                        DataTable dtCorreosCli = new DataTable(); // obtieen la información del los correos seleccionados del cliente
                        //par de variables para realizar el where de los correos electrónicos dentro de la base de datos y poderlos filtrar por cada uno de los correos que el cliente tengo almacenado
                        StringBuilder sb = new StringBuilder();
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            //condiciones para tomar el arreglo de los correos de la base de datos
                            foreach (DataRow row in dt.Rows)
                            {
                                // Builds a comma-separated list of client ids for the IN clause of
                                // the contact query. A client with several documents appears more
                                // than once.
                                if (sb.Length > 0) sb.Append(",");
                                sb.Append(row["cIdCliente"]);
                            }
                        }
                        //Obtiene los correos eléctronicos del cliente
                        dtCorreosCli = datos.ConsultaContactoCliente(empresa, string.Format("WHERE cidcliente IN ({0}) and (cIDCONTACTO IN (1,3) OR ((1=1) and cIDCONTACTO = 3))", sb));
                        if (dtCorreosCli.Rows.Count > 0)
                        {// carga el objeto de correo eléctronico
                            // Only contacts flagged as recipients are kept. When none are flagged,
                            // Clone leaves an empty table with the same columns, so the later loop
                            // over contacts adds nothing.
                            DataRow[] filasDestinatario = dtCorreosCli.Select("ncorreodestinatario = 1"); // filas del correo del destinatario
                            dtCorreosCli = filasDestinatario.Length > 0 ? filasDestinatario.CopyToDataTable() : dtCorreosCli.Clone();
                        }
                        foreach (DataRow row in dt.Rows)
                        {
                            List<string> correosCli = new List<string>();  // obtener la información de los correos del cliente                                    
                            int actual = Convert.ToInt32(row["cIdCliente"]);
                            // A new list is created only when the client changes. Later rows of
                            // the same client append to the list already stored in aux.
                            if (!(idcliente == actual))  // condicion de si el idcliente es diferente al actual
                            {
                                listaDocs = new List<Modelos.MDocumento>();// vuelve a instanciar el obtener la lista
                                idcliente = actual;           // el id del cliente es igual al actual                         
                            }
                            if (datos.IsValidEmail(string.Format("{0}", row["cCorreo1"]))) // agrega los correos válidos del registro
                            {
                                correosCli.Add(row["cCorreo1"].ToString());
                            }
                            if (datos.IsValidEmail(string.Format("{0}", row["cCorreo2"])))
                            {
                                correosCli.Add(row["cCorreo2"].ToString());
                            }
                            if (datos.IsValidEmail(string.Format("{0}", row["cCorreo3"])))
                            {
                                correosCli.Add(row["cCorreo3"].ToString());
                            }
                            if (datos.IsValidEmail(string.Format("{0}", row["cEmail2"])))
                            {
                                correosCli.Add(row["cEmail2"].ToString());
                            }
                            if (datos.IsValidEmail(string.Format("{0}", row["cCorreo4"])))
                            {
                                correosCli.Add(row["cCorreo4"].ToString());
                            }
                            if (datos.IsValidEmail(string.Format("{0}", row["cCorreo6"])))
                            {
                                correosCli.Add(row["cCorreo6"].ToString());
                            }
                            if (datos.IsValidEmail(string.Format("{0}", row["cCorreo5"])))
                            {
                                correosCli.Add(row["cCorreo5"].ToString());
                            }
                            if (datos.IsValidEmail(string.Format("{0}", row["cCorreo7"])))
                            {
                                correosCli.Add(row["cCorreo7"].ToString());
                            }
                            if (datos.IsValidEmail(string.Format("{0}", row["EmailCli"])))
                            {
                                correosCli.Add(row["EmailCli"].ToString());
                            }

                            //Agregar los correo en base a los correos electrónicos con select de la tabla temporal, se realizo la consulta aparte para tener el acceso a mayor correo adicionando el 
                            //correoDestinatario el id del cliente para que se use de manera correcta
                            string idClientes = sb.ToString();
                            string idCli = row["cIdCliente"].ToString();

                            if (idClientes.Contains(idCli))
                            {
                                foreach (DataRow rowC in dtCorreosCli.Rows)
                                {
                                    string correoD = rowC["cCorreo"].ToString();
                                    string descripcion = rowC["cIdCliente"].ToString();
                                    // Adds only contact rows that belong to the client of the
                                    // current row. The other clients in the table are skipped.
                                    if (datos.IsValidEmail(correoD) && descripcion.Equals(idCli))
                                    {
                                        correosCli.Add(correoD);
                                    }
                                }
                            }

                            // A size read from user.config takes precedence. When it is blank, the
                            // first row's TamañoFuente is used and then kept for all later rows,
                            // because the variable is no longer blank.
                            if (tamañoFuente.Trim().Equals("")) //valida si la variable de tamaño de fuente esta vacia
                            {   //quiere decir que si esta vacia obtiene la fuente de row tamaño
                                tamañoFuente = row["TamañoFuente"].ToString();
                            }

                            listaDocs.Add(new Modelos.MDocumento()  //Instancia de mdocumento para que obtenga la información de listadocs que es la lista de mdocumentos
                            {
                                ciddocumento = Convert.ToInt32(row[0].ToString()),
                                cserie = row["cserie"].ToString(),
                                cfolio = row["cfolio"].ToString(),
                                cidconcepto = Convert.ToInt32(row["cidConcepto"].ToString()),
                                ccodigoconcepto = row["cCodigoConcepto"].ToString(),
                                plantilla = tamañoFuente
                            });

                            // For a client already added, only the document list is replaced. The
                            // emails and names remain those gathered from that client's first row.
                            if (aux.ContainsKey(idcliente)) 
                            {   // actualiza la lista de documentos del cliente ya agregado
                                aux[idcliente].documentos = listaDocs;
                            }
                            else
                            {
                                aux.Add(idcliente, new Modelos.MClientes()
                                {
                                    CIDCLIENTEPROVEEDOR = Convert.ToInt32(idcliente),
                                    CCODIGOCLIENTE = row["CCODIGOCLIENTE"].ToString(),
                                    CRAZONSOCIAL = row["CRAZONSOCIAL"].ToString(),
                                    correos = correosCli,
                                    documentos = listaDocs
                                });
                            }

                        }

                        dtEnvio.DefaultView.Sort = ""; // limpia el orden de la vista
                        // Sending runs off the UI thread. Anything it does to controls must go
                        // through Invoke, as EnvioDocumentos does.
                        Task tarea = Task.Run(() => EnvioDocumentos()); // lanza el envío de los documentos en segundo plano
                    }
                    else
                    { //hace refresh true para que inicie si no ha sido activado
                        // Nothing to send in this run, so the start label is enabled again,
                        // refresh is restored and the countdown restarts right away.
                        lblEstado.Text = "Cancelado por ...";
                        lblIniciarProc.Enabled = true;// el botón de iniciar proceso se activa
                        refresh = true;
                        iniciarTimer(false);
                    }
                }
                else
                {//hace refresh true para que inicie si no ha sido activado
                    // The query returned no result sets, so the state is restored the same way as
                    // when no rows are found.
                    lblEstado.Text = "Cancelado por ...";
                    lblIniciarProc.Enabled = true;// el botón de iniciar proceso se activa
                    refresh = true;
                    iniciarTimer(false);
                }

                // The timers are turned on both after launching a send and when there is nothing
                // to send. The countdown and the next run are still controlled by refresh.
                tProcesar.Enabled = true;
                timer1.Enabled = true;
            }
        }

        void EnvioDocumentos() // envía por correo los documentos de cada cliente mediante el clsDatos
        {
            string idPlantilla = "";
            // The template is read through Invoke because this method runs on a background thread.
            cbPlantillas.Invoke(new MethodInvoker(delegate () { idPlantilla = cbPlantillas.SelectedValue.ToString(); }));
            bool tipoC = false;
            datos.EnvioCorreosFacturaAuto(aux, fecha, idEmpresa, empresa, rutaEmp, txtCarpetaDestino.Text, idPlantilla, idUsuario, true, usoOutlook, correo, servidor, puerto,
                                        password, ssl, tipoC, false, abierto);
            // refresh is set back before reloading the grid and restarting the countdown. This
            // lets timer1 reload tProcesar on its next tick.
            refresh = true; // refresh pone en true el refresh para que vuelva a cargar la información en cada vuelta que de la variable progrmada para volver a repetirse
            cargarFacturasDia(true); // vuelve a cargar las facturas del día desde el hilo
            lblIniciarProc.Invoke(new MethodInvoker(delegate () { lblIniciarProc.Enabled = true; }));// habilita de nuevo el botón de iniciar proceso desde el hilo
            lblEstado.Invoke(new MethodInvoker(delegate () { lblEstado.Text = "Cancelado por ..."; }));
            // Restarts startTime after the send, so the countdown is measured from the end of this
            // run.
            iniciarTimer(true); // reinicia el conteo del timer desde el hilo
        }

        private void lblIniciarProc_Click(object sender, EventArgs e)
        {
            if (!procesoIniciado) //si el proceso todavía no ha empezado se validara que los filtros esten correctos para correr el proceso
            {
                if (!txtCarpetaDestino.Text.Equals(""))
                {
                    if (Directory.Exists(txtCarpetaDestino.Text))
                    {
                        // Only Yes starts the process. No leaves every control as it was.
                        DialogResult dr = MessageBox.Show("¿Con qué directorio desea trabajar?", "Estados de cuenta", MessageBoxButtons.YesNo);

                        if (dr == DialogResult.Yes)
                        {
                            lblIniciarProc.Text = "Detener proceso";
                            lblEstado.Text = "Cancelado por ...";
                            procesoIniciado = true;
                            cbConceptos.Enabled = false;
                            cbPlantillas.Enabled = false;
                            nudIntervalo.Enabled = false;
                            nudTiempoEmi.Enabled = false;
                            txtCarpetaDestino.Enabled = false;
                            btnCarpeta.Enabled = false;
                            // The start label is disabled until the first run finishes, so the
                            // process cannot be stopped in the middle of a run.
                            lblIniciarProc.Enabled = false;
                            lblGuardar.Enabled = false;
                            // The interval is read only at start. nudIntervalo is disabled while
                            // running, so it cannot change mid-process.
                            tiempoInter = Convert.ToDouble(nudIntervalo.Value);
                            tProcesar.Interval = System.Convert.ToInt32(tiempoInter) * 60 * 1000;
                            correrProceso();
                        }
                    }
                    else
                        MessageBox.Show("La ruta seleccionada es incorrecta.", "Estados de cuenta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else MessageBox.Show("Debe de especificar la ruta de almacenamiento de los documentos a resguardar.", "Estados de cuenta", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else //cuando el proceso se debe de detener se detienen los timers y se restablecen los controles
            {
                // Stopping turns off both timers so that no new run begins. A send already
                // launched in the background is not cancelled and runs to its end.
                timer1.Enabled = false;
                tProcesar.Enabled = false;
                procesoIniciado = false;
                lblIniciarProc.Text = "Iniciar proceso";
                lblEstado.Text = "Cancelado por ...";
                lblTimer.Text = "00:00:00";
                cbConceptos.Enabled = true;
                cbPlantillas.Enabled = true;
                nudIntervalo.Enabled = true;
                nudTiempoEmi.Enabled = true;
                txtCarpetaDestino.Enabled = true;
                btnCarpeta.Enabled = true;
                lblGuardar.Enabled = true;
            }
        }

        private void lblGuardar_Click(object sender, EventArgs e)// variable guardar, esta solo guarda el cbConceptos.SelectedValue,cbPlantillas.SelectedValue,nudIntervalo.Value,nudTiempoEmi.Value,txtCarpetaDestino.Text
        {
            DialogResult dr = MessageBox.Show("¿Realmente desea guardar la configuración?", "Envio de estados de cuenta", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes) //valida si el botón es dar si
            {
                string vc = "";
                // Before ValueMember takes effect, SelectedValue can be the row view itself. In
                // that case an empty concept is saved.
                if (!cbConceptos.SelectedValue.ToString().Equals("System.Data.DataRowView"))
                {
                    vc = cbConceptos.SelectedValue.ToString();
                }

                datos.configEnviadosAut(idEmpresa.ToString(),
                                        vc,
                                        cbPlantillas.SelectedValue.ToString(),
                                        nudIntervalo.Value.ToString(),
                                        nudTiempoEmi.Value.ToString(),
                                        txtCarpetaDestino.Text); // guarda la configuración en la base de datos
            }
        }
        private void btnCarpeta_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtCarpetaDestino.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void gbConfigEnvio_Enter(object sender, EventArgs e)
        {

        }
    }
}
