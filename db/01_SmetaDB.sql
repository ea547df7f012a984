-- SmetaDB ("model" database): users, roles, applications, options, news, internal mail, file exchange,
-- registry of the ARM databases (D_SMETA), months/years and the operation log.
CREATE DATABASE SmetaDB
GO
USE SmetaDB
GO
-- Tables of the SmetaDBModel entity classes (DataModels/SmetaDBModel.ssdl); D_USER and D_USER_OPTIONS carry
-- store-only columns (last login / online flag, grid days count).
CREATE TABLE [D_APPLICATION] (
  [C_APPLICATION] int NOT NULL,
  [N_APPLICATION] nvarchar(255) NOT NULL,
  CONSTRAINT [PK_D_APPLICATION] PRIMARY KEY ([C_APPLICATION])
)
GO
CREATE TABLE [D_ELEMENT] (
  [C_ELEMENT] int IDENTITY(1,1) NOT NULL,
  [N_ELEMENT] nvarchar(255) NOT NULL,
  [DISPLAY_ELEMENT] nvarchar(255) NOT NULL,
  [ENABLED_ELEMENT] int NOT NULL,
  CONSTRAINT [PK_D_ELEMENT] PRIMARY KEY ([C_ELEMENT])
)
GO
CREATE TABLE [D_MONTHS] (
  [C_MONTH] int NOT NULL,
  [N_MONTH] nvarchar(255) NOT NULL,
  CONSTRAINT [PK_D_MONTHS] PRIMARY KEY ([C_MONTH])
)
GO
CREATE TABLE [D_NEWS] (
  [C_NEWS] int IDENTITY(1,1) NOT NULL,
  [N_NEWS] nvarchar(255) NULL,
  [TEXT_NEWS] nvarchar(max) NULL,
  [IMAGE] varbinary(max) NULL,
  [C_APPLICATION] int NOT NULL,
  [DATE_BEGIN] datetime NOT NULL,
  [DATE_END] datetime NOT NULL,
  [ENABLED] bit NOT NULL,
  CONSTRAINT [PK_D_NEWS] PRIMARY KEY ([C_NEWS])
)
GO
CREATE TABLE [D_ROLE] (
  [C_ROLE] int NOT NULL,
  [N_ROLE] nvarchar(255) NOT NULL,
  [ENABLED] int NOT NULL,
  CONSTRAINT [PK_D_ROLE] PRIMARY KEY ([C_ROLE])
)
GO
CREATE TABLE [D_SMETA] (
  [C_SMETA] int IDENTITY(1,1) NOT NULL,
  [N_SMETA] nvarchar(255) NULL,
  [N_CONNSTR] nvarchar(max) NULL,
  [VALUE_CONNSTR] nvarchar(max) NULL,
  [NOTES] nvarchar(max) NULL,
  [ENABLED] int NOT NULL,
  [DATE_ENABLED] datetime NULL,
  [USERNAME_ENABLED] nvarchar(255) NULL,
  [FILENAME] nvarchar(255) NULL,
  [WORKED] int NOT NULL,
  [C_MONTH_BEG] int NOT NULL,
  [C_YEAR_BEG] int NOT NULL,
  [C_MONTH_END] int NOT NULL,
  [C_YEAR_END] int NOT NULL,
  [SERVERNAME] nvarchar(255) NULL,
  [DBNAME] nvarchar(255) NULL,
  CONSTRAINT [PK_D_SMETA] PRIMARY KEY ([C_SMETA])
)
GO
CREATE TABLE [D_SPRAV] (
  [C_SPRAV] int IDENTITY(1,1) NOT NULL,
  [N_SPRAV] nvarchar(255) NOT NULL,
  [DISPLAY_SPRAV] nvarchar(255) NOT NULL,
  [ENABLED_SPRAV] int NOT NULL,
  CONSTRAINT [PK_D_SPRAV] PRIMARY KEY ([C_SPRAV])
)
GO
CREATE TABLE [D_USER] (
  [C_USER] int IDENTITY(1,1) NOT NULL,
  [LOGIN] nvarchar(50) NOT NULL,
  [DISPLAY_NAME] nvarchar(255) NOT NULL,
  [DEPARTMENT] nvarchar(255) NULL,
  [POST] nvarchar(255) NULL,
  [NAME1] nvarchar(255) NULL,
  [NAME2] nvarchar(255) NULL,
  [NAME3] nvarchar(255) NULL,
  [PHONE] nvarchar(50) NULL,
  [ENABLED] int NOT NULL,
  [C_ROLE] int NOT NULL,
  [PWD] uniqueidentifier NOT NULL,
  [IS_ONLINE] bit NULL DEFAULT 0,
  [DATE_LAST_LOGIN] datetime NULL,
  CONSTRAINT [PK_D_USER] PRIMARY KEY ([C_USER])
)
GO
CREATE TABLE [D_USER_JOIN_SMETA] (
  [C_USER_JOIN_SMETA] int IDENTITY(1,1) NOT NULL,
  [C_USER] int NOT NULL,
  [KIND] int NOT NULL,
  [UNIQUE_VALUE] uniqueidentifier NOT NULL,
  [DATABASE_NAME] nvarchar(255) NULL,
  [DATABASE_INFO] nvarchar(max) NULL,
  [DATABASE_NOTES] nvarchar(max) NULL,
  [DATE_UPDATE] datetime NULL,
  [DATE_CREATE] datetime NULL,
  CONSTRAINT [PK_D_USER_JOIN_SMETA] PRIMARY KEY ([C_USER_JOIN_SMETA])
)
GO
CREATE TABLE [D_USER_OPTIONS] (
  [C_USER_OPTIONS] int IDENTITY(1,1) NOT NULL,
  [C_USER] int NOT NULL,
  [TYPE_OBJECT] int NOT NULL,
  [GRID_ROW_COUNT] int NOT NULL,
  [GRID_DAYS_COUNT] int NULL DEFAULT 1,
  CONSTRAINT [PK_D_USER_OPTIONS] PRIMARY KEY ([C_USER_OPTIONS])
)
GO
CREATE TABLE [D_YEARS] (
  [C_YEAR] int NOT NULL,
  CONSTRAINT [PK_D_YEARS] PRIMARY KEY ([C_YEAR])
)
GO
-- Tables read and written only through SQL.
-- News shown to more applications than its own C_APPLICATION (AdminNews: InsertNewsLink/DeleteNewsLink/SelectNewsLink).
CREATE TABLE [D_NEWS_APPLICATION] (
  [C_NEWS_APPLICATION] int IDENTITY(1,1) NOT NULL,
  [C_NEWS] int NOT NULL,
  [C_APPLICATION] int NOT NULL,
  CONSTRAINT [PK_D_NEWS_APPLICATION] PRIMARY KEY ([C_NEWS_APPLICATION])
)
GO
-- Internal mail (Module*/Messages): a draft has DATE_SENT NULL.
CREATE TABLE [D_MESSAGE] (
  [C_MESSAGE] int IDENTITY(1,1) NOT NULL,
  [C_PARENT] int NULL,
  [C_SENDER] int NOT NULL,
  [C_RECEIVER] int NULL,
  [N_SUBJECT] nvarchar(max) NULL,
  [N_MESSAGE] nvarchar(max) NULL,
  [DATE_CREATE] datetime NULL,
  [DATE_SENT] datetime NULL,
  [DATE_LATEST_EDIT] datetime NULL,
  [UNREAD] int NOT NULL DEFAULT 1,
  [MARK_FAVORITE] int NOT NULL DEFAULT 0,
  [MARK_ARCHIVE] int NOT NULL DEFAULT 0,
  CONSTRAINT [PK_D_MESSAGE] PRIMARY KEY ([C_MESSAGE])
)
GO
-- File exchange between users (Module*/ExchangeFiles): the file is stored as ExchangeFolder/CommonFiles/<N_ALIAS>.
CREATE TABLE [D_EXCHANGE] (
  [C_EXCHANGE] int IDENTITY(1,1) NOT NULL,
  [C_SENDER] int NOT NULL,
  [C_RECEIVER] int NOT NULL,
  [N_COMMENT] nvarchar(max) NULL,
  [N_FILENAME] nvarchar(255) NOT NULL,
  [N_ALIAS] nvarchar(50) NOT NULL,
  [DATE_UPLOAD] datetime NOT NULL,
  CONSTRAINT [PK_D_EXCHANGE] PRIMARY KEY ([C_EXCHANGE])
)
GO
-- Operation log of this database (SpecResSystemAction.pushLogEvent, History).
CREATE TABLE [TABLES_LOG] (
  [C_LOG] int IDENTITY(1,1) NOT NULL,
  [C_APPLICATION] int NOT NULL,
  [C_TYPE] int NOT NULL,
  [DATE_CREATE] datetime NOT NULL,
  [C_USER] int NULL,
  [N_MESSAGE] nvarchar(max) NULL,
  [N_URL] nvarchar(max) NULL,
  [C_TABLE] int NULL,
  [C_OBJECT] int NULL,
  CONSTRAINT [PK_TABLES_LOG] PRIMARY KEY ([C_LOG])
)
GO

