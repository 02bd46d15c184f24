/*
 * Builds receipt-style tickets as an ordered list of rows and prints them through
 * System.Drawing.Printing. Each subclass constructor first gathers the settings and the order into
 * a report object (ReportCustomer, ReportProvider or ReportOrderStatus). It then copies that
 * object's font, scales and margins into the base fields, adds rows through Title, Line, Pair,
 * Columns, Rule, Blank and Picture, and calls Print. Print chooses the printer and lays the rows
 * out in points, page by page, holding a static lock so that print jobs from this process run one
 * at a time. Customer and provider tickets then call ReportPrinted, which tells the panel over the
 * form's socket manager when Helper reports that the order needs it.
 */
using BrariTia.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using GlobalString = brarifen.GlobalString;

namespace BrariTia
{
    /// <summary>
    /// A printed ticket: rows laid out on a receipt-wide strip and sent through
    /// System.Drawing.Printing to the printer mapped in the printer grid (or the default printer
    /// when that one is not installed). Each constructor below prints at once.
    /// </summary>
    public abstract class PrintReport
    {
        /// <summary>
        /// 204 points is 204/72 inch, about 72 mm. Print caps the strip at this width even when the
        /// page is wider.
        /// </summary>
        private const float ReceiptWidth = 204f; // 72 mm, in points
        /// <summary>
        /// Static, so it is shared by every ticket: two threads printing at once wait on each other
        /// rather than interleaving documents.
        /// </summary>
        private static readonly object PrintLock = new object();

        /// <summary>
        /// One printed line. If Rule is set, a horizontal line is drawn; if Picture is set, the
        /// image is drawn. Otherwise each Cells entry takes the matching fraction in Widths of the
        /// strip width, so Widths needs at least as many entries as Cells.
        /// </summary>
        private sealed class Row
        {
            public string[] Cells;
            public float[] Widths;
            public bool Bold;
            /// <summary>
            /// Multiplies fontScale for non-product rows only; Title passes 1.2 to 1.8 for
            /// headings.
            /// </summary>
            public float Scale = 1f;
            public bool Product; // printed at the products' scale in place of the general one
            public bool Rule;
            public Image Picture;
        }

        /// <summary>
        /// Filled in order by the constructor and read once by Print; rows are never removed.
        /// </summary>
        private readonly List<Row> rows = new List<Row>();
        protected string fontName;
        /// <summary>
        /// Set by each subclass constructor before it adds rows; 1 means the 8-point base size.
        /// </summary>
        protected float fontScale = 1f, productScale = 1f;
        /// <summary>
        /// In millimetres; Print converts them at 72/25.4 points per millimetre.
        /// </summary>
        protected int marginLeft, marginRight;
        /// <summary>
        /// Read once when the ticket is created, from the language in the settings.
        /// </summary>
        protected bool rtl = Program.RnadSetting.lang == "fa" || Program.RnadSetting.lang == "ar";

        /// <summary>
        /// Null or empty text adds nothing, so optional headings simply vanish. A single cell is
        /// centered by Print.
        /// </summary>
        protected void Title(string text, float scale = 1.4f) { if (!string.IsNullOrEmpty(text)) rows.Add(new Row { Cells = new[] { text }, Widths = new[] { 1f }, Bold = true, Scale = scale }); }
        protected void Line(string text) { if (!string.IsNullOrEmpty(text)) rows.Add(new Row { Cells = new[] { text }, Widths = new[] { 1f } }); }
        /// <summary>
        /// The row is dropped when value is empty, even if label is set. The label gets 55% of the
        /// width and the value 45%.
        /// </summary>
        protected void Pair(string label, string value, bool bold = false) { if (!string.IsNullOrEmpty(value)) rows.Add(new Row { Cells = new[] { label, value }, Widths = new[] { .55f, .45f }, Bold = bold }); }
        /// <summary>
        /// Always adds a row, even with null cells (drawn as empty), and sizes its text with
        /// productScale instead of fontScale times Scale.
        /// </summary>
        protected void Columns(float[] widths, bool bold, params string[] cells) => rows.Add(new Row { Cells = cells, Widths = widths, Bold = bold, Product = true });
        protected void Rule() => rows.Add(new Row { Rule = true });
        /// <summary>
        /// Each blank row holds a space, so MeasureString still returns one line's height.
        /// </summary>
        protected void Blank(int lines) { for (int i = 0; i < lines; i++) rows.Add(new Row { Cells = new[] { " " }, Widths = new[] { 1f } }); }
        protected void Picture(Image image) { if (image != null) rows.Add(new Row { Picture = image }); }

