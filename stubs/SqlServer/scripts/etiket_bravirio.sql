-- Stand-in for the Bravirio accounting database that PrintEtiket's FrmChapBravirio reads (a few
-- rows): warehouses, goods, receipts/issues with their variable and fixed barcodes, the product
-- groups, and dbo.KalaDesc (here a look-up of each code's joined group descriptions).
CREATE TABLE Anbar (ACode int, ADesc nvarchar(100));
INSERT INTO Anbar VALUES (1, N'انبار مرکزی'), (2, N'انبار فروشگاه');

CREATE TABLE Kala (KCode nvarchar(50), KCodeDelimiter nvarchar(200), KDescLatin nvarchar(200), KDesc nvarchar(200), KDesc2 nvarchar(200), KDescBarcode nvarchar(200));
INSERT INTO Kala VALUES
 (N'1001', N'12;305-1;410-2', N'Shirt', N'پیراهن مردانه', N'نخی', N'پیراهن'),
 (N'1002', N'12;306-1;411-2', N'Trousers', N'شلوار', N'کتان', N'شلوار');

CREATE TABLE KalaDescText (KCodeDelimiter nvarchar(200), DescFa nvarchar(400), DescEn nvarchar(400));
INSERT INTO KalaDescText VALUES
 (N'12;305-1;410-2', N'پوشاک$آبی$بزرگ', N'Clothes$Blue$Large'),
 (N'12;306-1;411-2', N'پوشاک$مشکی$متوسط', N'Clothes$Black$Medium');

GO
CREATE FUNCTION dbo.KalaDesc (@KCodeDelimiter nvarchar(200), @P1 int, @P2 int, @P3 int, @Separator nvarchar(5), @Latin int)
RETURNS nvarchar(400)
AS
BEGIN
    DECLARE @Desc nvarchar(400);
    SELECT @Desc = CASE WHEN @Latin = 1 THEN DescEn ELSE DescFa END FROM KalaDescText WHERE KCodeDelimiter = @KCodeDelimiter;
    RETURN REPLACE(@Desc, N'$', @Separator);
END
GO

CREATE TABLE RoleType (RTCode int, RTYearID smallint, RTDesc nvarchar(100));
INSERT INTO RoleType VALUES (1, 1, N'رول یک');

CREATE TABLE ResidHavale (ACode int, RHCode float, RHAction int, RHYearID smallint, RHSanadDate nvarchar(10), RHDesc nvarchar(200));
INSERT INTO ResidHavale VALUES
 (1, 100, 1, 1, N'1403/01/15', N'رسید خرید'),
 (1, 101, 1, 1, N'1403/01/20', N'رسید برگشتی'),
 (1, 200, 2, 1, N'1403/02/01', N'حواله فروش');

CREATE TABLE ResidHavaleItems (ACode int, RHCode float, RHAction int, RHIYearID smallint, RHIRadif int, PRGCode smallint, KCode nvarchar(50), RHIDesc nvarchar(200), RHIDescTM nvarchar(200), RHIRTCode int, RHIUValue1 decimal(18,2));
INSERT INTO ResidHavaleItems VALUES
 (1, 100, 1, 1, 1, 12, N'1001', N'ردیف یک', N'', 1, 2),
 (1, 100, 1, 1, 2, 12, N'1002', N'ردیف دو', N'', NULL, 1),
 (1, 101, 1, 1, 1, 12, N'1002', N'برگشتی', N'', NULL, 1),
 (1, 200, 2, 1, 1, 12, N'1001', N'فروش', N'', NULL, 1);

CREATE TABLE BarcodeVariable (BVBarcode nvarchar(50), KCode nvarchar(50), PRGCode smallint, ACode int, BVYearIDR smallint, BVRadif int, RCode float, BVYearIDH smallint, BVRadifHavale int, HCode float);
INSERT INTO BarcodeVariable VALUES
 (N'6260000000011', N'1001', 12, 1, 1, 1, 100, 1, 1, 200),
 (N'6260000000012', N'1001', 12, 1, 1, 1, 100, NULL, NULL, NULL),
 (N'6260000000021', N'1002', 12, 1, 1, 2, 100, NULL, NULL, NULL),
 (N'6260000000031', N'1002', 12, 1, 1, 1, 101, NULL, NULL, NULL);

CREATE TABLE BarcodeFix (KCode nvarchar(50), BFCode nvarchar(50));
INSERT INTO BarcodeFix VALUES (N'1002', N'6269999000002');

CREATE TABLE PrimaryGroup (PRGCode smallint, PRGDesc nvarchar(100), PRGSecondaryGroupOrder nvarchar(100));
INSERT INTO PrimaryGroup VALUES (12, N'پوشاک', N'1;2');

CREATE TABLE SecondaryGroup (PRGCode smallint, SGCode smallint, SGDesc nvarchar(100), SGLenght tinyint, SGOrder smallint, IsPrice bit, IsComputedUnit bit, RelationWithCostCenter bit, RelationWithPerson bit);
INSERT INTO SecondaryGroup VALUES (12, 1, N'رنگ', 3, 1, 0, 0, 0, 0), (12, 2, N'سایز', 3, 2, 0, 0, 0, 0);

CREATE TABLE SubGroup (PRGCode smallint, SGCode smallint, SBGCode bigint, SBGDesc nvarchar(100), SBGEngDesc nvarchar(100));
INSERT INTO SubGroup VALUES
 (12, 1, 305, N'آبی', N'Blue'), (12, 1, 306, N'مشکی', N'Black'),
 (12, 2, 410, N'بزرگ', N'Large'), (12, 2, 411, N'متوسط', N'Medium');
