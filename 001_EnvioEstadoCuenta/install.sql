-- install.sql - tables of EnvioEstadoCuenta (001) that its code reads or writes but never creates.
--
-- What it is: the program's own catalogs and tables that VerificacionSchemas (ConfigGlobal/) does not
-- build through Crea_DB / Crear_Tabla: settings, users and permissions, mail settings and templates,
-- send records, licences, promises, contacts and responsible people. Only the columns the code uses
-- are declared; an IDENTITY(1,1) key is declared only where the code inserts without giving the id.
-- The tables VerificacionSchemas creates (main catalog: users, usuarios_permisos, T10_Configuraciones,
-- T11_ContenidoCorreos, automatic_send_sounds, version_db and the licence/bitacora tables; company
-- catalog: the TBL_PRINODOR_* / TBL_DORRIMEX* tables) are not repeated here. The accounting
-- system's own tables (adm*, dbMkAdmin, ...) are not here either: they are the host's.
--
-- How it is applied: run it once against the SQL Server (or the SQL stand-in) before the first start,
-- with the setup command in the README. Every statement is guarded, so it can run again.
-- Batches are separated by lines holding only GO. The main catalog is EnvioEstadoCuentaEntregaCheque
-- (the Initial Catalog clsFuncionesConexionSQL.cs fixes; Schema.DB.DBNAME names the same catalog).
-- Part 2 is applied once per company: the applier replaces $(EMPRESA) with the company database
-- name chosen at login (for example  sed 's/\$(EMPRESA)/MiEmpresa/g' install.sql).
--
-- ===================== Part 1: the program's own catalogs =====================
IF NOT EXISTS (SELECT 1 FROM master.sys.databases WHERE name = 'EnvioEstadoCuentaEntregaCheque') CREATE DATABASE EnvioEstadoCuentaEntregaCheque;
IF NOT EXISTS (SELECT 1 FROM master.sys.databases WHERE name = 'EnvioEstadoCuenta') CREATE DATABASE EnvioEstadoCuenta;
IF NOT EXISTS (SELECT 1 FROM master.sys.databases WHERE name = 'EnvioMasivoDB') CREATE DATABASE EnvioMasivoDB;
IF NOT EXISTS (SELECT 1 FROM master.sys.databases WHERE name = 'Contabilidad') CREATE DATABASE Contabilidad;
IF NOT EXISTS (SELECT 1 FROM master.sys.databases WHERE name = 'Diccionario') CREATE DATABASE Diccionario;
GO