        /// <summary>The scale (percent) kept for the chosen print engine: HTML p1, RDLC p2, other p3.</summary>
        protected static float Scale(int p1, int p2, int p3)
        {
            string type = Program.RnadSetting.type_print;
            int percent = type == "HTML" ? p1 : type == "RDLC" ? p2 : p3;
            return percent > 0 ? percent / 100f : 1f;
        }

        /// <summary>An amount as the shop shows it: Rial shown as Toman (/10) or Toman as Rial (x10).</summary>
        protected static string Money(double amount)
        {
            // Example: 125000 with replace_rial_with_toman prints 12,500 (the exact format is
            // Helper's). The Toman flag is checked only when the Rial flag is off.
            if (Program.RnadSetting.replace_rial_with_toman) amount /= 10;
            else if (Program.RnadSetting.replace_toman_with_rial) amount *= 10;
            return Helper.addCommaToNumber(amount);
        }

        /// <summary>The order code, or its last three digits when the setting asks for them.</summary>
        protected static string OrderCode(int code, bool just3)
        {
            string text = code.ToString();
            // Codes of three digits or fewer are returned whole. Example: 1234567 with separator
            // "-" gives "1234-567"; with no separator it gives "567".
            if (!just3 || text.Length <= 3) return text;
            string separator = Program.RnadSetting.split3numberForOrderId;
            return string.IsNullOrEmpty(separator) ? text.Substring(text.Length - 3) : text.Substring(0, text.Length - 3) + separator + text.Substring(text.Length - 3);
        }

        /// <summary>Tells the panel the order went to a printer, once per order (save_time_printer).</summary>
        protected static void ReportPrinted(Main form, LocalPrinterInfo printer, OrderInfo order)
        {
            // Skipped for an order with id 0 and for canceled orders. form may be null, in which
            // case a null socket manager is passed on.
            if (order.id != 0 && order.cancel_order_code == 0 && Helper.isNeedToSendToServerForAutoPrint(order.id, printer, order.send_for_printer))
                Helper.EmitPrintOrder(form?.SocketManager, order.id);
        }

