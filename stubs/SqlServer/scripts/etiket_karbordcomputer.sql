-- Stand-in for the KarbordComputer accounting database that PrintEtiket's FrmChapKarbordComputer
-- reads (a few rows): warehouses (Inv), entry/exit types (Mod) and the document rows (DocH) with
-- their barcodes, product attributes and print count.
CREATE TABLE Inv (Code nvarchar(10), Name nvarchar(100));
INSERT INTO Inv VALUES (N'1', N'انبار محصول'), (N'2', N'انبار مواد');

CREATE TABLE Mod (Code nvarchar(10), Name nvarchar(100), InOut int);
INSERT INTO Mod VALUES (N'101', N'رسید تولید', 1), (N'201', N'حواله فروش', -1);

CREATE TABLE DocH (SerialNumber int, DocNo int, DocDate nvarchar(10), Barcode nvarchar(50), PrintCount int, PrintDate nvarchar(10), KalaExf4 nvarchar(50), KalaCode nvarchar(20), KalaName nvarchar(100),
  F01 nvarchar(50), F02 nvarchar(50), F03 nvarchar(50), F04 nvarchar(50), F05 nvarchar(50), F06 nvarchar(50), F07 nvarchar(50), F08 nvarchar(50), F09 nvarchar(50), F10 nvarchar(50), F11 nvarchar(50),
  InvSerialNumber int, InvDocNo int, InvCode nvarchar(10), InvName nvarchar(100), ModeCode nvarchar(10));
INSERT INTO DocH VALUES
 (1, 7, N'1403/02/01', N'8001000001', 0, N'', N'9001', N'K-10', N'کفش مردانه', N'مشکی', N'42', N'چرم', N'', N'', N'', N'', N'', N'', N'', N'', 11, 300, N'1', N'انبار محصول', N'101'),
 (2, 7, N'1403/02/01', N'8001000002', 0, N'', N'9002', N'K-10', N'کفش مردانه', N'قهوه ای', N'43', N'چرم', N'', N'', N'', N'', N'', N'', N'', N'', 11, 300, N'1', N'انبار محصول', N'101'),
 (3, 8, N'1403/02/02', N'8001000003', 0, N'', N'9003', N'K-20', N'کفش زنانه', N'سفید', N'38', N'جیر', N'', N'', N'', N'', N'', N'', N'', N'', 11, 300, N'1', N'انبار محصول', N'101'),
 (4, 8, N'1403/02/05', N'8001000004', 0, N'', N'9004', N'K-20', N'کفش زنانه', N'سفید', N'39', N'جیر', N'', N'', N'', N'', N'', N'', N'', N'', 12, 300, N'1', N'انبار محصول', N'201');