-- --- Main catalog (doConexionSQL) ---
-- Start path: ClsDatos.ActualizarConfiguraciones(Schema.DB.DBNAME) (ClsDatos.CorreoYPromesas.cs:269-295).
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuentaEntregaCheque.information_schema.tables WHERE table_name = 'PARAMETROS')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.PARAMETROS (
    Id int NOT NULL PRIMARY KEY,
    Expre51 nvarchar(255) NULL,
    Expre52 nvarchar(255) NULL
);
-- Send options of the external/automatic invoice send (ClsDatos.CorreosDeFacturas.cs:25,42).
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuentaEntregaCheque.information_schema.tables WHERE table_name = 'ENVIOMASIVOCONFIG')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.ENVIOMASIVOCONFIG (
    ID int NOT NULL PRIMARY KEY,
    EXTERNO bit NOT NULL DEFAULT 0,
    IDPLANTILLACORREO int NOT NULL DEFAULT 0
);
-- A user's SMTP settings and the SMTP error log (EnviarCorreo.cs:64-110, 309).
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuentaEntregaCheque.information_schema.tables WHERE table_name = 't_empresa')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.t_empresa (
    idUsuario int NOT NULL,
    miTipoCredencial nvarchar(50) NULL,
    smtpHost nvarchar(255) NULL,
    smtpPort int NULL,
    smtpEnable_SSL bit NULL,
    smtpPassw nvarchar(255) NULL,
    smtpReplyTo nvarchar(255) NULL
);
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuentaEntregaCheque.information_schema.tables WHERE table_name = 't_usuario')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.t_usuario (
    idNombreUsuario int NOT NULL,
    idUsuarioAutorizo int NULL
);
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuentaEntregaCheque.information_schema.tables WHERE table_name = 't_serverlog')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.t_serverlog (
    IdEmpresa int NULL,
    IdCliente int NULL,
    IdCodigoCliente nvarchar(50) NULL,
    ClienteNombre nvarchar(255) NULL,
    ErrorSMTP nvarchar(max) NULL,
    idUsuario int NULL
);
-- Statement layout setting per company (ClsDatos.ConsultaDeClientes.cs:33-45).
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuentaEntregaCheque.information_schema.tables WHERE table_name = 'tblEmpresa')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.tblEmpresa (
    IdEmpresa int NOT NULL,
    FEDOCTA nvarchar(100) NULL
);
-- Per-company flags; SELECT * read with GetInt32(0), so the flag is the first column (ClsDatos.PlantillasYContactos.cs:255-274).
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuentaEntregaCheque.information_schema.tables WHERE table_name = 'ENVIOESTADOCUENTAEMPRESA')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.ENVIOESTADOCUENTAEMPRESA (
    UsarFecEntCom int NOT NULL DEFAULT 0,
    CA_IdEmpresa int NOT NULL
);
-- Send options (FrmOpcionesEnvio, J13). SELECT * is read by position (clsFunciones.cs:415-422), so the
-- column order below is the order the reader expects. icampo4, mcampo5, scampo6 and fcampo8 are read
-- by position only (strArray[4..8]); the code names no column for them.
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuentaEntregaCheque.information_schema.tables WHERE table_name = 'enviosmasivosparametros')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.enviosmasivosparametros (
    ifechainicioreporte datetime NOT NULL DEFAULT GETDATE(),
    ifechafinreporte datetime NOT NULL DEFAULT GETDATE(),
    idiasatraso int NOT NULL DEFAULT 0,
    icampo4 int NOT NULL DEFAULT 0,
    mcampo5 decimal(18,2) NOT NULL DEFAULT 0,
    scampo6 nvarchar(50) NOT NULL DEFAULT '',
    iverreportecorreo int NOT NULL DEFAULT 0,
    fcampo8 float NOT NULL DEFAULT 0,
    bvercorreo1 int NOT NULL DEFAULT 0,
    bvercorreo2 int NOT NULL DEFAULT 0,
    bvercorreo3 int NOT NULL DEFAULT 0,
    bvercorreosextrasbancadig bit NOT NULL DEFAULT 0,
    bvercorreosextrasreportes bit NOT NULL DEFAULT 0,
    bvercorreo1reportes bit NOT NULL DEFAULT 0,
    bvercorreo2reportes bit NOT NULL DEFAULT 0,
    bvercorreo3reportes bit NOT NULL DEFAULT 0,
    bminipbservreportdest bit NOT NULL DEFAULT 0,
    bminiexcelundestcorreo bit NOT NULL DEFAULT 0,
    bdiasatraso bit NOT NULL DEFAULT 0,
    bverdocvigentescorreo bit NOT NULL DEFAULT 0,
    benvfactuniclienteexcelcorreo bit NOT NULL DEFAULT 0,
    mimportereportesminimo float NOT NULL DEFAULT 0,
    mimportereportesminimoext float NOT NULL DEFAULT 0,
    bcoduunicocorreo int NOT NULL DEFAULT 0,
    sAliasExtra nvarchar(50) NOT NULL DEFAULT '',
    bDocNo int NOT NULL DEFAULT 0,
    bVenceEnTextFact int NOT NULL DEFAULT 0,
    bUsarFechEnCuerpoFact int NOT NULL DEFAULT 0,
    iEmpresa int NOT NULL
);
-- The permissions row frmUsuarios adds beside its user in users (J20); the code gives the id (MAX + 1).
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuentaEntregaCheque.information_schema.tables WHERE table_name = 'permisos')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.permisos (
    idpermisos int NOT NULL PRIMARY KEY,
    idpersr int NULL,
    idusuario int NOT NULL,
    pbusca int NULL,
    pnuevo int NULL,
    peditar int NULL,
    peliminar int NULL,
    ppermisos int NULL,
    usuario int NULL
);
-- Contact permissions shown in the agenda (FrmAgendar.Busquedas.cs:183-188).
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuentaEntregaCheque.information_schema.tables WHERE table_name = 'EDOCTA_FUNCIONES')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.EDOCTA_FUNCIONES (
    idEDOCTAUsuario int NOT NULL,
    PermisoAccesoYlecturaContacto bit NOT NULL DEFAULT 0,
    PermisoModificarContacto bit NOT NULL DEFAULT 0,
    deleted bit NOT NULL DEFAULT 0
);
-- Licence text store of FrmVisorLicencia (J26); INSERTLicencia gives no id (frmVisorLicencia.cs:673-691).
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuentaEntregaCheque.information_schema.tables WHERE table_name = 'CFALIC')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.CFALIC (
    InIdLicencia int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    InLicencia nvarchar(max) NULL
);
-- Promise follow-up (J23, clsFunciones.ActualizaEstatusPromesas).
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuentaEntregaCheque.information_schema.tables WHERE table_name = 'tbSeguimientoPromesasPago')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.tbSeguimientoPromesasPago (
    cIdEmpresa int NOT NULL,
    cIdCliente int NOT NULL,
    cCodigoCliente nvarchar(50) NULL,
    cFechaPromesa datetime NULL,
    cIdEstatusCobranza int NULL,
    cIdEstatusCobranzaOld int NULL,
    cActivo bit NOT NULL DEFAULT 0
);
-- Statement settings, mail templates and per-user mail settings (ClsGeneraEdoCuenta.cs:70-156, ClsGeneraEdoCuenta.EnvioSimple.cs:143-179).
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuentaEntregaCheque.information_schema.tables WHERE table_name = 'tblComisionesEstadosCuenta')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.tblComisionesEstadosCuenta (
    idempresa int NOT NULL,
    ccuentaestado nvarchar(50) NULL,
    ntasa decimal(18,2) NULL,
    cmontosf decimal(18,2) NULL,
    dfechaeliminacion datetime NULL,
    CPAIS nvarchar(50) NULL,
    bactivo bit NULL,
    bventa bit NULL,
    bnc bit NULL,
    CCONCEPTO nvarchar(50) NULL
);
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuentaEntregaCheque.information_schema.tables WHERE table_name = 'tblcorreoplantillas')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.tblcorreoplantillas (
    idplantilla int NOT NULL PRIMARY KEY,
    asunto nvarchar(255) NULL,
    cuerpohtml nvarchar(max) NULL,
    cabecerapath nvarchar(260) NULL,
    pieimg1path nvarchar(260) NULL,
    pieimg2path nvarchar(260) NULL,
    cabeceraBgColor nvarchar(20) NULL,
    piecolor1 nvarchar(20) NULL,
    piecolor2 nvarchar(20) NULL
);
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuentaEntregaCheque.information_schema.tables WHERE table_name = 'usuarios')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.usuarios (
    idusuario int NOT NULL PRIMARY KEY,
    tipoenvio nvarchar(20) NULL,
    TipoCorreo nvarchar(20) NULL,
    usuario nvarchar(255) NULL,
    Correo nvarchar(255) NULL,
    password nvarchar(255) NULL,
    servidor nvarchar(255) NULL,
    puerto int NULL,
    ssl bit NULL
);
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuentaEntregaCheque.information_schema.tables WHERE table_name = 'Plantillas')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.Plantillas (
    IDPlantilla int NOT NULL PRIMARY KEY,
    Cuerpo nvarchar(max) NULL
);
GO

