-- Stand-in for the Pooyesh accounting database that PrintEtiket's FrmChapPooyesh reads (a few
-- rows): invoice lines (Factor) with their goods, the location/quality/status lists, and the
-- view FactorJoinView joining them.
CREATE TABLE Mogheyat (Code int, Fdesc nvarchar(50), EDesc nvarchar(50));
INSERT INTO Mogheyat VALUES (1, N'ویترین', N'Showcase'), (2, N'انبار', N'Store');
CREATE TABLE Keyfiat (Code int, Fdesc nvarchar(50), EDesc nvarchar(50));
INSERT INTO Keyfiat VALUES (1, N'درجه یک', N'Grade A'), (2, N'درجه دو', N'Grade B');
CREATE TABLE Vaziat (Code int, Fdesc nvarchar(50), EDesc nvarchar(50));
INSERT INTO Vaziat VALUES (1, N'نو', N'New');

CREATE TABLE Factor (Serial nvarchar(20), Serial2 int, CodeAnbar smallint, Date nvarchar(10), CodeKala int, IranCode nvarchar(20), GsOneCode nvarchar(20), KalaName nvarchar(100), KalaSfdesc nvarchar(50), GroohAsliName nvarchar(50), GroohAsliEName nvarchar(50), GroohFareiName nvarchar(50), GroohFareiEName nvarchar(50), Mogheiat smallint, Keyfiat smallint, Vaziat smallint, Mosh1 nvarchar(50), Mosh2 nvarchar(50), Mosh3 nvarchar(50), Mosh4 nvarchar(50), Mosh5 nvarchar(50));
INSERT INTO Factor VALUES
 (N'310', 310, 1, N'1403/02/01', 11, N'2800000000011', N'6260000000110', N'میز تحریر', N'میز', N'مبلمان', N'Furniture', N'اداری', N'Office', 1, 1, 1, N'قهوه ای', N'120x60', N'', N'', N''),
 (N'310', 310, 1, N'1403/02/01', 12, N'2800000000012', N'6260000000120', N'صندلی گردان', N'صندلی', N'مبلمان', N'Furniture', N'اداری', N'Office', 2, 2, 1, N'مشکی', N'', N'', N'', N''),
 (N'310', 310, 1, N'1403/02/01', 13, N'2800000000013', N'6260000000130', N'کمد', N'کمد', N'مبلمان', N'Furniture', N'اداری', N'Office', 1, 2, 1, N'سفید', N'', N'', N'', N''),
 (N'311', 311, 1, N'1403/02/03', 11, N'2800000000011', N'6260000000110', N'میز تحریر', N'میز', N'مبلمان', N'Furniture', N'اداری', N'Office', 1, 1, 1, N'قهوه ای', N'120x60', N'', N'', N'');

CREATE VIEW FactorJoinView AS
SELECT f.Serial, f.Serial2, f.IranCode, f.GsOneCode, f.KalaName, f.KalaSfdesc,
       m.Fdesc AS MogheyatName, m.EDesc AS MogheyatEName, k.Fdesc AS KeyfiatName, k.EDesc AS KeyfiatEName,
       v.Fdesc AS VaziatName, v.EDesc AS VaziatEName, f.GroohAsliName, f.GroohAsliEName, f.GroohFareiName, f.GroohFareiEName,
       f.CodeKala, f.Mogheiat, f.Keyfiat, f.Vaziat, f.CodeAnbar, f.Mosh1, f.Mosh2, f.Mosh3, f.Mosh4, f.Mosh5, f.Date
FROM Factor f
LEFT JOIN Mogheyat m ON m.Code = f.Mogheiat
LEFT JOIN Keyfiat k ON k.Code = f.Keyfiat
LEFT JOIN Vaziat v ON v.Code = f.Vaziat;
