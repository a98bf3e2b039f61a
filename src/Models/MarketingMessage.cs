/*
 * A message's HTML body, the customer division it targets, and its go-live and end times.
 */
using System;

namespace CalriTra.Models
{
    public class MarketingMessage
    {
        public String MessageID { get; set; }
        public String CustomerDivision { get; set; }
        public DateTime GoLiveTime { get; set; }
        public DateTime EndTime { get; set; }
        public string MessageHTML { get; set; }
    }
}
