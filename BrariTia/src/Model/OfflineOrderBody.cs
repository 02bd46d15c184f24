/*
 * Data shapes for orders taken offline. OfflineOrderBody is the full order: the customer through
 * OfflineOrderBody_User, delivery through OfflineOrderBody_Address, and line items as
 * OfflineOrderBody_Food, plus money totals held as doubles and an offline_order_id.
 * OfflineOrderGrid flattens an order into mostly string fields, carrying the server-side order
 * code and id beside the offline id. SavedOfflineOrder reports the outcome of a save: a status, a
 * message, the offline id, and the server's order code and id.
 */
using System.Collections.Generic;

namespace BrariTia.Model
{
    public class OfflineOrderBody_Creator
    {
        public long id { get; set; }
        public string name { get; set; }
        public string family { get; set; }
    }
    /// <summary>
    /// The money fields (total_discount, area_price, tax_mount, commission, must_pay) are doubles,
    /// while created_time, created_date and created_at are plain strings with no format enforced
    /// here.
    /// </summary>
    public class OfflineOrderBody
    {

        public string secretary_name { get; set; }
        public OfflineOrderBody_Creator creator { get; set; } // it used in Table orders; 
        public string type_address { get; set; }
        public string send_for_printer { get; set; }
        public string description { get; set; }
        public int count_user_orders { get; set; }
        public int payment_type { get; set; }
        public int table_id { get; set; }
        public string table_name { get; set; }
        public string branch_name { get; set; }
        public string discount_txt { get; set; }
        public double total_discount { get; set; }
        public OfflineOrderBody_User user { get; set; }
        public OfflineOrderBody_Address address { get; set; }
        public double area_price { get; set; }
        public double tax_mount { get; set; }
        public double commission { get; set; }
        public double must_pay { get; set; }
        public int offline_order_id { get; set; }
        public int branch_id { get; set; }
        public string type_order { get; set; }
        public int shop_id { get; set; }
        public string created_time { get; set; }
        public string created_date { get; set; }
        public string created_at { get; set; }
        public string area_name { get; set; }
        public bool paid { get; set; }
        public List<OfflineOrderBody_Food> order_items { get; set; }


    }
    /// <summary>
    /// Every amount here (disocunt_amount, area_price, tax_mount, must_pay) is a string, unlike the
    /// doubles in OfflineOrderBody, so any conversion and formatting happens outside this class.
    /// </summary>
    public class OfflineOrderGrid
    {
        public int offline_order_id { get; set; }
        public long orderCodeServer { get; set; }
        public long orderIdServer { get; set; }
        public string type_payment_name { get; set; }
        public string branch_name { get; set; }
        public string user_number { get; set; }
        public string user_name { get; set; }
        public string secretary_name { get; set; }
        public string address { get; set; }
        public string foods { get; set; }
        public string disocunt_txt { get; set; }
        public string disocunt_amount { get; set; }
        public string area_price { get; set; }
        public string tax_mount { get; set; }
        public string must_pay { get; set; }
        public string created_time { get; set; }
        public string created_date { get; set; }
        public string type_address { get; set; }
        public string message { get; set; }

        public bool status { get; set; }
    }
    public class OfflineOrderBody_User
    {
        public string name { get; set; }
        public string lname { get; set; }
        public string mobile { get; set; }
        public string second_tel { get; set; }
    }
    public class OfflineOrderBody_Address
    {
        public string area_name { get; set; }
        public string address { get; set; }
        public string postal_code { get; set; }
    }
    /// <summary>
    /// Carries both a single printer_id and a printer_ids list; no code in this class ties one to
    /// the other.
    /// </summary>
    public class OfflineOrderBody_Food
    {
        public int id { get; set; }
        public string product_name { get; set; }
        public int count { get; set; }
        public int printer_id { get; set; }
        public double price { get; set; }
        public double percent { get; set; }
        public double tax { get; set; }
        public string unit { get; set; }

        public List<int> printer_ids { get; set; }
    }
    /// <summary>
    /// orderCode is a uint here while OfflineOrderGrid.orderCodeServer is a long, so moving the
    /// value from here to there widens it without loss.
    /// </summary>
    public class SavedOfflineOrder
    {
        public bool status { get; set; }
        public string message { get; set; }
        public int offline_order_id { get; set; }
        public uint orderCode { get; set; }
        public long orderId { get; set; }

    }
}
