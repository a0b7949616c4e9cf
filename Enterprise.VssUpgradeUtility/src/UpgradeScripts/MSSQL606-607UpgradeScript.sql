-- Upgrades the SQL Server schema from 7.1.0 to 9.3.0: adds the tables that version brought
-- (kept as they are where they exist) and records the new version.
-- MSSQLManagerTools.RunSqlScript removes the USE line below.

USE [--Insert Database Name Here--]
GO

IF OBJECT_ID(N'[ZENVIVIO].[DEVICE_CONTROL_AUDIT]', N'U') IS NULL
CREATE TABLE [ZENVIVIO].[DEVICE_CONTROL_AUDIT] (
    [AUDITID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AGENTEVENTGUID] NVARCHAR(50) NULL,
    [DEVICENAME] NVARCHAR(255) NULL,
    [DEVICETYPE] INT NULL,
    [EVENTTYPE] INT NULL,
    [MODELID] INT NULL,
    [OTHER] NVARCHAR(MAX) NULL,
    [SCANAT] DATETIME NULL,
    [STRONGID] INT NULL,
    [UNIQUEID] INT NULL,
    [USERNAME] NVARCHAR(255) NULL,
    [USERSID] INT NULL
)
GO

UPDATE [ZENVIVIO].[VERSION] SET [VERSION] = '9.3.0'
GO