-- --- EnvioEstadoCuenta catalog (three-part names in ClsDatos.EtiquetasYResponsables.cs) ---
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuenta.information_schema.tables WHERE table_name = 'TBL_Etiquetas')
CREATE TABLE EnvioEstadoCuenta.dbo.TBL_Etiquetas (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nombre nvarchar(100) NULL,
    -- J16: the columns BuscarEtiquetas lists (ClsDatos.CorreoYPromesas.cs) and FrmEtiquetas writes.
    Codigo nvarchar(20) NULL,
    Descripcion nvarchar(100) NULL,
    GeneraSaldo bit NOT NULL DEFAULT 0,
    BloqueaPedido bit NOT NULL DEFAULT 0,
    BloqueaFactura bit NOT NULL DEFAULT 0,
    BloqueaPreFactura bit NOT NULL DEFAULT 0,
    BloqueaCotizacion bit NOT NULL DEFAULT 0,
    BloqueaOrden bit NOT NULL DEFAULT 0,
    BloqueaSalida bit NOT NULL DEFAULT 0,
    BloqueaVenta bit NOT NULL DEFAULT 0,
    BloqueaQuitarControl bit NOT NULL DEFAULT 0,
    GeneraFacturaElectronica bit NOT NULL DEFAULT 0,
    TransferirACtaCte bit NOT NULL DEFAULT 0,
    BloqueaVentasMostrador bit NOT NULL DEFAULT 0,
    GeneraProveedor bit NOT NULL DEFAULT 0,
    GeneraFactoraje bit NOT NULL DEFAULT 0
);
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuenta.information_schema.tables WHERE table_name = 'TBL_AdjuntosDocs')
CREATE TABLE EnvioEstadoCuenta.dbo.TBL_AdjuntosDocs (
    Id int NOT NULL PRIMARY KEY,
    idEtiquetas int NULL
);
-- Responsible people: ListaResponsables reads the Responsable_*/Email_* columns and the list's own
-- columns (codigo ... adicional), which FrmAgregarResponsable inserts (with FECHA) and
-- FrmListaResponsable updates by the edited grid column, keyed by Id; Codigo is the same column as codigo.
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuenta.information_schema.tables WHERE table_name = 'TBL_Responsables')
CREATE TABLE EnvioEstadoCuenta.dbo.TBL_Responsables (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Codigo nvarchar(20) NULL,
    Responsable_Ventas nvarchar(100) NULL,
    Email nvarchar(255) NULL,
    Responsable_COBR nvarchar(100) NULL,
    Email_Cob nvarchar(255) NULL,
    Responsable_FL nvarchar(100) NULL,
    Email_FL nvarchar(255) NULL,
    Responsable_Contabilidad nvarchar(100) NULL,
    Email_Conta nvarchar(255) NULL,
    Responsable_Técnico nvarchar(100) NULL,
    Email_Téc nvarchar(255) NULL,
    Responsable_Documentacion nvarchar(100) NULL,
    Email_Documentacion nvarchar(255) NULL,
    FECHA datetime NULL,
    nombre nvarchar(100) NULL,
    apellido1 nvarchar(100) NULL,
    apellido2 nvarchar(100) NULL,
    nacimiento datetime NULL,
    sexo nvarchar(1) NULL,
    correo nvarchar(255) NULL,
    telefono1 nvarchar(20) NULL,
    telefono2 nvarchar(20) NULL,
    trabajadorinterno nvarchar(20) NULL,
    adicional nvarchar(max) NULL
);
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuenta.information_schema.tables WHERE table_name = 'TBL_Responsable_EEC')
CREATE TABLE EnvioEstadoCuenta.dbo.TBL_Responsable_EEC (
    Responsable_RRHH nvarchar(100) NULL,
    Email_RRHH nvarchar(255) NULL,
    Responsable_Marketing nvarchar(100) NULL,
    Email_Marketing nvarchar(255) NULL
);
-- Responsible people per document (frmFechaEntrega -> RegistrarResponsableDocumento, BuscarResponsableDoc).
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuenta.information_schema.tables WHERE table_name = 'TBL_DocumentosRV')
CREATE TABLE EnvioEstadoCuenta.dbo.TBL_DocumentosRV (
    IdDocumento int NOT NULL,
    NumeroD int NULL,
    IdResponsable int NULL,
    RolResponsable int NULL,
    Envio int NULL,
    FechaEnvio datetime NULL,
    Established int NULL,
    CodigoCliente nvarchar(50) NULL,
    Responsable_Ventas bit NULL,
    Responsable_COBR bit NULL,
    Responsable_FL bit NULL,
    Responsable_Contabilidad bit NULL,
    Responsable_Técnico bit NULL,
    Responsable_Documentacion bit NULL,
    Responsable_RRHH bit NULL
);
GO

