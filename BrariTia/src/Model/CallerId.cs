/*
 * Holds one caller-ID line snapshot as plain settable properties: line and device numbers, phone
 * and dialled numbers, ring count, answer state, answer time, event and log type, duration and
 * timestamp.
 */
using Newtonsoft.Json;
using System;

namespace BrariTia.Model
{
    public class CallerId
    {
        public int line_id { get; set; }
        public int device_id { get; set; }
        public string phone_number { get; set; }
        public string tel_status { get; set; }
        public int count_ring { get; set; }
        public bool isAnswring { get; set; }
        public bool line_status { get; set; }
        /// <summary>
        /// Nullable, unlike timestamp, so null means no answer time is set.
        /// </summary>
        public DateTime? answerTime { get; set; }
        public CallerIdEventType event_type { get; set; }
        public CallLogType log_type { get; set; }
        public int duration_seconds { get; set; }
        public System.DateTime timestamp { get; set; }
        public string dial_number { get; set; }

    }
}
