-- Server level (database master): create an ARM database from a template script, drop an ARM database.
-- Called by ModuleAdmin/DbManagement through ResourceQueryes.ActionCreateNewDatabase / ActionDeleteDatabase
-- (connection Initial Catalog = AppSettings["initialCatalog"] = master); Tables[0].Rows[0][0] = 1 means success.
USE master
GO
CREATE PROCEDURE [PROC_CREATE_ARM_DATABASE]
  @DBName nvarchar(128),
  @DBtemplate nvarchar(260)
AS
BEGIN
  DECLARE @count int
  SELECT @count = COUNT(*) FROM sys.databases WHERE name = @DBName
  IF @count > 0 OR @DBName IS NULL OR @DBtemplate IS NULL
  BEGIN
    SELECT 0 AS RESULT
    RETURN
  END
  RESTORE DATABASE @DBName FROM DISK = @DBtemplate
  SELECT 1 AS RESULT
END
GO
CREATE PROCEDURE [PROC_DELETE_ARM_DATABASE]
  @DBName nvarchar(128)
AS
BEGIN
  DECLARE @count int
  DECLARE @sql nvarchar(300)
  SELECT @count = COUNT(*) FROM sys.databases WHERE name = @DBName
  IF @count = 0 OR @DBName IN (N'master', N'SmetaDB', N'ArmSupport')
  BEGIN
    SELECT 0 AS RESULT
    RETURN
  END
  SET @sql = N'DROP DATABASE [' + REPLACE(@DBName, N']', N']]') + N']'
  EXEC (@sql)
  SELECT 1 AS RESULT
END
GO