-- Rows the program cannot start without.
-- Role numbers = ArmAuthentification.Application + 1.
INSERT INTO [D_ROLE] ([C_ROLE], [N_ROLE], [ENABLED]) VALUES (1, N'Администратор', 1)
INSERT INTO [D_ROLE] ([C_ROLE], [N_ROLE], [ENABLED]) VALUES (2, N'Оператор', 1)
INSERT INTO [D_ROLE] ([C_ROLE], [N_ROLE], [ENABLED]) VALUES (3, N'Пользователь', 1)
INSERT INTO [D_ROLE] ([C_ROLE], [N_ROLE], [ENABLED]) VALUES (4, N'Куратор', 1)
GO
INSERT INTO [D_APPLICATION] ([C_APPLICATION], [N_APPLICATION]) VALUES (1, N'Администратор')
INSERT INTO [D_APPLICATION] ([C_APPLICATION], [N_APPLICATION]) VALUES (2, N'Оператор')
INSERT INTO [D_APPLICATION] ([C_APPLICATION], [N_APPLICATION]) VALUES (3, N'Пользователь')
INSERT INTO [D_APPLICATION] ([C_APPLICATION], [N_APPLICATION]) VALUES (4, N'Куратор')
INSERT INTO [D_APPLICATION] ([C_APPLICATION], [N_APPLICATION]) VALUES (5, N'Контент-анализ')
GO
INSERT INTO [D_MONTHS] ([C_MONTH], [N_MONTH]) VALUES (1, N'Январь')
INSERT INTO [D_MONTHS] ([C_MONTH], [N_MONTH]) VALUES (2, N'Февраль')
INSERT INTO [D_MONTHS] ([C_MONTH], [N_MONTH]) VALUES (3, N'Март')
INSERT INTO [D_MONTHS] ([C_MONTH], [N_MONTH]) VALUES (4, N'Апрель')
INSERT INTO [D_MONTHS] ([C_MONTH], [N_MONTH]) VALUES (5, N'Май')
INSERT INTO [D_MONTHS] ([C_MONTH], [N_MONTH]) VALUES (6, N'Июнь')
INSERT INTO [D_MONTHS] ([C_MONTH], [N_MONTH]) VALUES (7, N'Июль')
INSERT INTO [D_MONTHS] ([C_MONTH], [N_MONTH]) VALUES (8, N'Август')
INSERT INTO [D_MONTHS] ([C_MONTH], [N_MONTH]) VALUES (9, N'Сентябрь')
INSERT INTO [D_MONTHS] ([C_MONTH], [N_MONTH]) VALUES (10, N'Октябрь')
INSERT INTO [D_MONTHS] ([C_MONTH], [N_MONTH]) VALUES (11, N'Ноябрь')
INSERT INTO [D_MONTHS] ([C_MONTH], [N_MONTH]) VALUES (12, N'Декабрь')
GO
INSERT INTO [D_YEARS] ([C_YEAR]) VALUES (2024)
INSERT INTO [D_YEARS] ([C_YEAR]) VALUES (2025)
INSERT INTO [D_YEARS] ([C_YEAR]) VALUES (2026)
INSERT INTO [D_YEARS] ([C_YEAR]) VALUES (2027)
GO
-- Registry of the ARM databases: ENABLED = 1 marks the active one, WORKED = 1 the worked one.
INSERT INTO [D_SMETA] ([N_SMETA], [ENABLED], [WORKED], [C_MONTH_BEG], [C_YEAR_BEG], [C_MONTH_END], [C_YEAR_END], [SERVERNAME], [DBNAME])
  VALUES (N'Активная смета', 1, 0, 1, 2024, 12, 2027, N'127.0.0.1,1433', N'ArmActive')
