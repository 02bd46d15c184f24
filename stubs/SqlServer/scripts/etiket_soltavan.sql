-- Stand-in for the Soltavan carpet database that PrintEtiket's FrmChapSoltavan reads (a few
-- rows): roll/layer barcodes ([Control]) and their size, machine and color bases ([Base]).
CREATE SCHEMA Control;
CREATE SCHEMA Base;

CREATE TABLE [Control].[InfoControl] (TagheNo nvarchar(20), Laye nvarchar(1), Size_id_ nvarchar(10), Bcd nvarchar(30), Arz nvarchar(10), Tool nvarchar(10), RowNumb tinyint);
INSERT INTO [Control].[InfoControl] VALUES
 (N'T100', N'R', N's6', N'9100000011', N'200', N'300', 1),
 (N'T100', N'R', N's6', N'9100000051', N'200', N'300', 2),
 (N'T100', N'R', N's6', N'9100000012', N'200', N'300', 3),
 (N'T100', N'Z', N's6', N'9100000111', N'200', N'300', 1);

CREATE TABLE [Control].[MajorControl] (TagheNo nvarchar(20), Laye nvarchar(1), tp nvarchar(10), Shp_N_R smallint, Jens_id_ nvarchar(10), shna nvarchar(10), rz_id_ nvarchar(10), rh_id_ nvarchar(10), rl_id_ nvarchar(10), Rishe_barcode_id_ nvarchar(10), rz nvarchar(20), ShMachin smallint, Shane smallint);
INSERT INTO [Control].[MajorControl] VALUES
 (N'T100', N'R', N'12', 1, N'j1', N'1200', N'c1', N'c2', N'c3', N'r1', N'لاکی', 5, 1200),
 (N'T100', N'Z', N'12', 1, N'j1', N'1200', N'c1', N'c2', N'c3', N'r1', N'لاکی', 5, 1200);

CREATE TABLE [Base].[SizeBase] (id_ nvarchar(10), Nam nvarchar(50));
INSERT INTO [Base].[SizeBase] VALUES (N's6', N'۶ متری');

CREATE TABLE [Base].[SabetMachinBase] (ShMachin smallint, JensNakh1Z nvarchar(50), JensNakh2Z nvarchar(50), JensNakh1R nvarchar(50), JensNakh2R nvarchar(50));
INSERT INTO [Base].[SabetMachinBase] VALUES (5, N'اکریلیک', N'پلی استر', N'جوت', N'پنبه');

CREATE TABLE [Base].[ColorBase] (id_ nvarchar(10), nam_en nvarchar(50));
INSERT INTO [Base].[ColorBase] VALUES (N'c1', N'Red');
