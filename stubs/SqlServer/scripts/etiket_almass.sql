-- Stand-in for the Almass accounting database that PrintEtiket's FrmChapAlmass reads (a few
-- rows): warehouses (InvDef) and the serials of their receipts and issues (InvDocSerial; DocKind
-- 1 receipt, 2 issue, DocNo the document number).
CREATE TABLE InvDef (InvCode nvarchar(10), FName nvarchar(100));
INSERT INTO InvDef VALUES (N'10', N'انبار اصلی'), (N'20', N'انبار فروش');

CREATE TABLE InvDocSerial (InvCode nvarchar(10), DocKind int, DocNo bigint, PrdCode nchar(10), FDocDate nvarchar(10), Ser bigint, InvDefFName nvarchar(100), InvDocTypeFName nvarchar(100), InvGrpFName nvarchar(100), InvPrdDefFName nvarchar(100), DocDate datetime, Rate float, PrdSerial nvarchar(20),
  Label1 nvarchar(50), Label2 nvarchar(50), Label3 nvarchar(50), Label4 nvarchar(50), Label5 nvarchar(50), Label6 nvarchar(50), Label7 nvarchar(50), Label8 nvarchar(50), Label9 nvarchar(50), Label10 nvarchar(50),
  Val1 nvarchar(50), Val2 nvarchar(50), Val3 nvarchar(50), Val4 nvarchar(50), Val5 nvarchar(50), Val6 nvarchar(50), Val7 nvarchar(50), Val8 nvarchar(50), Val9 nvarchar(50), Val10 nvarchar(50));
INSERT INTO InvDocSerial VALUES
 (N'10', 1, 55, N'P100', N'1403/03/01', 1, N'انبار اصلی', N'رسید خرید', N'لوازم', N'کتری برقی', '2024-05-21', 1, N'0001', N'رنگ', N'ولتاژ', N'', N'', N'', N'', N'', N'', N'', N'', N'سفید', N'220', N'', N'', N'', N'', N'', N'', N'', N''),
 (N'10', 1, 55, N'P100', N'1403/03/01', 1, N'انبار اصلی', N'رسید خرید', N'لوازم', N'کتری برقی', '2024-05-21', 1, N'0002', N'رنگ', N'ولتاژ', N'', N'', N'', N'', N'', N'', N'', N'', N'سفید', N'220', N'', N'', N'', N'', N'', N'', N'', N''),
 (N'10', 1, 55, N'P200', N'1403/03/01', 2, N'انبار اصلی', N'رسید خرید', N'لوازم', N'اتو', '2024-05-21', 1, N'0001', N'رنگ', N'', N'', N'', N'', N'', N'', N'', N'', N'', N'آبی', N'', N'', N'', N'', N'', N'', N'', N'', N''),
 (N'10', 2, 70, N'P100', N'1403/03/10', 1, N'انبار اصلی', N'حواله فروش', N'لوازم', N'کتری برقی', '2024-05-30', 1, N'0001', N'رنگ', N'ولتاژ', N'', N'', N'', N'', N'', N'', N'', N'', N'سفید', N'220', N'', N'', N'', N'', N'', N'', N'', N'');
