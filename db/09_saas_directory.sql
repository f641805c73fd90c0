-- The SaaS directory: the client databases each SaaS client number may open. The SaaS web API
-- reads it from its own "DefaultConnection" database (OLIClientTypeClassSAAS.GetSaasDbList with
-- OLIClientTypeClassBASE._sqlStringSaasDbs, or _sqlStringSaasDbs_noInstance when that finds
-- nothing). InstanceName / ComputerName: the SQL Server holding the database, as a connection
-- string Server value (e.g. 'host\instance' or 'host,port'); DatabaseName: the database.

CREATE TABLE [dbo].[ClientDatabasesSAAS] (
    [ClientNumber] varchar(20) NOT NULL,
    [InstanceName] varchar(128) NULL,
    [ComputerName] varchar(128) NULL,
    [DatabaseName] varchar(128) NOT NULL,
    PRIMARY KEY ([ClientNumber], [DatabaseName])
)
GO
