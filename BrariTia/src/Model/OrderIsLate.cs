/*
 * Defines the order shapes used for late-order checks, for AutoPrintInfo and for item rows.
 * OrderIsLate entries arrive in CheckOrderNotStudy's list. AutoPrintInfo nests AP_ types for user,
 * address, products, food-maker items, cancellation and questions, and most of their titles sit in
 * Trans records. CRModelKitchenItem and CRModelCustomerItem compute names, totals and
 * struck-through price markup on every read. Their setters discard values, so only the stored
 * inputs can be changed.
 */
using System.Collections.Generic;

namespace BrariTia.Model
{
    public class OrderIsLate
    {
        public int order_id { get; set; }
        public int order_code { get; set; }
        public string created_at { get; set; }
        /// <summary>
        /// Defaults to the string "0" rather than null when nothing is assigned.
        /// </summary>
        public string order_printed { get; set; } = "0";
    }

    public class AutoPrintInfo
    {
        public string send_for_printer { get; set; }
        public int id { get; set; }
        /// <summary>
        /// Nullable, so a missing external code stays null instead of becoming 0.
        /// </summary>
        public int? external_code { get; set; }
        public int count_user_orders { get; set; }
        public double credit_mount { get; set; }
        public string type_address { get; set; }
        public int code { get; set; }
        public double commission { get; set; }
        public double tax_mount { get; set; }
        public double total_discount { get; set; }
        public double total_price { get; set; }
        public double sum_all_price { get; set; }
        public int shop_id { get; set; }
        public string created_at { get; set; }
        public string description { get; set; }
        public double area_price { get; set; }
        // سفارش مشتری 
        public AP_User user { get; set; }
        /// <summary>
        /// Shares the AP_User shape with user, but as a separate instance.
        /// </summary>
        public AP_User creator_user { get; set; }
        // نوع پرداخت
        public Trans payment_translation { get; set; }
        public AP_Address address { get; set; }
        // میز رزرو
        public List<AP_ReserveTable> order_reserve_tables { get; set; }
        // مکان ارائه خدمات
        public AP_FixedAddress fixed_address { get; set; }
        // محصولات
        public List<AP_OrderProducts> order_products { get; set; }
        // سوالات فرم
        public List<AP_Question> questions { get; set; }
        // لغو سفارش
        public AP_CancelOrder cancel_order { get; set; }
        // کیوسک
        public int kiosk_id { get; set; }
    }

    public class AP_User
    {
        public string mobile { get; set; }
        public string second_tel { get; set; }
        public string user_name { get; set; }
        public string user_family { get; set; }
    }

    public class AP_ReserveTable
    {
        public int order_id { get; set; }
        public Trans trans { get; set; }
    }

    public class AP_FixedAddress
    {
        public int id { get; set; }
        public Trans trans { get; set; }
    }

    public class AP_Address
    {
        public string address { get; set; }
        public string postal_code { get; set; }
        public AP_AreaInfo area_info { get; set; }
    }
    public class AP_AreaInfo
    {
        public double price { get; set; }
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// count is a double, so fractional quantities such as 1.5 fit.
    /// </summary>
    public class AP_OrderProducts
    {
        public double price { get; set; }
        public double count { get; set; }
        public double percent { get; set; }
        public double tax { get; set; }
        public int product_id { get; set; }
        public int user_product_id { get; set; }
        public List<AP_FoodMakerItem> foodmaker_items { get; set; }
        public string type { get; set; }
        public string name { get; set; }
        public string unit { get; set; }
        public List<AP_Printers> printers { get; set; }
    }
    public class AP_FoodMakerItem
    {
        public int id { get; set; }
        public double price { get; set; }
        public string charge { get;set; }
        /// <summary>
        /// Mirrors charge on read and discards assignments, so change charge instead.
        /// </summary>
        public string FoodCharge { get { return charge; } set { } }
        public AP_FoodMakerItemMaterial food_material { get; set; }
        public Trans food_process_clm_translation { get; set; }
    }
    public class AP_FoodMakerItemMaterial
    {
        public int id { get; set; }
        public Trans raw_material_translation { get; set; }
    }

    public class AP_CancelOrderProducts
    {
        public int product_id { get; set; }
        public double price { get; set; }
        public double count { get; set; }

        public Trans trans { get; set; }
        public List<AP_Printers> printers { get; set; }
    }
    /// <summary>
    /// A cancelled order carries its own product list of AP_CancelOrderProducts, whose title sits
    /// in trans rather than in a name field.
    /// </summary>
    public class AP_CancelOrder
    {
        public int order_id { get; set; }
        public int order_code { get; set; }
        public string created_at { get; set; }
        public string canceled_at { get; set; }
        public string type_address { get; set; }
        public int payment_type_id { get; set; }
        public List<AP_CancelOrderProducts> order_products { get; set; }
    }

    public class AP_Printers
    {
        public int id { get; set; }
    }

