-- Support database: messages to technical support and their attached files.
CREATE DATABASE ArmSupport
GO
USE ArmSupport
GO
CREATE TABLE [D_MESSAGES] (
  [MESSAGE_ID] uniqueidentifier NOT NULL,
  [PRODUCT_NAME] nvarchar(255) NULL,
  [SENDER_NAME] nvarchar(255) NULL,
  [SENDER_MAIL] nvarchar(255) NULL,
  [SENDER_PHONE] nvarchar(50) NULL,
  [MESSAGE_TEXT] nvarchar(max) NULL,
  [DATE_CREATE] datetime NULL,
  [ORGANIZATION_NAME] nvarchar(255) NULL,
  [MESSAGE_TYPE] int NULL,
  [IS_ON_CONTROL] bit NOT NULL DEFAULT 0,
  [IS_COMPLETE] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_D_MESSAGES] PRIMARY KEY ([MESSAGE_ID])
)
GO
CREATE TABLE [D_MESSAGE_FILES] (
  [C_MESSAGE_FILE] int IDENTITY(1,1) NOT NULL,
  [MESSAGE_ID] uniqueidentifier NOT NULL,
  [FILE_CONTENT] varbinary(max) NULL,
  [FILE_EXP] nvarchar(255) NULL,
  [FILE_NAME] nvarchar(255) NULL,
  CONSTRAINT [PK_D_MESSAGE_FILES] PRIMARY KEY ([C_MESSAGE_FILE])
)
GO