-- --- EnvioMasivoDB catalog (ClsDatos.CorreosDeFacturas.cs:376-382, configEnviadosAut) ---
IF NOT EXISTS (SELECT 1 FROM EnvioMasivoDB.information_schema.tables WHERE table_name = 'ENVIOMASIVOCONFIG')
CREATE TABLE EnvioMasivoDB.dbo.ENVIOMASIVOCONFIG (
    ID int NOT NULL PRIMARY KEY,
    CONCEPTOENVIAR int NULL,
    IDPLANTILLAPDFENVIAR int NULL,
    TIEMPOINTERVALO int NULL,
    TIEMPOENVIO int NULL,
    CARPETADESTINO nvarchar(260) NULL
);
GO
-- J6: the user's SMTP SSL flag and port that ClsDatos.ParametrosCorreo reads for
-- FrmEnvioFactAut (users is created by VerificacionSchemas from Schema.TBL_Usuarios.FIELDS; this adds
-- them where users already exists).
IF EXISTS (SELECT 1 FROM EnvioEstadoCuentaEntregaCheque.information_schema.tables WHERE table_name = 'users')
    AND NOT EXISTS (SELECT 1 FROM EnvioEstadoCuentaEntregaCheque.information_schema.columns WHERE table_name = 'users' AND column_name = 'CEJECUTARSSL')
    ALTER TABLE EnvioEstadoCuentaEntregaCheque.dbo.users ADD CEJECUTARSSL int NULL, CPUERTOSMTP int NULL;
GO

