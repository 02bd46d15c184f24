-- Stand-in for the GartaRio carpet database that PrintEtiket's FrmChapGartaRio and its image forms
-- read (a few rows): carpet cards by roll and board, with their background colour and map.
CREATE TABLE Tbl_Map (Code int, charCode nvarchar(10), Title nvarchar(50));
INSERT INTO Tbl_Map VALUES (1, N'M10', N'افشان'), (2, N'M20', N'لچک ترنج');

CREATE TABLE Tbl_BGColor (charCode nvarchar(10), Title nvarchar(50), comment nvarchar(100));
INSERT INTO Tbl_BGColor VALUES (N'C1', N'لاکی', N''), (N'C2', N'کرم', N'');

CREATE TABLE Tbl_CartTagheh ([شناسه] int, CardNo nvarchar(20), WeavingDate nvarchar(10), ProductCode nvarchar(20), ProductType nvarchar(50), Material nvarchar(50), Size nvarchar(20), NoOfReed nvarchar(10), NoOfColor nvarchar(10), Density nvarchar(10), FinalDegree float, SizeId nvarchar(10), NoeJensId nvarchar(10), TedadShanehId nvarchar(10), TedadColorID nvarchar(10), TarakomId nvarchar(10), DegreeId nvarchar(10), ColorID nvarchar(10), MapID nvarchar(10), RowControlDate nvarchar(10), Tagheh_Takhteh nvarchar(20), Takhteh int, WeaveLength float, DateReturn nvarchar(10), ShomareRangElsaghi nvarchar(20), ShomareNaghsheElsaghi nvarchar(20), AddresPic nvarchar(200), ServerAddressPic nvarchar(200), Comment nvarchar(200));
INSERT INTO Tbl_CartTagheh VALUES
 (1, N'K-5001', N'1403/02/01', N'P1200', N'فرش ماشینی', N'اکریلیک', N'3x2', N'1200', N'8', N'3600', 1, N'S6', N'J1', N'R12', N'N8', N'T36', N'D1', N'C1', N'M10', N'1403/02/03', N'T100-1', 1, 3.02, N'', N'', N'', N'', N'', N''),
 (2, N'K-5002', N'1403/02/01', N'P1200', N'فرش ماشینی', N'اکریلیک', N'3x2', N'1200', N'8', N'3600', 1, N'S6', N'J1', N'R12', N'N8', N'T36', N'D1', N'C2', N'M20', N'1403/02/03', N'T100-2', 2, 3.01, N'', N'', N'', N'', N'', N''),
 (3, N'K-5003', N'1403/02/02', N'P700', N'فرش ماشینی', N'پلی استر', N'2x1.5', N'700', N'6', N'2550', 2, N'S4', N'J2', N'R7', N'N6', N'T25', N'D2', N'C1', N'M20', N'1403/02/04', N'T101-1', 1, 2.01, N'', N'', N'', N'', N'', N'');
GO
CREATE VIEW View_MapCodeEtiket AS SELECT Code, charCode, Title FROM Tbl_Map
GO
CREATE VIEW View_BGColorEtiket AS SELECT charCode, Title, comment FROM Tbl_BGColor
GO
CREATE VIEW View_CartTaghehEtiket AS SELECT k.*, c.Title AS BGColor, m.Title AS Map FROM Tbl_CartTagheh k LEFT JOIN Tbl_BGColor c ON c.charCode = k.ColorID LEFT JOIN Tbl_Map m ON m.charCode = k.MapID
