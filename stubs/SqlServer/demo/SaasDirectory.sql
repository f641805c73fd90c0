-- Stand-in demo data for the database "SaasDirectory", the SaaS web API's directory database
-- (its "DefaultConnection", see stubs/SaasApi/App.config): run by the SQL Server stand-in after
-- the db/*.sql schema files. Not real customer data.
--
-- SaaS client number 'C1001' has one database, "DemoDB", on the SQL Server stand-in. The port
-- here is only a default: the SaaS API stand-in sets the rows on 127.0.0.1 to its own SQL
-- Server (--sql-port) before it reads the directory.

INSERT INTO [dbo].[ClientDatabasesSAAS] ([ClientNumber], [InstanceName], [ComputerName], [DatabaseName]) VALUES
('C1001', '127.0.0.1,14330', '127.0.0.1,14330', 'DemoDB')
GO