-- --- Contabilidad catalog: the statement send configuration read by ClsDatos.Configuraciones ---
-- (ClsDatos.ConceptosYConfiguraciones.cs:250-293; used by ReporteGeneral, ConceptoFiltro, ClsGeneraEdoCuenta).
IF NOT EXISTS (SELECT 1 FROM Contabilidad.information_schema.tables WHERE table_name = 'catalogos_configuracion_del_area')
CREATE TABLE Contabilidad.dbo.catalogos_configuracion_del_area (
    id_configuracion int NOT NULL PRIMARY KEY,
    id_empresa int NOT NULL,
    enable bit NOT NULL DEFAULT 1,
    propiedad_desc nvarchar(255) NULL,
    propiedad_opcion bit NOT NULL DEFAULT 0,
    propiedad_opcion_fechas bit NOT NULL DEFAULT 0,
    fecha_inicio datetime NULL,
    fecha_fin datetime NULL,
    mensaje_envio_correctos float NOT NULL DEFAULT 0,
    mensaje_envio_defectuosos float NOT NULL DEFAULT 0,
    mail_output bit NOT NULL DEFAULT 0
);
GO

-- --- Diccionario catalog: the date format code ClsDatos.getFormatoFechaSql reads (ClsDatos.ConceptosYConfiguraciones.cs:303-319;
-- formato_fecha 9, 8 or 11 picks dd/MM/yyyy, MM/dd/yyyy or yyyy/dd/MM) ---
IF NOT EXISTS (SELECT 1 FROM Diccionario.information_schema.tables WHERE table_name = 'tbl_cat_idiomas')
CREATE TABLE Diccionario.dbo.tbl_cat_idiomas (
    language_id int NOT NULL,
    forma_valor int NOT NULL,
    formato_fecha nvarchar(10) NULL
);
GO

