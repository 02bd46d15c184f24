-- Stand-in for the HoshmandNovin accounting database that PrintEtiket's FrmChapHoshmandNovin reads
-- (a few rows): its goods with their barcodes (HoshmandNovinGoods) and the lines of its inventory
-- documents (HoshmandNovinDoc).
CREATE TABLE HoshmandNovinGoods (FLD_COD_LFAC int, FLD_TIF_LFAC nvarchar(100), FLD_CFS_BARCODE nvarchar(30));
INSERT INTO HoshmandNovinGoods VALUES (501, N'چای کیسه ای', N'6261000005017'), (502, N'قهوه فوری', N'6261000005024'), (503, N'شکلات تلخ', N'6261000005031');

CREATE TABLE HoshmandNovinDoc (FLD_DONO_DOC decimal(18, 0), FLD_DONO_BASE decimal(18, 0), FLD_FANU_DOC decimal(18, 0), FLD_LUPD_DOC datetime, FLD_DSF_DOC nvarchar(100), FLD_DSF1_DOC nvarchar(100), FLD_COD_LFAC int, FLD_TIF_LFAC nvarchar(100), FLD_CFS_BARCODE nvarchar(30), FLD_QTY1_IOGDS decimal(18, 3));
INSERT INTO HoshmandNovinDoc VALUES
 (40, 0, 900, '2024-05-01 09:30:00', N'رسید خرید', N'خرید از پخش', 501, N'چای کیسه ای', N'6261000005017', 10),
 (40, 0, 900, '2024-05-01 09:30:00', N'رسید خرید', N'خرید از پخش', 502, N'قهوه فوری', N'6261000005024', 4),
 (41, 0, 901, '2024-05-02 11:00:00', N'رسید خرید', N'خرید از پخش', 503, N'شکلات تلخ', N'6261000005031', 7);