        protected void Print(LocalPrinterInfo printer, string documentName)
        {
            // A printer with no local name, or one not installed on this machine, falls back to
            // the saved default, then to Helper's default printer.
            string printerName = printer?.local_name;
            if (string.IsNullOrEmpty(printerName) || !PrinterSettings.InstalledPrinters.Cast<string>().Contains(printerName))
                printerName = Program.defaultPrinterName ?? Helper.GetDefaultPrinter();
            // Thrown before any document is created, so nothing is queued when no printer exists
            // at all.
            if (string.IsNullOrEmpty(printerName)) throw new InvalidOperationException("No printer is installed.");

            // Without a configured font, the system's generic sans-serif family is used.
            string family = string.IsNullOrEmpty(fontName) ? FontFamily.GenericSansSerif.Name : fontName;
            // Shared by every cell; its Alignment is overwritten before each DrawString.
            var format = new StringFormat(rtl ? StringFormatFlags.DirectionRightToLeft : 0);
            lock (PrintLock)
            using (var document = new PrintDocument())
            {
                document.PrinterSettings.PrinterName = printerName;
                document.DocumentName = documentName;
                // StandardPrintController prints without the progress dialog that the default
                // controller shows.
                document.PrintController = new StandardPrintController();
                // Captured by the handler, so it keeps its value between PrintPage calls and each
                // new page resumes at the first row not yet drawn.
                int next = 0;
                document.PrintPage += (sender, e) =>
                {
                    // Laid out in points (the page bounds come in 1/100 inch): Mono's print surface
                    // measures and draws text alike only in this unit.
                    Graphics g = e.Graphics;
                    g.PageUnit = GraphicsUnit.Point;
                    // 0.72 turns hundredths of an inch into points, with a 7-point margin at top
                    // and bottom. Example: Bottom 1100 gives 792 - 7 = 785.
                    float top = e.PageBounds.Top * .72f + 7, bottom = e.PageBounds.Bottom * .72f - 7, y = top;
                    float left = e.PageBounds.Left * .72f + 7 + marginLeft * 72 / 25.4f;
                    // Example: page width 300 and both margins 0 gives left 7 and 216 - 7 - 7 =
                    // 202, which is under 204, so the width is 202.
                    float width = Math.Min(ReceiptWidth, e.PageBounds.Width * .72f - left - 7 - marginRight * 72 / 25.4f);
                    for (; next < rows.Count; next++)
                    {
                        Row row = rows[next];
                        float height;
                        if (row.Rule) height = 4;
                        else if (row.Picture != null) height = Math.Min(60f, row.Picture.Height * width / row.Picture.Width);
                        else using (var font = new Font(family, 8f * (row.Product ? productScale : fontScale * row.Scale), row.Bold ? FontStyle.Bold : FontStyle.Regular))
                            height = row.Cells.Select((c, i) => g.MeasureString(c ?? "", font, (int)(width * row.Widths[i]), format).Height).Max();
                        // A row that does not fit starts the next page. The y > top test lets a
                        // row taller than a page still be drawn at the top of an empty page,
                        // instead of asking for pages forever.
                        if (y + height > bottom && y > top) { e.HasMorePages = true; return; }

                        if (row.Rule) g.DrawLine(Pens.Black, left, y + 2, left + width, y + 2);
                        else if (row.Picture != null) g.DrawImage(row.Picture, left + (width - height * row.Picture.Width / row.Picture.Height) / 2, y, height * row.Picture.Width / row.Picture.Height, height);
                        else using (var font = new Font(family, 8f * (row.Product ? productScale : fontScale * row.Scale), row.Bold ? FontStyle.Bold : FontStyle.Regular))
                        {
                            float x = 0;
                            for (int i = 0; i < row.Cells.Length; i++)
                            {
                                float w = width * row.Widths[i];
                                // The first cell starts at the reading side: the right in a right-to-left language.
                                var box = new RectangleF(rtl ? left + width - x - w : left + x, y, w, height);
                                // A lone cell is centered. In a multi-cell row the first cell sits
                                // at the reading edge and the others at the far edge, so numbers
                                // line up.
                                format.Alignment = row.Cells.Length == 1 ? StringAlignment.Center : i == 0 ? StringAlignment.Near : StringAlignment.Far;
                                g.DrawString(row.Cells[i] ?? "", font, Brushes.Black, box, format);
                                x += w;
                            }
                        }
                        // Two points of space between rows.
                        y += height + 2;
                    }
                    // Reached only once every row is drawn, which ends the job.
                    e.HasMorePages = false;
                };
                // Runs inside the lock and before the using block disposes the document; the page
                // handler runs during this call.
                document.Print();
            }
        }
    }