-- ===================== Part 2: the program's tables in each company's databases =====================
-- $(EMPRESA) is the company database chosen at login (FrmLogOn.empresa); the applier substitutes it.
-- The company database itself belongs to the accounting system and already exists; the
-- "<empresa>Comercial" catalog (it also holds the host's Documentos / TiposDocumento) is created
-- here when missing.
IF NOT EXISTS (SELECT 1 FROM master.sys.databases WHERE name = '$(EMPRESA)Comercial') CREATE DATABASE $(EMPRESA)Comercial;
GO

-- --- $(EMPRESA) (doConexionSQLBDComercial(empresa)) ---
-- Mass-send log joined by ClsDatos.Calendario (ClsDatos.CalendarioEstatusYCatalogos.cs:86); its name is
-- Schema.Comercial.TBL_PRINODOR_log_envio_masivo.DBTABLE, which must stay 'TBL_PRINODOR_log_envio_masivo'.
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA).information_schema.tables WHERE table_name = 'TBL_PRINODOR_log_envio_masivo')
CREATE TABLE $(EMPRESA).dbo.TBL_PRINODOR_log_envio_masivo (
    ID_SEC int NOT NULL,
    PROC_ENVIO nvarchar(1) NULL,
    USER_REG_FIN nvarchar(50) NULL
);
-- Collection contact notes and events (ClsDatos.PromesasYContactos.cs:25-158, 295-343).
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA).information_schema.tables WHERE table_name = 'observacionConsulta')
CREATE TABLE $(EMPRESA).dbo.observacionConsulta (
    idCliente nvarchar(50) NOT NULL,
    fecha datetime NULL,
    observacionConsulta nvarchar(max) NULL
);
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA).information_schema.tables WHERE table_name = 'dEventoCobrar')
CREATE TABLE $(EMPRESA).dbo.dEventoCobrar (
    idDocumento nvarchar(50) NULL,
    fechaPromesa datetime NULL,
    comentario nvarchar(max) NULL,
    promesa int NULL,
    idUsuario int NULL,
    idCliente int NULL,
    fechaEvento datetime NULL,
    transacciones nvarchar(50) NULL
);
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA).information_schema.tables WHERE table_name = 'spErepBusquedaAgendado')
CREATE TABLE $(EMPRESA).dbo.spErepBusquedaAgendado (
    [Agente] nvarchar(50) NULL,
    [Nombre del Agente] nvarchar(100) NULL,
    [Nombre del Cliente] nvarchar(255) NULL,
    [Limite de Credito] decimal(18,2) NULL,
    [Saldo Vencido] decimal(18,2) NULL,
    [Agente del Cliente] nvarchar(50) NULL,
    [Nombre del Agente del Cliente] nvarchar(100) NULL,
    fechaEvento datetime NULL,
    Transacciones nvarchar(50) NULL,
    Promesa datetime NULL,
    Hora nvarchar(10) NULL,
    comentario nvarchar(max) NULL,
    mensajeComp nvarchar(max) NULL,
    [Codigo Cliente] nvarchar(50) NULL,
    tipoDocumento nvarchar(10) NULL,
    saldo decimal(18,2) NULL,
    baja bit NULL
);
-- Per-client statement mail settings (ReportesExcel.cs:40-73).
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA).information_schema.tables WHERE table_name = 'CONFIGURACIONES_CORREOS')
CREATE TABLE $(EMPRESA).dbo.CONFIGURACIONES_CORREOS (
    ID_CLIENTE_PROVEEDOR int NOT NULL,
    LIMITE_CREDITO float NULL,
    OBSERVACIONES nvarchar(max) NULL
);
-- Documents sent by the automatic invoice send (ClsDatos.CorreosDeFacturas.cs:347-373); the insert gives no id.
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA).information_schema.tables WHERE table_name = 'EnviosDoctos')
CREATE TABLE $(EMPRESA).dbo.EnviosDoctos (
    IdRegEnviosF int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    KeyDocumento int NOT NULL,
    Estado nvarchar(50) NULL,
    FechaFactura nvarchar(50) NULL,
    FechaEnvio datetime NULL,
    Observaciones nvarchar(max) NULL
);
-- Client mail addresses written by ClsDatos.ActualizaCorreosCliente / ActualizaCorreosExtras
-- (ClsDatos.PlantillasYContactos.cs:97-107, 291-302); its name is Schema.TBL_ContenidoCorreos.TABLE ('CorreosAdicionales').
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA).information_schema.tables WHERE table_name = 'CorreosAdicionales')
CREATE TABLE $(EMPRESA).dbo.CorreosAdicionales (
    CA_IDCliente int NOT NULL,
    CA_Correo1 nvarchar(255) NULL,
    CA_Correo2 nvarchar(255) NULL,
    CA_Correo3 nvarchar(255) NULL,
    CA_Correo1Extra nvarchar(255) NULL,
    CA_Correo2Extra nvarchar(255) NULL,
    CA_Correo3Extra nvarchar(255) NULL,
    CA_TextoExtra nvarchar(max) NULL
);
-- Agenda, statuses and payment promises (ClsDatos.ClientesAgendados.cs, J10).
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA).information_schema.tables WHERE table_name = 'TBL_CLIENTE_AGENDA')
CREATE TABLE $(EMPRESA).dbo.TBL_CLIENTE_AGENDA (
    CIDCLIENTE int NOT NULL,
    CIDUSUARIO int NULL,
    CESTATUS nvarchar(1) NULL,
    CMEDIOCONTACTO nvarchar(50) NULL,
    CCONTACTO nvarchar(100) NULL,
    CTELEFONO nvarchar(30) NULL,
    CCORREO nvarchar(255) NULL,
    CFECHARECORDATORIO datetime NULL,
    CFECHASUSPENSIONTEMP datetime NULL,
    CFECHAENVIO datetime NULL,
    CIDESTATUSCONTCLIENTE int NULL,
    CIDMOTIVORECORDATORIO int NULL,
    CIDESTATUS int NULL
);
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA).information_schema.tables WHERE table_name = 'TBL_USUARIOSAUTORIZADOS')
CREATE TABLE $(EMPRESA).dbo.TBL_USUARIOSAUTORIZADOS (
    CIDUSUARIO int NOT NULL PRIMARY KEY,
    CNOMBRE nvarchar(100) NULL
);
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA).information_schema.tables WHERE table_name = 'TBL_ESTATUSCONTACTOCLIENTE')
CREATE TABLE $(EMPRESA).dbo.TBL_ESTATUSCONTACTOCLIENTE (
    CIDESTATUSCONTCLIENTE int NOT NULL PRIMARY KEY,
    CGLOSA nvarchar(100) NULL
);
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA).information_schema.tables WHERE table_name = 'TBL_MOTIVORECORDATORIO')
CREATE TABLE $(EMPRESA).dbo.TBL_MOTIVORECORDATORIO (
    CIDMOTIVORECORDATORIO int NOT NULL PRIMARY KEY
);
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA).information_schema.tables WHERE table_name = 'TBL_ESTATUS')
CREATE TABLE $(EMPRESA).dbo.TBL_ESTATUS (
    CIDESTATUS int NOT NULL PRIMARY KEY,
    CGLOSA nvarchar(100) NULL
);
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA).information_schema.tables WHERE table_name = 'TBL_PROMESASCLIENTESDETALLE')
CREATE TABLE $(EMPRESA).dbo.TBL_PROMESASCLIENTESDETALLE (
    CIDPROMESA int NOT NULL,
    CIDCLIENTE int NOT NULL,
    CIDDOCUMENTO int NULL,
    CFECHAPROMESA datetime NULL,
    CFECHARECORDATORIO datetime NULL,
    NOTA nvarchar(max) NULL,
    CIDUSUARIO int NULL,
    CFECHASYS datetime NULL,
    CIDESTATUS int NULL
);
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA).information_schema.tables WHERE table_name = 'TBL_PROMESASCLIENTE')
CREATE TABLE $(EMPRESA).dbo.TBL_PROMESASCLIENTE (
    CIDPROMESA int NOT NULL,
    CIDCLIENTE int NOT NULL,
    CESTATUS nvarchar(1) NULL
);
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA).information_schema.tables WHERE table_name = 'TBL_ESTATUSCADUCADO')
CREATE TABLE $(EMPRESA).dbo.TBL_ESTATUSCADUCADO (
    CIDDOCUMENTO int NOT NULL,
    CIDESTATUS int NULL,
    CNOTA nvarchar(max) NULL
);
GO

