/*
 * Describes one line of a document joined with goods data: document, base and invoice numbers, a
 * Gregorian update date, two descriptions, product code, title, barcode and quantity. It also
 * offers that date reformatted in the Persian calendar as a display string.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace PrintEtiket.Model.HoshmandNovin
{
    public class HoshmandNovinDoc
    {
        /// <summary>
        /// Kept as a private field rather than a property, so property-based binding never shows
        /// it; each instance has its own calendar.
        /// </summary>
        private readonly PersianCalendar _pc = new PersianCalendar();
        [DisplayName("شماره سند")]
        public decimal FLD_DONO_DOC { get; set; }
        [DisplayName("شماره مبنا")]
        public decimal FLD_DONO_BASE { get; set; }
        [DisplayName("شماره فاکتور")]
        public decimal FLD_FANU_DOC { get; set; }
        [DisplayName("تاریخ میلادی")]
        public DateTime FLD_LUPD_DOC { get; set; }
        /// <summary>
        /// Built from separate year, month and day calls, with the year padded to four digits and
        /// the month and day to two, so month 3 and day 7 appear as 03 and 07. FLD_LUPD_DOC must
        /// fall within PersianCalendar's supported range, or the calls throw.
        /// </summary>
        [DisplayName("تاریخ")]
        public string MyDateShamsi => $"{_pc.GetYear(FLD_LUPD_DOC):0000}/{_pc.GetMonth(FLD_LUPD_DOC):00}/{_pc.GetDayOfMonth(FLD_LUPD_DOC):00}";
        [DisplayName("شرح")]
        public string FLD_DSF_DOC { get; set; }
        [DisplayName("شرح سند")]
        public string FLD_DSF1_DOC { get; set; }
        [DisplayName("کد کالا")]
        public int FLD_COD_LFAC { get; set; }
        [DisplayName("عنوان کالا")]
        public string FLD_TIF_LFAC { get; set; }
        [DisplayName("بارکد")]
        public string FLD_CFS_BARCODE { get; set; }
        [DisplayName("تعداد")]
        public decimal FLD_QTY1_IOGDS { get; set; }
    }
}
