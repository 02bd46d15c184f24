-- Test database for the data layer: one table and procedures in the shape eFactor's use.
CREATE TABLE dbo.EntityUnits (
    Sn smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IDCompany smallint NOT NULL,
    iCode int NOT NULL,
    sName nvarchar(50) NOT NULL,
    SnUser smallint NOT NULL,
    sMAC nvarchar(30) NULL
)
GO
CREATE PROCEDURE dbo.EntityUnitsTbl
    @IDCompany smallint,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT
AS
BEGIN
    SELECT Sn, iCode, sName FROM dbo.EntityUnits WHERE IDCompany = @IDCompany ORDER BY iCode
END
GO
CREATE PROCEDURE dbo.EntityUnitsUpdate
    @TypeCall tinyint, @Sn smallint, @iCode int, @sName nvarchar(50),
    @IDSystem tinyint, @SnUser smallint, @IDCompany smallint, @MAC nvarchar(30), @SnLogin int,
    @ErrorNumber int OUTPUT, @ErrorMessage nvarchar(200) OUTPUT, @ErrorMessageBase nvarchar(300) OUTPUT,
    @ActiveControl nvarchar(20) OUTPUT, @iDateRunQuery bigint OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    IF @SnLogin IS NULL OR @IDSystem <> 23
    BEGIN
        RAISERROR(N'session not set', 16, 1)
        RETURN 0
    END
    IF EXISTS (SELECT 1 FROM dbo.EntityUnits WHERE IDCompany = @IDCompany AND iCode = @iCode AND Sn <> ISNULL(@Sn, 0))
    BEGIN
        SET @ErrorNumber = 1
        SET @ErrorMessage = N'کد ' + CAST(@iCode AS nvarchar(10)) + N' تکراری است'
        SET @ActiveControl = N'iCode'
        RETURN 0
    END
    IF @TypeCall = 1
    BEGIN
        INSERT INTO dbo.EntityUnits (IDCompany, iCode, sName, SnUser, sMAC) VALUES (@IDCompany, @iCode, @sName, @SnUser, @MAC)
        SET @Sn = SCOPE_IDENTITY()
    END
    ELSE
        UPDATE dbo.EntityUnits SET iCode = @iCode, sName = @sName WHERE Sn = @Sn
    SET @iDateRunQuery = 140205121030
    SELECT * FROM dbo.EntityUnits WHERE Sn = @Sn
    RETURN @Sn
END
GO