    /// <summary>Customer receipt of an order.</summary>
    public class PrintReportCustomer : PrintReport
    {
        public PrintReportCustomer(Main form, LocalPrinterInfo printer, OrderInfo order, DateTime createdAt, string printedDate)
        {
            // Shorthand for the settings read throughout the initializer.
            var s = Program.RnadSetting;
            var report = new ReportCustomer
            {
                direction = rtl ? "rtl" : "ltr",
                fontName = s.font,
                fontScale = Scale(s.scale_secretary_p1, s.scale_secretary_p2, s.scale_secretary_p3),
                fontScaleProducts = Scale(s.scale_secretary_products_p1, s.scale_secretary_products_p2, s.scale_secretary_products_p3),
                marginLeft = s.printer_spacefrom_left_customer,
                marginRight = s.printer_spacefrom_right_customer,
                textOrderCode = GlobalString.cr_order_number,
                orderCode = OrderCode(order.order_code, s.show_just_3_number_of_order_code_secretary),
                textEditOrderCode = order.cancel_order_code != 0 ? GlobalString.cr_canceled : null,
                editOrderCode = order.cancel_order_code != 0 ? order.cancel_order_code.ToString() : null,
                branchName = s.show_branch_name ? s.branch_name : null,
                storeText = s.branch_text,
                contactUs = s.contact_text,
                operatorName = s.show_operator ? order.operator_name : null,
                date = printedDate,
                time = createdAt.ToString("HH:mm"),
                nameFamilyPhoneNumber = string.Join(" ", new[] { s.show_firstname ? order.user_name : null, order.user_family, order.mobile }.Where(t => !string.IsNullOrEmpty(t))),
                addressManual = !s.show_address_manual || string.IsNullOrEmpty(order.type_address) && string.IsNullOrEmpty(order.address) ? null : Helper.typeAddress(order.type_address) + " " + order.address,
                typePayment = order.payment_type,
                description = order.description,
                count_user_orders = s.showNumberOfUserOrdersSecretary && order.count_user_orders > 1 ? order.count_user_orders.ToString() : null,
                textTblProductName = GlobalString.cr_product_name,
                textTbltProductCount = GlobalString.cr_count,
                textTblProductPrice = GlobalString.cr_product_price,
                textTblProductCountPrice = GlobalString.cr_product_count_price,
                items = (order.order_products ?? new List<OrderProducts>()).Select(p => new CRModelCustomerItem
                {
                    Name = p.name + (s.dont_show_unit || string.IsNullOrEmpty(p.unit) ? "" : " - " + p.unit) + p.FoodMakerItems,
                    Count = p.count,
                    FirstPrice = p.price + (s.show_price_with_tax ? p.tax : 0),
                    Price = (s.cb_show_discount_for_each_product ? p.price * (100 - p.percent) / 100 : p.price) + (s.show_price_with_tax ? p.tax : 0),
                    PercentDiscount = p.percent,
                }).ToList(),
                textSumPriceProducts = GlobalString.cr_product_price,
                textTax = GlobalString.cr_tax,
                tax = s.dont_show_tax || s.merge_tax_and_price || order.tax_mount == 0 ? null : Money(order.tax_mount),
                textDiscount = GlobalString.cr_discount,
                discount = s.dont_show_discount || order.total_discount == 0 ? null : Money(order.total_discount),
                textCommission = GlobalString.cr_commission,
                commission = s.dont_show_commission || order.commission == 0 ? null : Money(order.commission),
                textAreaPrice = GlobalString.cr_aria_price,
                areaPrice = s.dont_show_deliveryman_price || order.area_price == 0 ? null : Money(order.area_price),
                textCredit = GlobalString.cr_used_credit,
                credit_mount = s.dont_show_credit_if_zero && order.credit_mount == 0 ? null : Money(order.credit_mount),
                textPaymentPrice = s.merge_tax_and_price ? GlobalString.cr_payment_price_merge_with_tax : GlobalString.cr_payment_price,
                paymentPrice = Money(order.sum_all_price),
            };
            // Subtotal before discounts: the sum of each item's SumFirstPrice, formatted by Money.
            report.sumPriceProducts = Money(report.items.Sum(i => i.SumFirstPrice));
            // The logo is set only when it is enabled and the file exists, so Image.FromFile below
            // does not fail on a missing file.
            if (s.show_logo && !string.IsNullOrEmpty(s.logoImageFilePath) && File.Exists(s.logoImageFilePath)) report.pathLogo = s.logoImageFilePath;

            // The report's layout values become the base fields that Print reads.
            fontName = report.fontName; fontScale = report.fontScale; productScale = report.fontScaleProducts;
            marginLeft = report.marginLeft; marginRight = report.marginRight;
            // The logo stays open until Print returns, because the image is drawn during
            // document.Print.
            using (var logo = report.pathLogo == null ? null : Image.FromFile(report.pathLogo))
            {
                Picture(logo);
                Title(report.branchName);
                Line(report.storeText);
                // The order code is the largest line on the receipt.
                Title(report.textOrderCode + ": " + report.orderCode, 1.8f);
                Pair(report.textEditOrderCode, report.editOrderCode, true);
                Line(report.date + "  " + report.time);
                // A null passed to Line adds no row, so the count line appears only when the
                // initializer kept it.
                Line(report.count_user_orders == null ? null : GlobalString.cr_orders + ": " + report.count_user_orders);
                Line(report.nameFamilyPhoneNumber);
                Line(report.addressManual);
                Pair(GlobalString.cr_type_payment, report.typePayment);
                Line(report.operatorName);
                Rule();
                var widths = new[] { .5f, .15f, .35f };
                Columns(widths, true, report.textTblProductName, report.textTbltProductCount, report.textTblProductCountPrice);
                foreach (var item in report.items)
                    Columns(widths, false, item.Name, item.Count.ToString(), (item.FirstPrice != item.Price ? Money(item.SumFirstPrice) + "\n" : "") + Money(item.SumPrice));
                Rule();
                Pair(report.textSumPriceProducts, report.sumPriceProducts);
                Pair(report.textDiscount, report.discount);
                Pair(report.textTax, report.tax);
                Pair(report.textCommission, report.commission);
                Pair(report.textAreaPrice, report.areaPrice);
                Pair(report.textCredit, report.credit_mount);
                // Always printed, because the amount plus the unit is never empty.
                Pair(report.textPaymentPrice, report.paymentPrice + " " + Program.RnadSetting.monetary_unit, true);
                Line(report.description);
                Rule();
                Line(report.contactUs);
                // The document name carries the order code, e.g. "receipt 567".
                Print(printer, "receipt " + report.orderCode);
            }
            // Reached only if Print did not throw, so a failed print reports nothing to the panel.
            ReportPrinted(form, printer, order);
        }
    }

