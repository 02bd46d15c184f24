/*
 * Holds print-job and report data. OrderPrint pairs an order with a LocalPrinterInfo and a
 * readiness flag. FoodMakerInfo, FoodProcesses and FoodMakerClms nest food-process options with
 * their Trans titles. The three Report classes carry font, margin, direction and label/value
 * strings together with row lists. Trans is the id, title and unit record that many order and
 * print types share.
 */
using System.Collections.Generic;

namespace BrariTia.Model
{
    public class OrderPrint
    {
        public OrderPrint(OrderInfo orderInfo, LocalPrinterInfo localPrinterInfo)
        {
            this.localPrinterInfo = localPrinterInfo;
            this.orderInfo = orderInfo;
        }

        public LocalPrinterInfo localPrinterInfo { get; set; }
        public OrderInfo orderInfo { get; set; }
        /// <summary>
        /// The constructor does not set it, so it starts false until assigned.
        /// </summary>
        public bool isReady { get; set; }

    }

    public class FoodMakerInfo
    {
        public int id { get; set; }
        public int media_id { get; set; }
        public string type { get; set; }
        public List<FoodProcesses> food_processes { get; set; }
    }
    public class FoodMakerClms
    {
        public int max_selection { get; set; }
        public int food_process_id { get; set; }
        public Trans food_process_clm_translation { get; set; }
    }
    public class FoodProcesses
    {
        public int id { get; set; }
        /// <summary>
        /// required is an int rather than a bool.
        /// </summary>
        public int required { get; set; }
        public List<FoodMakerClms> food_process_clms { get; set; }
        public Trans food_process_translation { get; set; }
    }
    
    public class ReportOrderStatus
    {
        public string title { get; set; }
        public string fontName { get; set; }
        /// <summary>
        /// Float scale, while the margins are ints.
        /// </summary>
        public float fontScale { get; set; }
        public int marginLeft { get; set; }
        public int marginRight { get; set; }
        public string direction { get; set; }
        public string textTblName { get; set; }
        public string textTbltValue { get; set; }
        /// <summary>
        /// Rows of name/value string pairs.
        /// </summary>
        public List<CRModelOrderStatusItem> items { get; set; }
    }

    public class ReportProvider
    {
        public string fontName { get; set; }
        public bool showRowClm { get; set; }
        public int marginLeft { get; set; }
        public int marginRight { get; set; }
        public float fontScale { get; set; }
        public float fontScaleProducts { get; set; }
        public string direction { get; set; }
        public string orderCode { get; set; }
        public string placeMethod { get; set; }
        public string textOrderCode { get; set; }
        public string textEditOrderCode { get; set; }
        public string editOrderCode { get; set; }
        public string otherProducts { get; set; }
        public string description { get; set; }
        public string count_user_orders { get; set; }
        public string providerName { get; set; }
        public string dateAndTime { get; set; }
        /// <summary>
        /// A real bool, unlike isBlankTop, which is kept as a string.
        /// </summary>
        public bool isSalon { get; set; }
        public string nameFamily { get; set; }
        public string isBlankTop { get; set; }
        public string textTbltProductCount { get; set; }
        public string textTblProductNumber { get; set; }
        /// <summary>
        /// Rows as CRModelKitchenItem, whose Name joins the product name and food-maker text.
        /// </summary>
        public List<CRModelKitchenItem> items { get; set; }
        public string textPrice { get; set; }
        public string price { get; set; }
    }
    public class ReportCustomer
    {
        public string direction { get; set; }
        public string orderCode { get; set; }
        public string textOrderCode { get; set; }
        public string textEditOrderCode { get; set; }
        public string editOrderCode { get; set; }
        public string addressLocation { get; set; }
        public string addressManual { get; set; }
        public string typePayment { get; set; }
        public string description { get; set; }
        public string branchName { get; set; }
        public string operatorName { get; set; }
        public string time { get; set; }
        public string date { get; set; }
        public string nameFamilyPhoneNumber { get; set; }
        public string textSumPriceProducts { get; set; }
        public string sumPriceProducts { get; set; }
        public string textPaymentPrice { get; set; }
        public string paymentPrice { get; set; }
        public string contactUs { get; set; }

        /// <summary>
        /// Layout settings: a font name, int margins and separate float scales for the general text
        /// and the products.
        /// </summary>
        public string fontName { get; set; }
        public int marginLeft { get; set; }
        public int marginRight { get; set; }
        public float fontScale { get; set; }
        public float fontScaleProducts { get; set; }
        public string storeText { get; set; }
        /// <summary>
        /// Paths kept as strings, with no check that the files exist.
        /// </summary>
        public string pathBarCode { get; set; }
        public string pathLogo { get; set; }
        public string textTax { get; set; }
        public string tax { get; set; }
        public string textDiscount { get; set; }
        public string textCredit { get; set; }
        public string discount { get; set; }
        public string credit_mount { get; set; }
        public string textCommission { get; set; }
        public string commission { get; set; }
        public string textAreaPrice { get; set; }
        public string areaPrice { get; set; }
        public string textTblProductCountPrice { get; set; }
        public string textTblProductPrice { get; set; }
        public string textTbltProductCount { get; set; }
        public string textTblProductName { get; set; }
        public string count_user_orders { get; set; }
        /// <summary>
        /// Rows as CRModelCustomerItem, whose computed properties supply per-row totals and
        /// struck-through prices.
        /// </summary>
        public List<CRModelCustomerItem> items { get; set; }

    }
    /// <summary>
    /// Shared by many order and print types, so a change here reaches all of them.
    /// </summary>
    public class Trans
    {
        public int id { get; set; }
        public string title { get; set; }
        public string unit { get; set; }
    }
    public class CRModelOrderStatusItem
    {
        public string Name { get; set; }
        public string Value { get; set; }

    }
}
