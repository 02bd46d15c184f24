-- Stand-in for the Pelnetix accounting database that PrintEtiket's FrmChapPelnetix reads (a few
-- rows): document serials, document types, and the barcode procedure named in Setting.ini
-- ([PelnetixParams] PelnetixUspName = usp_PrintBarcodes), one result row per serial of a row.
CREATE SCHEMA Marketing;

CREATE TABLE Marketing.SanadNoe (Code smallint, Sharh nvarchar(100));
INSERT INTO Marketing.SanadNoe VALUES (1, N'رسید انبار'), (2, N'حواله انبار');

CREATE TABLE Marketing.SanadSerial (ID bigint, Serial nvarchar(50), Sharh nvarchar(200), SharhLatin nvarchar(200), Tarikh nvarchar(10), SanadCodeR bigint, SanadNoeR smallint, SanadRadifR int, KalaCodeR nvarchar(50), SalMaliR int, AnbarNoe int, AnbarCode bigint, KalaGroup nvarchar(50));
INSERT INTO Marketing.SanadSerial VALUES
 (1, N'8800000001', N'کفش ورزشی', N'Sport shoe', N'1403/03/01', 500, 1, 1, N'K-10', 1, 1, 11, N'G1'),
 (2, N'8800000002', N'کفش ورزشی', N'Sport shoe', N'1403/03/01', 500, 1, 1, N'K-10', 1, 1, 11, N'G1'),
 (3, N'8800000003', N'صندل', N'Sandal', N'1403/03/01', 500, 1, 2, N'K-20', 1, 1, 11, N'G2'),
 (4, N'8800000004', N'صندل', N'Sandal', N'1403/03/05', 501, 1, 1, N'K-20', 1, 1, 11, N'G2');

GO
CREATE PROCEDURE [Marketing].[usp_PrintBarcodes]
    @FillMethod int, @SalMali int, @SanadNoe int, @SanadCode bigint, @SanadRadif int, @SerialID int, @Serial nvarchar(50)
AS
BEGIN
    SELECT SanadCodeR AS SanadCode, Tarikh, Serial AS Barcode, Serial AS UserBarcode, Sharh AS KalaSharh1, SharhLatin AS KalaSharhLatin,
           KalaCodeR AS KalaCode, SalMaliR AS SalMali, SanadNoeR AS SanadNoe, SanadRadifR AS Radif, AnbarCode AS Anbar, KalaGroup AS KalaGroupFloat
    FROM Marketing.SanadSerial
    WHERE SalMaliR = @SalMali AND SanadNoeR = @SanadNoe AND SanadCodeR = @SanadCode AND SanadRadifR = @SanadRadif
    ORDER BY ID
END
GO
