/*
 * Request bodies that start pre-filled with branch, shop and user ids from Program.RnadSetting,
 * with alert and auto-print toggles added.
 */
namespace BrariTia.Model
{
    public class SendUserInfo
    {

        /// <summary>
        /// Field initializers run on each construction, so every new instance copies the values
        /// RnadSetting holds at that moment.
        /// </summary>
        public int branch_id = Program.RnadSetting.branch_id;
        public int shop_id = Program.RnadSetting.shop_id;
        public long user_id = Program.RnadSetting.user_id;
    }
    public class SendCheckAlert:SendUserInfo
    {
        public string lang { get; set; }
        public int printer_setting_id { get; set; }
        public bool active_auto_print { get; set; }
        public bool active_alert { get; set; }

    }

}
