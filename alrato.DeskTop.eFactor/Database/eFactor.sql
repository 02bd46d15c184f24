/* alrato eFactor database: tables, first data and the stored procedures the program calls.
   Plain T-SQL, batches separated by GO; run on an empty database.

   Conventions (those of alrato.DeskTop.DataLayer.clDataModule):
   - clDataModule sends only the parameters a procedure declares (it reads them from the
     catalogue), and writes the session values into those named @IDSystem tinyint, @SnUser smallint,
     @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int.
     Every procedure here declares them, and the standard outputs @ErrorNumber int,
     @ErrorMessage nvarchar(200), @ErrorMessageBase nvarchar(300), @ActiveControl nvarchar(20),
     @iDateRunQuery bigint. ErrorNumber > 0 is an error, < 0 a warning, 0 success.
   - Dates are Jalali ints yyyymmdd; moments (iDateLastOp, iDateSend, iDateRunQuery, ...) are
     Jalali bigints yyyymmddHHmmss, from dbo.fnJalaliNow() (GETDATE() as text in style 120,
     converted with integer arithmetic). Every procedure returns it in @iDateRunQuery, which
     sets the program's "today".
   - Update procedures take @TypeCall (1 add, 2 edit, 3 delete, others as noted), RETURN the Sn
     of the saved row and SELECT that row.
   - Invoice lines (@XmlDetail) and Excel rows (@Xml) come as DataTable.WriteXml text
     (<DocumentElement><tFactor><Sn>0</Sn>...</tFactor>...</DocumentElement>) and are read with
     CHARINDEX/SUBSTRING through dbo.fnXmlText / dbo.fnXmlNum.
   - JSON outputs (FactorGetData @Header, FactorBillOfLadingGetData @Data) are built by string
     concatenation with dbo.fnJson.
   T-SQL used beyond CREATE TABLE / INSERT / CREATE PROCEDURE with DECLARE, SET, SELECT @v = ...,
   IF ... ELSE, BEGIN ... END, RETURN:
     scalar CREATE FUNCTION (called as dbo.fnX(...)), WHILE, UNION ALL, JOIN / LEFT JOIN,
     GROUP BY, TOP n, ORDER BY ... DESC, sub-selects in SET/WHERE, bitwise & and |, %, CAST(x AS t),
     ISNULL, CASE, LEN, SUBSTRING, CHARINDEX(s, x[, start]), REPLACE, CHAR, UNICODE, FLOOR,
     CONVERT(nvarchar(19), GETDATE(), 120) ('yyyy-mm-dd hh:mi:ss'), SUM, COUNT, MAX, SCOPE_IDENTITY,
     IN / NOT IN (sub-select), BETWEEN, types xml (kept as text) and float, and tinyint/smallint
     IDENTITY columns. */

CREATE FUNCTION dbo.fnJalaliNow() RETURNS bigint
AS
BEGIN
    DECLARE @s nvarchar(19), @gy int, @gm int, @gy2 int, @days int, @jy int, @jm int, @jd int
    SET @s = CONVERT(nvarchar(19), GETDATE(), 120)
    SET @gy = CAST(SUBSTRING(@s, 1, 4) AS int)
    SET @gm = CAST(SUBSTRING(@s, 6, 2) AS int)
    SET @gy2 = CASE WHEN @gm > 2 THEN @gy + 1 ELSE @gy END
    SET @days = 355666 + 365 * @gy + (@gy2 + 3) / 4 - (@gy2 + 99) / 100 + (@gy2 + 399) / 400 + CAST(SUBSTRING(@s, 9, 2) AS int)
        + CASE @gm WHEN 1 THEN 0 WHEN 2 THEN 31 WHEN 3 THEN 59 WHEN 4 THEN 90 WHEN 5 THEN 120 WHEN 6 THEN 151
                   WHEN 7 THEN 181 WHEN 8 THEN 212 WHEN 9 THEN 243 WHEN 10 THEN 273 WHEN 11 THEN 304 ELSE 334 END
    SET @jy = -1595 + 33 * (@days / 12053)
    SET @days = @days % 12053
    SET @jy = @jy + 4 * (@days / 1461)
    SET @days = @days % 1461
    IF @days > 365
    BEGIN
        SET @jy = @jy + (@days - 1) / 365
        SET @days = (@days - 1) % 365
    END
    IF @days < 186
    BEGIN
        SET @jm = 1 + @days / 31
        SET @jd = 1 + @days % 31
    END
    ELSE
    BEGIN
        SET @jm = 7 + (@days - 186) / 30
        SET @jd = 1 + (@days - 186) % 30
    END
    RETURN CAST(@jy * 10000 + @jm * 100 + @jd AS bigint) * 1000000
        + CAST(SUBSTRING(@s, 12, 2) + SUBSTRING(@s, 15, 2) + SUBSTRING(@s, 18, 2) AS int)
END
GO

/* Days from 1970/01/01 (Jalali 1348/10/11) to a Jalali yyyymmdd date. */
CREATE FUNCTION dbo.fnJalaliDays(@iDate int) RETURNS int
AS
BEGIN
    DECLARE @jy int, @jm int
    SET @jy = @iDate / 10000 + 1595
    SET @jm = (@iDate / 100) % 100
    RETURN -355668 + 365 * @jy + (@jy / 33) * 8 + ((@jy % 33) + 3) / 4 + @iDate % 100
        + CASE WHEN @jm < 7 THEN (@jm - 1) * 31 ELSE (@jm - 7) * 30 + 186 END - 719528
END
GO

/* @n in upper-case hex, left-padded with zeros to @iLen characters. */
CREATE FUNCTION dbo.fnHex(@n bigint, @iLen int) RETURNS nvarchar(20)
AS
BEGIN
    DECLARE @s nvarchar(20)
    SET @s = ''
    WHILE @n > 0
    BEGIN
        SET @s = SUBSTRING('0123456789ABCDEF', CAST(@n % 16 AS int) + 1, 1) + @s
        SET @n = @n / 16
    END
    WHILE LEN(@s) < @iLen
    BEGIN
        SET @s = '0' + @s
    END
    RETURN @s
END
GO

/* Left-pads @s with zeros to @iLen characters. */
CREATE FUNCTION dbo.fnPad(@s nvarchar(30), @iLen int) RETURNS nvarchar(30)
AS
BEGIN
    WHILE LEN(@s) < @iLen
    BEGIN
        SET @s = '0' + @s
    END
    RETURN @s
END
GO

/* The memory ID as digits for the tax ID check digit: digits stay, a letter becomes its code. */
CREATE FUNCTION dbo.fnTaxDigits(@s nvarchar(10)) RETURNS nvarchar(40)
AS
BEGIN
    DECLARE @i int, @c nvarchar(1), @r nvarchar(40)
    SET @i = 1
    SET @r = ''
    WHILE @i <= LEN(@s)
    BEGIN
        SET @c = SUBSTRING(@s, @i, 1)
        IF CHARINDEX(@c, '0123456789') > 0
            SET @r = @r + @c
        ELSE
            SET @r = @r + CAST(UNICODE(@c) AS nvarchar(5))
        SET @i = @i + 1
    END
    RETURN @r
END
GO

