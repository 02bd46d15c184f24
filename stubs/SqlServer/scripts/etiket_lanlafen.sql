-- Stand-in for the Lanlafen accounting database that PrintEtiket's FrmChapLanlafen reads (a few
-- rows): the items of stock documents, their text stored as that software keeps it (words in
-- reverse order, digits as the characters KalaLanlafenExcel.DecodeNumber maps back).
CREATE TABLE KalaLanlafen (SanadNo int, SanadNumber nvarchar(20), StockName nvarchar(50), OrderDate nvarchar(10), Serial nvarchar(20), KalaCode nvarchar(20), KalaName nvarchar(100), SerialJoin nvarchar(50), Size nvarchar(20), Design nvarchar(50), Color nvarchar(50));
INSERT INTO KalaLanlafen VALUES
 (310, N'310-1403', N'مرکزی انبار', N'1403/03/01', N'1', N'F1200', N'شانه ±‚¹¹ فرش', N'8800000000011', N'ƒx‚', N'افشان', N'لاکی'),
 (310, N'310-1403', N'مرکزی انبار', N'1403/03/01', N'2', N'F1200', N'شانه ±‚¹¹ فرش', N'8800000000012', N'ƒx‚', N'افشان', N'کرم'),
 (311, N'311-1403', N'مرکزی انبار', N'1403/03/02', N'1', N'F700', N'شانه ‡¹¹ فرش', N'8800000000021', N'‚x±.…', N'ترنج', N'سرمه ای');
