CREATE TYPE dbo.Phone FROM nvarchar(20) NULL
GO
CREATE SCHEMA sales
GO
CREATE TABLE dbo.Customers (
    CustomerId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    RowId uniqueidentifier ROWGUIDCOL NOT NULL DEFAULT NEWID(),
    Name nvarchar(100) NOT NULL,
    Phone dbo.Phone
)
GO
CREATE TABLE sales.Orders (
    OrderId int IDENTITY(100,5) NOT NULL PRIMARY KEY,
    CustomerId int NOT NULL REFERENCES dbo.Customers (CustomerId),
    Amount money NOT NULL,
    OrderedOn datetime NOT NULL
)
GO
CREATE TABLE dbo.OrderLog (
    LogId int IDENTITY NOT NULL,
    OrderId int NOT NULL,
    Note nvarchar(200) NULL
)
GO
CREATE TABLE dbo.LegacyImport (
    Line nvarchar(400) NULL
)
GO
