/*
 * Turns order payloads into the OrderInfo model used for printing, builds logo and food-maker text
 * for print templates, and supplies helpers for dates, numbers, images, ASCII codes, network
 * checks, shortcuts and logging. Offline orders and canceled orders become OrderInfo through
 * convertToOrderInfo and convertCancelOrderToOrderInfo. checkTypeAddress, checkSendForPrinter and
 * isNeedToSendToServerForAutoPrint then decide whether a local printer takes an order. Shared
 * static state on Program links the pieces: saveImageAsBase64Async writes the logo data URI file
 * that getImageLogo reads and caches in Program.cacheImageBase64, and orderIdSendForPrtinter holds
 * order ids already handled. Log entries go either to a local daily file or to Exceptionless,
 * depending on their type.
 */
using Exceptionless;
using BrariTia;
using BrariTia.Model;
using BrariTia.myClass;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.Http;
using System.Net.WebSockets;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace BrariTia
{
    public partial class Helper
    {
        /// <summary>
        /// Maps an offline order body onto an OrderInfo. The offline order id serves as both id and
        /// order_code, kiosk_id and credit_mount are forced to 0, and questions is always an empty
        /// list. The current thread's culture is changed first, and the change stays on the calling
        /// thread after return, so later culture-dependent formatting and lookups there follow
        /// Program.RnadSetting.lang.
        /// </summary>
        internal static OrderInfo convertToOrderInfo(OfflineOrderBody offlineOrder)
        {
            // The culture is built from the language setting string, so an unrecognized culture
            // name makes the CultureInfo constructor throw before any mapping happens.
            System.Globalization.CultureInfo customCulture = new System.Globalization.CultureInfo(Program.RnadSetting.lang);
            System.Threading.Thread.CurrentThread.CurrentCulture = customCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = customCulture;

            OrderInfo orderInfoTemp = new OrderInfo();

            orderInfoTemp.id = offlineOrder.offline_order_id;
            orderInfoTemp.kiosk_id = 0;
            orderInfoTemp.order_code = offlineOrder.offline_order_id;
            orderInfoTemp.count_user_orders = offlineOrder.count_user_orders;
            orderInfoTemp.created_at = offlineOrder.created_at;
            orderInfoTemp.type_address = offlineOrder.type_address;
            orderInfoTemp.send_for_printer = offlineOrder.send_for_printer;
            // With no user object, the name, mobile and second phone become empty strings, and the
            // family field takes brarifen.GlobalString.user_not_name so the printout still shows a
            // customer label.
            if (offlineOrder.user != null)
            {
                orderInfoTemp.user_name = offlineOrder.user.name;
                orderInfoTemp.user_family = offlineOrder.user.lname;
                orderInfoTemp.mobile = offlineOrder.user.mobile;
                orderInfoTemp.second_tel = offlineOrder.user.second_tel;
            }
            else
            {
                orderInfoTemp.user_name = "";
                orderInfoTemp.user_family = brarifen.GlobalString.user_not_name;
                orderInfoTemp.mobile = "";
                orderInfoTemp.second_tel = "";
            }

            // operator_name is set only when a secretary name is present; otherwise it keeps
            // OrderInfo's default value.
            if (!string.IsNullOrEmpty(offlineOrder.secretary_name))
            {
                orderInfoTemp.operator_name = offlineOrder.secretary_name;
            }

            orderInfoTemp.payment_type = Helper.typePayment(offlineOrder.payment_type);
            orderInfoTemp.description = offlineOrder.description;
            orderInfoTemp.tax_mount = offlineOrder.tax_mount;
            orderInfoTemp.commission = offlineOrder.commission;
            orderInfoTemp.credit_mount = 0;

            // sum_all_price is copied from must_pay as it stands and is not recomputed from the
            // item prices below.
            orderInfoTemp.sum_all_price = offlineOrder.must_pay;
            // Math.Abs makes the discount non-negative whatever sign the source uses, so -1500 and
            // 1500 both become 1500.
            orderInfoTemp.total_discount = Math.Abs(offlineOrder.total_discount);

            orderInfoTemp.area_price = offlineOrder.area_price;

            List<OrderProducts> orderProducts = new List<OrderProducts>();

            // Each order item becomes one OrderProducts: the item id goes to product_id and
            // user_product_id is always 0. A null order_items list throws here.
            for (int i = 0; i < offlineOrder.order_items.Count; i++)
            {
                OrderProducts product = new OrderProducts();

                product.product_id = offlineOrder.order_items[i].id;
                product.user_product_id = 0;
                product.count = offlineOrder.order_items[i].count;
                product.name = offlineOrder.order_items[i].product_name;
                product.tax = offlineOrder.order_items[i].tax;
                product.percent = offlineOrder.order_items[i].percent;

                product.price = offlineOrder.order_items[i].price;
                product.unit = offlineOrder.order_items[i].unit;
                product.printers = offlineOrder.order_items[i].printer_ids;

                orderProducts.Add(product);
            }
            orderInfoTemp.order_products = orderProducts;


            // Address text joins the address's area name, the order's area name, the street text
            // and the postal code with "-". For example, area "North", no order area, street "St
            // 5##-#-##No 3" and postal "1234" give "North-St 5 - No 3-1234".
            if (offlineOrder.address != null)
            {
                StringBuilder sbAddress = new StringBuilder();

                if (offlineOrder.address.area_name != null)
                {
                    sbAddress.Append(offlineOrder.address.area_name);
                    sbAddress.Append("-");
                }

                if (offlineOrder.area_name != null)
                {
                    sbAddress.Append(offlineOrder.area_name);
                    sbAddress.Append("-");
                }

                // The "##-#-##" marker inside the stored street text is printed as " - ". A null
                // street text throws NullReferenceException at this point.
                string address = offlineOrder.address.address.Replace("##-#-##", " - ");
                sbAddress.Append(address);

                // The postal code, with its leading "-", is appended only when checkString accepts
                // it.
                if (checkString(offlineOrder.address.postal_code))
                {
                    sbAddress.Append("-");
                    sbAddress.Append(offlineOrder.address.postal_code);
                }

                orderInfoTemp.address = sbAddress.ToString();
            }
            else if (offlineOrder.type_address != null)
            {
                // With no address object, the address type code is turned into text by
                // typeAddress. If both are null, address keeps its default value.
                orderInfoTemp.address = typeAddress(offlineOrder.type_address);
            }

            orderInfoTemp.reserve_tables = offlineOrder.table_name;

            List<Question> questions = new List<Question>();
            orderInfoTemp.questions = questions;

            return orderInfoTemp;
        }

        /// <summary>
        /// Builds a printable OrderInfo for a canceled order in which every product is marked
        /// "REMOVED", with count 0 and the former count in old_count. Returns null when there is no
        /// cancel order or it has no product list, so callers must handle null. It also switches
        /// the thread culture, as convertToOrderInfo does.
        /// </summary>
        internal static OrderInfo convertCancelOrderToOrderInfo(AutoPrintInfo autoPrintInfo)
        {
            System.Globalization.CultureInfo customCulture = new System.Globalization.CultureInfo(Program.RnadSetting.lang);
            System.Threading.Thread.CurrentThread.CurrentCulture = customCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = customCulture;

            if (autoPrintInfo.cancel_order != null && autoPrintInfo.cancel_order.order_products != null)
            {
                OrderInfo newOrderInfo = new OrderInfo();
                // send_for_printer comes from the outer print info, not from the cancel order, and
                // checkSendForPrinter later compares against this value.
                newOrderInfo.send_for_printer = autoPrintInfo.send_for_printer;
                List<OrderProducts> newOrderProducts = new List<OrderProducts>();

                newOrderInfo.created_at = autoPrintInfo.cancel_order.created_at;
                newOrderInfo.canceled_at = autoPrintInfo.cancel_order.canceled_at;
                newOrderInfo.type_address = autoPrintInfo.cancel_order.type_address;
                // The canceled order's code goes to cancel_order_code, while id and order_code
                // stay at their defaults.
                newOrderInfo.cancel_order_code = autoPrintInfo.cancel_order.order_code;
                newOrderInfo.payment_type = typePayment(autoPrintInfo.cancel_order.payment_type_id);

                for (int i = 0; i < autoPrintInfo.cancel_order.order_products.Count; i++)
                {
                    OrderProducts ot = new OrderProducts();
                    ot.price = autoPrintInfo.cancel_order.order_products[i].price;

                    // Only the printer ids are kept. A product whose printers list or trans object
                    // is null throws here or on the next lines.
                    ot.printers = autoPrintInfo.cancel_order.order_products[i].printers.Select(m => m.id).ToList();

                    // Count 0 together with old_count describes a full removal: a line of 3
                    // portions prints as count 0 with old_count 3.
                    ot.count = 0;
                    ot.unit = autoPrintInfo.cancel_order.order_products[i].trans.unit;
                    ot.name = autoPrintInfo.cancel_order.order_products[i].trans.title;
                    ot.product_id = autoPrintInfo.cancel_order.order_products[i].product_id;

                    ot.change_type = "REMOVED";
                    ot.old_count = autoPrintInfo.cancel_order.order_products[i].count;
                    newOrderProducts.Add(ot);
                }

                newOrderInfo.order_products = newOrderProducts;
                return newOrderInfo;
            }

            return null;
        }

        /// <summary>
        /// Parses text in exactly "yyyy-MM-dd HH:mm:ss" with the invariant culture, so any other
        /// layout throws FormatException. When Program.appTimeZoneInfo is set, the value is read as
        /// UTC and shifted into that zone; otherwise it is returned as parsed.
        /// </summary>
        internal static DateTime UTCToLocal(string date)
        {
            DateTime utcDateTime = DateTime.ParseExact(date, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

            // Convert UTC time to local time.
            if (Program.appTimeZoneInfo != null)
            {
                // ParseExact with no style flags gives DateTimeKind.Unspecified, which
                // ConvertTimeFromUtc accepts and treats as UTC.
                utcDateTime = TimeZoneInfo.ConvertTimeFromUtc(utcDateTime, Program.appTimeZoneInfo);
            }

            return utcDateTime;
        }
        /// <summary>
        /// Formats a date as year, month and day joined by the delimiter and does no time zone
        /// conversion. When lang is "fa" the Persian calendar is used and month and day are
        /// zero-padded; otherwise Gregorian parts are unpadded. So month 3 and day 5 print as
        /// Y/03/05 in Persian but Y/3/5 in Gregorian.
        /// </summary>
        internal static string UTCToLocal(DateTime dateTimeInLocal, char delimeter)
        {
            string viewDate;

            bool isJalali = Program.RnadSetting.lang == "fa"; // true یا false بسته به تنظیمات برنامه

            if (isJalali)
            {
                var persianCalendar = new System.Globalization.PersianCalendar();
                viewDate = $"{persianCalendar.GetYear(dateTimeInLocal)}{delimeter}" +
                                  $"{persianCalendar.GetMonth(dateTimeInLocal):00}{delimeter}" +
                                  $"{persianCalendar.GetDayOfMonth(dateTimeInLocal):00}";
            }
            else
            {
                // تاریخ میلادی
                viewDate = $"{dateTimeInLocal.Year}{delimeter}" +
                                  $"{dateTimeInLocal.Month}{delimeter}" +
                                  $"{dateTimeInLocal.Day}";
            }

            return viewDate;
        }

        /// <summary>
        /// Returns the image downloaded from the trimmed URL through DownloadImageFromUrlAsync, or
        /// null when that download fails.
        /// </summary>
        internal static async Task<Image> downloadImage(PictureBox pictureBox, string url, string fileName)
        {
            string filePathName = System.IO.Path.Combine(Program.pathFile, Program.imagePath, fileName);

            return await DownloadImageFromUrlAsync(url.Trim());
        }

        /// <summary>
        /// Stores the image as a data URI text file at pathFile/imagePath/imagePrinterBase64, the
        /// file getImageLogo reads for HTML printing. A null image writes nothing. Once
        /// getImageLogo has cached a non-empty value, it returns that cache and does not reread
        /// this file.
        /// </summary>
        internal static async Task saveImageAsBase64Async(Image image)
        {
            if (image != null)
            {
                // Determine format from original image, fallback to PNG if unknown
                Image resized = image;
                ImageFormat format = GetImageFormat(resized);
                string base64 = ConvertImageToBase64(resized, format);

                string mimeType = GetMimeType(format);
                // The MIME type comes from the same format used for encoding, so a PNG yields
                // "data:image/png;base64,…", which Base64ToImage can read back by dropping the
                // prefix.
                string dataUri = $"data:{mimeType};base64,{base64}";
                await FilesHelper.WriteTextFileAsync(Path.Combine(Program.pathFile, Program.imagePath, Program.imagePrinterBase64), dataUri);
            }
        }

        /// <summary>
        /// Saves the image beside filePath under a name with "_" and a random number inserted
        /// before the extension, so "logo.png" becomes something like "logo_48213.png", and returns
        /// that full path. It returns null for a null image, an empty path or any failure while
        /// creating the folder or saving.
        /// </summary>
        internal static string saveImage(Image image, string filePath)
        {
            if (image == null || string.IsNullOrEmpty(filePath))
            {
                return null;
            }

            try
            {
                // Ensure directory exists
                string directory = Path.GetDirectoryName(filePath);
                // For a bare file name, GetDirectoryName returns an empty string, and creating
                // that directory throws; the catch then turns this into a null result.
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                Random random = new Random();
                // The upper bound of Random.Next is exclusive, so the suffix is always five
                // digits, from 10000 to 99998.
                int randomNumber = random.Next(10000, 99999);

                // Create unique filename
                string uniqueFileName = Path.Combine(
                    directory,
                    Path.GetFileNameWithoutExtension(filePath)
                    + "_"
                    + randomNumber.ToString()
                    + Path.GetExtension(filePath)
                );

                // Save the image
                image.Save(uniqueFileName);

                return uniqueFileName; // success
            }
            catch (Exception ex)
            {
                return null; // failed
            }
        }
        /// <summary>
        /// Maps the image's raw format to the standard JPEG, PNG, GIF, BMP or TIFF instance.
        /// ImageFormat.Equals compares format GUIDs, which is why the static instances are tested
        /// one by one. Any other format, such as an in-memory bitmap, falls back to PNG.
        /// </summary>
        internal static ImageFormat GetImageFormat(Image image)
        {
            if (ImageFormat.Jpeg.Equals(image.RawFormat)) return ImageFormat.Jpeg;
            if (ImageFormat.Png.Equals(image.RawFormat)) return ImageFormat.Png;
            if (ImageFormat.Gif.Equals(image.RawFormat)) return ImageFormat.Gif;
            if (ImageFormat.Bmp.Equals(image.RawFormat)) return ImageFormat.Bmp;
            if (ImageFormat.Tiff.Equals(image.RawFormat)) return ImageFormat.Tiff;

            return ImageFormat.Png; // default fallback
        }

        /// <summary>
        /// Encodes the image into memory in the given format and returns those bytes as base64
        /// text, about four thirds of the encoded size.
        /// </summary>
        internal static string ConvertImageToBase64(Image image, ImageFormat format)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, format);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// Accepts either plain base64 or a data URI; when the text starts with "data:image", only
        /// the part after the first comma is decoded. Invalid base64 throws FormatException from
        /// Convert.FromBase64String.
        /// </summary>
        internal static Image Base64ToImage(string base64String)
        {
            // Handle data URI prefix (e.g., "data:image/png;base64,")
            if (base64String.StartsWith("data:image"))
            {
                base64String = base64String.Split(',')[1];
            }

            byte[] imageBytes = Convert.FromBase64String(base64String);

            using (MemoryStream ms = new MemoryStream(imageBytes))
            {
                return Image.FromStream(ms);
            }
        }

        /// <summary>
        /// Covers the same five formats as GetImageFormat, so any format that method returns gets a
        /// matching type; any other format gets "image/png".
        /// </summary>
        private static string GetMimeType(ImageFormat format)
        {
            if (format.Equals(ImageFormat.Jpeg)) return "image/jpeg";
            if (format.Equals(ImageFormat.Png)) return "image/png";
            if (format.Equals(ImageFormat.Gif)) return "image/gif";
            if (format.Equals(ImageFormat.Bmp)) return "image/bmp";
            if (format.Equals(ImageFormat.Tiff)) return "image/tiff";

            return "image/png"; // fallback
        }

        /// <summary>
        /// Returns the logo reference for printing, or "" when logos are off or none can be found.
        /// For HTML printing it returns the data URI text, read from disk on first use and cached
        /// in Program.cacheImageBase64. For RDLC and FAST_REPORT it returns a file URI to the
        /// configured logo, but only if that file exists.
        /// </summary>
        internal static string getImageLogo()
        {
            if (Program.RnadSetting.show_logo)
            {
                if (Program.RnadSetting.type_print == "HTML")
                {
                    if (string.IsNullOrEmpty(Program.cacheImageBase64))
                    {
                        // The result is stored even when it is empty, and an empty cache is read
                        // again on the next call.
                        Program.cacheImageBase64 = FilesHelper.ReadTextFile(Path.Combine(Program.pathFile, Program.imagePath, Program.imagePrinterBase64));
                    }

                    return Program.cacheImageBase64;
                }
                else if (!string.IsNullOrEmpty(Program.RnadSetting.logoImageFilePath))
                {
                    if (Program.RnadSetting.type_print == "RDLC" || Program.RnadSetting.type_print == "FAST_REPORT")
                    {
                        string logoImageFilePath = System.IO.Path.Combine(Program.pathFile, Program.imagePath, Program.RnadSetting.logoImageFilePath);
                        if (System.IO.File.Exists(logoImageFilePath))
                        {
                            return new Uri(logoImageFilePath).AbsoluteUri;
                        }
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Converts a value through its ToString: the exact lowercase texts "true" and "false" give
        /// 1 and 0. Other text is parsed with the current culture, allowing surrounding spaces,
        /// thousands separators and a currency symbol, so " 1,250 " gives 1250 where the comma
        /// groups thousands. Signs and decimal points are not allowed, so "-5" or "2.0" throw
        /// FormatException, and a null argument throws NullReferenceException.
        /// </summary>
        internal static int toInt(object obg)
        {
            string number = obg.ToString();

            if (number == "true")
            {
                return 1;
            }
            else if (number == "false")
            {
                return 0;
            }

            return int.Parse(number, System.Globalization.NumberStyles.AllowLeadingWhite |
                     System.Globalization.NumberStyles.AllowTrailingWhite |
                     System.Globalization.NumberStyles.AllowThousands |
                     System.Globalization.NumberStyles.AllowCurrencySymbol);
        }

        /// <summary>
        /// Formats an order number either as its last three digits or in full, grouped in threes,
        /// and wraps the result in U+202A and U+202C directional marks so the digits stay
        /// left-to-right inside right-to-left text. For example, 1234567 with " " gives "1 234
        /// 567", and with just3number it gives "567". Replace only swaps commas, so the given
        /// separator appears only when the current culture groups digits with commas.
        /// </summary>
        internal static string separatorOrderNumWith(long number, string seperator, bool just3number)
        {
            string orderNum;

            if (just3number)
            {
                orderNum = Helper.get3LastNumber(number);
            }
            else
            {

                //param 1: separator each 3 digit
                //param 2: number seperated
                orderNum = string.Format("{0:n0}", number).Replace(",", seperator);
            }

            return "\u202A" + orderNum + "\u202C";
        }

        /// <summary>
        /// Returns the material title and appends the charge in parentheses unless the charge text
        /// is exactly "1". So charge "2" gives "Title(2)" and charge "1" gives "Title".
        /// </summary>
        internal static string getMatrialWithChargeForFoodMaker(AP_FoodMakerItem info)
        {
            string title = info.food_material.raw_material_translation.title;

            if (info.charge != "1")
                title += "(" + info.charge + ")";

            return title;
        }

        /// <summary>
        /// Groups the chosen food-maker items under the process and column they belong to in the
        /// Program.FoodClms() catalog, then renders one segment per process. Items are matched by
        /// food_process_clm_translation id. Each match adds the item's material text to a column
        /// entry keyed by that id, inside a process entry keyed by process id. Each segment starts
        /// with "&lt;br&gt;" for HTML, "\n" for RDLC or FAST_REPORT, or nothing for other print
        /// types, followed by "[process] " and its materials.
        /// </summary>
        internal static string foodMakerName(List<AP_FoodMakerItem> foodMakerItem)
        {
            List<FoodMakerInfo> foodMaker = Program.FoodClms();

            StringBuilder tml = new StringBuilder();

            // key: id food_process
            Dictionary<int, FoodPrinterInfo> foodProcesses = new Dictionary<int, FoodPrinterInfo>();

            // The nested loops compare every catalog column against every item. An item whose
            // column id occurs under several processes is listed under each of them.
            for (int i = 0; i < foodMaker.Count; i++)
            {
                for (int j = 0; j < foodMaker[i].food_processes.Count; j++)
                {
                    for (int k = 0; k < foodMaker[i].food_processes[j].food_process_clms.Count; k++)
                    {
                        for (int l = 0; l < foodMakerItem.Count; l++)
                        {

                            if (foodMakerItem[l].food_process_clm_translation.id == foodMaker[i].food_processes[j].food_process_clms[k].food_process_clm_translation.id)
                            {
                                // The first match for a process creates both the process entry and
                                // its first column entry. Later matches either add a new column or
                                // append to an existing one.
                                if (!foodProcesses.ContainsKey(foodMaker[i].food_processes[j].id))
                                {
                                    FoodPrinterInfo foodPrinterInfo = new FoodPrinterInfo();
                                    foodPrinterInfo.name = foodMaker[i].food_processes[j].food_process_translation.title;
                                    foodPrinterInfo.foodClmInfos = new Dictionary<int, FoodClmInfo>();

                                    FoodClmInfo foodClmInfo = new FoodClmInfo();
                                    foodClmInfo.name = foodMaker[i].food_processes[j].food_process_clms[k].food_process_clm_translation.title;
                                    foodClmInfo.infos = new List<string>() { getMatrialWithChargeForFoodMaker(foodMakerItem[l]) };

                                    foodPrinterInfo.foodClmInfos.Add(foodMaker[i].food_processes[j].food_process_clms[k].food_process_clm_translation.id, foodClmInfo);
                                    foodProcesses.Add(foodMaker[i].food_processes[j].id, foodPrinterInfo);
                                }
                                else
                                {
                                    FoodPrinterInfo foodPrinterInfo = foodProcesses[foodMaker[i].food_processes[j].id];

                                    // if exist in dictionary foodClms
                                    if (!foodPrinterInfo.foodClmInfos.ContainsKey(foodMaker[i].food_processes[j].food_process_clms[k].food_process_clm_translation.id))
                                    {
                                        FoodClmInfo foodClmInfo = new FoodClmInfo();
                                        foodClmInfo.name = foodMaker[i].food_processes[j].food_process_clms[k].food_process_clm_translation.title;
                                        foodClmInfo.infos = new List<string>() { getMatrialWithChargeForFoodMaker(foodMakerItem[l]) };

                                        foodPrinterInfo.foodClmInfos.Add(foodMaker[i].food_processes[j].food_process_clms[k].food_process_clm_translation.id, foodClmInfo);
                                    }
                                    else
                                    {
                                        foodPrinterInfo.foodClmInfos[foodMaker[i].food_processes[j].food_process_clms[k].food_process_clm_translation.id].infos.Add(getMatrialWithChargeForFoodMaker(foodMakerItem[l]));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            foreach (KeyValuePair<int, FoodPrinterInfo> foodProcess in foodProcesses)
            {
                if (Program.RnadSetting.type_print == "HTML")
                {
                    tml.Append("<br>");
                }
                else if (Program.RnadSetting.type_print == "RDLC" || Program.RnadSetting.type_print == "FAST_REPORT")
                {
                    tml.Append("\n");
                }

                FoodPrinterInfo foodPrinterInfo = foodProcess.Value;
                tml.Append("[");
                tml.Append(foodPrinterInfo.name);
                tml.Append("] ");

                foreach (KeyValuePair<int, FoodClmInfo> foodClm in foodPrinterInfo.foodClmInfos)
                {
                    FoodClmInfo foodClmInfo = foodClm.Value;
                    // Column names appear as " <name>  " only when the process has more than one
                    // column. One column holding "Salt" and "Oil(2)" prints "[P] Salt - Oil(2)",
                    // while two columns print "[P]  <C1>  a <C2>  b".
                    if (foodPrinterInfo.foodClmInfos.Count != 1)
                    {
                        tml.Append(" <");
                        tml.Append(foodClmInfo.name);
                        tml.Append(">  ");
                    }

                    for (int j = 0; j < foodClmInfo.infos.Count; j++)
                    {
                        tml.Append(foodClmInfo.infos[j]);

                        // " - " goes only between materials, never after the last one in a column.
                        if (foodClmInfo.infos.Count - 1 != j)
                        {
                            tml.Append(" - ");
                        }
                    }
                }
            }

            return tml.ToString();
        }

        /// <summary>
        /// Returns the last three characters of the decimal text, or all of it when shorter: 123456
        /// gives "456" and 42 gives "42". The minus sign counts as a character, so -42 gives "-42"
        /// and -1234 gives "234".
        /// </summary>
        internal static string get3LastNumber(long number)
        {
            string num = number.ToString();
            return num.Substring(Math.Max(0, num.Length - 3));
        }

        /// <summary>
        /// Shows the error in an OK-only message box with no caption. When called off the form's UI
        /// thread, it posts the call to that thread with BeginInvoke and returns without waiting
        /// for the box to close.
        /// </summary>
        public static void showError(System.Windows.Forms.Form form, string error)
        {
            if (form.InvokeRequired)
            {
                form.BeginInvoke((MethodInvoker)delegate
                {
                    MessageBox.Show(error, null, MessageBoxButtons.OK);
                });
                return;
            }
            MessageBox.Show(error, null, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Runs on a thread-pool thread and reads a firmware version string through
        /// Main.GetFirmware_Ver into a pointer, which is marshalled to a string. It then records in
        /// Program.RnadSetting.isConnectedToCallerID whether a device answered: a null or empty
        /// string, or "Device Not Found", counts as not connected. The culture set here stays on
        /// that pool thread.
        /// </summary>
        internal static Task<string> GetCallerIdVer()
        {
            return Task.Run(() =>
            {
                System.Globalization.CultureInfo customCulture = new System.Globalization.CultureInfo(Program.RnadSetting.lang);
                System.Threading.Thread.CurrentThread.CurrentCulture = customCulture;
                System.Threading.Thread.CurrentThread.CurrentUICulture = customCulture;

                IntPtr callerId_pakhsh_version = IntPtr.Zero;
                Main.GetFirmware_Ver(ref callerId_pakhsh_version);

                // PtrToStringAuto returns null when the pointer was left at IntPtr.Zero, which the
                // check below treats as no device.
                string callerVer = Marshal.PtrToStringAuto(callerId_pakhsh_version);
                if (string.IsNullOrEmpty(callerVer) || callerVer == "Device Not Found")
                {
                    Program.RnadSetting.isConnectedToCallerID = false;

                }
                else
                {
                    Program.RnadSetting.isConnectedToCallerID = true;
                }
                // Returns the firmware string read above.
                return callerVer;
            });
        }

        // Decrypt an ASCII string
        internal static string decryptASCII(string ascii, char charSpliter)
        {
            // Turns decimal byte values back into ASCII text, the reverse of encryptASCII. Input
            // that checkString rejects is returned unchanged. Each piece must parse as a byte from
            // 0 to 255; anything else throws FormatException or OverflowException.
            string newStr = ascii;
            if (!checkString(ascii))
            {
                return ascii;
            }

            StringBuilder sb = new StringBuilder();
            // A splitter of '0' means the input has no separators: it is cut into two-character
            // groups, so "7273" becomes "72 73" and then "HI". In this mode only codes from 0 to
            // 99 can be written.
            if (charSpliter == '0')
            {
                charSpliter = ' ';
                for (int i = 0; i < ascii.Length; i++)
                {
                    if (i != 0 && (i % 2) == 0)
                    {
                        sb.Append(' ');
                    }
                    sb.Append(ascii[i]);
                }

                newStr = sb.ToString();
            }

            byte[] tmp = newStr.Split(charSpliter).Select(s => Convert.ToByte(byte.Parse(s))).ToArray();

            // ASCII decoding turns bytes above 127 into '?'.
            ASCIIEncoding enc = new ASCIIEncoding();
            return enc.GetString(tmp, 0, tmp.Length);
        }

        // Encrypt a ASCII string
        internal static string encryptASCII(string str, string charSpliter)
        {
            // Returns the ASCII code of each character as a decimal number joined by charSpliter,
            // so "HI" with "," gives "72,73". Characters outside ASCII become 63, the code for
            // '?'. Input that checkString rejects is returned unchanged.
            if (!checkString(str))
            {
                return str;
            }

            byte[] tmp = Encoding.ASCII.GetBytes(str);
            return string.Join(charSpliter, tmp);
        }

        /// <summary>
        /// Fetches the URL with a new HttpClient, throws on a non-success status and decodes the
        /// image from the response stream. ResponseHeadersRead lets the call continue once the
        /// headers arrive, so the body is read through the stream. Any exception, such as a bad
        /// URL, an HTTP error or data that is not an image, makes the result null.
        /// </summary>
        internal static async Task<Image> DownloadImageFromUrlAsync(string imageUrl)
        {
            try
            {
                using (var httpClient = new HttpClient())
                {
                    using (var response = await httpClient.GetAsync(imageUrl, HttpCompletionOption.ResponseHeadersRead))
                    {
                        response.EnsureSuccessStatusCode();

                        using (var stream = await response.Content.ReadAsStreamAsync())
                        {
                            Image image = Image.FromStream(stream);
                            return image;
                        }
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Pads numbers below 10 to two characters, so 7 gives "07" and 12 gives "12". Negative
        /// numbers are also below 10, so -3 gives "0-3".
        /// </summary>
        internal static string toDigitNumber(int number)
        {
            if (number < 10)
            {
                return "0" + number.ToString();
            }

            return number.ToString();
        }

        /// <summary>
        /// Builds a sample order for a kitchen test print: id 1, code 123456, and two products
        /// priced 1000 and 2000, each with count 1 and routed only to printerId. created_at is
        /// fixed text in the format UTCToLocal parses.
        /// </summary>
        internal static OrderInfo testPrintKitchen(int printerId)
        {

            OrderInfo orderInfo = new OrderInfo();
            orderInfo.id = 1;
            orderInfo.order_code = 123456;
            orderInfo.user_family = "نام کاربر";

            // 2 Products
            orderInfo.order_products = new List<OrderProducts>();
            for (int i = 1; i <= 2; i++)
            {
                OrderProducts product = new OrderProducts();
                product.count = 1;
                product.name = string.Format(("محصول {0}"), i);
                product.unit = ("تک نفره");
                product.price = 1000 * i;
                product.printers = new List<int>() { printerId };
                orderInfo.order_products.Add(product);
            }
            orderInfo.created_at = "2022-05-19 14:09:24";
            return orderInfo;
        }

        /// <summary>
        /// Extends the kitchen sample with customer, address, description, payment, tax and area
        /// fields. sum_all_price is the area price plus each product price, 2000 + 1000 + 2000 =
        /// 5000, which matches the item totals because each count is 1.
        /// </summary>
        internal static OrderInfo testPrintSecretary(int printerId)
        {
            OrderInfo orderInfo = testPrintKitchen(printerId);

            orderInfo.commission = 0;
            orderInfo.address = "ادرس کاربر اینجا قرار دارد.";
            orderInfo.order_code = 123456;
            orderInfo.area_price = 2000;
            orderInfo.description = "توضیحات سفارش اینجا قرار دارد.توضیحات سفارش اینجا قرار دارد.توضیحات سفارش اینجا قرار دارد.توضیحات سفارش اینجا قرار دارد.توضیحات سفارش اینجا قرار دارد.";
            orderInfo.mobile = "09123456789";
            orderInfo.second_tel = "09129876543";
            orderInfo.payment_type = "نقدی";

            orderInfo.tax_mount = 0;
            orderInfo.shop_id = 1;

            orderInfo.sum_all_price = orderInfo.area_price;

            foreach (var item in orderInfo.order_products)
            {
                orderInfo.sum_all_price += item.price;
            }

            orderInfo.user_family = "نام خانوادگی";
            orderInfo.user_name = "نام";

            return orderInfo;
        }

        /// <summary>
        /// Returns true only when the order's address type matches a role the printer has: salon
        /// with "SITTING_HERE", sender with "USER_ADDRESS", external with "COME". Any other value,
        /// including null, gives false.
        /// </summary>
        internal static bool checkTypeAddress(LocalPrinterInfo localPrinterInfo, string typeAddress)
        {
            if (localPrinterInfo.isSalon && typeAddress == "SITTING_HERE")
            {
                return true;
            }
            else if (localPrinterInfo.isSender && typeAddress == "USER_ADDRESS")
            {
                return true;
            }
            else if (localPrinterInfo.isExternal && typeAddress == "COME")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// "SECRETARY" printers accept "ALL" or "SECRETARY". "PROVIDER" and "KIOSK" printers accept
        /// "ALL", "PROVIDER" or "KIOSK", so each of those two takes orders meant for the other.
        /// Every other pairing gives false, and the comparisons are case-sensitive.
        /// </summary>
        internal static bool checkSendForPrinter(LocalPrinterInfo localPrinterInfo, string send_for_printer)
        {
            if (localPrinterInfo.printer_type == "SECRETARY")
            {
                if (send_for_printer == "ALL" || send_for_printer == "SECRETARY")
                {
                    return true;
                }
            }
            if (localPrinterInfo.printer_type == "PROVIDER" || localPrinterInfo.printer_type == "KIOSK")
            {
                if (send_for_printer == "ALL" || send_for_printer == "PROVIDER" || send_for_printer == "KIOSK")
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True only when the printer should take the order and the order id is not yet a key in
        /// Program.orderIdSendForPrtinter, so a recorded id stops repeat reports. This method only
        /// reads that dictionary.
        /// </summary>
        internal static bool isNeedToSendToServerForAutoPrint(long orderId, LocalPrinterInfo localPrinterInfo, string send_for_printer)
        {
            if (checkSendForPrinter(localPrinterInfo, send_for_printer))
            {
                if (!Program.orderIdSendForPrtinter.ContainsKey(orderId))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Hands the work to SafeExecuteAsync under the label "EmitPrintOrder"; this method returns
        /// void and does not await it. The work emits "save_time_printer" with JSON holding the
        /// order id and user id. Nothing is sent in offline mode, with a null socket manager or
        /// while the socket is disconnected, and this method does not queue or retry.
        /// </summary>
        internal static void EmitPrintOrder(SocketManager socketManager, long order_id)
        {
            SafeExecuteAsync(async () =>
                    {
                        if (!Program.RnadSetting.is_offline && socketManager != null)
                        {
                            if (socketManager.IsConnected)
                            {
                                PrintThisOrder printInfo = new PrintThisOrder();
                                printInfo.order_id = order_id;
                                printInfo.user_id = Program.RnadSetting.user_id;

                                string reportInfoJson = SerializeToJson(printInfo);
                                await socketManager.EmitAsync("save_time_printer", reportInfoJson);
                            }
                        }
                    }, "EmitPrintOrder");
        }

        /// <summary>
        /// True only when a GET to the URL returns a 2xx status within 10 seconds. A timeout, a
        /// network failure or an invalid URL returns false.
        /// </summary>
        internal static async Task<bool> CheckConnectionAsync(string url)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(10); // Adjust timeout as needed
                    var response = await client.GetAsync(url);
                    return response.IsSuccessStatusCode;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Downloads the page with a 20 second timeout and pulls a version string from it, trying
        /// three patterns in order. It returns the trimmed capture of the first pattern that
        /// matches, or null when none match or the request fails. In both input patterns,
        /// id="app-version" must come before the version attribute inside the tag.
        /// </summary>
        internal static async Task<string> GetVersionConnectionAsync(string url)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(20); // Adjust timeout as needed

                    var html = await client.GetStringAsync(url);

                    // Regex to match the input with id="app-version" and extract its value
                    // Matches: <input type="hidden" id="app-version" value="0.1.1.4" />
                    var match = Regex.Match(html, @"<input[^>]*id=[""']app-version[""'][^>]*data-version=[""']([^""']+)[""']", RegexOptions.IgnoreCase);

                    if (match.Success)
                    {
                        return match.Groups[1].Value.Trim();
                    }

                    // Reached only when no data-version attribute matched, so data-version wins
                    // when a tag has both attributes.
                    match = Regex.Match(html, @"<input[^>]*id=[""']app-version[""'][^>]*value=[""']([^""']+)[""']", RegexOptions.IgnoreCase);

                    if (match.Success)
                    {
                        return match.Groups[1].Value.Trim();
                    }

                    // If not found, try extracting from <b>Version:</b> pattern
                    match = Regex.Match(html, @"<td[^>]*>\s*<b[^>]*>\s*Version:\s*</b>\s*</td>\s*<td[^>]*>\s*<[^>]*>\s*</td>\s*<td[^>]*>([^<]+)</td>", RegexOptions.IgnoreCase);

                    // The table pattern needs three adjacent cells: a bold "Version:" label, a
                    // cell holding only one tag, then the text value. Whitespace is allowed
                    // between tags.
                    if (match.Success)
                    {
                        return match.Groups[1].Value.Trim();
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Creates a desktop .lnk named from app_sortcut_name that opens the packaged app through
        /// explorer.exe, and returns at once if a file with that name already exists, so an
        /// existing shortcut is never updated. On first use, galvolin.ico is copied from the app's
        /// images folder into pathFile/imagePath, and the shortcut's icon points there. Any failure
        /// is logged through saveLog and otherwise ignored.
        /// </summary>
        internal static void createDesktopShortcutIfNotExists()
        {
            string shortcutName = brarifen.GlobalString.app_sortcut_name + ".lnk";

            // create shortcut on desktop if not exits
            string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            string shortcutPath = System.IO.Path.Combine(desktopPath, shortcutName);

            if (File.Exists(shortcutPath))
            {
                return;
            }

            try
            {
                string sourceIconPath = Path.Combine(System.AppContext.BaseDirectory, "images", "galvolin.ico");
                string iconPath = System.IO.Path.Combine(Program.pathFile, Program.imagePath);
                if (!System.IO.Directory.Exists(iconPath))
                {
                    System.IO.Directory.CreateDirectory(iconPath);
                }

                if (!System.IO.File.Exists(System.IO.Path.Combine(iconPath, "galvolin.ico")))
                {
                    System.IO.File.Copy(sourceIconPath, Path.Combine(iconPath, "galvolin.ico"), overwrite: true);
                }

                // The "shell:AppsFolder" argument names the app by Program.AppID followed by
                // "!App", so Explorer starts the packaged app instead of a file path.
                string applicationName = $@"shell:AppsFolder\{Program.AppID}!App";

                
                string explorerPath = Environment.ExpandEnvironmentVariables(@"%SystemRoot%\explorer.exe");

                // Create shortcut using Windows Script Host
                var shell = new IWshRuntimeLibrary.WshShell();
                // The shortcut object exists only in memory until Save is called at the end.
                IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortcutPath);
                shortcut.TargetPath = explorerPath; // Target the EXE path
                shortcut.Arguments = applicationName;
                shortcut.Description = brarifen.GlobalString.app_sortcut_description;
                shortcut.WorkingDirectory = desktopPath;   // Set working directory
                shortcut.IconLocation = Path.Combine(iconPath, "galvolin.ico"); // Path to the icon file

                shortcut.Save();
            }
            catch (Exception ex)
            {
                saveLog("خطا در ساخت شورتکات", TypeExceptionless.EXCEPTION,ex);
            }
        }

#region Log
        /// <summary>
        /// Routes a log entry. DEBUG and WARNING entries go only to the local daily file, and only
        /// when Program.IsDebugLogEnabled is set. FEATURE entries, and EXCEPTION entries with no
        /// exception, go to Exceptionless as log text with a "branchId-branchName-domain" prefix.
        /// EXCEPTION entries with an exception submit that exception unless
        /// Program.IsTransientNetworkException flags it, in which case nothing is sent. Types not
        /// named in the switch send nothing.
        /// </summary>
        internal static void saveLog(string log, TypeExceptionless type = TypeExceptionless.EXCEPTION, Exception exception = null)
        {
            if (type == TypeExceptionless.DEBUG || type == TypeExceptionless.WARNING)
            {
                if (Program.IsDebugLogEnabled)
                {
                    writeDebugLogToFile(log, type, exception);
                }
                return;
            }

            // The null checks let logging work before settings load: missing values print as empty
            // text and the branch id as "0". Branch 12 named "Main" with no domain gives
            // "12-Main-".
            string domain = Program.RnadSetting != null && Program.RnadSetting.domain != null ? Program.RnadSetting.domain : null;
            string branchId = Program.RnadSetting != null && Program.RnadSetting.branch_id != 0 ? Program.RnadSetting.branch_id.ToString() : "0";
            string branchName = Program.RnadSetting != null && Program.RnadSetting.branch_name != null ? Program.RnadSetting.branch_name : null;

            switch (type)
            {
                case TypeExceptionless.FEATURE:
                    Exceptionless.ExceptionlessClient.Default.SubmitLog($"{branchId}-{branchName}-{domain}" + "\n" + log);
                    break;
                case TypeExceptionless.EXCEPTION:
                    if (exception == null)
                    {
                        Exceptionless.ExceptionlessClient.Default.SubmitLog($"{branchId}-{branchName}-{domain}" + "\n" + log);
                    }
                    else if (!Program.IsTransientNetworkException(exception))
                    {
                        // Only the exception object is submitted on this path; the log text is not
                        // attached.
                        Exceptionless.ExceptionlessClient.Default.SubmitException(exception);
                    }
                    break;
            }
        }

        /// <summary>
        /// Appends one line, "[HH:mm:ss] [TYPE] message | Exception: text", to
        /// logs/debug_yyyy-MM-dd.txt under Program.pathFile, giving one file per local day. The
        /// lock on _debugLogFileLock keeps writes from threads in this process from overlapping.
        /// Any failure is swallowed, so logging never throws back to the caller.
        /// </summary>
        private static void writeDebugLogToFile(string log, TypeExceptionless type, Exception exception)
        {
            try
            {
                string logsFolder = Path.Combine(Program.pathFile, "logs");
                if (!Directory.Exists(logsFolder))
                {
                    Directory.CreateDirectory(logsFolder);
                }

                string logFile = Path.Combine(logsFolder, $"debug_{DateTime.Now:yyyy-MM-dd}.txt");
                string exceptionInfo = exception != null ? $" | Exception: {exception.Message}" : "";
                string logEntry = $"[{DateTime.Now:HH:mm:ss}] [{type}] {log}{exceptionInfo}{Environment.NewLine}";

                lock (_debugLogFileLock)
                {
                    File.AppendAllText(logFile, logEntry);
                }
            }
            catch
            {
                // Silently fail if file write fails
            }
        }
#endregion
    }
}