INSERT INTO [D_SMETA] ([N_SMETA], [ENABLED], [WORKED], [C_MONTH_BEG], [C_YEAR_BEG], [C_MONTH_END], [C_YEAR_END], [SERVERNAME], [DBNAME])
  VALUES (N'Рабочая смета', 0, 1, 1, 2024, 12, 2027, N'127.0.0.1,1433', N'ArmWorked')
GO

-- Account of a contractor (SpravUser "generate users"): role 3, linked to the contractor by its UNIQUE_VALUE
-- (D_USER_JOIN_SMETA.KIND 1 = contractor, 2 = contract, 3 = object), so that the contractor is not picked again.
CREATE PROCEDURE [PROC_GENERATE_CONTRACTOR_USER]
  @LOGIN nvarchar(50),
  @DISPLAY_NAME nvarchar(255) = NULL,
  @DEPARTMENT nvarchar(255) = NULL,
  @POST nvarchar(255) = NULL,
  @NAME1 nvarchar(255) = NULL,
  @NAME2 nvarchar(255) = NULL,
  @NAME3 nvarchar(255) = NULL,
  @PHONE nvarchar(50) = NULL,
  @PWD uniqueidentifier,
  @UNIQUE_VALUE uniqueidentifier
AS
BEGIN
  DECLARE @C_USER int
  DECLARE @count int
  SELECT @count = COUNT(*) FROM [D_USER_JOIN_SMETA] WHERE [KIND] = 1 AND [UNIQUE_VALUE] = @UNIQUE_VALUE
  IF @count > 0 RETURN
  SELECT @C_USER = [C_USER] FROM [D_USER] WHERE [LOGIN] = @LOGIN
  IF @C_USER IS NULL
  BEGIN
    INSERT INTO [D_USER] ([LOGIN], [DISPLAY_NAME], [DEPARTMENT], [POST], [NAME1], [NAME2], [NAME3], [PHONE], [ENABLED], [C_ROLE], [PWD], [IS_ONLINE])
      VALUES (@LOGIN, ISNULL(@DISPLAY_NAME, @LOGIN), @DEPARTMENT, @POST, @NAME1, @NAME2, @NAME3, @PHONE, 1, 3, @PWD, 0)
    SET @C_USER = SCOPE_IDENTITY()
  END
  INSERT INTO [D_USER_JOIN_SMETA] ([C_USER], [KIND], [UNIQUE_VALUE], [DATE_UPDATE], [DATE_CREATE])
    VALUES (@C_USER, 1, @UNIQUE_VALUE, GETDATE(), GETDATE())