    /// <summary>Provider (kitchen) ticket with the products routed to one printer.</summary>
    public class PrintReportProvider : PrintReport
    {
        public PrintReportProvider(Main form, LocalPrinterInfo printer, OrderInfo order, InfoForKitchenPrinter kitchen, DateTime createdAt, string printedDate)
        {
            var s = Program.RnadSetting;
            // A canceled ticket shows the cancel code in place of the order code, with its own
            // heading.
            bool canceled = order.cancel_order_code != 0;
            var report = new ReportProvider
            {
                direction = rtl ? "rtl" : "ltr",
                fontName = s.font,
                fontScale = Scale(s.scale_provider_p1, s.scale_provider_p2, s.scale_provider_p3),
                fontScaleProducts = Scale(s.scale_provider_products_p1, s.scale_provider_products_p2, s.scale_provider_products_p3),
                marginLeft = s.printer_spacefrom_left_provider,
                marginRight = s.printer_spacefrom_right_provider,
                showRowClm = s.cb_show_clm_products_provider,
                isBlankTop = s.number_line_blank_for_kitchen.ToString(),
                providerName = printer?.server_name,
                textOrderCode = GlobalString.cr_order_number,
                orderCode = OrderCode(canceled ? order.cancel_order_code : order.order_code, s.show_just_3_number_of_order_code_provider),
                textEditOrderCode = canceled ? GlobalString.cr_canceled : null,
                editOrderCode = canceled ? order.canceled_at ?? "" : null,
                placeMethod = Helper.typeAddress(order.type_address) + (s.type_address_for_provider && !string.IsNullOrEmpty(order.address) ? " " + order.address : ""),
                isSalon = order.type_address == "SITTING_HERE",
                dateAndTime = printedDate + "  " + createdAt.ToString("HH:mm"),
                nameFamily = s.show_customer_name_provider ? (order.user_name + " " + order.user_family).Trim() : null,
                count_user_orders = s.showNumberOfUserOrdersProvider && order.count_user_orders > 1 ? order.count_user_orders.ToString() : null,
                textTblProductNumber = "#",
                textTbltProductCount = GlobalString.cr_count,
                items = kitchen?.products ?? new List<CRModelKitchenItem>(),
                otherProducts = kitchen?.otherProduct,
                description = order.description,
                textPrice = GlobalString.cr_provider_price,
                price = s.show_price_in_provider && !canceled ? Money(order.sum_all_price) : null,
            };

            fontName = report.fontName; fontScale = report.fontScale; productScale = report.fontScaleProducts;
            marginLeft = report.marginLeft; marginRight = report.marginRight;
            // The blank-line count is stored as text in the report and parsed back here; blank
            // lines head the ticket.
            Blank(int.Parse(report.isBlankTop));
            Title(report.providerName, 1.2f);
            // Null unless the order is canceled, so the heading appears only on cancel tickets.
            Title(report.textEditOrderCode, 1.6f);
            Title(report.textOrderCode + ": " + report.orderCode, 1.8f);
            Line(report.editOrderCode);
            Line(report.dateAndTime);
            Line(report.placeMethod);
            Line(report.nameFamily);
            Line(report.count_user_orders == null ? null : GlobalString.cr_orders + ": " + report.count_user_orders);
            Rule();
            // With the row-number column, the widths are 10/65/25 percent; without it, 75/25.
            var widths = report.showRowClm ? new[] { .1f, .65f, .25f } : new[] { .75f, .25f };
            if (report.showRowClm) Columns(widths, true, report.textTblProductNumber, GlobalString.cr_product_name, report.textTbltProductCount);
            else Columns(widths, true, GlobalString.cr_product_name, report.textTbltProductCount);
            foreach (var item in report.items)
            {
                // Kitchen items already hold text, so their cells are passed as they are.
                if (report.showRowClm) Columns(widths, false, item.Number, item.Name, item.Count);
                else Columns(widths, false, item.Name, item.Count);
            }
            Rule();
            Line(report.otherProducts);
            Line(report.description);
            // The price is null when the setting is off or the order is canceled, and Pair then
            // drops the row.
            Pair(report.textPrice, report.price, true);
            Print(printer, "provider " + report.orderCode);
            // Sent after printing, as for the customer receipt.
            ReportPrinted(form, printer, order);
        }
    }

