-- Stand-in for the Brilavio accounting database that PrintEtiket's FrmChapBrilavio and its search
-- and image forms read (a few rows): warehouses, operations, the lines of receipts joined with
-- their goods and property titles, and the ten property lists.
CREATE TABLE AnbarList (Code nvarchar(10), Onvan nvarchar(50));
INSERT INTO AnbarList VALUES (N'1', N'انبار مرکزی'), (N'2', N'انبار فروشگاه');
CREATE TABLE AmaliatList (Code nvarchar(10), Onvan nvarchar(50));
INSERT INTO AmaliatList VALUES (N'01', N'رسید خرید'), (N'02', N'رسید برگشت از فروش');
CREATE TABLE ResidJoinList (ID int, AnbarCode tinyint, AmaliatCode nvarchar(10), Num int, Resid_Date nvarchar(10), PersonCode nvarchar(20), Sharh nvarchar(100), FactorType tinyint, FactorNum int, SatrNum int, KalaCode nvarchar(20), SharhKala nvarchar(100), Serial nvarchar(30), IntSerial int, Serial2 nvarchar(30), IntSerial2 int, Tedad_Vahed1 float, Tedad_Vahed2 float, Tedad_Vahed3 float, TedadV2Ex float, TedadV3Ex float, Z1 float, Z2 float, Z3 float, VahedOnvan nvarchar(20), KeyfiatCode smallint, SatrSharh nvarchar(100), MainKalaCode nvarchar(20),
 M1Code int, M2Code int, M3Code int, M4Code int, M5Code int, M6Code int, M7Code int, M8Code int, M9Code int, M10Code int,
 Mosh1nvan nvarchar(50), Mosh2nvan nvarchar(50), Mosh3nvan nvarchar(50), Mosh4nvan nvarchar(50), Mosh5nvan nvarchar(50), Mosh6nvan nvarchar(50), Mosh7nvan nvarchar(50), Mosh8nvan nvarchar(50), Mosh9nvan nvarchar(50), Mosh10nvan nvarchar(50));
INSERT INTO ResidJoinList (ID, AnbarCode, AmaliatCode, Num, Resid_Date, SatrNum, KalaCode, SharhKala, Serial, IntSerial, Tedad_Vahed1, VahedOnvan, M1Code, M2Code, Mosh1nvan, Mosh2nvan) VALUES
 (1, 1, N'01', 100, N'1403/04/01', 1, N'K-10', N'پیراهن مردانه', N'9100001', 9100001, 1, N'عدد', 11, 21, N'آبی', N'L'),
 (2, 1, N'01', 100, N'1403/04/01', 1, N'K-10', N'پیراهن مردانه', N'9100002', 9100002, 1, N'عدد', 11, 22, N'آبی', N'XL'),
 (3, 1, N'01', 100, N'1403/04/01', 2, N'K-20', N'شلوار جین', N'9100003', 9100003, 1, N'عدد', 12, 21, N'مشکی', N'L'),
 (4, 2, N'01', 101, N'1403/04/02', 1, N'K-20', N'شلوار جین', N'9100004', 9100004, 1, N'عدد', 12, 22, N'مشکی', N'XL');
CREATE TABLE Mosh1List (Code int, Onvan nvarchar(50));
INSERT INTO Mosh1List VALUES (11, N'آبی'), (12, N'مشکی');
CREATE TABLE Mosh2List (Code int, Onvan nvarchar(50));
INSERT INTO Mosh2List VALUES (21, N'L'), (22, N'XL');
CREATE TABLE Mosh3List (Code int, Onvan nvarchar(50));
CREATE TABLE Mosh4List (Code int, Onvan nvarchar(50));
CREATE TABLE Mosh5List (Code int, Onvan nvarchar(50));
CREATE TABLE Mosh6List (Code int, Onvan nvarchar(50));
CREATE TABLE Mosh7List (Code int, Onvan nvarchar(50));
CREATE TABLE Mosh8List (Code int, Onvan nvarchar(50));
CREATE TABLE Mosh9List (Code int, Onvan nvarchar(50));
CREATE TABLE Mosh10List (Code int, Onvan nvarchar(50));
GO
CREATE VIEW ResidList AS SELECT DISTINCT Num, Resid_Date, AnbarCode, AmaliatCode FROM ResidJoinList