END
GO
-- Login (@IS_ONLINE = 1: online, last login now) and logout (@IS_ONLINE = 0).
CREATE PROCEDURE [PROC_UPDATE_AUTH_INFO]
  @LOGIN nvarchar(50),
  @IS_ONLINE bit
AS
BEGIN
  IF @IS_ONLINE = 1
    UPDATE [D_USER] SET [IS_ONLINE] = 1, [DATE_LAST_LOGIN] = GETDATE() WHERE [LOGIN] = @LOGIN
  ELSE
    UPDATE [D_USER] SET [IS_ONLINE] = 0 WHERE [LOGIN] = @LOGIN
END
GO
-- Clears the online flag of users whose last login is older than @sessionTime minutes.
CREATE PROCEDURE [PROC_CLEAR_ALL_AUTH_INFO]
  @sessionTime int = 20
AS
BEGIN
  UPDATE [D_USER] SET [IS_ONLINE] = 0
    WHERE [IS_ONLINE] = 1 AND ([DATE_LAST_LOGIN] IS NULL OR [DATE_LAST_LOGIN] < DATEADD(minute, -ISNULL(@sessionTime, 20), GETDATE()))
END
GO
-- News feed of one application (Api/NewsController): enabled news of @APP_ID (own or linked) whose name or text
-- contains @SEARCH (trimmed; empty = all), newest first.
CREATE PROCEDURE [PROC_SEARCH_NEWS]
  @APP_ID int,
  @SEARCH nvarchar(255) = NULL
AS
BEGIN
  SET @SEARCH = LTRIM(RTRIM(ISNULL(@SEARCH, N'')))
  SELECT [C_NEWS], [N_NEWS], [TEXT_NEWS], [DATE_BEGIN], [DATE_END], [C_APPLICATION], [ENABLED]
    FROM [D_NEWS]
    WHERE [ENABLED] = 1
      AND ([C_APPLICATION] = @APP_ID OR [C_NEWS] IN (SELECT [C_NEWS] FROM [D_NEWS_APPLICATION] WHERE [C_APPLICATION] = @APP_ID))
      AND (@SEARCH = N'' OR [N_NEWS] LIKE N'%' + @SEARCH + N'%' OR [TEXT_NEWS] LIKE N'%' + @SEARCH + N'%')
    ORDER BY [DATE_BEGIN] DESC, [C_NEWS] DESC
END
GO
