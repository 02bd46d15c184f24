-- Stand-in for a company's own sales system, the database alrato eFactor's automatic import
-- («اتوماتیک») reads through the company's view (settings screen: database SalesSystem, view
-- vSales): invoice lines with the columns of the domestic import layout, a few rows.
CREATE TABLE Sales (sNumber nvarchar(30), iDate nvarchar(10), sCodeCustomer nvarchar(20), sCodeEntity nvarchar(20), Few float, UnitPrice float);
INSERT INTO Sales VALUES
 (N'S-101', N'1405/09/20', N'1002', N'101', 4, 250),
 (N'S-101', N'1405/09/20', N'1002', N'102', 2, 1000),
 (N'S-102', N'1405/09/21', N'1001', N'201', 1, 50000);
GO
CREATE VIEW vSales AS SELECT sNumber, iDate, sCodeCustomer, sCodeEntity, Few, UnitPrice FROM Sales
GO
