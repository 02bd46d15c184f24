using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SocketIOClient;
using System;
using System.Drawing;
using System.Net.Http;
using System.Resources;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Management;

namespace BrariTia.Model
{
    /// <summary>
    /// وضعیت سلامت یک آی‌پی دستگاه CallerId
    /// برای هر آی‌پی یک بار ارسال هشدار در روز انجام می‌شود
    /// </summary>
    public class IpHealthTracking
    {
        /// <summary>
        /// آدرس آی‌پی دستگاه
        /// </summary>
        public string Ip { get; set; }

        /// <summary>
        /// نام کامپیوتر
        /// </summary>
        public string MachineName { get; set; }

        /// <summary>
        /// آخرین تاریخ تلاش برای اتصال به این آی‌پی
        /// </summary>
        public DateTime LastAttemptDate { get; set; }

        /// <summary>
        /// آیا امروز اتصال موفقیت‌آمیز به این آی‌پی برقرار شده؟
        /// </summary>
        public bool TodayHadSuccess { get; set; }

        /// <summary>
        /// تعداد روزهای متوالی که اتصال به این آی‌پی شکست خورده
        /// </summary>
        public int ConsecutiveFailedDays { get; set; }

        /// <summary>
        /// Parameterless constructor lets a JSON deserializer build the object; MinValue means no
        /// attempt has been recorded yet.
        /// </summary>
        public IpHealthTracking()
        {
            LastAttemptDate = DateTime.MinValue;
            TodayHadSuccess = false;
            ConsecutiveFailedDays = 0;
        }

        /// <summary>
        /// Ip is the only value set from outside; the tracking fields start as if no attempt was
        /// ever made.
        /// </summary>
        public IpHealthTracking(string ip)
        {
            Ip = ip;
            LastAttemptDate = DateTime.MinValue;
            TodayHadSuccess = false;
            ConsecutiveFailedDays = 0;
        }
    }

    /// <summary>
    /// وضعیت یک خط تلفن CallerId در دستگاه
    /// این کلاس برای ارتباط با نماینده و نمایش در UI استفاده می‌شود
    /// </summary>
    public class CallerIdDeviceStatus
    {
        /// <summary>
        /// شماره دستگاه (1 تا 4)
        /// </summary>
        public short DeviceIndex { get; set; }

        /// <summary>
        /// شماره خط (1 تا 8)
        /// </summary>
        public short LineIndex { get; set; }

        /// <summary>
        /// وضعیت فعلی خط
        /// </summary>
        public DeviceLineStatus Status { get; set; }

        /// <summary>
        /// شماره تلفن تماس‌گیرنده (در صورت وجود)
        /// </summary>
        public string PhoneNumber { get; set; }

        /// <summary>
        /// تعداد زنگ خوردن فعلی
        /// </summary>
        public short RingCount { get; set; }

        /// <summary>
        /// کلید یکتا برای شناسایی خط
        /// </summary>
        public string Key => $"{DeviceIndex}-{LineIndex}";

        /// <summary>
        /// متن نمایشی برای UI
        /// </summary>
        public string DisplayText
        {
            // Each status gets its own wording; an unlisted status falls through to the device and
            // line text alone.
            get
            {
                var baseText = $"دستگاه {DeviceIndex} - خط {LineIndex}";

                switch (Status)
                {
                    case DeviceLineStatus.Connected:
                        return $"{baseText}: متصل";

                    case DeviceLineStatus.HookOff:
                        return $"{baseText}: گوشی برداشته شده";

                    case DeviceLineStatus.Answering:
                        return $"{baseText}: در حال مکالمه";

                    case DeviceLineStatus.Ringing:
                        // RingCount of zero or less adds no ring text, so the first ring can show
                        // without a count.
                        var ringText = RingCount > 0 ? $" بوق {RingCount} " : "";
                        // A known number replaces the generic ringing text; null and empty both
                        // count as no number.
                        if (!string.IsNullOrEmpty(PhoneNumber))
                        {
                            return $"{baseText}: {PhoneNumber}{ringText}";
                        }
                        return $"{baseText}: در حال زنگ خوردن{ringText}";

                    case DeviceLineStatus.HookOn:
                        return $"{baseText}: آماده";

                    case DeviceLineStatus.MissedCall:
                        if (!string.IsNullOrEmpty(PhoneNumber))
                        {
                            return $"{baseText}: تماس از دست رفته {PhoneNumber}";
                        }
                        return $"{baseText}: تماس از دست رفته";

                    case DeviceLineStatus.Dialing:
                        return $"{baseText}: در حال شماره\u200Cگیری";

                    default:
                        return baseText;
                }
            }
        }

        /// <summary>
        /// رنگ نمایش وضعیت
        /// </summary>
        public Color StatusColor
        {
            get
            {
                // HookOn has no case here, so it takes the default white, the same as any unlisted
                // status.
                switch (Status)
                {
                    case DeviceLineStatus.HookOff:
                        return Color.DodgerBlue;
                    case DeviceLineStatus.Answering:
                        return Color.LimeGreen;
                    case DeviceLineStatus.Ringing:
                        return Color.Orange;
                    case DeviceLineStatus.MissedCall:
                        return Color.Red;
                    case DeviceLineStatus.Dialing:
                        return Color.Purple;
                    case DeviceLineStatus.Connected:
                        return Color.Gray;
                    default:
                        return Color.White;
                }
            }
        }

        /// <summary>
        /// List controls show ToString, so a line item shows its DisplayText.
        /// </summary>
        public override string ToString()
        {
            return DisplayText;
        }
    }
}
