-- Stand-in for the Branelia accounting database that PrintEtiket's FrmChapBranelia reads (a few
-- rows): packs with their goods and pictures (label mode), issue sets with their barcodes (Ahar
-- mode) and the items the F1 search lists.
CREATE TABLE InvGood (ItemCode nvarchar(20), ItemDesc nvarchar(200), FarsiDesc nvarchar(200), LatinDesc nvarchar(200), TechnicalSpec nvarchar(200));
INSERT INTO InvGood VALUES
 (N'A100', N'Starch 25kg', N'نشاسته ۲۵ کیلویی', N'Starch 25kg', N'Grade A'),
 (N'A200', N'Glue 10kg', N'چسب ۱۰ کیلویی', N'Glue 10kg', N'Grade B');

CREATE TABLE InvPackInfor (ItemCode nvarchar(20), PackNo nvarchar(20), PackBarCode nvarchar(50), PackRefrenceNo nvarchar(20), PackDate int);
INSERT INTO InvPackInfor VALUES
 (N'A100', N'1', N'PK0001001', N'R500', 14030115),
 (N'A100', N'2', N'PK0001002', N'R500', 14030115),
 (N'A200', N'1', N'PK0002001', N'R500', 14030116),
 (N'A200', N'2', N'PK0002002', N'R600', 14030201);

CREATE TABLE PubImages (Code nvarchar(20), Picture varbinary(max));

CREATE TABLE InvSetHeader (SetNo int, SetIssueDpt int, SetStatus smallint, SetStatusDesc nvarchar(50), SetDate int);
INSERT INTO InvSetHeader VALUES (1, 30, 1, N'ثبت شده', 14030110), (2, 30, 1, N'ثبت شده', 14030220);

CREATE TABLE InvSetDetail (SetNo int, SetItemCode nvarchar(20), SetCurQty smallint, SetScnQty smallint);
INSERT INTO InvSetDetail VALUES (1, N'A100', 3, 0), (1, N'A200', 2, 0), (2, N'A100', 1, 0);

CREATE TABLE InvGoodBarCode (ItemCode nvarchar(20), BarCode nvarchar(50));
INSERT INTO InvGoodBarCode VALUES (N'A100', N' 6261000000100 '), (N'A200', N'6261000000200');

CREATE TABLE CmsItems (ItemCode int, ItemName nvarchar(100));
INSERT INTO CmsItems VALUES (30, N'آهار'), (40, N'رنگرزی');
