/*
 * Holds the application's persisted settings as one flat set of auto-properties that
 * Newtonsoft.Json reads and writes under the member names as written. Many members pair a
 * DefaultValue attribute with DefaultValueHandling.Populate, so on deserialization a key absent
 * from the JSON is filled with that attribute's value. Members without that pair keep their
 * initializer or CLR default (false, 0, null) when their key is missing. The attributes do nothing
 * for an instance made with new, so such an object can hold different starting values from one
 * read out of JSON. The class has no methods and no validation, so any value read from JSON is
 * stored as is.
 */
using BrariTia.Model.Api.Version;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace BrariTia.Model;
/// <summary>
/// Plain data holder with no constructor; every member is a public auto-property, so any code
/// holding the instance can change any setting.
/// </summary>
public class InternalSetting
{


    /// <summary>
    /// No DefaultValue pair here, so a stored file lacking this key reads as false, unlike
    /// show_barcode just below, which reads as true.
    /// </summary>
    public bool show_branch_name { get; set; } 

    /// <summary>
    /// Populate fills only absent keys: a file with no show_barcode reads true, while a file
    /// holding false keeps false.
    /// </summary>
    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool show_barcode { get; set; }
    /// <summary>
    /// Reads false when absent; number_line_blank_for_kitchen further down carries its own default
    /// of 2 whatever this flag holds.
    /// </summary>
    public bool show_blank_for_kitchen { get; set; } 
   
    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool show_firstname { get; set; }
    public bool use_decimal { get; set; } 

    /// <summary>
    /// Each dont_show_ flag from here through dont_show_discount is populated with true when
    /// missing, so a file without them reads each as set; dont_show_unit below has no pair and
    /// reads false.
    /// </summary>
    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool dont_show_deliveryman_price { get; set; }

    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool dont_show_tax { get; set; }

    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool dont_show_commission { get; set; }

    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool dont_show_discount { get; set; }
    /// <summary>
    /// Plain bool with no default pair, so it stays false when the key is missing.
    /// </summary>
    public bool dont_show_unit { get; set; } 

   
    /// <summary>
    /// A missing key reads as true; an explicit false in the file is kept.
    /// </summary>
    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool active_auto_print { get; set; }

    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool show_notification { get; set; }
   
    /// <summary>
    /// Populated with true; nothing in this class ties it to dont_show_discount above, so the two
    /// can disagree.
    /// </summary>
    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool cb_show_discount_for_each_product { get; set; }

    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool type_address_for_provider { get; set; }

    /// <summary>
    /// The secretary and provider counters are separate flags, both true when absent, and each can
    /// be set without the other.
    /// </summary>
    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool showNumberOfUserOrdersSecretary { get; set; }

    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool showNumberOfUserOrdersProvider { get; set; }

    /// <summary>
    /// نمایش انبار در جزئیات کالا برای فروشنده
    /// </summary>
    
    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool show_product_edit_provider_show_salon { get; set; }
    /// <summary>
    /// نمایش فرستنده در جزئیات کالا برای فروشنده
    /// </summary>
   