/* Text of the first <@sTag> element in @x ('' when missing or empty), XML entities decoded. */
CREATE FUNCTION dbo.fnXmlText(@x nvarchar(max), @sTag nvarchar(50)) RETURNS nvarchar(max)
AS
BEGIN
    DECLARE @p int, @e int, @v nvarchar(max)
    SET @p = CHARINDEX('<' + @sTag + '>', @x)
    IF @p = 0
        RETURN ''
    SET @p = @p + LEN(@sTag) + 2
    SET @e = CHARINDEX('</' + @sTag + '>', @x, @p)
    IF @e = 0
        RETURN ''
    SET @v = SUBSTRING(@x, @p, @e - @p)
    RETURN REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(@v, '&lt;', '<'), '&gt;', '>'), '&quot;', '"'), '&apos;', ''''), '&amp;', '&')
END
GO

CREATE FUNCTION dbo.fnXmlNum(@x nvarchar(max), @sTag nvarchar(50)) RETURNS decimal(28, 8)
AS
BEGIN
    DECLARE @v nvarchar(100)
    SET @v = dbo.fnXmlText(@x, @sTag)
    IF @v = ''
        RETURN 0
    RETURN CAST(@v AS decimal(28, 8))
END
GO

/* A JSON string literal (or null). */
CREATE FUNCTION dbo.fnJson(@s nvarchar(max)) RETURNS nvarchar(max)
AS
BEGIN
    IF @s IS NULL
        RETURN 'null'
    RETURN '"' + REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(@s, '\', '\\'), '"', '\"'), CHAR(13), '\r'), CHAR(10), '\n'), CHAR(9), '\t') + '"'
END
GO

/* ---------------------------------------------------------------- tables */

CREATE TABLE dbo.Users (
    Sn smallint IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    sName nvarchar(50) NOT NULL,
    FirstName nvarchar(50) NOT NULL DEFAULT '',
    LastName nvarchar(50) NOT NULL DEFAULT '',
    PW nvarchar(100) NOT NULL DEFAULT '',
    iBitSetting tinyint NOT NULL DEFAULT 0,
    iBitUser tinyint NOT NULL DEFAULT 0,
    InActive bit NOT NULL DEFAULT 0
)
GO
CREATE TABLE dbo.Logins (
    Sn int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    SnUser smallint NOT NULL,
    sComputerName nvarchar(100) NOT NULL DEFAULT '',
    MAC nvarchar(30) NOT NULL DEFAULT '',
    sVersion nvarchar(13) NOT NULL DEFAULT '',
    iDateLogin bigint NOT NULL DEFAULT 0
)
GO
CREATE TABLE dbo.Company (
    Sn smallint IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    sName nvarchar(100) NOT NULL,
    NationalID nvarchar(11) NOT NULL DEFAULT '',
    EconomicCode nvarchar(14) NOT NULL DEFAULT '',
    RegistrationNumber nvarchar(20) NOT NULL DEFAULT '',
    PostalCode nvarchar(10) NOT NULL DEFAULT '',
    sAddress nvarchar(300) NOT NULL DEFAULT '',
    sTel nvarchar(50) NOT NULL DEFAULT '',
    IDTax nvarchar(6) NOT NULL DEFAULT '',
    PrivateKey nvarchar(max) NOT NULL DEFAULT '',
    BaseUrl nvarchar(200) NOT NULL DEFAULT '',
    ConnectionString nvarchar(300) NOT NULL DEFAULT '',
    AddressServer nvarchar(100) NOT NULL DEFAULT '',
    DataBaseName nvarchar(100) NOT NULL DEFAULT '',
    UserName nvarchar(50) NOT NULL DEFAULT '',
    UserPassword nvarchar(50) NOT NULL DEFAULT '',
    sNameSubSystem nvarchar(100) NOT NULL DEFAULT '',
    sNameView nvarchar(100) NOT NULL DEFAULT '',
    ProcedureName nvarchar(100) NOT NULL DEFAULT '',
    LocalDBTable nvarchar(100) NOT NULL DEFAULT '',
    bActiveSalesContract bit NOT NULL DEFAULT 0,
    iTypeNumbering tinyint NOT NULL DEFAULT 1,
    iTypePayFactor tinyint NOT NULL DEFAULT 1,
    iTypeDefaultRange tinyint NOT NULL DEFAULT 0,
    bActiveFactorOtherData bit NOT NULL DEFAULT 0,
    bFactorAddDesc bit NOT NULL DEFAULT 0,
    iBitOption tinyint NOT NULL DEFAULT 0,
    bPayPrice bit NOT NULL DEFAULT 0,
    bSaveTaxID bit NOT NULL DEFAULT 0,
    CPerson nvarchar(100) NOT NULL DEFAULT '',
    CPersonTel nvarchar(50) NOT NULL DEFAULT '',
    Logo varbinary(max) NULL,
    CEOsSignature varbinary(max) NULL,
    CompanySeal varbinary(max) NULL,
    InActive bit NOT NULL DEFAULT 0
)
GO
CREATE TABLE dbo.UserCompany (
    SnUser smallint NOT NULL,
    IDCompany smallint NOT NULL
)
GO
CREATE TABLE dbo.AccessLevel (
    iAccessLevel int NOT NULL PRIMARY KEY,
    sName nvarchar(100) NOT NULL
)
GO
CREATE TABLE dbo.AccessLevelUser (
    SnUser smallint NOT NULL,
    iAccessLevel int NOT NULL
)
GO
CREATE TABLE dbo.SettingsApp (
    sName nvarchar(50) NOT NULL PRIMARY KEY,
    Type_Boolean tinyint NOT NULL DEFAULT 0,
    Type_Int int NOT NULL DEFAULT 0,
    Type_Decimal decimal(18, 4) NOT NULL DEFAULT 0,
    Type_String nvarchar(max) NOT NULL DEFAULT ''
)
GO
CREATE TABLE dbo.SettingsMain (
    IDCompany smallint NOT NULL,
    sName nvarchar(50) NOT NULL,
    Type_Boolean tinyint NOT NULL DEFAULT 0,
    Type_Int int NOT NULL DEFAULT 0,
    Type_Decimal decimal(18, 4) NOT NULL DEFAULT 0,
    Type_String nvarchar(max) NOT NULL DEFAULT ''
)
GO
CREATE TABLE dbo.TitleValues (
    iType smallint NOT NULL,
    iValue smallint NOT NULL,
    sTitle nvarchar(100) NOT NULL
)
GO
/* Sale patterns; iPattern is the tax system's inp, inty the invoice kind (1, 2, 3). */
CREATE TABLE dbo.Patterns (
    Sn tinyint NOT NULL PRIMARY KEY,
    sName nvarchar(100) NOT NULL,
    inty tinyint NOT NULL,
    iPattern tinyint NOT NULL
)
GO
/* Bits of Factor.iBitTaxSystem: 1 validated, 2 sent (no inquiry yet), 4 refused, 8 registered. */
CREATE TABLE dbo.FactoriBitTaxSystemDescription (
    iValue tinyint NOT NULL PRIMARY KEY,
    sValue nvarchar(100) NOT NULL
)
GO
CREATE TABLE dbo.HyperlinkLabel (
    Sn smallint IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    iPlace tinyint NOT NULL,
    sCaption nvarchar(100) NOT NULL,
    sAddress nvarchar(300) NOT NULL
)
GO
CREATE TABLE dbo.GridColumns (
    ID int NOT NULL,
    sField nvarchar(50) NOT NULL,
    sCaption nvarchar(100) NOT NULL,
    iOrder int NOT NULL,
    iTypeFormat tinyint NOT NULL DEFAULT 0
)
GO
CREATE TABLE dbo.ExcelConnection (
    Sn smallint IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    sName nvarchar(50) NOT NULL,
    sConnection nvarchar(300) NOT NULL
)
GO
/* Checks run before numbering (FactorCheckBindingBeforSetiNumber), in iOrder. */
CREATE TABLE dbo.LoopBinding (
    iType tinyint NOT NULL,
    iOrder tinyint NOT NULL,
    iBinding tinyint NOT NULL,
    iTypeBinding tinyint NOT NULL,
    sName nvarchar(100) NOT NULL
)
GO
CREATE TABLE dbo.Provinces (
    Sn tinyint NOT NULL PRIMARY KEY,
    sName nvarchar(50) NOT NULL
)
GO
CREATE TABLE dbo.Citys (
    Sn int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    SnProvince tinyint NOT NULL DEFAULT 0,
    sCode nvarchar(10) NOT NULL DEFAULT '',
    sName nvarchar(100) NOT NULL,
    sCodeBillOfLading nvarchar(20) NOT NULL DEFAULT '',
    bNear bit NOT NULL DEFAULT 0,
    sNameNear nvarchar(100) NOT NULL DEFAULT ''
)
GO
CREATE TABLE dbo.Translator (
    iPlace tinyint NOT NULL,
    sPhrase nvarchar(200) NOT NULL,
    Meaning nvarchar(400) NOT NULL
)
GO
CREATE TABLE dbo.CustomerType (
    Sn tinyint NOT NULL PRIMARY KEY,
    sName nvarchar(50) NOT NULL
)
GO
CREATE TABLE dbo.Currency (
    Sn smallint NOT NULL PRIMARY KEY,
    sName nvarchar(50) NOT NULL,
    LatinAbbreviation nvarchar(5) NOT NULL
)
GO
CREATE TABLE dbo.LookUpSetting (
    Sn smallint NOT NULL PRIMARY KEY,
    sNamedt nvarchar(50) NOT NULL,
    sCaption nvarchar(100) NOT NULL,
    iWidth int NOT NULL
)
GO
CREATE TABLE dbo.LookUpSettingColumns (
    Sn int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    SnRef smallint NOT NULL,
    iOrder tinyint NOT NULL,
    sNameColumn nvarchar(50) NOT NULL,
    sCaption nvarchar(100) NOT NULL,
    iWidth int NOT NULL,
    AutoSize bit NOT NULL DEFAULT 0
)
GO
/* isDefault 1: a unit of the tax system's list, not editable. */
CREATE TABLE dbo.EntityUnits (
    Sn smallint IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    iCode int NOT NULL,
    sName nvarchar(100) NOT NULL,
    isDefault tinyint NOT NULL DEFAULT 0
)
GO
CREATE TABLE dbo.Entitys (
    Sn int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    IDCompany smallint NOT NULL,
    IsGood bit NOT NULL DEFAULT 1,
    sCodeGlobal nvarchar(13) NOT NULL DEFAULT '',
    sNameGlobal nvarchar(300) NOT NULL DEFAULT '',
    TaxRate decimal(5, 2) NOT NULL DEFAULT 0,
    sCode nvarchar(50) NOT NULL DEFAULT '',
    sName nvarchar(200) NOT NULL,
    SnUnit smallint NOT NULL DEFAULT 0,
    odt nvarchar(100) NOT NULL DEFAULT '',
    odr decimal(5, 2) NOT NULL DEFAULT 0,
    olt nvarchar(100) NOT NULL DEFAULT '',
    olr decimal(5, 2) NOT NULL DEFAULT 0,
    InActive bit NOT NULL DEFAULT 0,
    isReadOnly bit NOT NULL DEFAULT 0
)
GO
/* iBitSetting bit 0: the buyer is a legal person. */
CREATE TABLE dbo.Customer (
    Sn int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    IDCompany smallint NOT NULL,
    SnRefType tinyint NOT NULL DEFAULT 1,
    sCode nvarchar(50) NOT NULL DEFAULT '',
    sName nvarchar(100) NOT NULL DEFAULT '',
    sFamily nvarchar(100) NOT NULL DEFAULT '',
    NationalCode nvarchar(12) NOT NULL DEFAULT '',
    EconomicCode nvarchar(14) NOT NULL DEFAULT '',
    Tel nvarchar(50) NOT NULL DEFAULT '',
    Mobile nvarchar(20) NOT NULL DEFAULT '',
    SnCity int NOT NULL DEFAULT 0,
    sAddress nvarchar(300) NOT NULL DEFAULT '',
    PostalCode nvarchar(10) NOT NULL DEFAULT '',
    sCodeBranch nvarchar(10) NOT NULL DEFAULT '',
    iBitSetting tinyint NOT NULL DEFAULT 0
)
GO
CREATE TABLE dbo.Goods (
    Sn int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    sName nvarchar(200) NOT NULL,
    sCodeGlobal nvarchar(13) NOT NULL DEFAULT '',
    sNameGlobal nvarchar(300) NOT NULL DEFAULT ''
)
GO
CREATE TABLE dbo.SalesContract (
    Sn int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    IDCompany smallint NOT NULL,
    sNumber nvarchar(50) NOT NULL DEFAULT '',
    sNumberInternal nvarchar(50) NOT NULL DEFAULT '',
    SnCustomer int NOT NULL DEFAULT 0,
    Price decimal(18, 0) NOT NULL DEFAULT 0,
    Prepaid decimal(18, 0) NOT NULL DEFAULT 0,
    sDescription nvarchar(500) NOT NULL DEFAULT '',
    InActive bit NOT NULL DEFAULT 0
)
GO
/* The service's yearly fee per company and its payments (FmFinancialCompany). */
CREATE TABLE dbo.CompanyFinancial (
    Sn int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    IDCompany smallint NOT NULL,
    iYear smallint NOT NULL,
    iDateStart int NOT NULL DEFAULT 0,
    Price decimal(18, 0) NOT NULL DEFAULT 0,
    PriceCompany decimal(18, 0) NOT NULL DEFAULT 0,
    sDescription nvarchar(500) NOT NULL DEFAULT ''
)
GO
CREATE TABLE dbo.CompanyFinancialPay (
    Sn int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    SnDetail int NOT NULL,
    iDatePay int NOT NULL DEFAULT 0,
    Price decimal(18, 0) NOT NULL DEFAULT 0,
    sDescription nvarchar(500) NOT NULL DEFAULT '',
    bConfirm bit NOT NULL DEFAULT 0
)
GO
/* Invoice header. iStatus 5 first entry, 1 confirmed, 3 cancelled; iTypeFactor 1 main,
   2 corrective, 3 cancellation, 4 return; SnRef the invoice a corrective/cancellation/return
   refers to. Totals are kept from the lines by FactorUpdate. */
CREATE TABLE dbo.Factor (
    Sn int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    IDCompany smallint NOT NULL,
    iPattern tinyint NOT NULL DEFAULT 1,
    inty tinyint NOT NULL DEFAULT 1,
    iTypeFactor tinyint NOT NULL DEFAULT 1,
    iStatus tinyint NOT NULL DEFAULT 5,
    iTypePay tinyint NOT NULL DEFAULT 1,
    sNumber nvarchar(30) NOT NULL DEFAULT '',
    iNumber int NOT NULL DEFAULT 0,
    iDate int NOT NULL DEFAULT 0,
    iDateMain int NOT NULL DEFAULT 0,
    SnCustomer int NOT NULL DEFAULT 0,
    SnRef int NOT NULL DEFAULT 0,
    iDateOrder int NOT NULL DEFAULT 0,
    sNumberOrder nvarchar(30) NOT NULL DEFAULT '',
    sNumberTransfer nvarchar(30) NOT NULL DEFAULT '',
    sNumberInternal nvarchar(30) NOT NULL DEFAULT '',
    sCodeTaf nvarchar(30) NOT NULL DEFAULT '',
    SnCurrency smallint NOT NULL DEFAULT 0,
    scc nvarchar(20) NOT NULL DEFAULT '',
    cdcn nvarchar(30) NOT NULL DEFAULT '',
    cdcd int NOT NULL DEFAULT 0,
    exr decimal(18, 4) NOT NULL DEFAULT 0,
    scln nvarchar(30) NOT NULL DEFAULT '',
    sDescription nvarchar(1000) NOT NULL DEFAULT '',
    bAddDescription bit NOT NULL DEFAULT 0,
    bActiveOtherData bit NOT NULL DEFAULT 0,
    SnRefSalesContract int NOT NULL DEFAULT 0,
    TotalPrice decimal(18, 0) NOT NULL DEFAULT 0,
    FractPrice decimal(18, 0) NOT NULL DEFAULT 0,
    Tax decimal(18, 0) NOT NULL DEFAULT 0,
    LegalInc decimal(18, 0) NOT NULL DEFAULT 0,
    LegalDec decimal(18, 0) NOT NULL DEFAULT 0,
    odam decimal(18, 0) NOT NULL DEFAULT 0,
    olam decimal(18, 0) NOT NULL DEFAULT 0,
    NetPrice decimal(18, 0) NOT NULL DEFAULT 0,
    CashPayment decimal(18, 0) NOT NULL DEFAULT 0,
    sscv float NOT NULL DEFAULT 0,
    nw float NOT NULL DEFAULT 0,
    TaxID nvarchar(30) NOT NULL DEFAULT '',
    irtaxid nvarchar(30) NOT NULL DEFAULT '',
    UniqeID nvarchar(50) NOT NULL DEFAULT '',
    ReferenceNumber nvarchar(50) NOT NULL DEFAULT '',
    sStatusInInquiry nvarchar(1000) NOT NULL DEFAULT '',
    iBitTaxSystem tinyint NOT NULL DEFAULT 0,
    iDateLastInquiry bigint NOT NULL DEFAULT 0,
    iDateSend bigint NOT NULL DEFAULT 0,
    iDateInsert bigint NOT NULL DEFAULT 0,
    iDateLastOp bigint NOT NULL DEFAULT 0,
    SnUser smallint NOT NULL DEFAULT 0,
    Serial nvarchar(20) NOT NULL DEFAULT '',
    NationlIDDriver nvarchar(12) NOT NULL DEFAULT '',
    NationlIDSender nvarchar(12) NOT NULL DEFAULT '',
    NationlIDReceiver nvarchar(12) NOT NULL DEFAULT '',
    cno nvarchar(30) NOT NULL DEFAULT '',
    tonw int NOT NULL DEFAULT 0,
    SnGoodTransfer int NOT NULL DEFAULT 0,
    iDateBillOfLading int NOT NULL DEFAULT 0,
    RefOCity int NOT NULL DEFAULT 0,
    RefDCity int NOT NULL DEFAULT 0,
    bArchive bit NOT NULL DEFAULT 0
)
GO
CREATE TABLE dbo.FactorDetail (
    Sn int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    SnFactor int NOT NULL,
    SnEntity int NOT NULL,
    Few float NOT NULL DEFAULT 0,
    UnitPrice float NOT NULL DEFAULT 0,
    TotalPrice decimal(18, 0) NOT NULL DEFAULT 0,
    FractPrice decimal(18, 0) NOT NULL DEFAULT 0,
    TaxPercent decimal(5, 2) NOT NULL DEFAULT 0,
    Tax decimal(18, 0) NOT NULL DEFAULT 0,
    LegalInc decimal(18, 0) NOT NULL DEFAULT 0,
    LegalDec decimal(18, 0) NOT NULL DEFAULT 0,
    NetPrice decimal(18, 0) NOT NULL DEFAULT 0,
    sscv float NOT NULL DEFAULT 0,
    nw float NOT NULL DEFAULT 0,
    odr float NOT NULL DEFAULT 0,
    odam decimal(18, 0) NOT NULL DEFAULT 0,
    olr float NOT NULL DEFAULT 0,
    olam decimal(18, 0) NOT NULL DEFAULT 0,
    AmountPaid decimal(18, 0) NOT NULL DEFAULT 0,
    sDescription nvarchar(500) NOT NULL DEFAULT ''
)
GO
/* Every send (TypeCall 22) and inquiry (TypeCall 2) of an invoice. */
CREATE TABLE dbo.eFactorSending (
    Sn int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    SnFactor int NOT NULL,
    iTypeCall tinyint NOT NULL,
    iDate int NOT NULL,
    iDateOp bigint NOT NULL,
    SnUser smallint NOT NULL,
    TaxID nvarchar(50) NOT NULL DEFAULT '',
    UID nvarchar(50) NOT NULL DEFAULT '',
    ReferenceNumber nvarchar(50) NOT NULL DEFAULT '',
    Status nvarchar(1000) NOT NULL DEFAULT '',
    ErrorCode nvarchar(100) NOT NULL DEFAULT '',
    ErrorDetail nvarchar(max) NOT NULL DEFAULT ''
)
GO
/* SnUser / IDCompany 0: for everyone. */
CREATE TABLE dbo.Messages (
    Sn int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    iPlaceCall tinyint NOT NULL DEFAULT 0,
    SnUser smallint NOT NULL DEFAULT 0,
    IDCompany smallint NOT NULL DEFAULT 0,
    iDate int NOT NULL,
    sTitle nvarchar(200) NOT NULL,
    sMessage nvarchar(max) NOT NULL,
    bStopProgram bit NOT NULL DEFAULT 0
)
GO
CREATE TABLE dbo.MessagesRead (
    SnMessage int NOT NULL,
    SnUser smallint NOT NULL,
    iDateRead bigint NOT NULL
)
GO
/* Excel import kinds and their columns; ImportExcelColumnsMap maps sheet headers to columns. */
CREATE TABLE dbo.ImportData (
    Sn smallint IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    iType tinyint NOT NULL,
    sName nvarchar(100) NOT NULL,
    iBitSetting tinyint NOT NULL DEFAULT 0
)
GO
CREATE TABLE dbo.ImportDataColumns (
    Sn int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    SnRef smallint NOT NULL,
    iOrder tinyint NOT NULL,
    sNameColumn nvarchar(50) NOT NULL,
    sCaption nvarchar(100) NOT NULL,
    bRequired bit NOT NULL DEFAULT 0
)
GO
CREATE TABLE dbo.ImportExcelColumnsMap (
    Sn int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    sNameExcel nvarchar(100) NOT NULL,
    sNameColumn nvarchar(50) NOT NULL
)
GO
/* Messages of FactorControl and ImportDataUpdate, kept per login until read back. */
CREATE TABLE dbo.ErrorRows (
    SnLogin int NOT NULL,
    iRow int NOT NULL,
    sNumber nvarchar(30) NOT NULL DEFAULT '',
    sField nvarchar(50) NOT NULL DEFAULT '',
    sMessage nvarchar(300) NOT NULL
)
GO
CREATE TABLE dbo.PrintFormat (
    Sn smallint IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    iType tinyint NOT NULL,
    sName nvarchar(100) NOT NULL,
    sFileName nvarchar(200) NOT NULL,
    bDefault bit NOT NULL DEFAULT 0
)
GO

/* ---------------------------------------------------------------- first data */

/* admin / admin: PW is alrato.Global.cFunctions.EncryptString("admin") (SHA-256 of UTF-16, Base64). */
INSERT INTO dbo.Users (sName, FirstName, LastName, PW, iBitSetting, iBitUser) VALUES (N'admin', N'مدیر', N'سیستم', N'dSPGKr23Yoxana2Pl9jYxcBA7eNlNeUxqKN0i2yufgA=', 0, 3)
GO
INSERT INTO dbo.Company (sName, NationalID, EconomicCode, PostalCode, sAddress, sTel, IDTax, BaseUrl, ConnectionString, iTypeNumbering, iTypePayFactor, bSaveTaxID, bActiveSalesContract, CPerson)
VALUES (N'شرکت نمونه', N'10100000000', N'10100000000', N'1111111111', N'تهران', N'021-00000000', N'A1B2C3', N'https://tp.tax.gov.ir/req/api', N'Data Source=$Server;Initial Catalog=$DB;User ID=$User;Password=$Pass;Pooling=false', 1, 1, 1, 1, N'مدیر')
GO
/* The company's yearly fee (FmFinancialCompany takes payments against a year). */
INSERT INTO dbo.CompanyFinancial (IDCompany, iYear, iDateStart, Price, PriceCompany, sDescription) VALUES (1, 1405, 14050101, 50000000, 0, N'')
GO
INSERT INTO dbo.UserCompany (SnUser, IDCompany) VALUES (1, 1)
GO
INSERT INTO dbo.AccessLevel (iAccessLevel, sName) VALUES (100002, N'عملیات گروهی')
INSERT INTO dbo.AccessLevel (iAccessLevel, sName) VALUES (100301, N'دریافت، درج و کپی فاکتور')
INSERT INTO dbo.AccessLevel (iAccessLevel, sName) VALUES (100302, N'فاکتور اصلاحی')
INSERT INTO dbo.AccessLevel (iAccessLevel, sName) VALUES (100303, N'ابطال فاکتور')
INSERT INTO dbo.AccessLevel (iAccessLevel, sName) VALUES (100304, N'ویرایش فاکتور')
INSERT INTO dbo.AccessLevel (iAccessLevel, sName) VALUES (100305, N'حذف فاکتور')
INSERT INTO dbo.AccessLevel (iAccessLevel, sName) VALUES (100306, N'تایید فاکتور')
INSERT INTO dbo.AccessLevel (iAccessLevel, sName) VALUES (100307, N'برگشت به ثبت اولیه')
INSERT INTO dbo.AccessLevel (iAccessLevel, sName) VALUES (100308, N'دریافت فاکتور صادراتی و بایگانی')
INSERT INTO dbo.AccessLevel (iAccessLevel, sName) VALUES (100309, N'برگشت از بایگانی')
INSERT INTO dbo.AccessLevel (iAccessLevel, sName) VALUES (100401, N'ارسال به سامانه')
INSERT INTO dbo.AccessLevel (iAccessLevel, sName) VALUES (100501, N'ابزارها')
GO
INSERT INTO dbo.SettingsApp (sName, Type_String) VALUES (N'PatternPayTypeEnable', N'1,2,3')
INSERT INTO dbo.SettingsApp (sName, Type_String) VALUES (N'PatternTypeEnable', N'1,2,3')
INSERT INTO dbo.SettingsApp (sName, Type_String) VALUES (N'SpecificErrors', N'')
INSERT INTO dbo.SettingsMain (IDCompany, sName, Type_String) VALUES (1, N'AllowedPatterns', N'1,2,7,8')
INSERT INTO dbo.SettingsMain (IDCompany, sName, Type_Boolean) VALUES (1, N'EntityOtherTaxEnable', 0)
INSERT INTO dbo.SettingsMain (IDCompany, sName, Type_Boolean) VALUES (1, N'EntityOtherLegalEnabled', 0)
GO
INSERT INTO dbo.Patterns (Sn, sName, inty, iPattern) VALUES (1, N'فروش - نوع اول', 1, 1)
INSERT INTO dbo.Patterns (Sn, sName, inty, iPattern) VALUES (2, N'فروش - نوع دوم', 2, 1)
INSERT INTO dbo.Patterns (Sn, sName, inty, iPattern) VALUES (7, N'صادرات', 1, 7)
INSERT INTO dbo.Patterns (Sn, sName, inty, iPattern) VALUES (8, N'بارنامه', 1, 8)
INSERT INTO dbo.TitleValues (iType, iValue, sTitle) VALUES (1, 1, N'فروش')
INSERT INTO dbo.TitleValues (iType, iValue, sTitle) VALUES (1, 2, N'فروش - نوع دوم')
INSERT INTO dbo.TitleValues (iType, iValue, sTitle) VALUES (1, 7, N'صادرات')
INSERT INTO dbo.TitleValues (iType, iValue, sTitle) VALUES (1, 8, N'بارنامه')
INSERT INTO dbo.TitleValues (iType, iValue, sTitle) VALUES (2, 2, N'تایید')
INSERT INTO dbo.TitleValues (iType, iValue, sTitle) VALUES (2, 1, N'برگشت به ثبت اولیه')
INSERT INTO dbo.TitleValues (iType, iValue, sTitle) VALUES (2, 5, N'تغییر تاریخ')
INSERT INTO dbo.TitleValues (iType, iValue, sTitle) VALUES (2, 4, N'حذف')
INSERT INTO dbo.TitleValues (iType, iValue, sTitle) VALUES (3, 1, N'نقدی')
INSERT INTO dbo.TitleValues (iType, iValue, sTitle) VALUES (3, 2, N'نسیه')
INSERT INTO dbo.TitleValues (iType, iValue, sTitle) VALUES (3, 3, N'نقدی و نسیه')
INSERT INTO dbo.FactoriBitTaxSystemDescription (iValue, sValue) VALUES (1, N'کنترل شده')
INSERT INTO dbo.FactoriBitTaxSystemDescription (iValue, sValue) VALUES (2, N'ارسال شده، بدون استعلام')
INSERT INTO dbo.FactoriBitTaxSystemDescription (iValue, sValue) VALUES (4, N'رد شده در سامانه')
INSERT INTO dbo.FactoriBitTaxSystemDescription (iValue, sValue) VALUES (8, N'ثبت شده در سامانه')
GO
INSERT INTO dbo.HyperlinkLabel (iPlace, sCaption, sAddress) VALUES (1, N'سامانه مودیان', N'https://my.tax.gov.ir')
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder) VALUES (1, N'sName', N'فیلد', 1)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder) VALUES (1, N'sCaption', N'عنوان', 2)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder) VALUES (1, N'sValue', N'مقدار', 3)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder) VALUES (2, N'inno', N'سریال داخلی', 1)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder) VALUES (2, N'Indatim', N'تاریخ صدور', 2)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder) VALUES (2, N'inty', N'نوع', 3)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder) VALUES (2, N'inp', N'الگو', 4)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder) VALUES (2, N'ins', N'موضوع', 5)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder, iTypeFormat) VALUES (2, N'tprdis', N'مبلغ قبل از تخفیف', 6, 1)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder, iTypeFormat) VALUES (2, N'tdis', N'تخفیف', 7, 1)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder, iTypeFormat) VALUES (2, N'tvam', N'مالیات', 8, 1)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder, iTypeFormat) VALUES (2, N'tbill', N'مبلغ کل', 9, 1)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder) VALUES (4, N'sNumber', N'شماره فاکتور', 1)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder) VALUES (4, N'iDate', N'تاریخ', 2)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder) VALUES (4, N'sNameCustomer', N'خریدار', 3)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder) VALUES (4, N'sCodeEntity', N'کد کالا', 4)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder) VALUES (4, N'sNameEntity', N'کالا', 5)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder, iTypeFormat) VALUES (4, N'Few', N'مقدار', 6, 1)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder, iTypeFormat) VALUES (4, N'UnitPrice', N'فی', 7, 1)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder, iTypeFormat) VALUES (4, N'TotalPrice', N'مبلغ', 8, 1)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder, iTypeFormat) VALUES (4, N'FractPrice', N'تخفیف', 9, 1)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder, iTypeFormat) VALUES (4, N'Tax', N'مالیات', 10, 1)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder) VALUES (4, N'odr', N'نرخ سایر مالیات', 11)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder, iTypeFormat) VALUES (4, N'odam', N'سایر مالیات', 11, 1)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder) VALUES (4, N'olr', N'نرخ سایر وجوه قانونی', 12)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder, iTypeFormat) VALUES (4, N'olam', N'سایر وجوه قانونی', 12, 1)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder, iTypeFormat) VALUES (4, N'NetPrice', N'مبلغ خالص', 13, 1)
GO
INSERT INTO dbo.LoopBinding (iType, iOrder, iBinding, iTypeBinding, sName) VALUES (1, 1, 1, 0, N'فاکتور ثبت اولیه در بازه نباشد')
INSERT INTO dbo.LoopBinding (iType, iOrder, iBinding, iTypeBinding, sName) VALUES (1, 2, 2, 1, N'فاکتور تایید شده بی شماره پیش از بازه نباشد')
INSERT INTO dbo.Provinces (Sn, sName) VALUES (1, N'تهران')
INSERT INTO dbo.Provinces (Sn, sName) VALUES (2, N'اصفهان')
INSERT INTO dbo.Citys (SnProvince, sCode, sName, sCodeBillOfLading) VALUES (1, N'021', N'تهران', N'11')
INSERT INTO dbo.Citys (SnProvince, sCode, sName, sCodeBillOfLading) VALUES (2, N'031', N'اصفهان', N'31')
INSERT INTO dbo.Translator (iPlace, sPhrase, Meaning) VALUES (2, N'SUCCESS', N'ثبت موفق در سامانه')
INSERT INTO dbo.Translator (iPlace, sPhrase, Meaning) VALUES (2, N'FAILED', N'رد شده در سامانه')
INSERT INTO dbo.CustomerType (Sn, sName) VALUES (1, N'حقیقی')
INSERT INTO dbo.CustomerType (Sn, sName) VALUES (2, N'حقوقی')
INSERT INTO dbo.CustomerType (Sn, sName) VALUES (3, N'مشارکت مدنی')
INSERT INTO dbo.CustomerType (Sn, sName) VALUES (4, N'اتباع غیر ایرانی')
INSERT INTO dbo.CustomerType (Sn, sName) VALUES (5, N'مصرف کننده نهایی')
INSERT INTO dbo.Currency (Sn, sName, LatinAbbreviation) VALUES (1, N'ریال', N'IRR')
INSERT INTO dbo.Currency (Sn, sName, LatinAbbreviation) VALUES (2, N'دلار آمریکا', N'USD')
INSERT INTO dbo.Currency (Sn, sName, LatinAbbreviation) VALUES (3, N'یورو', N'EUR')
GO
INSERT INTO dbo.LookUpSetting (Sn, sNamedt, sCaption, iWidth) VALUES (1, N'dtEntitys', N'کالا و خدمات', 700)
INSERT INTO dbo.LookUpSetting (Sn, sNamedt, sCaption, iWidth) VALUES (2, N'dtCustomer', N'خریداران', 700)
INSERT INTO dbo.LookUpSetting (Sn, sNamedt, sCaption, iWidth) VALUES (3, N'dtCurrency', N'ارزها', 400)
INSERT INTO dbo.LookUpSetting (Sn, sNamedt, sCaption, iWidth) VALUES (4, N'dtCitysTbl', N'شهرها', 400)
INSERT INTO dbo.LookUpSetting (Sn, sNamedt, sCaption, iWidth) VALUES (5, N'dtSalesContract', N'قراردادها', 500)
INSERT INTO dbo.LookUpSettingColumns (SnRef, iOrder, sNameColumn, sCaption, iWidth, AutoSize) VALUES (1, 1, N'sCode', N'کد', 100, 0)
INSERT INTO dbo.LookUpSettingColumns (SnRef, iOrder, sNameColumn, sCaption, iWidth, AutoSize) VALUES (1, 2, N'sName', N'عنوان', 350, 1)
INSERT INTO dbo.LookUpSettingColumns (SnRef, iOrder, sNameColumn, sCaption, iWidth, AutoSize) VALUES (1, 3, N'sNameUnit', N'واحد', 100, 0)
INSERT INTO dbo.LookUpSettingColumns (SnRef, iOrder, sNameColumn, sCaption, iWidth, AutoSize) VALUES (2, 1, N'sCode', N'کد', 100, 0)
INSERT INTO dbo.LookUpSettingColumns (SnRef, iOrder, sNameColumn, sCaption, iWidth, AutoSize) VALUES (2, 2, N'sName', N'نام', 250, 1)
INSERT INTO dbo.LookUpSettingColumns (SnRef, iOrder, sNameColumn, sCaption, iWidth, AutoSize) VALUES (2, 3, N'sFamily', N'نام خانوادگی', 200, 0)
INSERT INTO dbo.LookUpSettingColumns (SnRef, iOrder, sNameColumn, sCaption, iWidth, AutoSize) VALUES (3, 1, N'LatinAbbreviation', N'نماد', 80, 0)
INSERT INTO dbo.LookUpSettingColumns (SnRef, iOrder, sNameColumn, sCaption, iWidth, AutoSize) VALUES (3, 2, N'sName', N'عنوان', 250, 1)
INSERT INTO dbo.LookUpSettingColumns (SnRef, iOrder, sNameColumn, sCaption, iWidth, AutoSize) VALUES (4, 1, N'sCode', N'کد', 80, 0)
INSERT INTO dbo.LookUpSettingColumns (SnRef, iOrder, sNameColumn, sCaption, iWidth, AutoSize) VALUES (4, 2, N'sName', N'عنوان', 250, 1)
INSERT INTO dbo.LookUpSettingColumns (SnRef, iOrder, sNameColumn, sCaption, iWidth, AutoSize) VALUES (5, 1, N'sNumber', N'شماره', 150, 0)
INSERT INTO dbo.LookUpSettingColumns (SnRef, iOrder, sNameColumn, sCaption, iWidth, AutoSize) VALUES (5, 2, N'sNumberInternal', N'شماره داخلی', 150, 1)
GO
INSERT INTO dbo.EntityUnits (iCode, sName, isDefault) VALUES (1627, N'عدد', 1)
INSERT INTO dbo.EntityUnits (iCode, sName, isDefault) VALUES (164, N'کیلوگرم', 1)
INSERT INTO dbo.EntityUnits (iCode, sName, isDefault) VALUES (1618, N'متر', 1)
INSERT INTO dbo.EntityUnits (iCode, sName, isDefault) VALUES (1611, N'ساعت', 1)
INSERT INTO dbo.Entitys (IDCompany, IsGood, sCodeGlobal, sNameGlobal, TaxRate, sCode, sName, SnUnit) VALUES (1, 1, N'2330001234567', N'کالای عمومی', 10, N'101', N'دفتر یادداشت', 1)
INSERT INTO dbo.Entitys (IDCompany, IsGood, sCodeGlobal, sNameGlobal, TaxRate, sCode, sName, SnUnit) VALUES (1, 1, N'2330001234574', N'کالای عمومی', 10, N'102', N'خودکار', 1)
INSERT INTO dbo.Entitys (IDCompany, IsGood, sCodeGlobal, sNameGlobal, TaxRate, sCode, sName, SnUnit) VALUES (1, 0, N'2330009876543', N'خدمات عمومی', 10, N'201', N'خدمات نصب', 4)
INSERT INTO dbo.Customer (IDCompany, SnRefType, sCode, sName, sFamily, NationalCode, Tel, SnCity, sAddress, PostalCode) VALUES (1, 1, N'1001', N'علی', N'رضایی', N'0012345679', N'021-11111111', 1, N'تهران', N'1234567890')
INSERT INTO dbo.Customer (IDCompany, SnRefType, sCode, sName, NationalCode, EconomicCode, Tel, SnCity, sAddress, PostalCode, iBitSetting) VALUES (1, 2, N'1002', N'شرکت خریدار', N'10100000001', N'10100000001', N'031-22222222', 2, N'اصفهان', N'8123456789', 1)
INSERT INTO dbo.PrintFormat (iType, sName, sFileName, bDefault) VALUES (1, N'صورتحساب فروش', N'Factor.frx', 1)
INSERT INTO dbo.ImportData (iType, sName) VALUES (1, N'فاکتور داخلی از اکسل')
INSERT INTO dbo.ImportDataColumns (SnRef, iOrder, sNameColumn, sCaption, bRequired) VALUES (1, 1, N'sNumber', N'شماره فاکتور', 1)
INSERT INTO dbo.ImportDataColumns (SnRef, iOrder, sNameColumn, sCaption, bRequired) VALUES (1, 2, N'iDate', N'تاریخ', 1)
INSERT INTO dbo.ImportDataColumns (SnRef, iOrder, sNameColumn, sCaption, bRequired) VALUES (1, 3, N'sCodeCustomer', N'کد خریدار', 1)
INSERT INTO dbo.ImportDataColumns (SnRef, iOrder, sNameColumn, sCaption, bRequired) VALUES (1, 4, N'sCodeEntity', N'کد کالا', 1)
INSERT INTO dbo.ImportDataColumns (SnRef, iOrder, sNameColumn, sCaption, bRequired) VALUES (1, 5, N'Few', N'مقدار', 1)
INSERT INTO dbo.ImportDataColumns (SnRef, iOrder, sNameColumn, sCaption, bRequired) VALUES (1, 6, N'UnitPrice', N'فی', 1)
INSERT INTO dbo.ImportDataColumns (SnRef, iOrder, sNameColumn, sCaption) VALUES (1, 7, N'FractPrice', N'تخفیف')
INSERT INTO dbo.ImportExcelColumnsMap (sNameExcel, sNameColumn) VALUES (N'شماره فاکتور', N'sNumber')
INSERT INTO dbo.ImportExcelColumnsMap (sNameExcel, sNameColumn) VALUES (N'تاریخ', N'iDate')
INSERT INTO dbo.ImportExcelColumnsMap (sNameExcel, sNameColumn) VALUES (N'کد خریدار', N'sCodeCustomer')
INSERT INTO dbo.ImportExcelColumnsMap (sNameExcel, sNameColumn) VALUES (N'کد کالا', N'sCodeEntity')
INSERT INTO dbo.ImportExcelColumnsMap (sNameExcel, sNameColumn) VALUES (N'مقدار', N'Few')
INSERT INTO dbo.ImportExcelColumnsMap (sNameExcel, sNameColumn) VALUES (N'فی', N'UnitPrice')
INSERT INTO dbo.ImportExcelColumnsMap (sNameExcel, sNameColumn) VALUES (N'تخفیف', N'FractPrice')
GO

/* ---------------------------------------------------------------- sign-in, users, companies, settings */

/* @iBitSetting bit 1: @sName holds the user's Sn (user picked from the list). */
CREATE PROCEDURE dbo.Sys_UserLogin
    @sName nvarchar(50), @PW nvarchar(100), @iBitSetting tinyint, @lParam nvarchar(100),
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint OUTPUT, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int OUTPUT,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @Sn smallint
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @Sn = 0
    SELECT @Sn = Sn, @iBitUser = iBitUser FROM dbo.Users
    WHERE InActive = 0 AND PW = @PW
      AND ((((@iBitSetting & 2) = 0) AND sName = @sName) OR (((@iBitSetting & 2) = 2) AND CAST(Sn AS nvarchar(10)) = @sName))
    IF @Sn = 0
    BEGIN
        SET @ErrorNumber = 1
        SET @ErrorMessage = N'نام کاربری یا گذرواژه نادرست است'
        SET @ActiveControl = N'textBoxUserPassword'
        RETURN 0
    END
    INSERT INTO dbo.Logins (SnUser, sComputerName, MAC, sVersion, iDateLogin)
    VALUES (@Sn, ISNULL(@lParam, N''), ISNULL(@MAC, N''), ISNULL(@Version, N''), @iDateRunQuery)
    SET @SnLogin = SCOPE_IDENTITY()
    SELECT Sn, sName, FirstName + N' ' + LastName AS sNameUser FROM dbo.Users WHERE Sn = @Sn
    RETURN @Sn
END
GO

CREATE PROCEDURE dbo.Sys_UserAccessCompany
    @SnUserNew smallint, @IDCompanyCurr smallint,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @n int, @b tinyint
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @b = 0
    SELECT @b = iBitUser FROM dbo.Users WHERE Sn = @SnUserNew AND InActive = 0
    SELECT @n = COUNT(*) FROM dbo.UserCompany WHERE SnUser = @SnUserNew AND IDCompany = @IDCompanyCurr
    SELECT CAST(CASE WHEN @n > 0 OR (@b & 7) <> 0 THEN 1 ELSE 0 END AS bit) AS bAccess
END
GO

/* @Sn 0: the users whose stored password is @PW (the old form); otherwise store @PW for @Sn. */
CREATE PROCEDURE dbo.Sys_UserPWConvert
    @Sn smallint, @sName nvarchar(50), @PW nvarchar(100),
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    IF ISNULL(@Sn, 0) = 0
    BEGIN
        SELECT Sn FROM dbo.Users WHERE PW = @PW AND (sName = @sName OR CAST(Sn AS nvarchar(10)) = @sName)
        RETURN 0
    END
    UPDATE dbo.Users SET PW = @PW WHERE Sn = @Sn
    SELECT Sn FROM dbo.Users WHERE Sn = @Sn
    RETURN @Sn
END
GO

/* TypeCall 1 add (password @PWNew, access to the current company), 2 edit, 3 delete,
   5 change password (@PW the current one; an admin may set another user's without it). */
CREATE PROCEDURE dbo.UserUpdate
    @TypeCall tinyint, @Sn smallint, @FirstName nvarchar(50), @LastName nvarchar(50), @UserName nvarchar(50),
    @iBitSetting tinyint, @PW nvarchar(100), @PWNew nvarchar(100),
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @n int
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @Sn = ISNULL(@Sn, 0)
    IF @TypeCall IN (1, 2, 3) AND (@iBitUser & 7) = 0
    BEGIN
        SET @ErrorNumber = 10
        SET @ErrorMessage = N'کاربر گرامی دسترسی ندارید'
        RETURN 0
    END
    IF @TypeCall = 5
    BEGIN
        SELECT @n = COUNT(*) FROM dbo.Users WHERE Sn = @Sn AND (PW = ISNULL(@PW, N'') OR ((@iBitUser & 7) <> 0 AND Sn <> @SnUser))
        IF @n = 0
        BEGIN
            SET @ErrorNumber = 11
            SET @ErrorMessage = N'گذرواژه فعلی نادرست است'
            SET @ActiveControl = N'textBoxPW'
            RETURN 0
        END
        IF LEN(ISNULL(@PWNew, N'')) = 0
        BEGIN
            SET @ErrorNumber = 12
            SET @ErrorMessage = N'گذرواژه جدید را وارد نمایید'
            SET @ActiveControl = N'textBoxPWNew'
            RETURN 0
        END
        UPDATE dbo.Users SET PW = @PWNew WHERE Sn = @Sn
    END
    IF @TypeCall = 3
    BEGIN
        IF @Sn = @SnUser
        BEGIN
            SET @ErrorNumber = 13
            SET @ErrorMessage = N'کاربر جاری قابل حذف نیست'
            RETURN 0
        END
        DELETE FROM dbo.AccessLevelUser WHERE SnUser = @Sn
        DELETE FROM dbo.UserCompany WHERE SnUser = @Sn
        DELETE FROM dbo.Users WHERE Sn = @Sn
        RETURN @Sn
    END
    IF @TypeCall IN (1, 2)
    BEGIN
        IF LEN(ISNULL(@UserName, N'')) = 0
        BEGIN
            SET @ErrorNumber = 14
            SET @ErrorMessage = N'نام کاربری را وارد نمایید'
            SET @ActiveControl = N'textBoxUserName'
            RETURN 0
        END
        SELECT @n = COUNT(*) FROM dbo.Users WHERE sName = @UserName AND Sn <> @Sn
        IF @n > 0
        BEGIN
            SET @ErrorNumber = 15
            SET @ErrorMessage = N'نام کاربری تکراری است'
            SET @ActiveControl = N'textBoxUserName'
            RETURN 0
        END
        IF @TypeCall = 1
        BEGIN
            INSERT INTO dbo.Users (sName, FirstName, LastName, PW, iBitSetting)
            VALUES (@UserName, ISNULL(@FirstName, N''), ISNULL(@LastName, N''), ISNULL(@PWNew, N''), ISNULL(@iBitSetting, 0))
            SET @Sn = SCOPE_IDENTITY()
            INSERT INTO dbo.UserCompany (SnUser, IDCompany) VALUES (@Sn, @IDCompany)
        END
        ELSE
            UPDATE dbo.Users SET sName = @UserName, FirstName = ISNULL(@FirstName, N''), LastName = ISNULL(@LastName, N''),
                iBitSetting = ISNULL(@iBitSetting, 0) WHERE Sn = @Sn
    END
    SELECT Sn, sName, FirstName, LastName, FirstName + N' ' + LastName AS sNameUser, iBitSetting, iBitUser, InActive FROM dbo.Users WHERE Sn = @Sn
    RETURN @Sn
END
GO

/* TypeCall 0: the access codes with bAllow for @SnUserRef; 1 grant @iAccessLevel; 3 take it back. */
CREATE PROCEDURE dbo.AccessLevelUserTbl
    @TypeCall tinyint, @SnUserRef smallint, @iAccessLevel int,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @n int
    SET @iDateRunQuery = dbo.fnJalaliNow()
    IF ISNULL(@TypeCall, 0) IN (1, 3) AND (@iBitUser & 7) = 0
    BEGIN
        SET @ErrorNumber = 10
        SET @ErrorMessage = N'کاربر گرامی دسترسی ندارید'
        RETURN 0
    END
    IF @TypeCall = 1
    BEGIN
        SELECT @n = COUNT(*) FROM dbo.AccessLevelUser WHERE SnUser = @SnUserRef AND iAccessLevel = @iAccessLevel
        IF @n = 0
            INSERT INTO dbo.AccessLevelUser (SnUser, iAccessLevel) VALUES (@SnUserRef, @iAccessLevel)
    END
    IF @TypeCall = 3
        DELETE FROM dbo.AccessLevelUser WHERE SnUser = @SnUserRef AND iAccessLevel = @iAccessLevel
    SELECT a.iAccessLevel, a.sName, CAST(CASE WHEN u.SnUser IS NULL THEN 0 ELSE 1 END AS bit) AS bAllow
    FROM dbo.AccessLevel a LEFT JOIN dbo.AccessLevelUser u ON u.iAccessLevel = a.iAccessLevel AND u.SnUser = ISNULL(@SnUserRef, 0)
    ORDER BY a.iAccessLevel
END
GO

/* The companies user @Sn may open (an admin: all). */
CREATE PROCEDURE dbo.CompanyTbl
    @Sn smallint,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @b tinyint
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @b = 0
    SELECT @b = iBitUser FROM dbo.Users WHERE Sn = @Sn
    SELECT Sn, sName, NationalID, EconomicCode, RegistrationNumber, PostalCode, sAddress, sTel, IDTax, PrivateKey, BaseUrl,
        ConnectionString, AddressServer, DataBaseName, UserName, UserPassword, sNameSubSystem, sNameView, ProcedureName,
        LocalDBTable, bActiveSalesContract, iTypeNumbering, iTypePayFactor, iTypeDefaultRange, bActiveFactorOtherData,
        bFactorAddDesc, iBitOption, bPayPrice, bSaveTaxID, CPerson, CPersonTel
    FROM dbo.Company
    WHERE InActive = 0 AND ((@b & 7) <> 0 OR Sn IN (SELECT IDCompany FROM dbo.UserCompany WHERE SnUser = @Sn))
    ORDER BY Sn
END
GO

CREATE PROCEDURE dbo.CompanyGetImage
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT Logo, CEOsSignature, CompanySeal FROM dbo.Company WHERE Sn = @IDCompany
END
GO

CREATE PROCEDURE dbo.CompanyGetLocalDBTable
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT LocalDBTable FROM dbo.Company WHERE Sn = @IDCompany
END
GO

/* The current company: TypeCall 2 its data, 4 only the local system's table name. */
CREATE PROCEDURE dbo.CompanyUpdate
    @TypeCall tinyint, @NationalID nvarchar(11), @EconomicCode nvarchar(14), @RegistrationNumber nvarchar(20),
    @PostalCode nvarchar(10), @sAddress nvarchar(300), @sTel nvarchar(50), @IDTax nvarchar(6), @PrivateKey nvarchar(max),
    @AddressServer nvarchar(100), @DataBaseName nvarchar(100), @UserName nvarchar(50), @UserPassword nvarchar(50),
    @sNameSubSystem nvarchar(100), @sNameView nvarchar(100), @ProcedureName nvarchar(100), @LocalDBTable nvarchar(100),
    @Logo varbinary(max), @CEOsSignature varbinary(max), @CompanySeal varbinary(max),
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    IF @TypeCall = 4
        UPDATE dbo.Company SET LocalDBTable = ISNULL(@LocalDBTable, N'') WHERE Sn = @IDCompany
    ELSE
    BEGIN
        IF LEN(ISNULL(@IDTax, N'')) NOT IN (0, 6)
        BEGIN
            SET @ErrorNumber = 20
            SET @ErrorMessage = N'شناسه یکتای حافظه مالیاتی شش کاراکتر است'
            SET @ActiveControl = N'EditIDTax'
            RETURN 0
        END
        UPDATE dbo.Company SET NationalID = ISNULL(@NationalID, N''), EconomicCode = ISNULL(@EconomicCode, N''),
            RegistrationNumber = ISNULL(@RegistrationNumber, N''), PostalCode = ISNULL(@PostalCode, N''),
            sAddress = ISNULL(@sAddress, N''), sTel = ISNULL(@sTel, N''), IDTax = ISNULL(@IDTax, N''),
            PrivateKey = ISNULL(@PrivateKey, N''), AddressServer = ISNULL(@AddressServer, N''),
            DataBaseName = ISNULL(@DataBaseName, N''), UserName = ISNULL(@UserName, N''),
            UserPassword = ISNULL(@UserPassword, N''), sNameSubSystem = ISNULL(@sNameSubSystem, N''),
            sNameView = ISNULL(@sNameView, N''), ProcedureName = ISNULL(@ProcedureName, N''),
            Logo = @Logo, CEOsSignature = @CEOsSignature, CompanySeal = @CompanySeal
        WHERE Sn = @IDCompany
    END
    SELECT Sn, sName, NationalID, EconomicCode, RegistrationNumber, PostalCode, sAddress, sTel, IDTax, AddressServer,
        DataBaseName, UserName, UserPassword, sNameSubSystem, sNameView, ProcedureName, LocalDBTable
    FROM dbo.Company WHERE Sn = @IDCompany
    RETURN @IDCompany
END
GO

/* @iBitType 1 program settings (SettingsApp), otherwise the company's (SettingsMain);
   TypeCall 3 deletes the setting, any other saves it. */
CREATE PROCEDURE dbo.SettingsUpdate
    @iBitType tinyint, @TypeCall tinyint, @sName nvarchar(50), @Type_Boolean tinyint, @Type_Int int,
    @Type_Decimal decimal(18, 4), @Type_String nvarchar(max),
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    IF @iBitType = 1
    BEGIN
        DELETE FROM dbo.SettingsApp WHERE sName = @sName
        IF @TypeCall <> 3
            INSERT INTO dbo.SettingsApp (sName, Type_Boolean, Type_Int, Type_Decimal, Type_String)
            VALUES (@sName, ISNULL(@Type_Boolean, 0), ISNULL(@Type_Int, 0), ISNULL(@Type_Decimal, 0), ISNULL(@Type_String, N''))
    END
    ELSE
    BEGIN
        DELETE FROM dbo.SettingsMain WHERE IDCompany = @IDCompany AND sName = @sName
        IF @TypeCall <> 3
            INSERT INTO dbo.SettingsMain (IDCompany, sName, Type_Boolean, Type_Int, Type_Decimal, Type_String)
            VALUES (@IDCompany, @sName, ISNULL(@Type_Boolean, 0), ISNULL(@Type_Int, 0), ISNULL(@Type_Decimal, 0), ISNULL(@Type_String, N''))
    END
    IF @iBitType = 1
        SELECT sName, Type_Boolean, Type_Int, Type_Decimal, Type_String FROM dbo.SettingsApp WHERE sName = @sName
    ELSE
        SELECT sName, Type_Boolean, Type_Int, Type_Decimal, Type_String FROM dbo.SettingsMain WHERE IDCompany = @IDCompany AND sName = @sName
END
GO

/* Unread messages for the user and company; when one stops the program it is shown at start. */
CREATE PROCEDURE dbo.MessagesShow
    @iPlaceCall tinyint, @LSnUser smallint, @LIDCompany smallint,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int OUTPUT,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @SnLogin = ISNULL(@SnLogin, 0)
    SELECT m.Sn, m.iDate, m.sTitle, m.sMessage, m.bStopProgram
    FROM dbo.Messages m
    WHERE m.iPlaceCall = ISNULL(@iPlaceCall, 0) AND m.SnUser IN (0, ISNULL(@LSnUser, 0)) AND m.IDCompany IN (0, ISNULL(@LIDCompany, 0))
      AND m.Sn NOT IN (SELECT r.SnMessage FROM dbo.MessagesRead r WHERE r.SnUser = ISNULL(@LSnUser, 0))
    ORDER BY m.iDate DESC
END
GO

CREATE PROCEDURE dbo.MessagesSetReading
    @SnMessage int, @iPlaceCall tinyint, @LSnUser smallint, @LIDCompany smallint,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @n int
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT @n = COUNT(*) FROM dbo.MessagesRead WHERE SnMessage = @SnMessage AND SnUser = @LSnUser
    IF @n = 0
        INSERT INTO dbo.MessagesRead (SnMessage, SnUser, iDateRead) VALUES (@SnMessage, @LSnUser, @iDateRunQuery)
    RETURN @SnMessage
END
GO

/* ---------------------------------------------------------------- loaders (obCmn) */

/* obCmn.BasicInformation(name, table): one procedure, @sName picks the list. */
CREATE PROCEDURE dbo.BasicInformation
    @sName nvarchar(50),
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    IF @sName = N'HyperlinkLabel'
        SELECT Sn, iPlace, sCaption, sAddress FROM dbo.HyperlinkLabel ORDER BY Sn
    ELSE IF @sName = N'TitleValues'
        SELECT iType, iValue, sTitle FROM dbo.TitleValues ORDER BY iType, iValue
    ELSE IF @sName = N'Patterns'
        SELECT Sn, sName, inty, iPattern FROM dbo.Patterns ORDER BY Sn
    ELSE IF @sName = N'FactoriBitTaxSystemDescription'
        SELECT iValue, sValue FROM dbo.FactoriBitTaxSystemDescription ORDER BY iValue
    ELSE IF @sName = N'AccessLevel'
        SELECT iAccessLevel, sName FROM dbo.AccessLevel ORDER BY iAccessLevel
    ELSE IF @sName = N'AccessLevelUser'
        SELECT iAccessLevel FROM dbo.AccessLevelUser WHERE SnUser = @SnUser ORDER BY iAccessLevel
    ELSE IF @sName = N'GridColumns'
        SELECT ID, sField, sCaption, iOrder, iTypeFormat FROM dbo.GridColumns ORDER BY ID, iOrder
    ELSE IF @sName = N'ExcelConnection'
        SELECT Sn, sName, sConnection FROM dbo.ExcelConnection ORDER BY Sn
    ELSE IF @sName = N'LoopBinding'
        SELECT iType, iOrder, iBinding, iTypeBinding, sName FROM dbo.LoopBinding ORDER BY iType, iOrder
    ELSE IF @sName = N'Provinces'
        SELECT Sn, sName FROM dbo.Provinces ORDER BY Sn
    ELSE IF @sName = N'SettingsApp'
        SELECT sName, Type_Boolean, Type_Int, Type_Decimal, Type_String FROM dbo.SettingsApp
    ELSE IF @sName = N'SettingsMain'
        SELECT sName, Type_Boolean, Type_Int, Type_Decimal, Type_String FROM dbo.SettingsMain WHERE IDCompany = @IDCompany
    ELSE IF @sName = N'UserFinancial'
        EXEC dbo.UserFinancialTbl @SnUser, @iBitUser, @IDCompany
    ELSE IF @sName = N'ImportExcelColumnsMap'
        SELECT Sn, sNameExcel, sNameColumn FROM dbo.ImportExcelColumnsMap ORDER BY Sn
    ELSE IF @sName = N'Users'
        SELECT Sn, sName, FirstName + N' ' + LastName AS sNameUser FROM dbo.Users WHERE InActive = 0 ORDER BY Sn
    ELSE
    BEGIN
        SET @ErrorNumber = 30
        SET @ErrorMessage = N'اطلاعات پایه ناشناخته: ' + ISNULL(@sName, N'')
    END
END
GO

CREATE PROCEDURE dbo.CitysTbl
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT c.Sn, c.SnProvince, c.sCode, c.sName, c.sCodeBillOfLading, c.bNear, c.sNameNear, p.sName AS sNameProvince
    FROM dbo.Citys c LEFT JOIN dbo.Provinces p ON p.Sn = c.SnProvince
    ORDER BY c.sName
END
GO

CREATE PROCEDURE dbo.TranslatorTbl
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT iPlace, sPhrase, Meaning FROM dbo.Translator
END
GO

CREATE PROCEDURE dbo.CustomerTypeTbl
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT Sn, sName FROM dbo.CustomerType ORDER BY Sn
END
GO

CREATE PROCEDURE dbo.CurrencyTbl
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT Sn, sName, LatinAbbreviation FROM dbo.Currency ORDER BY Sn
END
GO

CREATE PROCEDURE dbo.LookUpSettingTbl
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT Sn, sNamedt, sCaption, iWidth FROM dbo.LookUpSetting ORDER BY Sn
END
GO

CREATE PROCEDURE dbo.LookUpSettingColumnsTbl
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT Sn, SnRef, iOrder, sNameColumn, sCaption, iWidth, AutoSize FROM dbo.LookUpSettingColumns ORDER BY SnRef, iOrder
END
GO

CREATE PROCEDURE dbo.UsersTbl
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT Sn, sName, FirstName, LastName, FirstName + N' ' + LastName AS sNameUser, iBitSetting, iBitUser, InActive
    FROM dbo.Users ORDER BY Sn
END
GO

CREATE PROCEDURE dbo.GoodsTbl
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT Sn, sName, sCodeGlobal, sNameGlobal FROM dbo.Goods ORDER BY sName
END
GO

CREATE PROCEDURE dbo.ImportDataTbl
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT Sn, iType, sName, iBitSetting FROM dbo.ImportData ORDER BY Sn
END
GO

CREATE PROCEDURE dbo.ImportDataColumnsTbl
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT Sn, SnRef, iOrder, sNameColumn, sCaption, bRequired FROM dbo.ImportDataColumns ORDER BY SnRef, iOrder
END
GO

CREATE PROCEDURE dbo.PrintFormatTbl
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT Sn, iType, sName, sFileName, bDefault FROM dbo.PrintFormat ORDER BY iType, Sn
END
GO

/* ---------------------------------------------------------------- base data */

CREATE PROCEDURE dbo.EntityUnitsTbl
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT Sn, iCode, sName, isDefault FROM dbo.EntityUnits ORDER BY iCode
END
GO

CREATE PROCEDURE dbo.EntityUnitsUpdate
    @TypeCall tinyint, @Sn smallint, @iCode int, @sName nvarchar(100),
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @n int
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @Sn = ISNULL(@Sn, 0)
    IF @TypeCall <> 1
    BEGIN
        SELECT @n = COUNT(*) FROM dbo.EntityUnits WHERE Sn = @Sn AND isDefault = 0
        IF @n = 0
        BEGIN
            SET @ErrorNumber = 40
            SET @ErrorMessage = N'واحد پیدا نشد یا از واحدهای سامانه است'
            RETURN 0
        END
    END
    IF @TypeCall = 3
    BEGIN
        SELECT @n = COUNT(*) FROM dbo.Entitys WHERE SnUnit = @Sn
        IF @n > 0
        BEGIN
            SET @ErrorNumber = 41
            SET @ErrorMessage = N'واحد در کالاها به کار رفته و قابل حذف نیست'
            RETURN 0
        END
        DELETE FROM dbo.EntityUnits WHERE Sn = @Sn
        RETURN @Sn
    END
    IF LEN(ISNULL(@sName, N'')) = 0
    BEGIN
        SET @ErrorNumber = 42
        SET @ErrorMessage = N'عنوان واحد را وارد نمایید'
        SET @ActiveControl = N'textBoxsName'
        RETURN 0
    END
    SELECT @n = COUNT(*) FROM dbo.EntityUnits WHERE iCode = @iCode AND Sn <> @Sn
    IF @n > 0
    BEGIN
        SET @ErrorNumber = 43
        SET @ErrorMessage = N'کد واحد تکراری است'
        SET @ActiveControl = N'textBoxCode'
        RETURN 0
    END
    IF @TypeCall = 1
    BEGIN
        INSERT INTO dbo.EntityUnits (iCode, sName, isDefault) VALUES (ISNULL(@iCode, 0), @sName, 0)
        SET @Sn = SCOPE_IDENTITY()
    END
    ELSE
        UPDATE dbo.EntityUnits SET iCode = ISNULL(@iCode, 0), sName = @sName WHERE Sn = @Sn
    SELECT Sn, iCode, sName, isDefault FROM dbo.EntityUnits WHERE Sn = @Sn
    RETURN @Sn
END
GO

CREATE PROCEDURE dbo.EntitysTbl
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT e.Sn, e.IsGood, e.sCodeGlobal, e.sNameGlobal, e.TaxRate, e.sCode, e.sName, e.SnUnit, ISNULL(u.sName, N'') AS sNameUnit,
        e.odt, e.odr, e.olt, e.olr, e.InActive, e.isReadOnly
    FROM dbo.Entitys e LEFT JOIN dbo.EntityUnits u ON u.Sn = e.SnUnit
    WHERE e.IDCompany = @IDCompany
    ORDER BY e.sCode
END
GO

CREATE PROCEDURE dbo.EntitysUpdate
    @TypeCall tinyint, @Sn int, @IsGood bit, @sCodeGlobal nvarchar(13), @sNameGlobal nvarchar(300), @TaxRate decimal(5, 2),
    @sCode nvarchar(50), @sName nvarchar(200), @SnUnit smallint, @odt nvarchar(100), @odr decimal(5, 2),
    @olt nvarchar(100), @olr decimal(5, 2), @InActive bit,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @n int
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @Sn = ISNULL(@Sn, 0)
    IF @TypeCall = 3
    BEGIN
        SELECT @n = COUNT(*) FROM dbo.FactorDetail WHERE SnEntity = @Sn
        IF @n > 0
        BEGIN
            SET @ErrorNumber = 50
            SET @ErrorMessage = N'کالا در فاکتورها به کار رفته و قابل حذف نیست'
            RETURN 0
        END
        DELETE FROM dbo.Entitys WHERE Sn = @Sn AND IDCompany = @IDCompany
        RETURN @Sn
    END
    IF LEN(ISNULL(@sName, N'')) = 0
    BEGIN
        SET @ErrorNumber = 51
        SET @ErrorMessage = N'عنوان کالا را وارد نمایید'
        SET @ActiveControl = N'textBoxsName'
        RETURN 0
    END
    IF LEN(ISNULL(@sCodeGlobal, N'')) <> 13
    BEGIN
        SET @ErrorNumber = 52
        SET @ErrorMessage = N'شناسه کالا در سامانه سیزده رقم است'
        SET @ActiveControl = N'textBoxsCodeGlobal'
        RETURN 0
    END
    SELECT @n = COUNT(*) FROM dbo.Entitys WHERE IDCompany = @IDCompany AND sCode = ISNULL(@sCode, N'') AND sCode <> N'' AND Sn <> @Sn
    IF @n > 0
    BEGIN
        SET @ErrorNumber = 53
        SET @ErrorMessage = N'کد کالا تکراری است'
        SET @ActiveControl = N'textBoxsCode'
        RETURN 0
    END
    IF @TypeCall = 1
    BEGIN
        INSERT INTO dbo.Entitys (IDCompany, IsGood, sCodeGlobal, sNameGlobal, TaxRate, sCode, sName, SnUnit, odt, odr, olt, olr, InActive)
        VALUES (@IDCompany, ISNULL(@IsGood, 1), @sCodeGlobal, ISNULL(@sNameGlobal, N''), ISNULL(@TaxRate, 0), ISNULL(@sCode, N''), @sName,
            ISNULL(@SnUnit, 0), ISNULL(@odt, N''), ISNULL(@odr, 0), ISNULL(@olt, N''), ISNULL(@olr, 0), ISNULL(@InActive, 0))
        SET @Sn = SCOPE_IDENTITY()
    END
    ELSE
        UPDATE dbo.Entitys SET IsGood = ISNULL(@IsGood, 1), sCodeGlobal = @sCodeGlobal, sNameGlobal = ISNULL(@sNameGlobal, N''),
            TaxRate = ISNULL(@TaxRate, 0), sCode = ISNULL(@sCode, N''), sName = @sName, SnUnit = ISNULL(@SnUnit, 0),
            odt = ISNULL(@odt, N''), odr = ISNULL(@odr, 0), olt = ISNULL(@olt, N''), olr = ISNULL(@olr, 0), InActive = ISNULL(@InActive, 0)
        WHERE Sn = @Sn AND IDCompany = @IDCompany
    SELECT e.Sn, e.IsGood, e.sCodeGlobal, e.sNameGlobal, e.TaxRate, e.sCode, e.sName, e.SnUnit, ISNULL(u.sName, N'') AS sNameUnit,
        e.odt, e.odr, e.olt, e.olr, e.InActive, e.isReadOnly
    FROM dbo.Entitys e LEFT JOIN dbo.EntityUnits u ON u.Sn = e.SnUnit
    WHERE e.Sn = @Sn
    RETURN @Sn
END
GO

CREATE PROCEDURE dbo.CustomerTbl
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT Sn, SnRefType, sCode, sName, sFamily, NationalCode, EconomicCode, Tel, Mobile, SnCity, sAddress, PostalCode,
        sCodeBranch, iBitSetting, CAST(N'' AS nvarchar(50)) AS sType, sName + N' ' + sFamily AS sNameCompelete
    FROM dbo.Customer WHERE IDCompany = @IDCompany
    ORDER BY sCode
END
GO

/* The code to look the buyer up in the tax system: its economic code, else its national code. */
CREATE PROCEDURE dbo.CustomerEconomicInfo
    @Sn int,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT CASE WHEN EconomicCode <> N'' THEN EconomicCode ELSE NationalCode END AS sCode
    FROM dbo.Customer WHERE Sn = @Sn AND IDCompany = @IDCompany
END
GO

CREATE PROCEDURE dbo.CustomerUpdate
    @TypeCall tinyint, @Sn int, @SnRefType tinyint, @sCode nvarchar(50), @sName nvarchar(100), @sFamily nvarchar(100),
    @NationalCode nvarchar(12), @EconomicCode nvarchar(14), @Tel nvarchar(50), @Mobile nvarchar(20), @SnCity int,
    @sAddress nvarchar(300), @PostalCode nvarchar(10), @sCodeBranch nvarchar(10), @iBitSetting tinyint,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @n int
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @Sn = ISNULL(@Sn, 0)
    IF @TypeCall = 3
    BEGIN
        SELECT @n = COUNT(*) FROM dbo.Factor WHERE SnCustomer = @Sn
        IF @n > 0
        BEGIN
            SET @ErrorNumber = 60
            SET @ErrorMessage = N'خریدار در فاکتورها به کار رفته و قابل حذف نیست'
            RETURN 0
        END
        DELETE FROM dbo.Customer WHERE Sn = @Sn AND IDCompany = @IDCompany
        RETURN @Sn
    END
    IF LEN(ISNULL(@sName, N'') + ISNULL(@sFamily, N'')) = 0
    BEGIN
        SET @ErrorNumber = 61
        SET @ErrorMessage = N'نام خریدار را وارد نمایید'
        SET @ActiveControl = N'textBoxsName'
        RETURN 0
    END
    SELECT @n = COUNT(*) FROM dbo.Customer WHERE IDCompany = @IDCompany AND sCode = ISNULL(@sCode, N'') AND sCode <> N'' AND Sn <> @Sn
    IF @n > 0
    BEGIN
        SET @ErrorNumber = 62
        SET @ErrorMessage = N'کد خریدار تکراری است'
        SET @ActiveControl = N'textBoxsCode'
        RETURN 0
    END
    IF @TypeCall = 1
    BEGIN
        INSERT INTO dbo.Customer (IDCompany, SnRefType, sCode, sName, sFamily, NationalCode, EconomicCode, Tel, Mobile, SnCity,
            sAddress, PostalCode, sCodeBranch, iBitSetting)
        VALUES (@IDCompany, ISNULL(@SnRefType, 1), ISNULL(@sCode, N''), ISNULL(@sName, N''), ISNULL(@sFamily, N''),
            ISNULL(@NationalCode, N''), ISNULL(@EconomicCode, N''), ISNULL(@Tel, N''), ISNULL(@Mobile, N''), ISNULL(@SnCity, 0),
            ISNULL(@sAddress, N''), ISNULL(@PostalCode, N''), ISNULL(@sCodeBranch, N''), ISNULL(@iBitSetting, 0))
        SET @Sn = SCOPE_IDENTITY()
    END
    ELSE
        UPDATE dbo.Customer SET SnRefType = ISNULL(@SnRefType, 1), sCode = ISNULL(@sCode, N''), sName = ISNULL(@sName, N''),
            sFamily = ISNULL(@sFamily, N''), NationalCode = ISNULL(@NationalCode, N''), EconomicCode = ISNULL(@EconomicCode, N''),
            Tel = ISNULL(@Tel, N''), Mobile = ISNULL(@Mobile, N''), SnCity = ISNULL(@SnCity, 0), sAddress = ISNULL(@sAddress, N''),
            PostalCode = ISNULL(@PostalCode, N''), sCodeBranch = ISNULL(@sCodeBranch, N''), iBitSetting = ISNULL(@iBitSetting, 0)
        WHERE Sn = @Sn AND IDCompany = @IDCompany
    SELECT Sn, SnRefType, sCode, sName, sFamily, NationalCode, EconomicCode, Tel, Mobile, SnCity, sAddress, PostalCode,
        sCodeBranch, iBitSetting, CAST(N'' AS nvarchar(50)) AS sType, sName + N' ' + sFamily AS sNameCompelete
    FROM dbo.Customer WHERE Sn = @Sn
    RETURN @Sn
END
GO

/* TypeCall 4: city @Sn is replaced by @SnReplace everywhere, then deleted. */
CREATE PROCEDURE dbo.CityUpdate
    @TypeCall tinyint, @Sn int, @SnProvince tinyint, @sCode nvarchar(10), @sName nvarchar(100), @sCodeBillOfLading nvarchar(20),
    @bNear bit, @sNameNear nvarchar(100), @SnReplace int,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @n int
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @Sn = ISNULL(@Sn, 0)
    IF @TypeCall IN (3, 4)
    BEGIN
        SELECT @n = COUNT(*) FROM dbo.Customer WHERE SnCity = @Sn
        SELECT @n = @n + COUNT(*) FROM dbo.Factor WHERE RefOCity = @Sn OR RefDCity = @Sn
        IF @TypeCall = 3 AND @n > 0
        BEGIN
            SET @ErrorNumber = 70
            SET @ErrorMessage = N'شهر به کار رفته است؛ آن را جایگزین کنید'
            RETURN 0
        END
        IF @TypeCall = 4
        BEGIN
            SELECT @n = COUNT(*) FROM dbo.Citys WHERE Sn = @SnReplace AND Sn <> @Sn
            IF @n = 0
            BEGIN
                SET @ErrorNumber = 71
                SET @ErrorMessage = N'شهر جایگزین پیدا نشد'
                RETURN 0
            END
            UPDATE dbo.Customer SET SnCity = @SnReplace WHERE SnCity = @Sn
            UPDATE dbo.Factor SET RefOCity = @SnReplace WHERE RefOCity = @Sn
            UPDATE dbo.Factor SET RefDCity = @SnReplace WHERE RefDCity = @Sn
        END
        DELETE FROM dbo.Citys WHERE Sn = @Sn
        RETURN @Sn
    END
    IF LEN(ISNULL(@sName, N'')) = 0
    BEGIN
        SET @ErrorNumber = 72
        SET @ErrorMessage = N'نام شهر را وارد نمایید'
        SET @ActiveControl = N'textBoxsName'
        RETURN 0
    END
    IF @TypeCall = 1
    BEGIN
        INSERT INTO dbo.Citys (SnProvince, sCode, sName, sCodeBillOfLading, bNear, sNameNear)
        VALUES (ISNULL(@SnProvince, 0), ISNULL(@sCode, N''), @sName, ISNULL(@sCodeBillOfLading, N''), ISNULL(@bNear, 0), ISNULL(@sNameNear, N''))
        SET @Sn = SCOPE_IDENTITY()
    END
    ELSE
        UPDATE dbo.Citys SET SnProvince = ISNULL(@SnProvince, 0), sCode = ISNULL(@sCode, N''), sName = @sName,
            sCodeBillOfLading = ISNULL(@sCodeBillOfLading, N''), bNear = ISNULL(@bNear, 0), sNameNear = ISNULL(@sNameNear, N'')
        WHERE Sn = @Sn
    SELECT c.Sn, c.SnProvince, c.sCode, c.sName, c.sCodeBillOfLading, c.bNear, c.sNameNear, p.sName AS sNameProvince
    FROM dbo.Citys c LEFT JOIN dbo.Provinces p ON p.Sn = c.SnProvince WHERE c.Sn = @Sn
    RETURN @Sn
END
GO

CREATE PROCEDURE dbo.GoodsUpdate
    @TypeCall tinyint, @Sn int, @sName nvarchar(200), @sCodeGlobal nvarchar(13), @sNameGlobal nvarchar(300),
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @n int
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @Sn = ISNULL(@Sn, 0)
    IF @TypeCall = 3
    BEGIN
        SELECT @n = COUNT(*) FROM dbo.Factor WHERE SnGoodTransfer = @Sn
        IF @n > 0
        BEGIN
            SET @ErrorNumber = 80
            SET @ErrorMessage = N'کالا در بارنامه ها به کار رفته و قابل حذف نیست'
            RETURN 0
        END
        DELETE FROM dbo.Goods WHERE Sn = @Sn
        RETURN @Sn
    END
    IF LEN(ISNULL(@sName, N'')) = 0
    BEGIN
        SET @ErrorNumber = 81
        SET @ErrorMessage = N'عنوان کالا را وارد نمایید'
        SET @ActiveControl = N'textBoxsName'
        RETURN 0
    END
    IF @TypeCall = 1
    BEGIN
        INSERT INTO dbo.Goods (sName, sCodeGlobal, sNameGlobal) VALUES (@sName, ISNULL(@sCodeGlobal, N''), ISNULL(@sNameGlobal, N''))
        SET @Sn = SCOPE_IDENTITY()
    END
    ELSE
        UPDATE dbo.Goods SET sName = @sName, sCodeGlobal = ISNULL(@sCodeGlobal, N''), sNameGlobal = ISNULL(@sNameGlobal, N'') WHERE Sn = @Sn
    SELECT Sn, sName, sCodeGlobal, sNameGlobal FROM dbo.Goods WHERE Sn = @Sn
    RETURN @Sn
END
GO

CREATE PROCEDURE dbo.SalesContractTbl
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT s.Sn, s.sNumber, s.sNumberInternal, s.SnCustomer, s.Price, s.Prepaid, s.sDescription, s.InActive,
        ISNULL(c.sName + N' ' + c.sFamily, N'') AS sNameCustomer
    FROM dbo.SalesContract s LEFT JOIN dbo.Customer c ON c.Sn = s.SnCustomer
    WHERE s.IDCompany = @IDCompany
    ORDER BY s.Sn
END
GO

CREATE PROCEDURE dbo.SalesContractsUpdate
    @TypeCall tinyint, @Sn int, @sNumber nvarchar(50), @sNumberInternal nvarchar(50), @SnCustomer int, @Price decimal(18, 0),
    @Prepaid decimal(18, 0), @sDescription nvarchar(500), @InActive bit,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @n int
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @Sn = ISNULL(@Sn, 0)
    IF @TypeCall = 3
    BEGIN
        SELECT @n = COUNT(*) FROM dbo.Factor WHERE SnRefSalesContract = @Sn
        IF @n > 0
        BEGIN
            SET @ErrorNumber = 90
            SET @ErrorMessage = N'قرارداد در فاکتورها به کار رفته و قابل حذف نیست'
            RETURN 0
        END
        DELETE FROM dbo.SalesContract WHERE Sn = @Sn AND IDCompany = @IDCompany
        RETURN @Sn
    END
    SELECT @n = COUNT(*) FROM dbo.Customer WHERE Sn = @SnCustomer AND IDCompany = @IDCompany
    IF @n = 0 OR LEN(ISNULL(@sNumber, N'')) = 0
    BEGIN
        SET @ErrorNumber = 91
        SET @ErrorMessage = N'شماره قرارداد و خریدار را وارد نمایید'
        SET @ActiveControl = CASE WHEN @n = 0 THEN N'DBCustomer' ELSE N'EditsNumber' END
        RETURN 0
    END
    IF @TypeCall = 1
    BEGIN
        INSERT INTO dbo.SalesContract (IDCompany, sNumber, sNumberInternal, SnCustomer, Price, Prepaid, sDescription, InActive)
        VALUES (@IDCompany, @sNumber, ISNULL(@sNumberInternal, N''), @SnCustomer, ISNULL(@Price, 0), ISNULL(@Prepaid, 0),
            ISNULL(@sDescription, N''), ISNULL(@InActive, 0))
        SET @Sn = SCOPE_IDENTITY()
    END
    ELSE
        UPDATE dbo.SalesContract SET sNumber = @sNumber, sNumberInternal = ISNULL(@sNumberInternal, N''), SnCustomer = @SnCustomer,
            Price = ISNULL(@Price, 0), Prepaid = ISNULL(@Prepaid, 0), sDescription = ISNULL(@sDescription, N''), InActive = ISNULL(@InActive, 0)
        WHERE Sn = @Sn AND IDCompany = @IDCompany
    SELECT s.Sn, s.sNumber, s.sNumberInternal, s.SnCustomer, s.Price, s.Prepaid, s.sDescription, s.InActive,
        ISNULL(c.sName + N' ' + c.sFamily, N'') AS sNameCustomer
    FROM dbo.SalesContract s LEFT JOIN dbo.Customer c ON c.Sn = s.SnCustomer WHERE s.Sn = @Sn
    RETURN @Sn
END
GO

/* ---------------------------------------------------------------- the service's fees per company */

CREATE PROCEDURE dbo.UserFinancialCompanyTbl
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    /* Each company with the sums of its yearly fees and confirmed payments. */
    SELECT c.Sn, c.sName, c.sName AS sNameCompany, c.CPerson, c.CPersonTel,
        CAST(ISNULL((SELECT SUM(f.Price) FROM dbo.CompanyFinancial f WHERE f.IDCompany = c.Sn), 0) AS decimal(18, 0)) AS Price,
        CAST(ISNULL((SELECT SUM(f.PriceCompany) FROM dbo.CompanyFinancial f WHERE f.IDCompany = c.Sn), 0) AS decimal(18, 0)) AS PriceCompany,
        CAST(ISNULL((SELECT SUM(p.Price) FROM dbo.CompanyFinancialPay p INNER JOIN dbo.CompanyFinancial f ON f.Sn = p.SnDetail
            WHERE f.IDCompany = c.Sn AND p.bConfirm = 1), 0) AS decimal(18, 0)) AS PricePay,
        ISNULL((SELECT MIN(f.iDateStart) FROM dbo.CompanyFinancial f WHERE f.IDCompany = c.Sn), 0) AS iDateStart
    FROM dbo.Company c
    WHERE c.Sn = @IDCompany OR (@iBitUser & 7) <> 0 ORDER BY c.Sn
END
GO

CREATE PROCEDURE dbo.UserFinancialCompanyDetailTbl
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT f.Sn, f.IDCompany AS SnCompany, f.iYear, f.iDateStart, f.Price, f.PriceCompany,
        CAST(ISNULL((SELECT SUM(p.Price) FROM dbo.CompanyFinancialPay p WHERE p.SnDetail = f.Sn AND p.bConfirm = 1), 0) AS decimal(18, 0)) AS PricePay,
        f.sDescription
    FROM dbo.CompanyFinancial f
    WHERE f.IDCompany = @IDCompany OR (@iBitUser & 7) <> 0
    ORDER BY f.IDCompany, f.iYear
END
GO

CREATE PROCEDURE dbo.UserFinancialCompanyDetailPayTbl
    @SnRef int,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT Sn, SnDetail AS SnRef, iDatePay, Price, sDescription, bConfirm,
        CASE WHEN bConfirm = 1 THEN N'تایید شده' ELSE N'تایید نشده' END AS sConfirm
    FROM dbo.CompanyFinancialPay WHERE SnDetail = @SnRef ORDER BY iDatePay
END
GO

/* @iType 1 the company's contact (Sn = company), 2 a year's fee (add: @SnUserFinancial the company,
   year from @iDate), 3 a payment of year @SnDetail. */
CREATE PROCEDURE dbo.UserFinancialUpdate
    @TypeCall tinyint, @iType tinyint, @Sn int, @CPerson nvarchar(100), @CPersonTel nvarchar(50), @SnUserFinancial smallint,
    @SnDetail int, @iDate int, @Price decimal(18, 0), @PricePay decimal(18, 0), @PriceCompany decimal(18, 0),
    @sDescription nvarchar(500), @bConfirm bit,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @Sn = ISNULL(@Sn, 0)
    IF (@iBitUser & 7) = 0
    BEGIN
        SET @ErrorNumber = 10
        SET @ErrorMessage = N'کاربر گرامی دسترسی ندارید'
        RETURN 0
    END
    IF @iType = 1
    BEGIN
        UPDATE dbo.Company SET CPerson = ISNULL(@CPerson, N''), CPersonTel = ISNULL(@CPersonTel, N'') WHERE Sn = @Sn
        SELECT Sn, sName, sName AS sNameCompany, CPerson, CPersonTel FROM dbo.Company WHERE Sn = @Sn
        RETURN @Sn
    END
    IF @iType = 2
    BEGIN
        IF @TypeCall = 3
            DELETE FROM dbo.CompanyFinancial WHERE Sn = @Sn
        ELSE IF @TypeCall = 1
        BEGIN
            INSERT INTO dbo.CompanyFinancial (IDCompany, iYear, iDateStart, Price, PriceCompany, sDescription)
            VALUES (@SnUserFinancial, ISNULL(@iDate, 0) / 10000, ISNULL(@iDate, 0), ISNULL(@Price, 0), ISNULL(@PriceCompany, 0), ISNULL(@sDescription, N''))
            SET @Sn = SCOPE_IDENTITY()
        END
        ELSE
            UPDATE dbo.CompanyFinancial SET Price = ISNULL(@Price, 0), PriceCompany = ISNULL(@PriceCompany, 0),
                sDescription = ISNULL(@sDescription, N'') WHERE Sn = @Sn
        SELECT f.Sn, f.IDCompany AS SnCompany, f.iYear, f.iDateStart, f.Price, f.PriceCompany,
            CAST(ISNULL((SELECT SUM(p.Price) FROM dbo.CompanyFinancialPay p WHERE p.SnDetail = f.Sn AND p.bConfirm = 1), 0) AS decimal(18, 0)) AS PricePay,
            f.sDescription
        FROM dbo.CompanyFinancial f WHERE f.Sn = @Sn
        RETURN @Sn
    END
    IF @TypeCall = 3
        DELETE FROM dbo.CompanyFinancialPay WHERE Sn = @Sn
    ELSE IF @TypeCall = 1
    BEGIN
        INSERT INTO dbo.CompanyFinancialPay (SnDetail, iDatePay, Price, sDescription, bConfirm)
        VALUES (@SnDetail, ISNULL(@iDate, 0), ISNULL(@Price, 0), ISNULL(@sDescription, N''), ISNULL(@bConfirm, 0))
        SET @Sn = SCOPE_IDENTITY()
    END
    ELSE
        UPDATE dbo.CompanyFinancialPay SET iDatePay = ISNULL(@iDate, 0), Price = ISNULL(@Price, 0),
            sDescription = ISNULL(@sDescription, N''), bConfirm = ISNULL(@bConfirm, 0) WHERE Sn = @Sn
    SELECT Sn, SnDetail AS SnRef, iDatePay, Price, sDescription, bConfirm,
        CASE WHEN bConfirm = 1 THEN N'تایید شده' ELSE N'تایید نشده' END AS sConfirm
    FROM dbo.CompanyFinancialPay WHERE Sn = @Sn
    RETURN @Sn
END
GO

/* ---------------------------------------------------------------- invoices */

/* TypeCall: 1 add, 2 edit, 11 save again after an add (edit); lines in @XmlDetail, each with
   iStatus 1 added, 2 changed, 3 deleted (lines not sent stay as they are).
   20 corrective / 23 return: a new invoice (iTypeFactor 2 / 4) referring to @Sn, with its lines
   as changed in @XmlDetail and the others copied. 10 copy / 6 cancellation: a new invoice from
   @Sn's header and lines with @iDate and @sNumber (cancellation: iTypeFactor 3, @Sn marked
   cancelled). 3 delete, 4 confirm, 5 back to first entry, 9 check before confirm/back (error while
   a send awaits its inquiry), 7 / 8 status in the tax system set to not sent / registered,
   12 / 13 to the archive / back from it, 21 recompute tax and net of the lines, 24 number
   (iNumber = @sNumber). @iDateLastOp, when given, must match the stored one. */
CREATE PROCEDURE dbo.FactorUpdate
    @TypeCall tinyint, @Sn int, @iDateLastOp bigint, @iPattern tinyint, @sNumber nvarchar(30), @iDate int, @SnCustomer int,
    @iTypeFactor tinyint, @inty tinyint, @iStatus tinyint, @iTypePay tinyint, @bActiveOtherData bit, @iDateOrder int,
    @sNumberOrder nvarchar(30), @sNumberTransfer nvarchar(30), @sNumberInternal nvarchar(30), @sCodeTaf nvarchar(30),
    @SnCurrency smallint, @scc nvarchar(20), @cdcn nvarchar(30), @cdcd int, @exr decimal(18, 4), @sDescription nvarchar(1000),
    @bAddDescription bit, @SnRefSalesContract int, @scln nvarchar(30), @XmlDetail xml,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @Now bigint, @SnNew int, @LastOp bigint, @St tinyint, @Bit tinyint, @Archive bit, @TaxID nvarchar(30), @DateOld int,
        @n int, @nBad int, @x nvarchar(max), @r nvarchar(max), @p int, @e int, @SnD int, @StD tinyint, @SnEntity int,
        @Few float, @UnitPrice float, @TotalPrice decimal(18, 0), @FractPrice decimal(18, 0), @TaxPercent decimal(5, 2),
        @Tax decimal(18, 0), @LegalInc decimal(18, 0), @LegalDec decimal(18, 0), @odam decimal(18, 0), @olam decimal(18, 0),
        @sscv float, @nw float, @odr float, @olr float, @AmountPaid decimal(18, 0), @sDesc nvarchar(500)
    SET @Now = dbo.fnJalaliNow()
    SET @iDateRunQuery = @Now
    SET @Sn = ISNULL(@Sn, 0)
    SET @SnNew = @Sn
    SET @nBad = 0
    IF @TypeCall <> 1
    BEGIN
        SELECT @LastOp = iDateLastOp, @St = iStatus, @Bit = iBitTaxSystem, @Archive = bArchive, @TaxID = TaxID, @DateOld = iDate
        FROM dbo.Factor WHERE Sn = @Sn AND IDCompany = @IDCompany
        IF @LastOp IS NULL
        BEGIN
            SET @ErrorNumber = 100
            SET @ErrorMessage = N'فاکتور پیدا نشد. مجدد اطلاعات را فراخوانی کنید'
            RETURN 0
        END
        IF ISNULL(@iDateLastOp, 0) <> 0 AND @iDateLastOp <> @LastOp AND @TypeCall <> 21
        BEGIN
            SET @ErrorNumber = 101
            SET @ErrorMessage = N'عملیاتی بر روی فاکتور صورت گرفته. اطلاعات را مجدد فراخوانی کنید'
            RETURN 0
        END
    END
    IF @TypeCall = 3
    BEGIN
        IF @Archive = 0 AND (@St <> 5 OR (@Bit & 10) <> 0)
        BEGIN
            SET @ErrorNumber = 102
            SET @ErrorMessage = N'تنها فاکتور ثبت اولیه ارسال نشده قابل حذف است'
            RETURN 0
        END
        DELETE FROM dbo.FactorDetail WHERE SnFactor = @Sn
        DELETE FROM dbo.Factor WHERE Sn = @Sn
        RETURN @Sn
    END
    IF @TypeCall = 9
    BEGIN
        IF (@Bit & 2) = 2
        BEGIN
            SET @ErrorNumber = 103
            SET @ErrorMessage = N'فاکتور ارسال شده و هنوز استعلام نگرفته است'
            RETURN 0
        END
        RETURN @Sn
    END
    IF (@TypeCall = 4 AND @St <> 5) OR (@TypeCall = 5 AND (@St <> 1 OR (@Bit & 10) <> 0)) OR (@TypeCall = 24 AND @St <> 1)
        OR (@TypeCall IN (2, 11, 21) AND @St <> 5) OR (@TypeCall IN (6, 20, 23) AND (@Bit & 8) = 0)
    BEGIN
        SET @ErrorNumber = 104
        SET @ErrorMessage = N'وضعیت فاکتور اجازه این عملیات را نمی دهد'
        RETURN 0
    END
    IF @TypeCall = 4
    BEGIN
        SELECT @n = COUNT(*) FROM dbo.FactorDetail WHERE SnFactor = @Sn
        IF @n = 0
        BEGIN
            SET @ErrorNumber = 105
            SET @ErrorMessage = N'فاکتور ردیف ندارد'
            RETURN 0
        END
        UPDATE dbo.Factor SET iStatus = 1 WHERE Sn = @Sn
        SELECT @n = iTypeNumbering FROM dbo.Company WHERE Sn = @IDCompany
        IF @n = 2
            UPDATE dbo.Factor SET iNumber = 1 + ISNULL((SELECT MAX(o.iNumber) FROM dbo.Factor o WHERE o.IDCompany = @IDCompany), 0)
            WHERE Sn = @Sn AND iNumber = 0
    END
    ELSE IF @TypeCall = 5
        UPDATE dbo.Factor SET iStatus = 5 WHERE Sn = @Sn
    ELSE IF @TypeCall IN (7, 8)
        UPDATE dbo.Factor SET iBitTaxSystem = CASE WHEN @TypeCall = 8 THEN (iBitTaxSystem & 241) | 8 ELSE iBitTaxSystem & 241 END WHERE Sn = @Sn
    ELSE IF @TypeCall IN (12, 13)
        UPDATE dbo.Factor SET bArchive = CASE WHEN @TypeCall = 12 THEN 1 ELSE 0 END WHERE Sn = @Sn
    ELSE IF @TypeCall = 24
        UPDATE dbo.Factor SET iNumber = CAST(@sNumber AS int) WHERE Sn = @Sn
    ELSE IF @TypeCall = 21
    BEGIN
        UPDATE dbo.FactorDetail SET Tax = FLOOR((TotalPrice - FractPrice) * TaxPercent / 100) WHERE SnFactor = @Sn
        UPDATE dbo.FactorDetail SET NetPrice = TotalPrice - LegalDec - FractPrice + Tax + LegalInc + odam + olam WHERE SnFactor = @Sn
    END
    ELSE IF @TypeCall IN (6, 10)
    BEGIN
        IF ISNULL(@iDate, 0) = 0 OR LEN(ISNULL(@sNumber, N'')) = 0
        BEGIN
            SET @ErrorNumber = 106
            SET @ErrorMessage = N'تاریخ و شماره فاکتور را وارد نمایید'
            SET @ActiveControl = CASE WHEN ISNULL(@iDate, 0) = 0 THEN N'EditDateMin' ELSE N'EditNumber' END
            RETURN 0
        END
        INSERT INTO dbo.Factor (IDCompany, iPattern, inty, iTypeFactor, iStatus, iTypePay, sNumber, iDate, iDateMain, SnCustomer, SnRef,
            iDateOrder, sNumberOrder, sNumberTransfer, sNumberInternal, sCodeTaf, SnCurrency, scc, cdcn, cdcd, exr, scln, sDescription,
            bAddDescription, bActiveOtherData, SnRefSalesContract, irtaxid, iDateInsert, SnUser, Serial, NationlIDDriver,
            NationlIDSender, NationlIDReceiver, cno, tonw, SnGoodTransfer, iDateBillOfLading, RefOCity, RefDCity)
        SELECT IDCompany, iPattern, inty, CASE WHEN @TypeCall = 6 THEN 3 ELSE 1 END, CASE WHEN @TypeCall = 6 THEN 1 ELSE 5 END, iTypePay,
            @sNumber, @iDate, CASE WHEN @TypeCall = 6 THEN iDate ELSE @iDate END, SnCustomer, CASE WHEN @TypeCall = 6 THEN Sn ELSE 0 END,
            iDateOrder, sNumberOrder, sNumberTransfer, sNumberInternal, sCodeTaf, SnCurrency, scc, cdcn, cdcd, exr, scln, sDescription,
            bAddDescription, bActiveOtherData, SnRefSalesContract, CASE WHEN @TypeCall = 6 THEN TaxID ELSE N'' END, @Now, @SnUser,
            Serial, NationlIDDriver, NationlIDSender, NationlIDReceiver, cno, tonw, SnGoodTransfer, iDateBillOfLading, RefOCity, RefDCity
        FROM dbo.Factor WHERE Sn = @Sn
        SET @SnNew = SCOPE_IDENTITY()
        INSERT INTO dbo.FactorDetail (SnFactor, SnEntity, Few, UnitPrice, TotalPrice, FractPrice, TaxPercent, Tax, LegalInc, LegalDec,
            NetPrice, sscv, nw, odr, odam, olr, olam, AmountPaid, sDescription)
        SELECT @SnNew, SnEntity, Few, UnitPrice, TotalPrice, FractPrice, TaxPercent, Tax, LegalInc, LegalDec,
            NetPrice, sscv, nw, odr, odam, olr, olam, AmountPaid, sDescription
        FROM dbo.FactorDetail WHERE SnFactor = @Sn ORDER BY Sn
        IF @TypeCall = 6
            UPDATE dbo.Factor SET iStatus = 3, iDateLastOp = @Now WHERE Sn = @Sn
    END
    ELSE IF @TypeCall IN (1, 2, 11, 20, 23)
    BEGIN
        IF ISNULL(@iDate, 0) = 0
        BEGIN
            SET @ErrorNumber = 107
            SET @ErrorMessage = N'تاریخ فاکتور را وارد نمایید'
            SET @ActiveControl = N'EditDate'
            RETURN 0
        END
        SELECT @n = COUNT(*) FROM dbo.Customer WHERE Sn = ISNULL(@SnCustomer, 0) AND IDCompany = @IDCompany
        IF @n = 0 AND ISNULL(@inty, 1) <> 2
        BEGIN
            SET @ErrorNumber = 108
            SET @ErrorMessage = N'خریدار را انتخاب نمایید'
            SET @ActiveControl = N'DBCustomer'
            RETURN 0
        END
        IF LEN(ISNULL(@sNumber, N'')) = 0
        BEGIN
            SET @ErrorNumber = 109
            SET @ErrorMessage = N'شماره فاکتور را وارد نمایید'
            SET @ActiveControl = N'EditNumber'
            RETURN 0
        END
        SELECT @n = COUNT(*) FROM dbo.Factor
        WHERE IDCompany = @IDCompany AND sNumber = @sNumber AND iTypeFactor = 1 AND Sn <> @Sn AND @TypeCall IN (1, 2, 11)
        IF @n > 0
        BEGIN
            SET @ErrorNumber = 110
            SET @ErrorMessage = N'شماره فاکتور تکراری است'
            SET @ActiveControl = N'EditNumber'
            RETURN 0
        END
        IF @TypeCall IN (2, 11)
            UPDATE dbo.Factor SET iPattern = ISNULL(@iPattern, iPattern), sNumber = @sNumber, iDate = @iDate, iDateMain = @iDate,
                SnCustomer = ISNULL(@SnCustomer, 0), inty = ISNULL(@inty, 1), iTypePay = ISNULL(@iTypePay, 1),
                bActiveOtherData = ISNULL(@bActiveOtherData, 0), iDateOrder = ISNULL(@iDateOrder, 0), sNumberOrder = ISNULL(@sNumberOrder, N''),
                sNumberTransfer = ISNULL(@sNumberTransfer, N''), sNumberInternal = ISNULL(@sNumberInternal, N''), sCodeTaf = ISNULL(@sCodeTaf, N''),
                SnCurrency = ISNULL(@SnCurrency, 0), scc = ISNULL(@scc, N''), cdcn = ISNULL(@cdcn, N''), cdcd = ISNULL(@cdcd, 0),
                exr = ISNULL(@exr, 0), scln = ISNULL(@scln, N''), sDescription = ISNULL(@sDescription, N''),
                bAddDescription = ISNULL(@bAddDescription, 0), SnRefSalesContract = ISNULL(@SnRefSalesContract, 0), SnUser = @SnUser
            WHERE Sn = @Sn
        ELSE
        BEGIN
            INSERT INTO dbo.Factor (IDCompany, iPattern, inty, iTypeFactor, iStatus, iTypePay, sNumber, iDate, iDateMain, SnCustomer, SnRef,
                iDateOrder, sNumberOrder, sNumberTransfer, sNumberInternal, sCodeTaf, SnCurrency, scc, cdcn, cdcd, exr, scln, sDescription,
                bAddDescription, bActiveOtherData, SnRefSalesContract, irtaxid, iDateInsert, SnUser)
            VALUES (@IDCompany, ISNULL(@iPattern, 1), ISNULL(@inty, 1), CASE @TypeCall WHEN 20 THEN 2 WHEN 23 THEN 4 ELSE 1 END, 5,
                ISNULL(@iTypePay, 1), @sNumber, @iDate, CASE WHEN @TypeCall = 1 THEN @iDate ELSE @DateOld END,
                ISNULL(@SnCustomer, 0), CASE WHEN @TypeCall = 1 THEN 0 ELSE @Sn END, ISNULL(@iDateOrder, 0), ISNULL(@sNumberOrder, N''),
                ISNULL(@sNumberTransfer, N''), ISNULL(@sNumberInternal, N''), ISNULL(@sCodeTaf, N''), ISNULL(@SnCurrency, 0),
                ISNULL(@scc, N''), ISNULL(@cdcn, N''), ISNULL(@cdcd, 0), ISNULL(@exr, 0), ISNULL(@scln, N''), ISNULL(@sDescription, N''),
                ISNULL(@bAddDescription, 0), ISNULL(@bActiveOtherData, 0), ISNULL(@SnRefSalesContract, 0),
                CASE WHEN @TypeCall = 1 THEN N'' ELSE @TaxID END, @Now, @SnUser)
            SET @SnNew = SCOPE_IDENTITY()
        END
        SET @x = ISNULL(CAST(@XmlDetail AS nvarchar(max)), N'')
        IF @TypeCall IN (20, 23)
            INSERT INTO dbo.FactorDetail (SnFactor, SnEntity, Few, UnitPrice, TotalPrice, FractPrice, TaxPercent, Tax, LegalInc, LegalDec,
                NetPrice, sscv, nw, odr, odam, olr, olam, AmountPaid, sDescription)
            SELECT @SnNew, SnEntity, Few, UnitPrice, TotalPrice, FractPrice, TaxPercent, Tax, LegalInc, LegalDec,
                NetPrice, sscv, nw, odr, odam, olr, olam, AmountPaid, sDescription
            FROM dbo.FactorDetail WHERE SnFactor = @Sn AND CHARINDEX(N'<Sn>' + CAST(Sn AS nvarchar(12)) + N'</Sn>', @x) = 0 ORDER BY Sn
        SET @p = CHARINDEX(N'<tFactor>', @x)
        WHILE @p > 0
        BEGIN
            SET @e = CHARINDEX(N'</tFactor>', @x, @p)
            IF @e = 0
            BEGIN
                SET @e = LEN(@x)
            END
            SET @r = SUBSTRING(@x, @p + 9, @e - @p - 9)
            SET @SnD = CAST(dbo.fnXmlNum(@r, N'Sn') AS int)
            SET @StD = CAST(dbo.fnXmlNum(@r, N'iStatus') AS tinyint)
            SET @SnEntity = CAST(dbo.fnXmlNum(@r, N'SnEntity') AS int)
            SET @Few = CAST(dbo.fnXmlNum(@r, N'Few') AS float)
            SET @UnitPrice = CAST(dbo.fnXmlNum(@r, N'UnitPrice') AS float)
            SET @TotalPrice = FLOOR(dbo.fnXmlNum(@r, N'TotalPrice'))
            SET @FractPrice = FLOOR(dbo.fnXmlNum(@r, N'FractPrice'))
            SET @LegalInc = FLOOR(dbo.fnXmlNum(@r, N'LegalInc'))
            SET @LegalDec = FLOOR(dbo.fnXmlNum(@r, N'LegalDec'))
            SET @sscv = CAST(dbo.fnXmlNum(@r, N'sscv') AS float)
            SET @nw = CAST(dbo.fnXmlNum(@r, N'nw') AS float)
            SET @odr = CAST(dbo.fnXmlNum(@r, N'odr') AS float)
            SET @odam = FLOOR(dbo.fnXmlNum(@r, N'odam'))
            SET @olr = CAST(dbo.fnXmlNum(@r, N'olr') AS float)
            SET @olam = FLOOR(dbo.fnXmlNum(@r, N'olam'))
            SET @AmountPaid = FLOOR(dbo.fnXmlNum(@r, N'AmountPaid'))
            SET @sDesc = dbo.fnXmlText(@r, N'sDescription')
            SET @TaxPercent = NULL
            SELECT @TaxPercent = TaxRate FROM dbo.Entitys WHERE Sn = @SnEntity AND IDCompany = @IDCompany
            IF @StD = 3
            BEGIN
                IF @SnNew = @Sn
                    DELETE FROM dbo.FactorDetail WHERE Sn = @SnD AND SnFactor = @Sn
            END
            ELSE IF @TaxPercent IS NULL
                SET @nBad = @nBad + 1
            ELSE
            BEGIN
                SET @Tax = FLOOR((@TotalPrice - @FractPrice) * @TaxPercent / 100)
                IF @StD = 2 AND @SnNew = @Sn
                    UPDATE dbo.FactorDetail SET SnEntity = @SnEntity, Few = @Few, UnitPrice = @UnitPrice, TotalPrice = @TotalPrice,
                        FractPrice = @FractPrice, TaxPercent = @TaxPercent, Tax = @Tax, LegalInc = @LegalInc, LegalDec = @LegalDec,
                        NetPrice = @TotalPrice - @LegalDec - @FractPrice + @Tax + @LegalInc + @odam + @olam, sscv = @sscv, nw = @nw,
                        odr = @odr, odam = @odam, olr = @olr, olam = @olam, AmountPaid = @AmountPaid, sDescription = @sDesc
                    WHERE Sn = @SnD AND SnFactor = @Sn
                ELSE IF @StD IN (1, 2)
                    INSERT INTO dbo.FactorDetail (SnFactor, SnEntity, Few, UnitPrice, TotalPrice, FractPrice, TaxPercent, Tax, LegalInc, LegalDec,
                        NetPrice, sscv, nw, odr, odam, olr, olam, AmountPaid, sDescription)
                    VALUES (@SnNew, @SnEntity, @Few, @UnitPrice, @TotalPrice, @FractPrice, @TaxPercent, @Tax, @LegalInc, @LegalDec,
                        @TotalPrice - @LegalDec - @FractPrice + @Tax + @LegalInc + @odam + @olam, @sscv, @nw, @odr, @odam, @olr, @olam,
                        @AmountPaid, @sDesc)
            END
            SET @p = CHARINDEX(N'<tFactor>', @x, @e)
        END
    END
    ELSE
    BEGIN
        SET @ErrorNumber = 111
        SET @ErrorMessage = N'نوع عملیات ناشناخته است'
        RETURN 0
    END
    SELECT @TotalPrice = SUM(TotalPrice), @FractPrice = SUM(FractPrice), @Tax = SUM(Tax), @LegalInc = SUM(LegalInc),
        @LegalDec = SUM(LegalDec), @odam = SUM(odam), @olam = SUM(olam), @AmountPaid = SUM(AmountPaid), @sscv = SUM(sscv), @nw = SUM(nw)
    FROM dbo.FactorDetail WHERE SnFactor = @SnNew
    UPDATE dbo.Factor SET TotalPrice = ISNULL(@TotalPrice, 0), FractPrice = ISNULL(@FractPrice, 0), Tax = ISNULL(@Tax, 0),
        LegalInc = ISNULL(@LegalInc, 0), LegalDec = ISNULL(@LegalDec, 0), odam = ISNULL(@odam, 0), olam = ISNULL(@olam, 0),
        NetPrice = ISNULL(@TotalPrice, 0) - ISNULL(@LegalDec, 0) - ISNULL(@FractPrice, 0) + ISNULL(@Tax, 0) + ISNULL(@LegalInc, 0)
            + ISNULL(@odam, 0) + ISNULL(@olam, 0),
        sscv = ISNULL(@sscv, 0), nw = ISNULL(@nw, 0), iDateLastOp = @Now
    WHERE Sn = @SnNew
    UPDATE dbo.Factor SET CashPayment = CASE iTypePay WHEN 1 THEN NetPrice WHEN 3 THEN ISNULL(@AmountPaid, 0) ELSE 0 END WHERE Sn = @SnNew
    IF @nBad > 0
    BEGIN
        SET @ErrorNumber = -1
        SET @ErrorMessage = CAST(@nBad AS nvarchar(10)) + N' ردیف با کالای نامعتبر ذخیره نشد'
    END
    SELECT Sn, sNumber, iDate, iStatus, iTypeFactor, iBitTaxSystem, iNumber, TotalPrice, FractPrice, Tax, LegalInc, LegalDec, NetPrice,
        CashPayment, iDateLastOp
    FROM dbo.Factor WHERE Sn = @SnNew
    RETURN @SnNew
END
GO

/* The invoice's lines; @Header gets its header as JSON (the members of cFactorHeaderModel and,
   for printing (@iType 254), of cjFactorHeaderPrint). */
CREATE PROCEDURE dbo.FactorGetData
    @Sn int, @iType tinyint, @Header nvarchar(max) OUTPUT,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @Header = N''
    SELECT @Header = N'{"Sn":' + CAST(f.Sn AS nvarchar(12))
        + N',"iTypeFactor":' + CAST(f.iTypeFactor AS nvarchar(3)) + N',"iPattern":' + CAST(f.iPattern AS nvarchar(3))
        + N',"inty":' + CAST(f.inty AS nvarchar(3)) + N',"iTypePay":' + CAST(f.iTypePay AS nvarchar(3))
        + N',"SnRef":' + CAST(f.SnRef AS nvarchar(12)) + N',"iStatus":' + CAST(f.iStatus AS nvarchar(3))
        + N',"sNumber":' + dbo.fnJson(f.sNumber) + N',"iBitTaxSystem":' + CAST(f.iBitTaxSystem AS nvarchar(3))
        + N',"SnCust":' + CAST(f.SnCustomer AS nvarchar(12)) + N',"iDateOrder":' + CAST(f.iDateOrder AS nvarchar(8))
        + N',"sNumberOrder":' + dbo.fnJson(f.sNumberOrder) + N',"sNumberTransfer":' + dbo.fnJson(f.sNumberTransfer)
        + N',"sNumberInternal":' + dbo.fnJson(f.sNumberInternal) + N',"sCodeTaf":' + dbo.fnJson(f.sCodeTaf)
        + N',"iDateLastOp":' + CAST(f.iDateLastOp AS nvarchar(14)) + N',"TaxID":' + dbo.fnJson(f.TaxID)
        + N',"Irtaxid":' + dbo.fnJson(f.irtaxid) + N',"sDescription":' + dbo.fnJson(f.sDescription)
        + N',"bAddDescription":' + CASE WHEN f.bAddDescription = 1 THEN N'true' ELSE N'false' END
        + N',"iNumber":' + CAST(f.iNumber AS nvarchar(12)) + N',"iDate":' + CAST(f.iDate AS nvarchar(8))
        + N',"scc":' + dbo.fnJson(f.scc) + N',"cdcn":' + dbo.fnJson(f.cdcn) + N',"cdcd":' + CAST(f.cdcd AS nvarchar(8))
        + N',"SnCurrency":' + CAST(f.SnCurrency AS nvarchar(6)) + N',"exr":' + CAST(f.exr AS nvarchar(30))
        + N',"scln":' + dbo.fnJson(f.scln) + N',"SnRefSalesContract":' + CAST(f.SnRefSalesContract AS nvarchar(12))
        + N',"CashPayment":' + CAST(f.CashPayment AS nvarchar(30))
        + N',"setm":' + dbo.fnJson(ISNULL(t.sTitle, N''))
        + N',"NameCustomer":' + dbo.fnJson(ISNULL(c.sName + N' ' + c.sFamily, N''))
        + N',"NationalCode":' + dbo.fnJson(ISNULL(c.NationalCode, N'')) + N',"EconomicCode":' + dbo.fnJson(ISNULL(c.EconomicCode, N''))
        + N',"Tel":' + dbo.fnJson(ISNULL(c.Tel, N'')) + N',"sAddress":' + dbo.fnJson(ISNULL(c.sAddress, N''))
        + N',"PostalCode":' + dbo.fnJson(ISNULL(c.PostalCode, N'')) + N'}'
    FROM dbo.Factor f
        LEFT JOIN dbo.Customer c ON c.Sn = f.SnCustomer
        LEFT JOIN dbo.TitleValues t ON t.iType = 3 AND t.iValue = f.iTypePay
    WHERE f.Sn = @Sn AND f.IDCompany = @IDCompany
    SELECT d.Sn, d.SnEntity, e.sCode, e.sName, ISNULL(u.sName, N'') AS sNameUnit, e.sCodeGlobal, e.sNameGlobal, d.TaxPercent,
        d.Few, d.Few AS FewBase, d.UnitPrice, d.TotalPrice, d.FractPrice, d.Tax, d.LegalInc, d.LegalDec, d.NetPrice, d.sscv, d.nw,
        d.odr, d.odam, d.olr, d.olam, d.AmountPaid, d.sDescription, CAST(0 AS tinyint) AS iStatus
    FROM dbo.FactorDetail d
        LEFT JOIN dbo.Entitys e ON e.Sn = d.SnEntity
        LEFT JOIN dbo.EntityUnits u ON u.Sn = e.SnUnit
    WHERE d.SnFactor = @Sn AND @Header <> N''
    ORDER BY d.Sn
END
GO

/* A bill of lading (pattern 8): @Data its header as JSON (cBillOfLadingModel), rows its lines. */
CREATE PROCEDURE dbo.FactorBillOfLadingGetData
    @Sn int, @Data nvarchar(max) OUTPUT,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @Data = N''
    SELECT @Data = N'{"SnCust":' + CAST(f.SnCustomer AS nvarchar(12)) + N',"Serial":' + dbo.fnJson(f.Serial)
        + N',"sNumber":' + dbo.fnJson(f.sNumber) + N',"iDateBillOfLading":' + CAST(f.iDateBillOfLading AS nvarchar(8))
        + N',"iDate":' + CAST(f.iDate AS nvarchar(8)) + N',"TaxID":' + dbo.fnJson(f.TaxID)
        + N',"iNumber":' + CAST(f.iNumber AS nvarchar(12)) + N',"iBitTaxSystem":' + CAST(f.iBitTaxSystem AS nvarchar(3))
        + N',"NationalCode":' + dbo.fnJson(ISNULL(c.NationalCode, N'')) + N',"NationlIDDriver":' + dbo.fnJson(f.NationlIDDriver)
        + N',"NationlIDSender":' + dbo.fnJson(f.NationlIDSender) + N',"NationlIDReceiver":' + dbo.fnJson(f.NationlIDReceiver)
        + N',"cno":' + dbo.fnJson(f.cno) + N',"tonw":' + CAST(f.tonw AS nvarchar(12))
        + N',"SnGoodTransfer":' + CAST(f.SnGoodTransfer AS nvarchar(12)) + N',"sgt":' + dbo.fnJson(ISNULL(g.sNameGlobal, N''))
        + N',"sNameGood":' + dbo.fnJson(ISNULL(g.sName, N'')) + N',"RefOCity":' + CAST(f.RefOCity AS nvarchar(12))
        + N',"RefDCity":' + CAST(f.RefDCity AS nvarchar(12)) + N',"OCity":' + dbo.fnJson(ISNULL(o.sName, N''))
        + N',"DCity":' + dbo.fnJson(ISNULL(dc.sName, N'')) + N'}'
    FROM dbo.Factor f
        LEFT JOIN dbo.Customer c ON c.Sn = f.SnCustomer
        LEFT JOIN dbo.Goods g ON g.Sn = f.SnGoodTransfer
        LEFT JOIN dbo.Citys o ON o.Sn = f.RefOCity
        LEFT JOIN dbo.Citys dc ON dc.Sn = f.RefDCity
    WHERE f.Sn = @Sn AND f.IDCompany = @IDCompany
    SELECT d.Sn, d.SnEntity, e.sCode, e.sName, e.sCodeGlobal, e.sNameGlobal, d.Few, d.UnitPrice, d.TotalPrice, d.NetPrice, d.nw,
        d.sDescription, CAST(0 AS tinyint) AS iStatus
    FROM dbo.FactorDetail d LEFT JOIN dbo.Entitys e ON e.Sn = d.SnEntity
    WHERE d.SnFactor = @Sn AND @Data <> N''
    ORDER BY d.Sn
END
GO

/* The invoice list (dsFactor.dt). @TypeCall is fmFactor's mode: 0 all, 1 to send (confirmed, not
   registered), 2 to validate (first entry), 3/4/5 registered ones (cancellation, corrective, return).
   @iStatus 0 all, 1 first entry, 2 confirmed, 3 cancelled; @iStatusInSystem 0 all, 1 not sent,
   2 sent without inquiry, 3 refused, 4 registered, 5 without number; @iTypeFactor 0 all, 5 the changes (all but main). */
CREATE PROCEDURE dbo.FactorHeaderTbl
    @TypeCall tinyint, @sNumberMin nvarchar(30), @sNumberMax nvarchar(30), @iDateMin int, @iDateMax int, @iStatus tinyint,
    @iStatusInSystem tinyint, @iTypeFactor tinyint,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @sNumberMin = ISNULL(@sNumberMin, N'')
    SET @sNumberMax = ISNULL(@sNumberMax, N'')
    SELECT f.Sn, f.iDate, f.iDateMain, f.SnCustomer, ISNULL(c.sName + N' ' + c.sFamily, N'') AS sName, f.iTypeFactor, f.iStatus,
        CAST(N'' AS nvarchar(100)) AS sType, f.ReferenceNumber, f.sStatusInInquiry, f.iDateLastInquiry, f.TotalPrice, f.FractPrice,
        f.Tax, f.LegalInc, f.LegalDec, f.NetPrice, f.CashPayment, f.TaxID, f.SnUser, f.iDateLastOp, f.iDateInsert, f.iDateSend,
        CAST(N'' AS nvarchar(50)) AS sStatus, f.iBitTaxSystem, f.sNumber, f.iNumber, CAST(0 AS int) AS iRowNumber,
        ISNULL(c.NationalCode, N'') AS NationalCode, ISNULL(c.PostalCode, N'') AS PostalCode, ISNULL(c.sCode, N'') AS sCodeCustomer,
        ISNULL(c.sCodeBranch, N'') AS sCodeBranch, CAST(N'' AS nvarchar(10)) AS sNameinty, f.inty, f.iPattern,
        CAST(N'' AS nvarchar(100)) AS sNamePattern, f.scc, f.cdcn, f.cdcd, f.exr, ISNULL(cu.LatinAbbreviation, N'') AS cut, f.sscv,
        f.odam, f.olam, f.nw, f.irtaxid, f.UniqeID, ISNULL(c.EconomicCode, N'') AS eCode, f.IDCompany,
        ISNULL(t.sTitle, N'') AS sTypePay, ISNULL(o.sName, N'') AS OCity, ISNULL(dc.sName, N'') AS DCity, f.NationlIDReceiver,
        f.NationlIDSender, f.NationlIDDriver, f.tonw, f.cno, f.Serial
    FROM dbo.Factor f
        LEFT JOIN dbo.Customer c ON c.Sn = f.SnCustomer
        LEFT JOIN dbo.Currency cu ON cu.Sn = f.SnCurrency
        LEFT JOIN dbo.TitleValues t ON t.iType = 3 AND t.iValue = f.iTypePay
        LEFT JOIN dbo.Citys o ON o.Sn = f.RefOCity
        LEFT JOIN dbo.Citys dc ON dc.Sn = f.RefDCity
    WHERE f.IDCompany = @IDCompany AND f.bArchive = 0
      AND f.iDate BETWEEN ISNULL(@iDateMin, 0) AND ISNULL(@iDateMax, 99999999)
      AND (@sNumberMin = N'' OR LEN(f.sNumber) > LEN(@sNumberMin) OR (LEN(f.sNumber) = LEN(@sNumberMin) AND f.sNumber >= @sNumberMin))
      AND (@sNumberMax = N'' OR LEN(f.sNumber) < LEN(@sNumberMax) OR (LEN(f.sNumber) = LEN(@sNumberMax) AND f.sNumber <= @sNumberMax))
      AND (ISNULL(@TypeCall, 0) = 0 OR (@TypeCall = 1 AND f.iStatus = 1 AND (f.iBitTaxSystem & 8) = 0)
           OR (@TypeCall = 2 AND f.iStatus = 5) OR (@TypeCall IN (3, 4, 5) AND f.iStatus = 1 AND (f.iBitTaxSystem & 8) = 8))
      AND (ISNULL(@iStatus, 0) = 0 OR (@iStatus = 1 AND f.iStatus = 5) OR (@iStatus = 2 AND f.iStatus = 1)
           OR (@iStatus = 3 AND f.iStatus NOT IN (1, 5)))
      AND (ISNULL(@iStatusInSystem, 0) = 0 OR (@iStatusInSystem = 1 AND (f.iBitTaxSystem & 14) = 0)
           OR (@iStatusInSystem = 2 AND (f.iBitTaxSystem & 2) = 2) OR (@iStatusInSystem = 3 AND (f.iBitTaxSystem & 4) = 4)
           OR (@iStatusInSystem = 4 AND (f.iBitTaxSystem & 8) = 8) OR (@iStatusInSystem = 5 AND f.iNumber = 0))
      AND (ISNULL(@iTypeFactor, 0) = 0 OR f.iTypeFactor = @iTypeFactor OR (@iTypeFactor = 5 AND f.iTypeFactor <> 1))
    ORDER BY f.iDate, f.sNumber
END
GO

/* Archive (@TypeCall 0 not archived, 1 archived). */
CREATE PROCEDURE dbo.FactorArchiveTbl
    @TypeCall tinyint, @sNumberMin nvarchar(30), @sNumberMax nvarchar(30), @iDateMin int, @iDateMax int,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @sNumberMin = ISNULL(@sNumberMin, N'')
    SET @sNumberMax = ISNULL(@sNumberMax, N'')
    SELECT f.Sn, f.iDate, f.SnCustomer, ISNULL(c.sName + N' ' + c.sFamily, N'') AS sName, f.iTypeFactor, f.iStatus,
        CAST(N'' AS nvarchar(100)) AS sType, f.sStatusInInquiry, f.iDateLastInquiry, f.TotalPrice, f.FractPrice, f.Tax, f.LegalInc,
        f.LegalDec, f.NetPrice, f.TaxID, f.iDateLastOp, f.iDateSend, CAST(N'' AS nvarchar(50)) AS sStatus, f.iBitTaxSystem, f.sNumber,
        f.iNumber, CAST(0 AS int) AS iRowNumber, ISNULL(c.NationalCode, N'') AS NationalCode, ISNULL(c.PostalCode, N'') AS PostalCode,
        ISNULL(c.sCode, N'') AS sCodeCustomer, CAST(N'' AS nvarchar(10)) AS sNameinty, f.inty, f.iPattern,
        CAST(N'' AS nvarchar(100)) AS sNamePattern, ISNULL(c.EconomicCode, N'') AS eCode
    FROM dbo.Factor f LEFT JOIN dbo.Customer c ON c.Sn = f.SnCustomer
    WHERE f.IDCompany = @IDCompany AND f.bArchive = CASE WHEN ISNULL(@TypeCall, 0) = 1 THEN 1 ELSE 0 END
      AND f.iDate BETWEEN ISNULL(@iDateMin, 0) AND ISNULL(@iDateMax, 99999999)
      AND (@sNumberMin = N'' OR LEN(f.sNumber) > LEN(@sNumberMin) OR (LEN(f.sNumber) = LEN(@sNumberMin) AND f.sNumber >= @sNumberMin))
      AND (@sNumberMax = N'' OR LEN(f.sNumber) < LEN(@sNumberMax) OR (LEN(f.sNumber) = LEN(@sNumberMax) AND f.sNumber <= @sNumberMax))
    ORDER BY f.iDate, f.sNumber
END
GO

/* The tax system's answer for invoice @Sn, logged in eFactorSending. TypeCall 22 a send
   (@TaxId the tax ID, @UID, @ReferenceNumber; @ErrorCode/@ErrorDetail when refused at once);
   2 an inquiry (@ReferenceNumber, @Status its text, @ErrorCode 'True' when no error came; registered when @Status is SUCCESS too). */
CREATE PROCEDURE dbo.eFactorUpdate
    @TypeCall tinyint, @Sn int, @TaxId nvarchar(50), @UID nvarchar(50), @ReferenceNumber nvarchar(50), @Status nvarchar(1000),
    @ErrorCode nvarchar(100), @ErrorDetail nvarchar(max),
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @n int
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT @n = COUNT(*) FROM dbo.Factor WHERE Sn = @Sn AND IDCompany = @IDCompany
    IF @n = 0 OR @TypeCall NOT IN (2, 22)
    BEGIN
        SET @ErrorNumber = 120
        SET @ErrorMessage = N'فاکتور پیدا نشد'
        RETURN 0
    END
    INSERT INTO dbo.eFactorSending (SnFactor, iTypeCall, iDate, iDateOp, SnUser, TaxID, UID, ReferenceNumber, Status, ErrorCode, ErrorDetail)
    VALUES (@Sn, @TypeCall, CAST(@iDateRunQuery / 1000000 AS int), @iDateRunQuery, @SnUser, ISNULL(@TaxId, N''), ISNULL(@UID, N''),
        ISNULL(@ReferenceNumber, N''), ISNULL(@Status, N''), ISNULL(@ErrorCode, N''), ISNULL(@ErrorDetail, N''))
    IF @TypeCall = 22 AND ISNULL(@ErrorCode, N'') = N'' AND ISNULL(@ReferenceNumber, N'') <> N''
        UPDATE dbo.Factor SET TaxID = ISNULL(@TaxId, N''), UniqeID = ISNULL(@UID, N''), ReferenceNumber = @ReferenceNumber,
            iBitTaxSystem = (iBitTaxSystem & 241) | 2, iDateSend = @iDateRunQuery, sStatusInInquiry = N'', iDateLastOp = @iDateRunQuery
        WHERE Sn = @Sn
    ELSE IF @TypeCall = 22
        UPDATE dbo.Factor SET iBitTaxSystem = (iBitTaxSystem & 241) | 4, iDateSend = @iDateRunQuery,
            sStatusInInquiry = ISNULL(@ErrorCode, N'') + N' ' + ISNULL(@ErrorDetail, N''), iDateLastOp = @iDateRunQuery
        WHERE Sn = @Sn
    ELSE IF ISNULL(@ErrorCode, N'') = N'True' AND ISNULL(@Status, N'') = N'SUCCESS'
        UPDATE dbo.Factor SET iBitTaxSystem = (iBitTaxSystem & 241) | 8, sStatusInInquiry = ISNULL(@Status, N''),
            iDateLastInquiry = @iDateRunQuery, iDateLastOp = @iDateRunQuery
        WHERE Sn = @Sn
    ELSE IF CHARINDEX(N'PENDING', ISNULL(@Status, N'')) > 0 OR CHARINDEX(N'IN_PROGRESS', ISNULL(@Status, N'')) > 0
        UPDATE dbo.Factor SET sStatusInInquiry = @Status, iDateLastInquiry = @iDateRunQuery WHERE Sn = @Sn
    ELSE
        UPDATE dbo.Factor SET iBitTaxSystem = (iBitTaxSystem & 241) | 4, sStatusInInquiry = ISNULL(@Status, N''),
            iDateLastInquiry = @iDateRunQuery, iDateLastOp = @iDateRunQuery
        WHERE Sn = @Sn
    SELECT Sn, sNumber, TaxID, UniqeID, ReferenceNumber, sStatusInInquiry, iBitTaxSystem, iDateSend, iDateLastInquiry, iDateLastOp
    FROM dbo.Factor WHERE Sn = @Sn
    RETURN @Sn
END
GO

/* Checks invoice @Sn before sending; the faults come back as rows (SnFactor, iRow, sNumber,
   sField, sMessage). Without faults it is marked checked, and with @bConfirm 1 a first entry
   is confirmed. */
CREATE PROCEDURE dbo.FactorControl
    @Sn int, @bConfirm tinyint,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @n int
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @SnLogin = ISNULL(@SnLogin, 0)
    DELETE FROM dbo.ErrorRows WHERE SnLogin = @SnLogin
    SELECT @n = COUNT(*) FROM dbo.FactorDetail WHERE SnFactor = @Sn
    IF @n = 0
        INSERT INTO dbo.ErrorRows (SnLogin, iRow, sField, sMessage) VALUES (@SnLogin, 0, N'Detail', N'فاکتور ردیف ندارد')
    INSERT INTO dbo.ErrorRows (SnLogin, iRow, sField, sMessage)
    SELECT @SnLogin, 0, N'SnCustomer', N'خریدار فاکتور مشخص نیست'
    FROM dbo.Factor f WHERE f.Sn = @Sn AND f.inty <> 2 AND f.SnCustomer NOT IN (SELECT c.Sn FROM dbo.Customer c)
    INSERT INTO dbo.ErrorRows (SnLogin, iRow, sField, sMessage)
    SELECT @SnLogin, 0, N'NationalCode', N'شناسه ملی یا کد اقتصادی خریدار وارد نشده'
    FROM dbo.Factor f JOIN dbo.Customer c ON c.Sn = f.SnCustomer
    WHERE f.Sn = @Sn AND f.inty = 1 AND c.NationalCode = N'' AND c.EconomicCode = N''
    INSERT INTO dbo.ErrorRows (SnLogin, iRow, sField, sMessage)
    SELECT @SnLogin, d.Sn, N'sCodeGlobal', N'شناسه کالا سیزده رقم نیست: ' + e.sName
    FROM dbo.FactorDetail d JOIN dbo.Entitys e ON e.Sn = d.SnEntity WHERE d.SnFactor = @Sn AND LEN(e.sCodeGlobal) <> 13
    INSERT INTO dbo.ErrorRows (SnLogin, iRow, sField, sMessage)
    SELECT @SnLogin, d.Sn, N'NetPrice', N'مقدار یا مبلغ ردیف نادرست است'
    FROM dbo.FactorDetail d WHERE d.SnFactor = @Sn AND (d.Few <= 0 OR d.NetPrice < 0)
    INSERT INTO dbo.ErrorRows (SnLogin, iRow, sField, sMessage)
    SELECT @SnLogin, 0, N'IDTax', N'شناسه یکتای حافظه مالیاتی شرکت وارد نشده'
    FROM dbo.Company co WHERE co.Sn = @IDCompany AND LEN(co.IDTax) <> 6
    SET @n = (SELECT COUNT(*) FROM dbo.ErrorRows WHERE SnLogin = @SnLogin)
    IF @n = 0
        UPDATE dbo.Factor SET iBitTaxSystem = iBitTaxSystem | 1,
            iDateLastOp = CASE WHEN @bConfirm = 1 AND iStatus = 5 THEN @iDateRunQuery ELSE iDateLastOp END,
            iStatus = CASE WHEN @bConfirm = 1 AND iStatus = 5 THEN 1 ELSE iStatus END
        WHERE Sn = @Sn
    SELECT CAST(@Sn AS int) AS SnFactor, r.iRow, ISNULL(f.sNumber, N'') AS sNumber, r.sField, r.sMessage
    FROM dbo.ErrorRows r LEFT JOIN dbo.Factor f ON f.Sn = @Sn
    WHERE r.SnLogin = @SnLogin ORDER BY r.iRow
    DELETE FROM dbo.ErrorRows WHERE SnLogin = @SnLogin
END
GO

/* The invoice as the tax system takes it (header, lines, payments, goods of a bill of lading).
   TypeCall 0: for sending, only when it is confirmed, not sent and @iDateLastOp still matches;
   1: to show. */
CREATE PROCEDURE dbo.eFactorHeaderJason
    @TypeCall tinyint, @Sn int, @iDateLastOp bigint,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT f.Sn, f.sNumber, f.iDate,
        dbo.fnHex(dbo.fnJalaliDays(f.iDate), 5) AS HexDay,
        dbo.fnHex(CASE WHEN f.iNumber > 0 THEN f.iNumber ELSE f.Sn END, 10) AS HexsNumber,
        dbo.fnTaxDigits(co.IDTax) + dbo.fnPad(CAST(dbo.fnJalaliDays(f.iDate) AS nvarchar(10)), 6)
            + dbo.fnPad(CAST(CASE WHEN f.iNumber > 0 THEN f.iNumber ELSE f.Sn END AS nvarchar(12)), 12) AS StringForCharControl,
        CAST(dbo.fnJalaliDays(f.iDate) AS bigint) * 86400000 AS Indatim,
        CAST(dbo.fnJalaliDays(f.iDate) AS bigint) * 86400000 AS Indati2m,
        CAST(f.inty AS int) AS inty, f.sNumber AS inno, f.irtaxid, CAST(p.iPattern AS int) AS inp, CAST(f.iTypeFactor AS int) AS ins,
        co.EconomicCode AS tins, CAST(ISNULL(c.SnRefType, 1) AS int) AS tob, ISNULL(c.NationalCode, N'') AS bid,
        ISNULL(c.EconomicCode, N'') AS tinb, CAST(N'' AS nvarchar(10)) AS sbc, ISNULL(c.PostalCode, N'') AS bpc,
        ISNULL(c.sCodeBranch, N'') AS bbc, CAST(NULL AS int) AS ft, CAST(N'' AS nvarchar(20)) AS bpn, f.scln, f.scc, f.cdcn,
        CAST(CASE WHEN f.cdcd = 0 THEN NULL ELSE f.cdcd END AS int) AS cdcd, f.sNumberTransfer AS crn, CAST(N'' AS nvarchar(20)) AS billid,
        f.TotalPrice AS tprdis, f.FractPrice AS tdis, CAST(f.TotalPrice - f.FractPrice AS decimal(18, 0)) AS tadis, f.Tax AS tvam,
        CAST(f.odam + f.olam AS decimal(18, 0)) AS todam, f.NetPrice AS tbill,
        CAST(CASE WHEN f.tonw <> 0 THEN f.tonw WHEN f.nw = 0 THEN NULL ELSE f.nw END AS float) AS tonw, CAST(NULL AS decimal(18, 0)) AS torv,
        CAST(NULL AS decimal(18, 0)) AS tocv, CAST(f.iTypePay AS int) AS setm, f.CashPayment AS cap,
        CAST(f.NetPrice - f.CashPayment AS decimal(18, 0)) AS insp, CAST(NULL AS decimal(18, 0)) AS tvop,
        CAST(NULL AS decimal(18, 0)) AS tax17, CAST(N'' AS nvarchar(20)) AS tinc, CAST(N'' AS nvarchar(20)) AS lno,
        CAST(N'' AS nvarchar(20)) AS lrno, CAST(N'' AS nvarchar(20)) AS ocu, ISNULL(o.sCodeBillOfLading, N'') AS oci,
        CAST(N'' AS nvarchar(20)) AS dco, ISNULL(dc.sCodeBillOfLading, N'') AS dci, f.NationlIDSender AS tid,
        f.NationlIDReceiver AS rid, CAST(NULL AS tinyint) AS lt, f.cno, f.NationlIDDriver AS did, CAST(N'' AS nvarchar(20)) AS asn,
        CAST(NULL AS int) AS asd, CAST(N'' AS nvarchar(20)) AS Insr, CAST(N'' AS nvarchar(20)) AS An
    FROM dbo.Factor f
        JOIN dbo.Company co ON co.Sn = f.IDCompany
        LEFT JOIN dbo.Patterns p ON p.Sn = f.iPattern
        LEFT JOIN dbo.Customer c ON c.Sn = f.SnCustomer
        LEFT JOIN dbo.Citys o ON o.Sn = f.RefOCity
        LEFT JOIN dbo.Citys dc ON dc.Sn = f.RefDCity
    WHERE f.Sn = @Sn AND f.IDCompany = @IDCompany
      AND (@TypeCall = 1 OR (f.iStatus = 1 AND (f.iBitTaxSystem & 10) = 0 AND f.iDateLastOp = ISNULL(@iDateLastOp, 0)))
END
GO

CREATE PROCEDURE dbo.eFactorDetailJason
    @Sn int,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT d.Sn, e.sCodeGlobal AS sstid, e.sNameGlobal AS sstt, d.Few AS Am, CAST(ISNULL(u.iCode, 0) AS nvarchar(10)) AS mu, d.nw,
        d.UnitPrice AS fee, CAST(NULL AS decimal(18, 0)) AS cfee, ISNULL(cu.LatinAbbreviation, N'') AS cut,
        CAST(CASE WHEN f.exr = 0 THEN NULL ELSE f.exr END AS decimal(18, 4)) AS exr, CAST(NULL AS decimal(18, 0)) AS ssrv,
        d.sscv, e.odt, d.odr, d.odam, e.olt AS Olt, d.olr, d.olam, CAST(NULL AS decimal(18, 0)) AS Consfee,
        CAST(NULL AS decimal(18, 0)) AS Spro, CAST(NULL AS decimal(18, 0)) AS bros, CAST(NULL AS decimal(18, 0)) AS tcpbs,
        CAST(NULL AS decimal(18, 0)) AS cop, CAST(NULL AS decimal(18, 0)) AS vop, CAST(N'' AS nvarchar(20)) AS bsrn,
        d.NetPrice AS tsstam, d.TaxPercent AS vra, d.Tax AS vam, d.TotalPrice AS prdis, d.FractPrice AS dis,
        CAST(d.TotalPrice - d.FractPrice AS decimal(18, 0)) AS adis, CAST(NULL AS decimal(18, 0)) AS cui,
        CAST(NULL AS decimal(18, 0)) AS cpr, CAST(NULL AS bigint) AS sovat, e.sName AS sNameEntity
    FROM dbo.FactorDetail d
        JOIN dbo.Factor f ON f.Sn = d.SnFactor
        LEFT JOIN dbo.Entitys e ON e.Sn = d.SnEntity
        LEFT JOIN dbo.EntityUnits u ON u.Sn = e.SnUnit
        LEFT JOIN dbo.Currency cu ON cu.Sn = f.SnCurrency
    WHERE d.SnFactor = @Sn AND f.IDCompany = @IDCompany
    ORDER BY d.Sn
END
GO

CREATE PROCEDURE dbo.eFactorPaymentsJason
    @Sn int,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT f.Sn, CAST(1 AS int) AS pmt, f.CashPayment AS pv, CAST(dbo.fnJalaliDays(f.iDate) AS bigint) * 86400000 AS pdt,
        CAST(N'' AS nvarchar(20)) AS iinn, CAST(N'' AS nvarchar(20)) AS acn, CAST(N'' AS nvarchar(20)) AS trmn,
        CAST(N'' AS nvarchar(20)) AS trn, CAST(N'' AS nvarchar(20)) AS pcn, CAST(N'' AS nvarchar(20)) AS pid
    FROM dbo.Factor f
    WHERE f.Sn = @Sn AND f.IDCompany = @IDCompany AND f.CashPayment > 0
END
GO

CREATE PROCEDURE dbo.eFactorGoodsJason
    @Sn int,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT g.sCodeGlobal, g.sNameGlobal AS Sgt
    FROM dbo.Factor f JOIN dbo.Goods g ON g.Sn = f.SnGoodTransfer
    WHERE f.Sn = @Sn AND f.IDCompany = @IDCompany
END
GO

/* Sends and inquiries (@SnFactor 0: of every invoice), by the date they were made. */
CREATE PROCEDURE dbo.eFactorSendingTbl
    @SnFactor int, @iDateMin int, @iDateMax int,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT s.Sn, s.SnFactor, f.sNumber, f.iDate AS iDateFactor, s.iTypeCall, s.iDate, s.iDateOp, s.TaxID, s.UID, s.ReferenceNumber,
        s.Status, s.ErrorCode, s.ErrorDetail, ISNULL(u.sName, N'') AS sNameUser, f.iBitTaxSystem, f.iDateLastOp
    FROM dbo.eFactorSending s
        JOIN dbo.Factor f ON f.Sn = s.SnFactor
        LEFT JOIN dbo.Users u ON u.Sn = s.SnUser
    WHERE f.IDCompany = @IDCompany AND (ISNULL(@SnFactor, 0) = 0 OR s.SnFactor = @SnFactor)
      AND (ISNULL(@iDateMin, 0) = 0 OR s.iDate >= @iDateMin) AND (ISNULL(@iDateMax, 0) = 0 OR s.iDate <= @iDateMax)
    ORDER BY s.Sn DESC
END
GO

/* Invoices for group operations; filters as in FactorHeaderTbl, but @iStatusInSystem 2 is the rejected ones. */
CREATE PROCEDURE dbo.FactorOpGroupingTbl
    @sNumberMin nvarchar(30), @sNumberMax nvarchar(30), @iDateMin int, @iDateMax int, @iStatus tinyint, @iStatusInSystem tinyint,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @sNumberMin = ISNULL(@sNumberMin, N'')
    SET @sNumberMax = ISNULL(@sNumberMax, N'')
    SELECT f.Sn, f.iDate, f.SnCustomer, ISNULL(c.sName + N' ' + c.sFamily, N'') AS sName, f.iTypeFactor, f.iStatus,
        CAST(N'' AS nvarchar(100)) AS sType, f.TotalPrice, f.FractPrice, f.Tax, f.LegalInc, f.LegalDec, f.NetPrice, f.TaxID,
        f.iDateLastOp, CAST(N'' AS nvarchar(50)) AS sStatus, f.iBitTaxSystem, f.sNumber, f.iNumber, CAST(0 AS int) AS iRowNumber,
        ISNULL(c.NationalCode, N'') AS NationalCode, ISNULL(c.PostalCode, N'') AS PostalCode, ISNULL(c.sCode, N'') AS sCodeCustomer,
        CAST(N'' AS nvarchar(10)) AS sNameinty, f.inty, f.iPattern, CAST(N'' AS nvarchar(100)) AS sNamePattern, f.irtaxid,
        ISNULL(c.EconomicCode, N'') AS eCode
    FROM dbo.Factor f LEFT JOIN dbo.Customer c ON c.Sn = f.SnCustomer
    WHERE f.IDCompany = @IDCompany AND f.bArchive = 0
      AND f.iDate BETWEEN ISNULL(@iDateMin, 0) AND ISNULL(@iDateMax, 99999999)
      AND (@sNumberMin = N'' OR LEN(f.sNumber) > LEN(@sNumberMin) OR (LEN(f.sNumber) = LEN(@sNumberMin) AND f.sNumber >= @sNumberMin))
      AND (@sNumberMax = N'' OR LEN(f.sNumber) < LEN(@sNumberMax) OR (LEN(f.sNumber) = LEN(@sNumberMax) AND f.sNumber <= @sNumberMax))
      AND (ISNULL(@iStatus, 0) = 0 OR (@iStatus = 1 AND f.iStatus = 5) OR (@iStatus = 2 AND f.iStatus = 1)
           OR (@iStatus = 3 AND f.iStatus NOT IN (1, 5)))
      AND (ISNULL(@iStatusInSystem, 0) = 0 OR (@iStatusInSystem = 1 AND (f.iBitTaxSystem & 14) = 0)
           OR (@iStatusInSystem = 2 AND (f.iBitTaxSystem & 4) = 4) OR (@iStatusInSystem = 3 AND (f.iBitTaxSystem & 4) = 4)
           OR (@iStatusInSystem = 4 AND (f.iBitTaxSystem & 8) = 8) OR (@iStatusInSystem = 5 AND f.iNumber = 0))
    ORDER BY f.iDate, f.sNumber
END
GO

/* One invoice of a group operation: @iTypeOp 2 confirm (with @iTypeNumbering 2 it is numbered too),
   1 back to first entry, 5 date set to @iDate, 4 delete (the run line presets 2 and 5). */
CREATE PROCEDURE dbo.FactorOpGroupingUpdate
    @TypeCall tinyint, @Sn int, @iDateLastOp bigint, @iTypeNumbering tinyint, @iTypeOp tinyint, @iDate int,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @LastOp bigint, @St tinyint, @Bit tinyint
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT @LastOp = iDateLastOp, @St = iStatus, @Bit = iBitTaxSystem FROM dbo.Factor WHERE Sn = @Sn AND IDCompany = @IDCompany
    IF @LastOp IS NULL OR (ISNULL(@iDateLastOp, 0) <> 0 AND @iDateLastOp <> @LastOp)
    BEGIN
        SET @ErrorNumber = 101
        SET @ErrorMessage = N'عملیاتی بر روی فاکتور صورت گرفته. اطلاعات را مجدد فراخوانی کنید'
        RETURN 0
    END
    IF (@iTypeOp IN (2, 5, 4) AND @St <> 5) OR (@iTypeOp = 1 AND (@St <> 1 OR (@Bit & 10) <> 0))
        OR (@iTypeOp = 4 AND (@Bit & 10) <> 0) OR (@iTypeOp = 5 AND ISNULL(@iDate, 0) = 0) OR @iTypeOp NOT IN (1, 2, 4, 5)
    BEGIN
        SET @ErrorNumber = 104
        SET @ErrorMessage = N'وضعیت فاکتور اجازه این عملیات را نمی دهد'
        RETURN 0
    END
    IF @iTypeOp = 4
    BEGIN
        DELETE FROM dbo.FactorDetail WHERE SnFactor = @Sn
        DELETE FROM dbo.Factor WHERE Sn = @Sn
        RETURN @Sn
    END
    IF @iTypeOp = 2
    BEGIN
        UPDATE dbo.Factor SET iStatus = 1 WHERE Sn = @Sn
        IF @iTypeNumbering = 2
            UPDATE dbo.Factor SET iNumber = 1 + ISNULL((SELECT MAX(o.iNumber) FROM dbo.Factor o WHERE o.IDCompany = @IDCompany), 0)
            WHERE Sn = @Sn AND iNumber = 0
    END
    IF @iTypeOp = 1
        UPDATE dbo.Factor SET iStatus = 5 WHERE Sn = @Sn
    IF @iTypeOp = 5
        UPDATE dbo.Factor SET iDate = @iDate, iDateMain = @iDate WHERE Sn = @Sn
    UPDATE dbo.Factor SET iDateLastOp = @iDateRunQuery WHERE Sn = @Sn
    SELECT Sn, sNumber, iDate, iStatus, iNumber, iBitTaxSystem, iDateLastOp FROM dbo.Factor WHERE Sn = @Sn
    RETURN @Sn
END
GO

/* The largest main-invoice number (by length, then text). */
CREATE PROCEDURE dbo.FactorGetNumber
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @s nvarchar(30)
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @s = N''
    SELECT TOP 1 @s = sNumber FROM dbo.Factor WHERE IDCompany = @IDCompany AND iTypeFactor = 1 ORDER BY LEN(sNumber) DESC, sNumber DESC
    SELECT @s AS MaxNumber
END
GO

CREATE PROCEDURE dbo.FactorGetMaxData
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @s nvarchar(30), @d int
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @s = N''
    SELECT TOP 1 @s = sNumber FROM dbo.Factor WHERE IDCompany = @IDCompany AND iTypeFactor = 1 ORDER BY LEN(sNumber) DESC, sNumber DESC
    SELECT @d = MAX(iDate) FROM dbo.Factor WHERE IDCompany = @IDCompany
    SELECT @s AS iNumber, CAST(ISNULL(@d, 0) AS int) AS iDate
END
GO

CREATE PROCEDURE dbo.FactorGetMaxValueSending
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @n int
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT @n = MAX(iNumber) FROM dbo.Factor WHERE IDCompany = @IDCompany
    SELECT CAST(ISNULL(@n, 0) AS int) AS iNumber
END
GO

/* Checks before numbering the invoices dated @iDateMin..@iDateMax (LoopBinding): @iBinding 1 no
   first entry in the range, 2 no confirmed invoice without a number before it. */
CREATE PROCEDURE dbo.FactorCheckBindingBeforSetiNumber
    @iBinding tinyint, @iTypeBinding tinyint, @iDateMin int, @iDateMax int,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @n int
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @n = 0
    IF @iBinding = 1
        SELECT @n = COUNT(*) FROM dbo.Factor
        WHERE IDCompany = @IDCompany AND bArchive = 0 AND iStatus = 5 AND iDate BETWEEN @iDateMin AND @iDateMax
    IF @iBinding = 2
        SELECT @n = COUNT(*) FROM dbo.Factor
        WHERE IDCompany = @IDCompany AND bArchive = 0 AND iStatus = 1 AND iNumber = 0 AND iDate < @iDateMin
    IF @n > 0
    BEGIN
        SET @ErrorNumber = 130 + @iBinding
        SET @ErrorMessage = CAST(@n AS nvarchar(10)) + CASE WHEN @iBinding = 1 THEN N' فاکتور ثبت اولیه در بازه وجود دارد'
            ELSE N' فاکتور تایید شده بی شماره پیش از بازه وجود دارد' END
    END
END
GO

/* Registered invoices and their tax IDs, for the company's own system. */
CREATE PROCEDURE dbo.FactorSaveInLocalSystemTbl
    @iDateMin int, @iDateMax int,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT Sn, sNumber, iDate, TaxID, TaxID AS sTaxID, iBitTaxSystem
    FROM dbo.Factor
    WHERE IDCompany = @IDCompany AND TaxID <> N'' AND (iBitTaxSystem & 8) = 8 AND iDate BETWEEN @iDateMin AND @iDateMax
    ORDER BY iDate, sNumber
END
GO

/* Excel rows (DataTable.WriteXml of the sheet) into first-entry invoices: each row names sNumber,
   iDate (yyyymmdd or yyyy/mm/dd), sCodeCustomer, sCodeEntity, Few, UnitPrice and optionally
   FractPrice; rows of one number and date make one invoice (@iType 2: export pattern 7).
   @iBitSetting bit 0: lines of an existing first-entry invoice with that number are replaced.
   The refused rows come back (iRow, sNumber, sField, sMessage). */
CREATE PROCEDURE dbo.ImportDataUpdate
    @iType tinyint, @Sn smallint, @iBitSetting tinyint, @Xml xml,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @x nvarchar(max), @sRow nvarchar(100), @r nvarchar(max), @p int, @e int, @iRow int, @sNumber nvarchar(30), @sDate nvarchar(20),
        @iDate int, @SnCustomer int, @SnEntity int, @SnFactor int, @St tinyint, @Few float, @UnitPrice float, @TotalPrice decimal(18, 0),
        @FractPrice decimal(18, 0), @TaxPercent decimal(5, 2), @Tax decimal(18, 0), @iPattern tinyint, @SnRef int, @Bit tinyint,
        @TaxID nvarchar(30), @DateOld int
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SET @SnLogin = ISNULL(@SnLogin, 0)
    SET @iType = ISNULL(@iType, 1)
    SET @iBitSetting = ISNULL(@iBitSetting, 0)
    SET @iPattern = CASE WHEN @iType = 2 THEN 7 ELSE 1 END
    DELETE FROM dbo.ErrorRows WHERE SnLogin = @SnLogin
    SET @x = ISNULL(CAST(@Xml AS nvarchar(max)), N'')
    SET @p = CHARINDEX(N'<DocumentElement>', @x)
    SET @sRow = N''
    IF @p > 0
    BEGIN
        SET @p = CHARINDEX(N'<', @x, @p + 17)
        SET @e = CHARINDEX(N'>', @x, @p)
        IF @p > 0 AND @e > @p
            SET @sRow = SUBSTRING(@x, @p + 1, @e - @p - 1)
    END
    IF @sRow = N'' OR CHARINDEX(N' ', @sRow) > 0 OR CHARINDEX(N'/', @sRow) > 0
        SET @p = 0
    SET @iRow = 0
    WHILE @p > 0
    BEGIN
        SET @iRow = @iRow + 1
        SET @e = CHARINDEX(N'</' + @sRow + N'>', @x, @p)
        IF @e = 0
        BEGIN
            SET @e = LEN(@x)
        END
        SET @r = SUBSTRING(@x, @p + LEN(@sRow) + 2, @e - @p - LEN(@sRow) - 2)
        SET @sNumber = dbo.fnXmlText(@r, N'sNumber')
        SET @sDate = REPLACE(REPLACE(dbo.fnXmlText(@r, N'iDate'), N'/', N''), N'-', N'')
        SET @iDate = CASE WHEN LEN(@sDate) = 8 THEN CAST(@sDate AS int) ELSE 0 END
        SET @SnCustomer = NULL
        SET @SnEntity = NULL
        SET @TaxPercent = NULL
        SELECT @SnCustomer = Sn FROM dbo.Customer WHERE IDCompany = @IDCompany AND sCode = dbo.fnXmlText(@r, N'sCodeCustomer')
        SELECT @SnEntity = Sn, @TaxPercent = TaxRate FROM dbo.Entitys WHERE IDCompany = @IDCompany AND sCode = dbo.fnXmlText(@r, N'sCodeEntity')
        SET @Few = CAST(dbo.fnXmlNum(@r, N'Few') AS float)
        SET @UnitPrice = CAST(dbo.fnXmlNum(@r, N'UnitPrice') AS float)
        SET @FractPrice = FLOOR(dbo.fnXmlNum(@r, N'FractPrice'))
        IF @sNumber = N'' OR @iDate = 0 OR @SnCustomer IS NULL OR @SnEntity IS NULL OR @Few <= 0 OR @iType NOT IN (1, 2, 4)
            INSERT INTO dbo.ErrorRows (SnLogin, iRow, sNumber, sField, sMessage)
            VALUES (@SnLogin, @iRow, @sNumber,
                CASE WHEN @iType NOT IN (1, 2, 4) THEN N'iType' WHEN @sNumber = N'' THEN N'sNumber' WHEN @iDate = 0 THEN N'iDate'
                     WHEN @SnCustomer IS NULL THEN N'sCodeCustomer' WHEN @SnEntity IS NULL THEN N'sCodeEntity' ELSE N'Few' END,
                CASE WHEN @iType NOT IN (1, 2, 4) THEN N'این نوع دریافت پشتیبانی نمی شود' WHEN @sNumber = N'' THEN N'شماره فاکتور خالی است'
                     WHEN @iDate = 0 THEN N'تاریخ نادرست است' WHEN @SnCustomer IS NULL THEN N'خریدار با این کد پیدا نشد'
                     WHEN @SnEntity IS NULL THEN N'کالا با این کد پیدا نشد' ELSE N'مقدار نادرست است' END)
        ELSE
        BEGIN
            SET @SnFactor = NULL
            SET @St = NULL
            SET @SnRef = NULL
            IF @iType = 4
            BEGIN
                /* Corrective: the row's number is an invoice registered in the tax system (bit 8); the
                   file's lines make its corrective invoice (iTypeFactor 2), as FactorUpdate TypeCall 20 does. */
                SELECT @SnRef = Sn, @Bit = iBitTaxSystem, @TaxID = TaxID, @DateOld = iDate, @iPattern = iPattern FROM dbo.Factor
                WHERE IDCompany = @IDCompany AND sNumber = @sNumber AND iTypeFactor = 1 AND bArchive = 0
                SELECT @SnFactor = Sn, @St = iStatus FROM dbo.Factor
                WHERE IDCompany = @IDCompany AND SnRef = ISNULL(@SnRef, 0) AND iTypeFactor = 2 AND iStatus = 6
            END
            ELSE
                SELECT @SnFactor = Sn, @St = iStatus FROM dbo.Factor
                WHERE IDCompany = @IDCompany AND sNumber = @sNumber AND iTypeFactor = 1 AND bArchive = 0
            IF @iType = 4 AND (@SnRef IS NULL OR (@Bit & 8) = 0)
                INSERT INTO dbo.ErrorRows (SnLogin, iRow, sNumber, sField, sMessage)
                VALUES (@SnLogin, @iRow, @sNumber, N'sNumber', N'فاکتور اصلی این شماره در سامانه ثبت نشده است')
            ELSE IF @SnFactor IS NOT NULL AND @St <> 6 AND (@St <> 5 OR (@iBitSetting & 1) = 0)
                INSERT INTO dbo.ErrorRows (SnLogin, iRow, sNumber, sField, sMessage)
                VALUES (@SnLogin, @iRow, @sNumber, N'sNumber', N'فاکتوری با این شماره پیش از این ثبت شده است')
            ELSE
            BEGIN
                IF @SnFactor IS NULL
                BEGIN
                    INSERT INTO dbo.Factor (IDCompany, iPattern, inty, iTypeFactor, iStatus, iTypePay, sNumber, iDate, iDateMain, SnCustomer, SnRef, irtaxid, iDateInsert, SnUser)
                    VALUES (@IDCompany, @iPattern, 1, CASE WHEN @iType = 4 THEN 2 ELSE 1 END, 6, 1, @sNumber, @iDate, CASE WHEN @iType = 4 THEN @DateOld ELSE @iDate END,
                        @SnCustomer, ISNULL(@SnRef, 0), CASE WHEN @iType = 4 THEN @TaxID ELSE N'' END, @iDateRunQuery, @SnUser)
                    SET @SnFactor = SCOPE_IDENTITY()
                END
                ELSE IF @St = 5
                BEGIN
                    DELETE FROM dbo.FactorDetail WHERE SnFactor = @SnFactor
                    UPDATE dbo.Factor SET iStatus = 6 WHERE Sn = @SnFactor
                END
                SET @TotalPrice = FLOOR(CAST(@Few * @UnitPrice AS decimal(28, 8)))
                SET @Tax = FLOOR((@TotalPrice - @FractPrice) * @TaxPercent / 100)
                INSERT INTO dbo.FactorDetail (SnFactor, SnEntity, Few, UnitPrice, TotalPrice, FractPrice, TaxPercent, Tax, NetPrice)
                VALUES (@SnFactor, @SnEntity, @Few, @UnitPrice, @TotalPrice, @FractPrice, @TaxPercent, @Tax, @TotalPrice - @FractPrice + @Tax)
                UPDATE dbo.Factor SET
                    TotalPrice = (SELECT SUM(d.TotalPrice) FROM dbo.FactorDetail d WHERE d.SnFactor = @SnFactor),
                    FractPrice = (SELECT SUM(d.FractPrice) FROM dbo.FactorDetail d WHERE d.SnFactor = @SnFactor),
                    Tax = (SELECT SUM(d.Tax) FROM dbo.FactorDetail d WHERE d.SnFactor = @SnFactor),
                    NetPrice = (SELECT SUM(d.NetPrice) FROM dbo.FactorDetail d WHERE d.SnFactor = @SnFactor),
                    iDateLastOp = @iDateRunQuery
                WHERE Sn = @SnFactor
                UPDATE dbo.Factor SET CashPayment = NetPrice WHERE Sn = @SnFactor
            END
        END
        SET @p = CHARINDEX(N'<' + @sRow + N'>', @x, @e)
    END
    /* The invoices this import wrote are marked 6 while it runs. */
    UPDATE dbo.Factor SET iStatus = 5 WHERE IDCompany = @IDCompany AND iStatus = 6
    SELECT iRow, sNumber, sField, sMessage FROM dbo.ErrorRows WHERE SnLogin = @SnLogin ORDER BY iRow
    DELETE FROM dbo.ErrorRows WHERE SnLogin = @SnLogin
    RETURN @iRow
END
GO

/* ---------------------------------------------------------------- reports */

/* Four result sets: invoices by state in the tax system (sName, iCount), monthly sales (sName,
   TotalPrice, NetPrice, Tax, FratcPrice), top ten buyers and top ten goods (sName, NetPrice). */
CREATE PROCEDURE dbo.RptDashboard
    @iDateMin int, @iDateMax int,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT CASE WHEN (iBitTaxSystem & 8) = 8 THEN N'ثبت شده در سامانه' WHEN (iBitTaxSystem & 4) = 4 THEN N'رد شده'
                WHEN (iBitTaxSystem & 2) = 2 THEN N'در انتظار استعلام' ELSE N'ارسال نشده' END AS sName,
        CAST(COUNT(*) AS int) AS iCount
    FROM dbo.Factor
    WHERE IDCompany = @IDCompany AND bArchive = 0 AND iDate BETWEEN @iDateMin AND @iDateMax
    GROUP BY CASE WHEN (iBitTaxSystem & 8) = 8 THEN N'ثبت شده در سامانه' WHEN (iBitTaxSystem & 4) = 4 THEN N'رد شده'
                  WHEN (iBitTaxSystem & 2) = 2 THEN N'در انتظار استعلام' ELSE N'ارسال نشده' END
    SELECT CAST(iDate / 100 AS nvarchar(6)) AS sName, CAST(SUM(TotalPrice) AS decimal(18, 0)) AS TotalPrice,
        CAST(SUM(NetPrice) AS decimal(18, 0)) AS NetPrice, CAST(SUM(Tax) AS decimal(18, 0)) AS Tax,
        CAST(SUM(FractPrice) AS decimal(18, 0)) AS FratcPrice
    FROM dbo.Factor
    WHERE IDCompany = @IDCompany AND iTypeFactor <> 3 AND iStatus <> 3 AND iDate BETWEEN @iDateMin AND @iDateMax
    GROUP BY iDate / 100
    ORDER BY iDate / 100
    SELECT TOP 10 ISNULL(c.sName + N' ' + c.sFamily, N'') AS sName, CAST(SUM(f.NetPrice) AS decimal(18, 0)) AS NetPrice
    FROM dbo.Factor f LEFT JOIN dbo.Customer c ON c.Sn = f.SnCustomer
    WHERE f.IDCompany = @IDCompany AND f.iTypeFactor <> 3 AND f.iStatus <> 3 AND f.iDate BETWEEN @iDateMin AND @iDateMax
    GROUP BY c.sName, c.sFamily
    ORDER BY SUM(f.NetPrice) DESC
    SELECT TOP 10 e.sName, CAST(SUM(d.NetPrice) AS decimal(18, 0)) AS NetPrice
    FROM dbo.FactorDetail d
        JOIN dbo.Factor f ON f.Sn = d.SnFactor
        JOIN dbo.Entitys e ON e.Sn = d.SnEntity
    WHERE f.IDCompany = @IDCompany AND f.iTypeFactor <> 3 AND f.iStatus <> 3 AND f.iDate BETWEEN @iDateMin AND @iDateMax
    GROUP BY e.sName
    ORDER BY SUM(d.NetPrice) DESC
END
GO

/* Invoice lines for the pivot report (DataSets.dsRptAnalyze.dt). */
CREATE PROCEDURE dbo.RptAnalyze
    @iDateMin int, @iDateMax int,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT ISNULL(ct.sName, N'') AS sNameTypeCustomer, ISNULL(c.sName + N' ' + c.sFamily, N'') AS sNameCustomer, f.sNumber, f.iDate,
        CASE f.iTypeFactor WHEN 1 THEN N'اصلی' WHEN 2 THEN N'اصلاحی' WHEN 3 THEN N'ابطالی' ELSE N'برگشت از فروش' END AS sType,
        f.CashPayment, f.inty, d.Few, d.UnitPrice, d.TotalPrice, d.FractPrice, d.Tax, d.LegalInc, d.LegalDec, d.nw, d.NetPrice,
        e.sCodeGlobal AS sCodeGlobalEntity, e.sCode AS sCodeEntity, e.sName AS sNameEntity,
        CAST(f.iDate / 10000 AS int) AS iYear, CAST(f.iDate / 100 AS int) AS iYearMon
    FROM dbo.FactorDetail d
        JOIN dbo.Factor f ON f.Sn = d.SnFactor
        LEFT JOIN dbo.Entitys e ON e.Sn = d.SnEntity
        LEFT JOIN dbo.Customer c ON c.Sn = f.SnCustomer
        LEFT JOIN dbo.CustomerType ct ON ct.Sn = c.SnRefType
    WHERE f.IDCompany = @IDCompany AND f.iStatus <> 3 AND f.iDate BETWEEN @iDateMin AND @iDateMax
    ORDER BY f.iDate, f.sNumber
END
GO

CREATE PROCEDURE dbo.RptDetail
    @iDateMin int, @iDateMax int,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT f.Sn AS SnFactor, f.sNumber, f.iDate, ISNULL(c.sName + N' ' + c.sFamily, N'') AS sNameCustomer, e.sCode AS sCodeEntity,
        e.sName AS sNameEntity, d.Few, d.UnitPrice, d.TotalPrice, d.FractPrice, d.Tax, d.odr, d.odam, d.olr, d.olam, d.LegalInc,
        d.LegalDec, d.NetPrice
    FROM dbo.FactorDetail d
        JOIN dbo.Factor f ON f.Sn = d.SnFactor
        LEFT JOIN dbo.Entitys e ON e.Sn = d.SnEntity
        LEFT JOIN dbo.Customer c ON c.Sn = f.SnCustomer
    WHERE f.IDCompany = @IDCompany AND f.iDate BETWEEN @iDateMin AND @iDateMax
    ORDER BY f.iDate, f.sNumber, d.Sn
END
GO

/* Reconciliation: invoices whose totals differ from their lines, registered ones without a
   tax ID, and sent ones without a reference number. */
CREATE PROCEDURE dbo.Contradiction
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT f.Sn, f.sNumber, f.iDate, f.NetPrice,
        CAST(ISNULL((SELECT SUM(d.NetPrice) FROM dbo.FactorDetail d WHERE d.SnFactor = f.Sn), 0) AS decimal(18, 0)) AS NetPriceDetail,
        N'جمع فاکتور با ردیفها برابر نیست' AS sMessage
    FROM dbo.Factor f
    WHERE f.IDCompany = @IDCompany AND f.NetPrice <> ISNULL((SELECT SUM(d.NetPrice) FROM dbo.FactorDetail d WHERE d.SnFactor = f.Sn), 0)
    UNION ALL
    SELECT f.Sn, f.sNumber, f.iDate, f.NetPrice, f.NetPrice, N'ثبت شده در سامانه بدون شماره مالیاتی'
    FROM dbo.Factor f WHERE f.IDCompany = @IDCompany AND (f.iBitTaxSystem & 8) = 8 AND f.TaxID = N''
    UNION ALL
    SELECT f.Sn, f.sNumber, f.iDate, f.NetPrice, f.NetPrice, N'ارسال شده بدون شماره پیگیری'
    FROM dbo.Factor f WHERE f.IDCompany = @IDCompany AND (f.iBitTaxSystem & 2) = 2 AND f.ReferenceNumber = N''
    ORDER BY 3, 2
END
GO

-- fmCompany, fmMessagesUser, fmSetting, FmUsers
/* The access levels fmFactorUpdate checks (eUserAllow: a part's code + Edit), granted in FmUsers. */
INSERT INTO dbo.AccessLevel (iAccessLevel, sName) VALUES (100102, N'ویرایش کالا و خدمات')
INSERT INTO dbo.AccessLevel (iAccessLevel, sName) VALUES (100202, N'ویرایش خریداران')
GO

-- fmInvoiceInquiry, fmBillOfLadingUpdate, fmContradiction, fmeFactorSending, FmSaveTaxIDInLocalSystem

/* A bill of lading's own fields (cBillOfLadingModel) on first-entry invoice @Sn of pattern 8, after
   FactorUpdate saved its header and lines. */
CREATE PROCEDURE dbo.FactorBillOfLadingUpdate
    @Sn int, @Serial nvarchar(20), @iDateBillOfLading int, @NationlIDDriver nvarchar(12), @NationlIDSender nvarchar(12),
    @NationlIDReceiver nvarchar(12), @cno nvarchar(30), @tonw int, @SnGoodTransfer int, @RefOCity int, @RefDCity int,
    @IDSystem tinyint, @SnUser smallint, @iBitUser tinyint, @IDCompany smallint, @MAC nvarchar(30), @Version nvarchar(13), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT, @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    DECLARE @n int
    SET @iDateRunQuery = dbo.fnJalaliNow()
    SELECT @n = COUNT(*) FROM dbo.Factor WHERE Sn = @Sn AND IDCompany = @IDCompany AND iPattern = 8 AND iStatus = 5
    IF @n = 0
    BEGIN
        SET @ErrorNumber = 130
        SET @ErrorMessage = N'بارنامه ثبت اولیه پیدا نشد'
        RETURN 0
    END
    UPDATE dbo.Factor SET Serial = ISNULL(@Serial, N''), iDateBillOfLading = ISNULL(@iDateBillOfLading, 0),
        NationlIDDriver = ISNULL(@NationlIDDriver, N''), NationlIDSender = ISNULL(@NationlIDSender, N''),
        NationlIDReceiver = ISNULL(@NationlIDReceiver, N''), cno = ISNULL(@cno, N''), tonw = ISNULL(@tonw, 0),
        SnGoodTransfer = ISNULL(@SnGoodTransfer, 0), RefOCity = ISNULL(@RefOCity, 0), RefDCity = ISNULL(@RefDCity, 0),
        iDateLastOp = @iDateRunQuery
    WHERE Sn = @Sn
    SELECT Sn, sNumber, iDate, iDateLastOp FROM dbo.Factor WHERE Sn = @Sn
    RETURN @Sn
END
GO

-- fmEntitys, fmCustomer, FmSalesContract, FmCity, FmGoods, FmFinancial
/* RefUser: the user who follows the company's fees (FmMain shows the finance screen to him). */
ALTER TABLE dbo.Company ADD RefUser smallint NOT NULL DEFAULT 0
GO
CREATE PROCEDURE dbo.UserFinancialTbl
    @SnUser smallint, @iBitUser tinyint, @IDCompany smallint
AS
BEGIN
    SELECT Sn, sName, RefUser, CPerson, CPersonTel FROM dbo.Company
    WHERE Sn = @IDCompany OR RefUser = @SnUser OR (@iBitUser & 7) <> 0 ORDER BY Sn
END
GO

-- fmImportData, FmPattern, fmShowMessageError, fmFactor
/* Import layouts of the export (iType 2) and corrective (iType 4) Excel files, with the columns of the domestic one. */
INSERT INTO dbo.ImportData (iType, sName) VALUES (2, N'فاکتور صادراتی از اکسل')
INSERT INTO dbo.ImportData (iType, sName) VALUES (4, N'فاکتور اصلاحی از اکسل')
INSERT INTO dbo.ImportDataColumns (SnRef, iOrder, sNameColumn, sCaption, bRequired)
SELECT d.Sn, c.iOrder, c.sNameColumn, c.sCaption, c.bRequired FROM dbo.ImportData d, dbo.ImportDataColumns c WHERE d.iType IN (2, 4) AND c.SnRef = 1
GO

-- fmeFactorSendData
/* The sent-data form's lines grid (gridViewFooter.ViewType.eFactorSendData = 3). */
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder) VALUES (3, N'sstid', N'شناسه کالا', 1)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder) VALUES (3, N'sstt', N'شرح کالا', 2)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder) VALUES (3, N'Am', N'مقدار', 3)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder) VALUES (3, N'mu', N'واحد', 4)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder, iTypeFormat) VALUES (3, N'fee', N'فی', 5, 1)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder, iTypeFormat) VALUES (3, N'prdis', N'مبلغ قبل از تخفیف', 6, 1)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder, iTypeFormat) VALUES (3, N'dis', N'تخفیف', 7, 1)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder, iTypeFormat) VALUES (3, N'vam', N'مالیات', 8, 1)
INSERT INTO dbo.GridColumns (ID, sField, sCaption, iOrder, iTypeFormat) VALUES (3, N'tsstam', N'مبلغ کل', 9, 1)
GO
