-- The head-office tables, run on a store database to make it the head office's (DataAccess.Build).

CREATE TABLE [dbo].[HQConfiguration] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [HQName] nvarchar(50) NOT NULL DEFAULT (''),
    [HQAddress1] nvarchar(50) NOT NULL DEFAULT (''),
    [HQAddress2] nvarchar(50) NOT NULL DEFAULT (''),
    [HQCity] nvarchar(50) NOT NULL DEFAULT (''),
    [HQState] nvarchar(20) NOT NULL DEFAULT (''),
    [HQZip] nvarchar(15) NOT NULL DEFAULT (''),
    [HQPhoneNumber] nvarchar(30) NOT NULL DEFAULT (''),
    [HQFaxNumber] nvarchar(30) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [dbo].[HQUser] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserName] nvarchar(50) NULL DEFAULT (''),
    [Password] nvarchar(50) NULL DEFAULT ('')
)
GO
CREATE TABLE [dbo].[HQVersionHistory] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Version] float NOT NULL DEFAULT (0)
)
GO