-- --- $(EMPRESA)Comercial (ClsDatos.FechasDeEntrega.cs, delivery dates J7) ---
-- VerificacionTblComercialTaltetec builds the TBL_PRINODOR_* tables in $(EMPRESA), while
-- ClsDatos.FechasDeEntrega.cs reads them in $(EMPRESA)Comercial with other columns; those are declared here.
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA)Comercial.information_schema.tables WHERE table_name = 'PRINODOR_ApVisorConfiguracionFormatos_EstadosCuenta')
CREATE TABLE $(EMPRESA)Comercial.dbo.PRINODOR_ApVisorConfiguracionFormatos_EstadosCuenta (
    formato nvarchar(50) NOT NULL,
    descripcion nvarchar(255) NULL,
    porcentajeRetencion nvarchar(50) NULL
);
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA)Comercial.information_schema.tables WHERE table_name = 'AYAEC_ConfigVisorEstadosCuenta')
CREATE TABLE $(EMPRESA)Comercial.dbo.AYAEC_ConfigVisorEstadosCuenta (
    claveTipoDoc nvarchar(20) NOT NULL,
    descTipoDoc nvarchar(100) NULL,
    estiloDoc nvarchar(50) NULL,
    imgBoton nvarchar(260) NULL
);
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA)Comercial.information_schema.tables WHERE table_name = 'PRINODOR_TemporalDocumentos')
CREATE TABLE $(EMPRESA)Comercial.dbo.PRINODOR_TemporalDocumentos (
    idTempDoc int NOT NULL PRIMARY KEY,
    ClaveTipoDoc nvarchar(20) NULL,
    DescTipoDoc nvarchar(100) NULL,
    Serie nvarchar(20) NULL,
    Folio nvarchar(20) NULL,
    Cliente nvarchar(50) NULL,
    Referencia nvarchar(50) NULL,
    Saldo decimal(18,2) NULL,
    SaldoMoneda decimal(18,2) NULL,
    Status int NULL,
    estatusActualizado nvarchar(50) NULL,
    valorModificado int NULL,
    tipoEnvio int NULL,
    valorActualizadoO365 nvarchar(255) NULL,
    fechaEntrega datetime NULL,
    FechaVencimiento datetime NULL,
    FechaActualizaStatus datetime NULL,
    -- J8: the day's list (ClsDatos.DocumentosEntrega) reads the delivery dates here, with
    -- these columns of its own (Schema.Comercial.TBL_PRINODOR_registro_Documentos).
    NOMBRE_CLIE nvarchar(150) NULL,
    NOM nvarchar(150) NULL,
    FECH_EMIS datetime NULL,
    DIREC nvarchar(255) NULL,
    TEL nvarchar(50) NULL,
    MAIL_1 nvarchar(255) NULL,
    IS_DELETED nvarchar(1) NULL,
    STAT nvarchar(1) NULL
);
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA)Comercial.information_schema.columns WHERE table_name = 'PRINODOR_TemporalDocumentos' AND column_name = 'NOMBRE_CLIE')
ALTER TABLE $(EMPRESA)Comercial.dbo.PRINODOR_TemporalDocumentos ADD NOMBRE_CLIE nvarchar(150) NULL;
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA)Comercial.information_schema.columns WHERE table_name = 'PRINODOR_TemporalDocumentos' AND column_name = 'NOM')
ALTER TABLE $(EMPRESA)Comercial.dbo.PRINODOR_TemporalDocumentos ADD NOM nvarchar(150) NULL;
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA)Comercial.information_schema.columns WHERE table_name = 'PRINODOR_TemporalDocumentos' AND column_name = 'FECH_EMIS')
ALTER TABLE $(EMPRESA)Comercial.dbo.PRINODOR_TemporalDocumentos ADD FECH_EMIS datetime NULL;
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA)Comercial.information_schema.columns WHERE table_name = 'PRINODOR_TemporalDocumentos' AND column_name = 'DIREC')
ALTER TABLE $(EMPRESA)Comercial.dbo.PRINODOR_TemporalDocumentos ADD DIREC nvarchar(255) NULL;
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA)Comercial.information_schema.columns WHERE table_name = 'PRINODOR_TemporalDocumentos' AND column_name = 'TEL')
ALTER TABLE $(EMPRESA)Comercial.dbo.PRINODOR_TemporalDocumentos ADD TEL nvarchar(50) NULL;
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA)Comercial.information_schema.columns WHERE table_name = 'PRINODOR_TemporalDocumentos' AND column_name = 'MAIL_1')
ALTER TABLE $(EMPRESA)Comercial.dbo.PRINODOR_TemporalDocumentos ADD MAIL_1 nvarchar(255) NULL;
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA)Comercial.information_schema.columns WHERE table_name = 'PRINODOR_TemporalDocumentos' AND column_name = 'IS_DELETED')
ALTER TABLE $(EMPRESA)Comercial.dbo.PRINODOR_TemporalDocumentos ADD IS_DELETED nvarchar(1) NULL;
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA)Comercial.information_schema.columns WHERE table_name = 'PRINODOR_TemporalDocumentos' AND column_name = 'STAT')
ALTER TABLE $(EMPRESA)Comercial.dbo.PRINODOR_TemporalDocumentos ADD STAT nvarchar(1) NULL;
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA)Comercial.information_schema.tables WHERE table_name = 'PRINODOR_TemporalClientes')
CREATE TABLE $(EMPRESA)Comercial.dbo.PRINODOR_TemporalClientes (
    Cliente nvarchar(50) NOT NULL,
    Status int NULL,
    valorModificado int NULL,
    SaldoOperacion decimal(18,2) NULL,
    lineaCredito decimal(18,2) NULL
);
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA)Comercial.information_schema.tables WHERE table_name = 'TBL_PRINODOR_estatus_Documentos')
CREATE TABLE $(EMPRESA)Comercial.dbo.TBL_PRINODOR_estatus_Documentos (
    idNombreEtiqueta int NOT NULL PRIMARY KEY,
    etiqueta nvarchar(100) NULL,
    textoDefecto nvarchar(255) NULL
);
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA)Comercial.information_schema.tables WHERE table_name = 'TBL_PRINODOR_Responsables')
CREATE TABLE $(EMPRESA)Comercial.dbo.TBL_PRINODOR_Responsables (
    idResponsable int NOT NULL PRIMARY KEY,
    nombre nvarchar(100) NULL,
    correo nvarchar(255) NULL
);
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA)Comercial.information_schema.tables WHERE table_name = 'TBL_PRINODOR_Etiquetas')
CREATE TABLE $(EMPRESA)Comercial.dbo.TBL_PRINODOR_Etiquetas (
    idEtiqueta int NOT NULL PRIMARY KEY,
    idResponsable int NULL,
    etiqueta nvarchar(100) NULL,
    Meses1 nvarchar(13) NULL,
    Meses2 nvarchar(13) NULL,
    Meses3 nvarchar(13) NULL,
    Meses4 nvarchar(13) NULL,
    Meses5 nvarchar(13) NULL,
    Meses6 nvarchar(13) NULL,
    Meses7 nvarchar(13) NULL,
    Meses8 nvarchar(13) NULL,
    Meses9 nvarchar(13) NULL,
    Meses10 nvarchar(13) NULL,
    Meses11 nvarchar(13) NULL,
    Meses12 nvarchar(13) NULL
);
IF NOT EXISTS (SELECT 1 FROM $(EMPRESA)Comercial.information_schema.tables WHERE table_name = 'TBL_PRINODOR_registro_Documentos')
CREATE TABLE $(EMPRESA)Comercial.dbo.TBL_PRINODOR_registro_Documentos (
    idTempDoc int NOT NULL,
    CorreoEnvio1 nvarchar(255) NULL,
    CorreoEnvio2 nvarchar(255) NULL,
    CorreoCopia nvarchar(255) NULL
);
GO