    [DefaultValue(false)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool show_product_edit_provider_show_sender { get; set; }

    /// <summary>
    /// نمایش سفارش‌دهنده خارجی در جزئیات کالا برای فروشنده
    /// </summary>
    [DefaultValue(false)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool show_product_edit_provider_show_external { get; set; }

    /// <summary>
    /// These three flags have no default pair and read as false when the key is absent.
    /// </summary>
    public bool show_customer_name_provider { get; set; } 
    public bool show_operator { get; set; } 
    public bool pager_play2sec_space_at_end { get; set; }
   
    /// <summary>
    /// Of the four pager flags, only this one is populated with true; its neighbours default to
    /// false.
    /// </summary>
    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool pager_play_number_sound { get; set; }
    public bool pager_play_here_you_are_at_last { get; set; } 
   
    /// <summary>
    /// Location and manual address flags both populate true; nothing here stops both from being
    /// false at once.
    /// </summary>
    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool show_address_location { get; set; }

    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool show_address_manual { get; set; }

    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool show_logo { get; set; }

    /// <summary>
    /// Populated with true when missing.
    /// </summary>
    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool dont_show_credit_if_zero { get; set; }
    /// <summary>
    /// Both currency-swap flags read false when absent, and nothing here keeps them exclusive, so
    /// both can be true together.
    /// </summary>
    public bool replace_rial_with_toman { get; set; } 
    public bool replace_toman_with_rial { get; set; } 
    public bool show_price_in_provider { get; set; } 
    /// <summary>
    /// show_price_with_tax and merge_tax_and_price are independent plain bools with no default
    /// pair.
    /// </summary>
    public bool show_price_with_tax { get; set; } 
    public bool merge_tax_and_price { get; set; } 
    /// <summary>
    /// Secretary and provider versions are separate and default to false; the separator text they
    /// go with, split3numberForOrderId, defaults to "-".
    /// </summary>
    public bool show_just_3_number_of_order_code_secretary { get; set; } 
    public bool show_just_3_number_of_order_code_provider { get; set; } 

    /// <summary>
    /// @deprecated Use POS terminals array instead
    /// </summary>
    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    public bool pos_is_active_irankish { get; set; }

    /// <summary>
    /// Every Obsolete member makes code that uses it build with a compiler warning, but Json.NET
    /// still reads and writes it, so files that hold these keys keep round-tripping; absent keys
    /// read false.
    /// </summary>
    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    public bool pos_is_active_parsian { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    public bool pos_is_active_ap { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    public bool pos_is_active_behpardakhtmellat { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    public bool pos_is_active_sep { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    public bool pos_is_active_novin { get; set; }

    /// <summary>
    /// The init flags read false when missing and have no default pair.
    /// </summary>
    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    public bool pos_is_init_irankish { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    public bool pos_is_init_parsian { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    public bool pos_is_init_ap { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    public bool pos_is_init_behpardakhtmellat { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    public bool pos_is_init_sep { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    public bool pos_is_init_novin { get; set; }
    /// <summary>
    /// Plain bools, false when absent.
    /// </summary>
    public bool is_offline { get; set; } 
    public bool is_run_owin_server { get; set; }
    /// <summary>
    /// Populated with true, while first_of_offline_order_number below starts at 0 and has no
    /// default pair.
    /// </summary>
    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool is_active_first_of_offline_order_number { get; set; }

    /// <summary>
    /// نمایش کالاهای CLM برای تامین کننده
    /// </summary>
    public bool cb_show_clm_products_provider { get; set; }
    /// <summary>
    /// صورت حساب
    /// </summary>
    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool cb_check_orders { get; set; }


    /// <summary>
    /// فعال کردن پیام چاپگر در يادآوری سفارشات
    /// </summary>
    public bool print_notification_in_printer { get; set; }

    /// <summary>
    /// نصب خودکار نسخه جدید در پس زمینه
    /// </summary>
    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool silentUpdate { get; set; }
    /// <summary>
    /// Initializer and DefaultValue both say false, so a new instance and a file missing the key
    /// give the same value.
    /// </summary>
    [DefaultValue(false)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool isConnectedToCallerID { get; set; } = false;

    [DefaultValue(false)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool isConnectedToPOSCallerId { get; set; } = false;

    /// <summary>
    /// ذخیره سازی لاگ های مربوط به پیام تماس تلفنی
    /// </summary>
    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool isSaveCallerIdLog { get; set; }

    /// <summary>
    /// استفاده از دستگاه پوز برای تماس تلفنی
    /// </summary>
    [DefaultValue(false)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool usePOSCallerID { get; set; } = false;

    /// <summary>
    /// Same pattern as the caller-ID flags: initializer and populated default agree on false.
    /// </summary>
    [DefaultValue(false)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool isFirstTimeAutoInstallerExecuted { get; set; } = false;

    /// <summary>
    /// Reads false from a new instance and from a file without the key.
    /// </summary>
    [DefaultValue(false)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool local_server_is_init { get; set; } = false;

    /// <summary>
    /// اجرای برنامه در هنگام روشن شدن کامپیوتر
    /// </summary>
    [DefaultValue(true)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public bool autoStartApp { get; set; }








    /// <summary>
    /// The initializer is null but the populated default is "", so a new instance holds null while
    /// one read from a file lacking the key holds the empty string; tests for missing text must
    /// handle both.
    /// </summary>
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string shop_name { get; set; } = null;

    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string domain { get; set; } = null;

    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string logo { get; set; } = null;

    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string contact_text { get; set; }= null;

    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string shop_text { get; set; }= null;

    /// <summary>
    /// Absent key reads as "fa".
    /// </summary>
    [DefaultValue("fa")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string lang { get; set; }

    /// <summary>
    /// Absent key reads as "IRANSansXFaNum".
    /// </summary>
    [DefaultValue("IRANSansXFaNum")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string font { get; set; }

    /// <summary>
    /// Populated with its attribute text when missing; the two replace_ currency flags above are
    /// separate from it.
    /// </summary>
    [DefaultValue("تومان")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string monetary_unit { get; set; }

    /// <summary>
    /// Held as text although its default is a numeral, like the pager sound defaults below; no
    /// parsing happens in this class.
    /// </summary>
    [DefaultValue("19")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string select_sound_notification { get; set; }

    /// <summary>
    /// Stored as display text with an offset, e.g. "(UTC+03:30) Tehran", not as a zone object.
    /// </summary>
    [DefaultValue("(UTC+03:30) Tehran")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string time_zone { get; set; }

    /// <summary>
    /// Absent key reads as "-".
    /// </summary>
    [DefaultValue("-")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string split3numberForOrderId { get; set; }

    /// <summary>
    /// Port kept as a string; both this and the _old member populate "60124", so a file with
    /// neither key reads the pair as equal.
    /// </summary>
    [DefaultValue("60124")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string local_server_port { get; set; }

    [DefaultValue("60124")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string local_server_port_old { get; set; }

    /// <summary>
    /// Same null-versus-"" split as shop_name: null on a new instance, "" after reading a file
    /// without the key.
    /// </summary>
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string city_code { get; set; } = null;

    /// <summary>
    /// Null on a new instance, "" from a file that lacks it.
    /// </summary>
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string pager_lang_speech { get; set; } = null;

    /// <summary>
    /// A number held as text, defaulting to "0".
    /// </summary>
    [DefaultValue("0")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string pager_number { get; set; }

    [DefaultValue("01")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string pager_notif_sound_name { get; set; }

    [DefaultValue("20")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string pager_select_sound_ding_at_first { get; set; }

    /// <summary>
    /// @deprecated Use POS terminals array instead
    /// </summary>
    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string pos_irankish_serialno { get; set; }

    /// <summary>
    /// Obsolete terminal text fields are populated with "" when absent.
    /// </summary>
    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string pos_irankish_terminal_id { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string pos_irankish_acceptor_id { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string pos_irankish_ip { get; set; }

    /// <summary>
    /// Caller-ID and printer addresses are populated with "" when missing, so an empty string
    /// stands for no address.
    /// </summary>
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string server_ip_caller_id { get; set; }
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string server_ip_printer { get; set; }
    /// <summary>
    /// A file without this key gets ServerIpSource.None; a new instance instead holds the enum's
    /// zero value, which matches None only if None is zero.
    /// </summary>
    [DefaultValue(ServerIpSource.None)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public ServerIpSource server_ip_source { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string pos_ap_ip { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string pos_parsian_ip { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string pos_novin_ip { get; set; }
    /// <summary>
    /// Offline port pair shares "60019" as its populated default, the same way the
    /// local_server_port pair shares "60124".
    /// </summary>
    [DefaultValue("60019")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string local_server_offline_port { get; set; }
    [DefaultValue("60019")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string local_server_offline_port_old { get; set; }
    /// <summary>
    /// Populated with "" when absent, so a missing token and an empty one look the same after a
    /// read.
    /// </summary>
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string token { get; set; }

    /// <summary>
    /// Text default "+98"; contery_code_id below is a separate int that reads 0 when absent.
    /// </summary>
    [DefaultValue("+98")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string contery_code { get; set; }

    /// <summary>
    /// Absent key reads as "PRINTER_PASS".
    /// </summary>
    [DefaultValue("PRINTER_PASS")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string auth_type { get; set; }

    /// <summary>
    /// Both start_in_page and user_role read "" when absent.
    /// </summary>
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string start_in_page { get; set; }
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string user_role { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string pos_sep_terminal_id { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string pos_sep_ip { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string pos_behpardakhtemellat_ip { get; set; }

    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string branch_text { get; set; }

    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string branch_name { get; set; }

    /// <summary>
    /// Has Populate but no DefaultValue, so a missing key is filled with the type default null,
    /// matching the initializer.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string logoImageFilePath { get; set; } = null;

    /// <summary>
    /// Absent key reads as "FAST_REPORT".
    /// </summary>
    [DefaultValue("FAST_REPORT")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string type_print { get; set; }

    /// <summary>
    /// name, family and phone_number each read "" when absent.
    /// </summary>
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string name { get; set; }

    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string family { get; set; }

    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string phone_number { get; set; }

    /// <summary>
    /// Populated with "" when missing, so any code joining paths onto it sees an empty base.
    /// </summary>
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string base_url { get; set; }

    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string hash { get; set; }

    /// <summary>
    /// The two fields that hold the last known server version and its message default to "".
    /// </summary>
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string last_version_know_from_server { get; set; }

    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string last_version_know_from_server_msg { get; set; }

    [DefaultValue("0.0.0.0")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string last_version_close_app { get; set; }






    /// <summary>
    /// These ints have no default pair and read 0 when absent; for dns_selected_index, 0 is also
    /// the first index, so a missing key and a chosen first entry look alike.
    /// </summary>
    public int dns_selected_index { get; set; } 
    public int branch_id { get; set; }
    public int shop_id { get; set; }
    /// <summary>
    /// user_id is a long while the shop and branch ids are int.
    /// </summary>
    public long user_id { get; set; }
    public int contery_code_id { get; set; }
    /// <summary>
    /// Plain int, 0 when the key is missing.
    /// </summary>
    public int show_rnad_text { get; set; }
    public int time_check_alert { get; set; }
    public int printer_setting_id { get; set; }

    /// <summary>
    /// Absent key reads as 2.
    /// </summary>
    [DefaultValue(2)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public int number_line_blank_for_kitchen { get; set; }

    /// <summary>
    /// The three provider values populate 150, 150 and 130, while scale_provider itself starts at 0
    /// with no default pair.
    /// </summary>
    [DefaultValue(150)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public int scale_provider_p1 { get; set; }

    [DefaultValue(150)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public int scale_provider_p2 { get; set; }

    [DefaultValue(130)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public int scale_provider_p3 { get; set; }
    /// <summary>
    /// Initializer 0 and no default pair, so it reads 0 from a new instance and from a file missing
    /// the key.
    /// </summary>
    public int scale_provider { get; set; } = 0;

    [DefaultValue(150)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public int scale_provider_products_p1 { get; set; }

    [DefaultValue(150)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public int scale_provider_products_p2 { get; set; }

    [DefaultValue(130)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public int scale_provider_products_p3 { get; set; }
    public int scale_provider_products { get; set; } = 0;

    /// <summary>
    /// Secretary p1 defaults to 100, lower than the provider p1 of 150; p2 and p3 match the
    /// provider values.
    /// </summary>
    [DefaultValue(100)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public int scale_secretary_p1 { get; set; }

    [DefaultValue(150)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public int scale_secretary_p2 { get; set; }

    [DefaultValue(130)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public int scale_secretary_p3 { get; set; }
    /// <summary>
    /// Starts at 0 with no default pair, like the other unsuffixed scale members.
    /// </summary>
    public int scale_secretary { get; set; } = 0;

    [DefaultValue(100)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public int scale_secretary_products_p1 { get; set; }

    [DefaultValue(150)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public int scale_secretary_products_p2 { get; set; }

    [DefaultValue(130)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public int scale_secretary_products_p3 { get; set; }
    public int scale_secretary_products { get; set; } = 0;

    /// <summary>
    /// All four printer margins start at 0 and have no default pair.
    /// </summary>
    public int printer_spacefrom_left_provider { get; set; } = 0;
    public int printer_spacefrom_left_customer { get; set; } = 0;
    public int printer_spacefrom_right_provider { get; set; } = 0;
    public int printer_spacefrom_right_customer { get; set; } = 0;

    /// <summary>
    /// Obsolete POS ports: irankish, parsian and novin read 0 when missing, while ap is populated
    /// with 17000 and behpardakhtemellat with 1024.
    /// </summary>
    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    public int pos_irankish_port { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    public int pos_parsian_port { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    [DefaultValue(17000)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public int pos_ap_port { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    [DefaultValue(1024)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public int pos_behpardakhtemellat_port { get; set; }

    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    public int pos_novin_port { get; set; }
    /// <summary>
    /// Offline counters start at 0 with no default pair; number_of_offline_order has no initializer
    /// and is 0 by CLR default.
    /// </summary>
    public int offline_secretary_release_version { get; set; } = 0;
    public int first_of_offline_order_number { get; set; } = 0;
    public int number_of_offline_order { get; set; }

    /// <summary>
    /// Obsolete and 0 when absent.
    /// </summary>
    [Obsolete("POS terminals are now server-driven via pos_terminals[]")]
    public int pos_check_connection_parsian { get; set; } = 0;
    /// <summary>
    /// A long starting at 0 with no default pair.
    /// </summary>
    public long time_get_secretary_apis { get; set; } = 0;
    /// <summary>
    /// No initializer and no default pair, so after new or after reading a file without the key
    /// this list is null, not empty; code that iterates it must check first.
    /// </summary>
    public List<string> caller_id_ips { get; set; }
    /// <summary>
    /// With Ignore and a null default, the map is left out of written JSON while it is null, and a
    /// file without it leaves it null.
    /// </summary>
    [DefaultValue(null)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Dictionary<string, IpHealthTracking> caller_id_ip_health { get; set; }
    /// <summary>
    /// Like caller_id_ips, these printer and terminal lists are null until set or read from JSON.
    /// </summary>
    public List<LocalPrinterInfo> localPrinterInfos { get; set; }
	public List<PrintersInfo> serverPrinterInfos { get; set; }
    public List<PosTerminal> pos_terminals { get; set; }
    /// <summary>
    /// Initializer false and no default pair, so a missing key reads false.
    /// </summary>
    public bool is_pos_backup_sent { get; set; } = false;

    /// <summary>
    /// Backend device ID captured from server registration.
    /// </summary>
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string backend_device_id { get; set; }

    /// <summary>
    /// Local client-generated device ID.
    /// </summary>
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string local_device_id { get; set; }

    /// <summary>
    /// Server's RSA public key (PEM format) for transport encryption.
    /// </summary>
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string server_public_key { get; set; }

    /// <summary>
    /// Identifier for the currently active server RSA key pair.
    /// </summary>
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string server_key_id { get; set; }

    /// <summary>
    /// Encrypted client RSA private key for transport encryption.
    /// </summary>
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string client_private_key_encrypted { get; set; }

    /// <summary>
    /// Client's RSA public key (PEM format) for transport encryption.
    /// </summary>
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string client_public_key { get; set; }

    /// <summary>
    /// Identifier for the currently active client RSA key pair.
    /// </summary>
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string client_key_id { get; set; }

    /// <summary>
    /// AES key encrypted with the server's RSA public key.
    /// </summary>
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string aes_key_encrypted { get; set; }

    /// <summary>
    /// Unix timestamp (seconds) of the last crypto key exchange.
    /// </summary>
    [DefaultValue(0)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public long crypto_keys_last_updated { get; set; } = 0;

    /// <summary>
    /// Key validity duration in seconds. Default 1200 (20 minutes).
    /// </summary>
    [DefaultValue(1200)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public int crypto_keys_expiry_seconds { get; set; }

    /// <summary>
    /// Negotiated API versions, keyed by "root" or module path.
    /// </summary>
    [DefaultValue(null)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Dictionary<string, ApiVersionInfo> api_versions { get; set; } = null;



}
