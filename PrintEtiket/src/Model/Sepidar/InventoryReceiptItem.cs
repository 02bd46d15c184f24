/*
 * Gives the row shape for one inventory receipt line: the item, its tracing reference and
 * quantity, ten property values, and the image and thumbnail bytes.
 */
using System;

namespace PrintEtiket.Model.Sepidar
{
    public class InventoryReceiptItem
    {

        public string Barcodradyab { get; set; }
        public string TracingTitle { get; set; }
        public string barCode { get; set; }
        public int ItemRef { get; set; }
        public string ItemCode { get; set; }
        public string ItemTitle { get; set; }
        public decimal Quantity { get; set; }
        /// <summary>
        /// TracingRef is nullable, so a line without tracing holds null rather than 0.
        /// </summary>
        public int? TracingRef { get; set; }
        public DateTime InventoryReceiptDate { get; set; }
        /// <summary>
        /// This property is read-only and is recomputed from InventoryReceiptDate through
        /// AppUtility.Convert2Persian on every read. Changing the date changes its value, and it
        /// cannot be set directly.
        /// </summary>
        public string InventoryReceiptPersianDate
        {
            get
            {
                return Library.AppUtility.Convert2Persian(InventoryReceiptDate);

            }
        }

        public string PropertyAmount1 { get; set; }
        public string PropertyAmount2 { get; set; }
        public string PropertyAmount3 { get; set; }
        public string PropertyAmount4 { get; set; }
        public string PropertyAmount5 { get; set; }
        public string PropertyAmount6 { get; set; }
        public string PropertyAmount7 { get; set; }
        public string PropertyAmount8 { get; set; }
        public string PropertyAmount9 { get; set; }
        public string PropertyAmount10 { get; set; }



        public byte[] image { get; set; }
        public byte[] Thumbnail { get; set; }
    }
}
