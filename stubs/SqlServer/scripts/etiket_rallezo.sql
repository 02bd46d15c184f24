-- Stand-in for the RalleZo carpet database that PrintEtiket's FrmChapRalleZo reads (a few rows):
-- the carpets of each roll card (Cardtagheh, with their titles) and the coded lists (LookUp;
-- GroupCode 9 the designs a card's MapID holds, 8 the colours of its ColorID).
CREATE TABLE LookUp (id int, Code int, GroupCode tinyint, Title nvarchar(50), charCode nvarchar(10), comment nvarchar(100), english nvarchar(50));
INSERT INTO LookUp VALUES
 (1, 101, 9, N'افشان', N'M101', N'', N'Afshan'), (2, 102, 9, N'ماهی', N'M102', N'', N'Mahi'),
 (3, 11, 8, N'لاکی', N'C11', N'', N'Red'), (4, 12, 8, N'سرمه ای', N'C12', N'', N'Navy');

CREATE TABLE Cardtagheh (id int, CardNo nvarchar(20), CodeFarsh nvarchar(20), serialfarsh nvarchar(20), NoeTitle nvarchar(50), NoeJensTitle nvarchar(50), NoeJensEnTitle nvarchar(50), TedadShanehTitle nvarchar(20), TarakomTitle nvarchar(20), DegreeTitle nvarchar(20), DegreeEnTitle nvarchar(20), CarpetStateTitle nvarchar(50), CarpetSizeTitle nvarchar(20), CarpetColorTitle nvarchar(50), CarpetDesignTitle nvarchar(50), TarakomGerehTitle nvarchar(20), MapID nvarchar(10), ColorID nvarchar(10), Metraj float, printed tinyint);
INSERT INTO Cardtagheh VALUES
 (1, N'K700', N'F101-11', N'7000001', N'ماشینی', N'اکریلیک', N'Acrylic', N'1200', N'3600', N'یک', N'A', N'سالم', N'3x4', N'لاکی', N'افشان', N'3600', N'101', N'11', 12, 0),
 (2, N'K700', N'F102-12', N'7000002', N'ماشینی', N'اکریلیک', N'Acrylic', N'1200', N'3600', N'یک', N'A', N'سالم', N'2x3', N'سرمه ای', N'ماهی', N'3600', N'102', N'12', 6, 0),
 (3, N'K701', N'F101-12', N'7010001', N'ماشینی', N'پلی استر', N'Polyester', N'1000', N'3000', N'دو', N'B', N'سالم', N'3x4', N'سرمه ای', N'افشان', N'3000', N'101', N'12', 12, 0);
