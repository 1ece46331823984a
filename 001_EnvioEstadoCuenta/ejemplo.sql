-- ejemplo.sql - sample data to try 001's start on the SQL stand-in (README, "001, the main program").
-- The company $(EMPRESA) in the accounting system's company list (dbMkAdmin..MK_EMPRESAS, which the
-- login offers), with $(RUTA) as the folder of its data (C_RUTADATOS: the folder the SDK opens and
-- delivers the invoices' PDF and XML into); its settings row; its send options row (enviosmasivosparametros,
-- which FrmOpcionesEnvio only updates); one user, EJEMPLO with password
-- Ejemplo-1, with its contact permissions (EDOCTA_FUNCIONES: read and modify, which the agenda asks for
-- "Contactos del cliente" and no window writes). The splash would write the settings row itself, but
-- only after ClsDatos.ActualizarPromesas, which fails on its own SQL (README, S0), so the row (ID,
-- IdEmpresa) is given here. The splash would
-- make a default user itself, but its column names are hidden strings (Schema/Template/TemplateUser.cs),
-- so the user is given here. Settings and users are tables VerificacionSchemas makes; when one does not exist
-- yet, only the columns given here are made, and the splash adds the others at its first start.
-- Apply after install.sql:  stubs/SqlServer/seed.sh 001_EnvioEstadoCuenta/ejemplo.sql EMPRESA=<company database> RUTA=<folder>
IF NOT EXISTS (SELECT * FROM dbMkAdmin.dbo.MK_EMPRESAS WHERE C_NOMBRECOMPLETO = '$(EMPRESA)')
INSERT INTO dbMkAdmin.dbo.MK_EMPRESAS (B_ACTIVO, C_NOMBRECOMPLETO, C_RAZONSOCIAL, I_LICENCIAS) VALUES (1, '$(EMPRESA)', 'EMPRESA DE EJEMPLO', 1)
UPDATE dbMkAdmin.dbo.MK_EMPRESAS SET C_RUTADATOS = '$(RUTA)' WHERE C_NOMBRECOMPLETO = '$(EMPRESA)'
GO
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuentaEntregaCheque.information_schema.tables WHERE table_name = 'T10_Configuraciones')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.T10_Configuraciones (
    ID int NOT NULL PRIMARY KEY,
    IdEmpresa int NULL
)
GO
IF NOT EXISTS (SELECT * FROM EnvioEstadoCuentaEntregaCheque.dbo.T10_Configuraciones c INNER JOIN dbMkAdmin.dbo.MK_EMPRESAS e ON c.IdEmpresa = e.I_IDEMPRESA WHERE e.C_NOMBRECOMPLETO = '$(EMPRESA)')
INSERT INTO EnvioEstadoCuentaEntregaCheque.dbo.T10_Configuraciones (ID, IdEmpresa)
SELECT (SELECT COALESCE(MAX(ID), 0) + 1 FROM EnvioEstadoCuentaEntregaCheque.dbo.T10_Configuraciones), I_IDEMPRESA FROM dbMkAdmin.dbo.MK_EMPRESAS WHERE C_NOMBRECOMPLETO = '$(EMPRESA)'
GO
IF NOT EXISTS (SELECT * FROM EnvioEstadoCuentaEntregaCheque.dbo.enviosmasivosparametros p INNER JOIN dbMkAdmin.dbo.MK_EMPRESAS e ON p.iEmpresa = e.I_IDEMPRESA WHERE e.C_NOMBRECOMPLETO = '$(EMPRESA)')
INSERT INTO EnvioEstadoCuentaEntregaCheque.dbo.enviosmasivosparametros (iEmpresa) SELECT I_IDEMPRESA FROM dbMkAdmin.dbo.MK_EMPRESAS WHERE C_NOMBRECOMPLETO = '$(EMPRESA)'
GO
IF NOT EXISTS (SELECT 1 FROM EnvioEstadoCuentaEntregaCheque.information_schema.tables WHERE table_name = 'users')
CREATE TABLE EnvioEstadoCuentaEntregaCheque.dbo.users (
    id int NOT NULL PRIMARY KEY,
    Nombre_Usuario varchar(50) NULL,
    password varchar(50) NULL,
    rol varchar(15) NOT NULL,
    estatus bit NULL
)
GO
IF NOT EXISTS (SELECT * FROM EnvioEstadoCuentaEntregaCheque.dbo.users WHERE Nombre_Usuario = 'EJEMPLO')
INSERT INTO EnvioEstadoCuentaEntregaCheque.dbo.users (id, Nombre_Usuario, password, rol, estatus)
SELECT COALESCE(MAX(id), 0) + 1, 'EJEMPLO', 'Ejemplo-1', 'ADMIN', 1 FROM EnvioEstadoCuentaEntregaCheque.dbo.users
GO
IF NOT EXISTS (SELECT * FROM EnvioEstadoCuentaEntregaCheque.dbo.EDOCTA_FUNCIONES f INNER JOIN EnvioEstadoCuentaEntregaCheque.dbo.users u ON f.idEDOCTAUsuario = u.id WHERE u.Nombre_Usuario = 'EJEMPLO')
INSERT INTO EnvioEstadoCuentaEntregaCheque.dbo.EDOCTA_FUNCIONES (idEDOCTAUsuario, PermisoAccesoYlecturaContacto, PermisoModificarContacto, deleted)
SELECT id, 1, 1, 0 FROM EnvioEstadoCuentaEntregaCheque.dbo.users WHERE Nombre_Usuario = 'EJEMPLO'
GO
