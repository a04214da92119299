CREATE TABLE dbo.OldOrders (
    OrderId int NOT NULL PRIMARY KEY,
    CustomerId int NOT NULL,
    Amount money NOT NULL,
    ArchivedOn datetime NOT NULL DEFAULT GETDATE()
)
GO
CREATE TABLE dbo.OldCustomers (
    CustomerId int NOT NULL PRIMARY KEY,
    Name nvarchar(100) NOT NULL
)
GO
CREATE VIEW dbo.vOldTotals
AS
SELECT c.Name, SUM(o.Amount) AS Total
FROM dbo.OldOrders o JOIN dbo.OldCustomers c ON c.CustomerId = o.CustomerId
GROUP BY c.Name
GO
CREATE PROCEDURE dbo.PurgeOld @before datetime
AS
DELETE FROM dbo.OldOrders WHERE ArchivedOn < @before
GO
