/*
 * Models one caller-ID event record and turns it into a one-line Persian log text. The full
 * constructor stamps the local time when the entry is built. It leaves phone number, ring count
 * and duration null when they are not given, so GetDisplayText can drop those parts of the text.
 * The parameterless constructor leaves every property at its default, as Newtonsoft.Json needs to
 * create the object without arguments.
 */
using Newtonsoft.Json;
using System;

namespace BrariTia.Model
{
    /// <summary>
    /// مدل یک رکورد لاگ از رویدادهای CallerId
    /// بدون تاریخ در مسیر - تاریخ داخل رکورد قرار می‌گیرد
    /// </summary>
    public class CallerIdLogEntry
    {
        public CallerIdLogEntry() { }

        public CallerIdLogEntry(short deviceIndex, short lineIndex, CallerIdEventType eventType,
            string phoneNumber = null, short? ringCount = null, short? duration = null)
        {
            this.device_index = deviceIndex;
            this.line_index = lineIndex;
            this.event_type = eventType;
            this.phone_number = phoneNumber;
            this.ring_count = ringCount;
            // Widens the short duration to int? and keeps null as null. For example, 45 stays 45,
            // while no duration gives null, and the HookOn text then has no duration part.
            this.duration_seconds = duration.HasValue ? ((int?)duration.Value) : null;
            // Time of building the entry in local time, not of the device event, so an entry built
            // late carries the later time.
            timestamp = DateTime.Now;
        }

        public DateTime timestamp { get; set; }
        public short device_index { get; set; }
        public short line_index { get; set; }
        public CallerIdEventType event_type { get; set; }
        public string phone_number { get; set; }
        public short? ring_count { get; set; }
        public int? duration_seconds { get; set; }

        /// <summary>
        /// نوع لاگ تماس (ورودی یا خروجی)
        /// </summary>
        public CallLogType log_type { get; set; }

        /// <summary>
        /// منبع رویداد - نشان می‌دهد این رکورد از رویداد سالم آمده یا از زمان‌سنج
        /// </summary>
        public CallerIdSource source { get; set; }

        /// <summary>
        /// مسیر فایل ضبط صدا (در صورت فعال بودن ضبط)
        /// </summary>
        public string recording_path { get; set; }

        /// <summary>
        /// آیا ضبط صدا برای این تماس وجود دارد؟
        /// </summary>
        public bool HasRecording => !string.IsNullOrEmpty(recording_path) && System.IO.File.Exists(recording_path);

        /// <summary>
        /// تبدیل به متن نمایشی برای لاگ
        /// </summary>
        public string GetDisplayText()
        {
            var deviceText = $"دستگاه شماره {device_index}";
            var lineText = $"خط شماره {line_index}";
            // Year/month/day with a 24-hour clock. In .NET custom formats, / and : take the
            // current culture's date and time separators.
            var time = timestamp.ToString("yyyy/MM/dd HH:mm:ss");

            // Each event type picks its own text. DeviceConnect and DeviceDisconnect leave out the
            // line part, and any value without a case gets the generic text.
            switch (event_type)
            {
                case CallerIdEventType.Answering:
                    return $"[{time}] {deviceText} - {lineText} - پاسخگویی";

                case CallerIdEventType.CallerIdReceived:
                    // A null phone_number prints as empty brackets, because interpolation turns
                    // null into an empty string.
                    return $"[{time}] {deviceText} - {lineText} - شماره تماس گیرنده [{phone_number}]";

                case CallerIdEventType.HookOn:
                    // The suffix appears only when a duration is set. For example, 30 adds the
                    // seconds text with [30], and null adds nothing.
                    var durationText = duration_seconds.HasValue ? $" - مدت بالا بودن گوشی [{duration_seconds} ثانیه]" : "";
                    return $"[{time}] {deviceText} - {lineText} - گوشی گذار{durationText}";

                case CallerIdEventType.HookOff:
                    return $"[{time}] {deviceText} - {lineText} - گوشی بردار";

                case CallerIdEventType.Dialing:
                    return $"[{time}] {deviceText} - {lineText} - شماره گیری [{phone_number}]";

                case CallerIdEventType.Ringing:
                    // ring_count 3 gives " [3]", and null adds nothing.
                    var ringText = ring_count.HasValue ? $" [{ring_count}]" : "";
                    return $"[{time}] {deviceText} - {lineText} - در حال زنگ خوردن{ringText}";

                case CallerIdEventType.LineDisconnect:
                    return $"[{time}] {deviceText} - {lineText} - قطع شدن خط متصل";

                case CallerIdEventType.MissedCall:
                    var missedRingText = ring_count.HasValue ? $" - تعداد زنگ خورده شده [{ring_count}]" : "";
                    return $"[{time}] {deviceText} - {lineText} - تماس از دست رفته{missedRingText}";

                case CallerIdEventType.DeviceConnect:
                        return $"[{time}] دستگاه شماره {device_index} - اتصال دستگاه";

                case CallerIdEventType.DeviceDisconnect:
                        return $"[{time}] دستگاه شماره {device_index} - قطع دستگاه از پورت USB";

                case CallerIdEventType.LineConnect:
                    return $"[{time}] {deviceText} - {lineText} - وصل شدن خط";

                default:
                    return $"[{time}] {deviceText} - {lineText} - رویداد نامشخص";
            }
        }
    }
}