    /// <summary>Order-status ticket (late orders, name/value lists) on the secretary printers.</summary>
    public class PrintReportOrderStatus : PrintReport
    {
        /// <summary>
        /// A list the caller already named is printed with its own title and column headings.
        /// </summary>
        public PrintReportOrderStatus(Main form, LocalPrinterInfo printer, PrinterNameValue nameValues)
            : this(printer, nameValues.title, nameValues.textTabelName, nameValues.textTabelValue, nameValues.nameValues) { }

        /// <summary>
        /// Each late order becomes a row of its code and the minutes since it was placed.
        /// </summary>
        public PrintReportOrderStatus(Main form, LocalPrinterInfo printer, List<OrderIsLate> lateOrders)
            : this(printer, GlobalString.cr_ordert_status_title, GlobalString.cr_order_number, GlobalString.cr_delay_order,
                  lateOrders.Select(o => new CRModelOrderStatusItem { Name = o.order_code.ToString(), Value = Late(o.created_at) }).ToList()) { }

        /// <summary>
        /// Shared by both public constructors; this ticket uses the secretary scale and the
        /// customer margins.
        /// </summary>
        private PrintReportOrderStatus(LocalPrinterInfo printer, string title, string textName, string textValue, List<CRModelOrderStatusItem> items)
        {
            var s = Program.RnadSetting;
            var report = new ReportOrderStatus
            {
                title = title,
                direction = rtl ? "rtl" : "ltr",
                fontName = s.font,
                fontScale = Scale(s.scale_secretary_p1, s.scale_secretary_p2, s.scale_secretary_p3),
                marginLeft = s.printer_spacefrom_left_customer,
                marginRight = s.printer_spacefrom_right_customer,
                textTblName = textName,
                textTbltValue = textValue,
                items = items ?? new List<CRModelOrderStatusItem>(),
            };
            // productScale is set to the general scale because Columns rows, which make up this
            // whole table, read productScale.
            fontName = report.fontName; fontScale = report.fontScale; productScale = report.fontScale;
            marginLeft = report.marginLeft; marginRight = report.marginRight;
            Title(report.title);
            Rule();
            var widths = new[] { .5f, .5f };
            Columns(widths, true, report.textTblName, report.textTbltValue);
            // Name and value each take half the strip.
            foreach (var item in report.items) Columns(widths, false, item.Name, item.Value);
            // Status tickets are not reported to the panel.
            Print(printer, "status " + report.title);
        }

        /// <summary>Minutes since the order was placed (its UTC time), e.g. "12'".</summary>
        private static string Late(string createdAt)
        {
            // The time is read as UTC in the fixed pattern. Example: placed 12 min 40 s ago gives
            // 12 after the int cast, printed as "12'". Text that does not match the pattern is
            // shown as it stands.
            try { return ((int)(DateTime.UtcNow - DateTime.ParseExact(createdAt, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)).TotalMinutes) + "'"; }
            catch (FormatException) { return createdAt; }
        }
    }
}
