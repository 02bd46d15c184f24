-- Stand-in for the Sepidar accounting database that PrintEtiket's FrmChapSepidar reads (a few
-- rows): inventory receipt items (InventoryReceiptNumber the receipt) with their tracing,
-- property values and product image and thumbnail (a 2x2 PNG, or none).
CREATE TABLE InventoryReceiptItem (InventoryReceiptNumber int, Barcodradyab nvarchar(50), TracingTitle nvarchar(100), barCode nvarchar(50), ItemRef int, ItemCode nvarchar(20), ItemTitle nvarchar(100), Quantity decimal(18, 2), TracingRef int, InventoryReceiptDate datetime,
  PropertyAmount1 nvarchar(50), PropertyAmount2 nvarchar(50), PropertyAmount3 nvarchar(50), PropertyAmount4 nvarchar(50), PropertyAmount5 nvarchar(50), PropertyAmount6 nvarchar(50), PropertyAmount7 nvarchar(50), PropertyAmount8 nvarchar(50), PropertyAmount9 nvarchar(50), PropertyAmount10 nvarchar(50),
  image varbinary(max), Thumbnail varbinary(max));
INSERT INTO InventoryReceiptItem VALUES
 (900, N'9900000001', N'سری 1', N'6263000000010', 1, N'S-01', N'پیراهن', 2, 1, '2024-06-01', N'آبی', N'L', N'', N'', N'', N'', N'', N'', N'', N'', 0x89504E470D0A1A0A0000000D4948445200000002000000020802000000FDD49A730000001049444154789C6338212707440C100A001F260411A28F22AF0000000049454E44AE426082, 0x89504E470D0A1A0A0000000D4948445200000002000000020802000000FDD49A730000001049444154789C6338212707440C100A001F260411A28F22AF0000000049454E44AE426082),
 (900, N'9900000002', N'سری 2', N'6263000000027', 2, N'S-02', N'شلوار', 1, 2, '2024-06-01', N'مشکی', N'32', N'', N'', N'', N'', N'', N'', N'', N'', NULL, NULL),
 (901, N'9900000003', NULL, N'6263000000034', 1, N'S-01', N'پیراهن', 5, NULL, '2024-06-03', N'سفید', N'M', N'', N'', N'', N'', N'', N'', N'', N'', NULL, NULL);
