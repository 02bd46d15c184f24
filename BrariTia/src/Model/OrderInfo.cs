/*
 * Describes an order as a flat record of customer, pricing, address, product, printer and question
 * fields, plus a small status-and-message reply type. Amounts are doubles, while the created and
 * canceled dates stay strings.
 */
using System.Collections.Generic;

namespace BrariTia.Model
{
    public class OrderInfo
    {
        public long id { get; set; }
        public int order_code { get; set; }
        public int count_user_orders { get; set; }
        public int cancel_order_code { get; set; }
        public int shop_id { get; set; }
        public string user_name { get; set; }
        public string user_family { get; set; }
        public string created_at { get; set; }
        public string canceled_at { get; set; }
        public string payment_type { get; set; }
        public string description { get; set; }
        public double tax_mount { get; set; }
        public double commission { get; set; }
        public double sum_all_price { get; set; }
        public double credit_mount { get; set; }
        public double total_discount { get; set; }
        public double area_price { get; set; }
        public string mobile { get; set; }
        public string second_tel { get; set; }
        public string reserve_tables { get; set; }
        public string operator_name { get; set; }
        /// <summary>
        /// The class creates neither list, so order_products and questions are null until assigned.
        /// </summary>
        public List<OrderProducts> order_products { get; set; }
        public string address { get; set; }
        public string type_address { get; set; }
        public string send_for_printer { get; set; }
        public int kiosk_id { get; set; }
        public List<Question> questions { get; set; }
    }

    /// <summary>
    /// Base of CheckOrderNotStudy, which adds the late-order list to this status and message.
    /// </summary>
    public class GetInfoFromServer
    {
        public bool status { get; set; }
        public string message { get; set; }
    }
}
