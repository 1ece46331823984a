-- Tablas propias del envio automatico (002), en la base de configuracion que nombra
-- InicializacionEnvioCFD.ini (DATABASE, EnvioEstadoCuentaEntregaCheque): la misma base donde 001
-- guarda sus registros de envio automatico. La base y cada tabla se crean solo si no existen.
-- Con el SQL stand-in:  stubs/SqlServer/seed.sh 002_EnvioAutomaticoConVista/install.sql
-- CONFIGENVIO y ConfigEnvio son un mismo nombre para SQL Server (sin distincion de mayusculas), asi
-- que una sola tabla guarda el registro de envio (ObtenerConfiguracionEnvio, UpdateDate) y sus
-- parametros (ParametrosDeEnvio, Configuraciones).

IF DB_ID('EnvioEstadoCuentaEntregaCheque') IS NULL CREATE DATABASE EnvioEstadoCuentaEntregaCheque
GO

IF NOT EXISTS (SELECT * FROM EnvioEstadoCuentaEntregaCheque.INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CONFIGENVIO')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.CONFIGENVIO (
    IdConfig INT NOT NULL PRIMARY KEY,
    Referencia VARCHAR(100) NULL,
    IDUsuario INT NOT NULL DEFAULT 0,
    IDPlantilla INT NOT NULL DEFAULT 0,
    Clasificacion1 INT NOT NULL DEFAULT 0,
    Clasificacion2 INT NOT NULL DEFAULT 0,
    Clasificacion3 INT NOT NULL DEFAULT 0,
    Clasificacion4 INT NOT NULL DEFAULT 0,
    Clasificacion5 INT NOT NULL DEFAULT 0,
    Clasificacion6 INT NOT NULL DEFAULT 0,
    UsarDia INT NOT NULL DEFAULT 0,
    Dia INT NOT NULL DEFAULT 0,
    Retraso INT NOT NULL DEFAULT 0,
    Unico INT NOT NULL DEFAULT 0,
    Finalizado INT NOT NULL DEFAULT 0,
    Proc INT NOT NULL DEFAULT 0,
    Empresa VARCHAR(100) NULL,
    IdEmpresa INT NOT NULL DEFAULT 0,
    IdConcepto INT NOT NULL DEFAULT 0,
    Fecha DATETIME NULL,
    Hora DATETIME NULL,
    UTILIZACORREO INT NOT NULL DEFAULT 0,
    DIAS INT NOT NULL DEFAULT 0,
    NumeroPlantilla VARCHAR(50) NULL,
    chk_mensual INT NOT NULL DEFAULT 0,
    chk_en_rango INT NOT NULL DEFAULT 0,
    fecha_i DATETIME NULL,
    fecha_f DATETIME NULL,
    chk_del_mes INT NOT NULL DEFAULT 0,
    chk_factura_vigente INT NOT NULL DEFAULT 0,
    chk_factura_canceladas INT NOT NULL DEFAULT 0,
    chk_factura_pagadas INT NOT NULL DEFAULT 0,
    chk_nota_credito INT NOT NULL DEFAULT 0,
    chk_pago_adelantado INT NOT NULL DEFAULT 0,
    chk_config_numplantilla INT NOT NULL DEFAULT 0,
    chk_config_contrasena INT NOT NULL DEFAULT 0,
    chk_por_Factura INT NOT NULL DEFAULT 0,
    chkEdoCtaParcialidades INT NOT NULL DEFAULT 0,
    chkRegistrosHistorico INT NOT NULL DEFAULT 0,
    chkFacturasPendientes INT NOT NULL DEFAULT 0,
    chkPlantillasCorreo INT NOT NULL DEFAULT 0,
    chkBienvenidaClientes INT NOT NULL DEFAULT 0,
    chkEstadoCuentaBitacora INT NOT NULL DEFAULT 0,
    chkDetecciongastos INT NOT NULL DEFAULT 0,
    mostrarUUIDPUE INT NOT NULL DEFAULT 0,
    FormatoEdoCta VARCHAR(50) NULL,
    chkMensualActual INT NOT NULL DEFAULT 0,
    numero_de_meses INT NOT NULL DEFAULT 0,
    chk_mes_actual INT NOT NULL DEFAULT 0
)
GO

IF NOT EXISTS (SELECT * FROM EnvioEstadoCuentaEntregaCheque.INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'METODOENVIO')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.METODOENVIO (
    IDMETODOENVIO INT NOT NULL PRIMARY KEY,
    Nombre VARCHAR(200) NULL,
    Email_Emisor VARCHAR(200) NULL
)
GO

IF NOT EXISTS (SELECT * FROM EnvioEstadoCuentaEntregaCheque.INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PlantillaCorreos')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.PlantillaCorreos (
    IDPlantilla INT NOT NULL PRIMARY KEY,
    IDMETODOENVIO INT NOT NULL,
    Credenciales VARCHAR(200) NULL,
    Contrapass VARCHAR(200) NULL,
    Email_Emisor1 VARCHAR(200) NULL,
    Email_Copia VARCHAR(200) NULL,
    Puerto INT NOT NULL DEFAULT 25,
    Cifrado VARCHAR(10) NULL
)
GO

IF NOT EXISTS (SELECT * FROM EnvioEstadoCuentaEntregaCheque.INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PlantillaUsuario')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.PlantillaUsuario (
    IdUsuario INT NOT NULL,
    IDPlantilla INT NOT NULL
)
GO

IF NOT EXISTS (SELECT * FROM EnvioEstadoCuentaEntregaCheque.INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CFDI_G_C_EDO_CTA')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.CFDI_G_C_EDO_CTA (
    Id INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IdEmpresa INT NOT NULL,
    IdCliente INT NOT NULL,
    CodigoCliente VARCHAR(200) NULL,
    NombreCliente VARCHAR(200) NULL,
    Estatus INT NOT NULL,
    Mensaje VARCHAR(500) NULL,
    FechaCreacion DATETIME NULL,
    IdUsuario INT NOT NULL
)
GO
