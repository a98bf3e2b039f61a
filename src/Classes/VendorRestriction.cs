/*
 * Per-vendor flags for whether clearance and short-dated items are allowed and whether any
 * restrictions apply.
 */
namespace CalriTra.Classes
{
    public class VendorRestriction
    {
        public string VendorName { get; set; }
        public string VendorNo { get; set; }
        public bool AllowClearance { get; set; }
        public bool AllowShortDates { get; set; }
        public bool HasRestrictions { get; set; }
    }
}