    public class AP_TypeFormQuestion
    {
        public string type { get; set; }
    }
    /// <summary>
    /// answer holds raw text, while answer_trans holds a Trans record, and form_question gives the
    /// question's type string.
    /// </summary>
    public class AP_Question
    {
        public string answer { get; set; }
        public AP_TypeFormQuestion form_question { get; set; }
        public Trans trans { get; set; }
        public Trans answer_trans { get; set; }
    }

    public class Question
    {
        public string ask { get; set; }
        public string answer { get; set; }
    
    }

    public class InfoForKitchenPrinter
    {
        public List<CRModelKitchenItem> products { get; set; }
        public string otherProduct { get; set; }
    }
    public class CRModelKitchenItem
    {
        public string ProductName { get; set; }
        public string FoodMakerItems { get; set; }
        public string Count { get; set; }
        public string Number { get; set; }
        /// <summary>
        /// ProductName with FoodMakerItems appended directly, with no separator, when that text is
        /// non-empty. For example, "Pizza" and " +cheese" give "Pizza +cheese". A null ProductName
        /// with items yields just the items text. The setter discards values.
        /// </summary>
        public string Name {
            get
            {
                var name = ProductName;
                if (!string.IsNullOrEmpty(FoodMakerItems))
                {
                    name += FoodMakerItems;
                }
                return name;
            }
            set { }
        }
       
    }

    public class OrderProducts
    {
        public string FoodMakerItems { get; set; }
        public double count { get; set; }
        public string name { get; set; }
        public string unit { get; set; }
        public double price { get; set; }
        public double tax { get; set; }
        public double percent { get; set; }
        public int product_id { get; set; }
        public int user_product_id { get; set; }
        /// <summary>
        /// Printer ids as plain ints, unlike AP_OrderProducts, which wraps each id in AP_Printers.
        /// </summary>
        public List<int> printers { get; set; }
        public List<AP_FoodMakerItem> foodmaker_items { get; set; }
        public string type { get; set; }

        public string change_type { get; set; }
        /// <summary>
        /// Nullable, so an item without an earlier count keeps null rather than 0.
        /// </summary>
        public double? old_count { get; set; }
    }

    public class CRModelCustomerItem
    {
        public string Name { get; set; }
        public double Count { get; set; }
        public double Price { get; set; }
        /// <summary>
        /// Recomputed on each read as Price × Count. For example, 12000 × 2.5 gives 30000.
        /// </summary>
        public double SumPrice { get { return Price * Count; } set { } }
        public double FirstPrice { get; set; }
        public string strFirstPrice
        {
            get
            {
                // The formatted original price plus a newline, only when FirstPrice differs from
                // Price. Equal prices give an empty string. The comparison is exact on doubles.
                return FirstPrice != Price ? Helper.addCommaToNumber(FirstPrice) + "\n" : "";
            }
            set { }
        }
        public string strPrice { get { return Helper.addCommaToNumber(Price); } set { } }
        public string strSumPrice { get { return Helper.addCommaToNumber(SumPrice); } set { } }
        public string strSumFirstPrice
        {
            get
            {
                // Same rule as strFirstPrice, applied to the total SumFirstPrice.
                return FirstPrice != Price ? Helper.addCommaToNumber(SumFirstPrice) + "\n" : "";
            }
            set { }
        }
       
        /// <summary>
        /// FirstPrice × Count. For example, 15000 × 2 gives 30000.
        /// </summary>
        public double SumFirstPrice { get { return FirstPrice * Count; } set { } }
        public double PercentDiscount { get; set; }
        /// <summary>
        /// When prices are equal, only the formatted FirstPrice is returned. Otherwise FirstPrice
        /// is wrapped in &lt;Strike&gt; markup, followed by &lt;br&gt; and the formatted Price. For
        /// example, FirstPrice 15000 with Price 12000 strikes 15000 above 12000.
        /// </summary>
        public string StrikPrice { get
            {
                if (FirstPrice == Price)
                    return Helper.addCommaToNumber(FirstPrice);
                return "<Strike>" + Helper.addCommaToNumber(FirstPrice) + "</Strike><br>" + Helper.addCommaToNumber(Price);
            }
            set { }
        }

        /// <summary>
        /// Same rule as StrikPrice on the totals: SumFirstPrice is struck, with SumPrice below it.
        /// </summary>
        public string StrikSumPrice
        {
            get
            {
                if (FirstPrice == Price)
                    return Helper.addCommaToNumber(SumFirstPrice);
                return "<Strike>" + Helper.addCommaToNumber(SumFirstPrice) + "</Strike><br>" + Helper.addCommaToNumber(SumPrice);
            }
            set { }
        }
    }

    /// <summary>
    /// Inherits status and message, then adds the late orders as OrderIsLate entries.
    /// </summary>
    public class CheckOrderNotStudy : GetInfoFromServer
    {
        public List<OrderIsLate> order_is_late { get; set; }
    }
}
