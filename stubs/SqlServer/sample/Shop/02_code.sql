CREATE VIEW dbo.vCustomerOrders
AS
SELECT c.CustomerId, c.Name, o.OrderId, o.Amount
FROM dbo.Customers c JOIN sales.Orders o ON o.CustomerId = c.CustomerId
GO
CREATE VIEW dbo.vAllOrders
AS
SELECT OrderId, CustomerId, Amount FROM sales.Orders
UNION ALL
SELECT OrderId, CustomerId, Amount FROM Archive.dbo.OldOrders
GO
CREATE FUNCTION dbo.fnCustomerTotal (@customerId int)
RETURNS money
AS
BEGIN
    RETURN (SELECT SUM(Amount) FROM sales.Orders WHERE CustomerId = @customerId)
END
GO
CREATE FUNCTION dbo.fnOrdersOf (@customerId int)
RETURNS TABLE
AS
RETURN SELECT OrderId, Amount FROM sales.Orders WHERE CustomerId = @customerId
GO
CREATE FUNCTION dbo.fnBigOrders (@min money)
RETURNS @result TABLE (OrderId int, Amount money)
AS
BEGIN
    INSERT @result SELECT OrderId, Amount FROM sales.Orders WHERE Amount >= @min
    RETURN
END
GO
CREATE PROCEDURE dbo.GetCustomer @customerId int
AS
SELECT Name, Phone, dbo.fnCustomerTotal(CustomerId) AS Total
FROM dbo.Customers WHERE CustomerId = @customerId
GO
CREATE PROCEDURE sales.ShowOrders @customerId int
AS
EXEC dbo.GetCustomer @customerId
SELECT * FROM dbo.fnOrdersOf(@customerId)
GO
CREATE PROCEDURE dbo.ArchiveOrders @before datetime
AS
INSERT INTO Archive.dbo.OldOrders (OrderId, CustomerId, Amount)
SELECT OrderId, CustomerId, Amount FROM sales.Orders WHERE OrderedOn < @before
DELETE FROM sales.Orders WHERE OrderedOn < @before
GO
CREATE PROCEDURE dbo.UnusedReport
AS
SELECT * FROM dbo.fnBigOrders(1000)
GO
CREATE PROCEDURE dbo.SecretPrices
WITH ENCRYPTION
AS
SELECT OrderId, Amount FROM sales.Orders
GO
CREATE TRIGGER sales.trOrdersLog ON sales.Orders AFTER INSERT
AS
INSERT INTO dbo.OrderLog (OrderId, Note) SELECT OrderId, N'new order' FROM inserted
GO
CREATE SYNONYM dbo.ArchivedOrders FOR [Archive].[dbo].[OldOrders]
GO
