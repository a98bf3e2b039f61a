/*
 * Holds an item's catalog attributes and derives shipping, storage, controlled-schedule and
 * program flags from them, plus a per-unit price from DiscountMarkup1 and a unit count parsed out
 * of Size. The flag methods only read the object's own properties and change nothing.
 * GetPricePerUnit relies on GetNumberOfUnits, which never returns zero.
 */
using CalriTra.Classes;
using System;
using System.Linq;
using System.Text;

namespace CalriTra.Models
{
    public class ItemBase
    {
        public string ItemCode { get; set; }
        public string ManufacturerDescription { get; set; }
        public string CSFamily { get; set; }
        public string NDC { get; set; }
        public string Size { get; set; }
        public string Brand { get; set; }
        public decimal DiscountMarkup1 { get; set; }
        public string ActiveIngredient1 { get; set; }
        public string ActiveIngredient2 { get; set; }
        public string ActiveIngredient3 { get; set; }
        public string CaseQuantity { get; set; }
        public string ControlledStates { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public bool IsHazmat { get; set; }
        public string Form { get; set; }
        public string Strength { get; set; }
        public string UDF_DRUG_NAME { get; set; }
        public decimal ComplianceUnits { get; set; }
        public string ItemSchedule { get; set; }
        public bool IsGroundOnly { get; set; }
        public string Color { get; set; }
        public string LockedChain { get; set; }
        public decimal SuggestedRetailPrice { get; set; }
        public string UPC { get; set; }
        public string ImageFileURL { get; set; }
        public string AllowReturns { get; set; }
        public string Refrigerated { get; set; }
        public bool IsOTC { get; set; }
        public bool ShortDate { get; set; }
        public bool IsSpecialty { get; set; }
        public string NormalizedDescription { get; set; }
        public bool IsChargebackFlag { get; set; }
        public bool IsCallRep { get; set; }
        public string REMType { get; set; }

        /// <summary>
        /// Starts as a new instance so the program checks below can read REMSType.REMType without
        /// it being set first.
        /// </summary>
        public REMSType REMSType { get; set; } = new REMSType();

        /// <summary>
        /// Either flag alone forces ground shipping.
        /// </summary>
        public bool MustShipGround()
        {
            if (IsGroundOnly)
                return true;
            if (IsHazmat)
                return true;
            return false;
        }

        public bool IsRefrigerated()
        {
            // Only an exact, case-sensitive "Y" counts; "y", "YES" or null give false.
            return Refrigerated != null && Refrigerated == "Y";
        }

        public bool IsControlledSubstance()
        {
            // One schedule string can satisfy both halves; for example, "25" matches "2" and "5".
            return IsC3_C5() || IsC2();
        }

        public bool IsC3_C5()
        {
            string[] cList = { "3", "4", "5" };

            // This is a substring test, not an equality test, so "C3" or "34" matches; a null
            // ItemSchedule gives false.
            if (ItemSchedule != null && cList.Any(ItemSchedule.Contains))
                return true;

            return false;
        }

        public bool IsC2()
        {
            string[] cList = { "2" };

            if (ItemSchedule != null && cList.Any(s => ItemSchedule?.Contains(s) ?? false))
                return true;

            return false;
        }

        public bool IsShortDate()
        {
            return ShortDate; 
        }

        public decimal GetPricePerUnit()
        {
            try
            {
                // Any exception from the division or from GetNumberOfUnits yields 0. Example:
                // DiscountMarkup1 24 with Size "12X30ML" gives 24 / 12 = 2.
                return this.DiscountMarkup1 / GetNumberOfUnits();
            }
            catch
            {
                return 0;
            }
        }

        public decimal GetNumberOfUnits()
        {
            decimal units = 1;

            // A plain number is used as it is, with 0 turned into 1; parsing uses the current
            // culture.
            if (decimal.TryParse(this.Size, out units))
            {
                if (units == 0)
                    units = 1;

                return units;
            }
            string size = this.Size.ToUpper();

            // Only the count before the first X is kept, so "12X30ML" becomes "12" and gives 12
            // units.
            int xindex = size.IndexOf("X", StringComparison.Ordinal);

            if (xindex >= 0)
            {
                size = size.Substring(0, xindex);
            }

            // Strips unit words and spaces, so "100 ML" parses as 100 and "2 PUMP" as 2.
            size =
                new StringBuilder(size).Replace("GM", "")
                    .Replace("ML", "")
                    .Replace("OZ", "")
                    .Replace("PUMP", "")
                    .Replace(" ", "")
                    .ToString();

            if (decimal.TryParse(size, out units))
            {
                if (units == 0)
                    units = 1;

                return units;
            }

            // Anything still unparseable, such as "1 EA", counts as one unit.
            return 1;
        }

        public bool IsClozapine()
        {
            // Matches when either the nested REMSType.REMType or the flat REMType equals the value
            // exactly, case-sensitively.
            if (REMSType.REMType == "CLOZAPINE" || REMType == "CLOZAPINE")
                return true;
            return false;
        }

        public bool IsGabapentin()
        {
            // Also matches through CSFamily "GABA-C5", compared upper-cased so case is ignored; a
            // blank CSFamily gives false.
            if (REMSType.REMType == "GABAPENTIN" || REMType == "GABAPENTIN")
                return true;

            if (string.IsNullOrWhiteSpace(CSFamily))
                return false;

            if (CSFamily.ToUpper() == "GABA-C5")
                return true;

            return false;
        }

        public bool IsBosentan()
        {
            if (REMSType.REMType == "BOSENTAN" || REMType == "BOSENTAN")
                return true;
            return false;
        }

        public bool IsIPledge()
        {
            if (REMSType.REMType == "ISOTRETINOIN" || REMType == "ISOTRETINOIN")
                return true;
            return false;
        }

        public bool IsVigabatrin_Edenbridge()
        {
            // Reads only the nested REMSType.REMType, unlike IsClozapine, IsBosentan and
            // IsIPledge.
            if (REMSType.REMType == "VIGABATRIN (EDENBRIDGE)")
                return true;
            return false;
        }

        public bool IsVigabatrin_Aurobindo()
        {
            // Both "VIGABATRIN" and "VIGABATRIN (AUROBINDO)" count here; "VIGABATRIN (EDENBRIDGE)"
            // is matched only by IsVigabatrin_Edenbridge.
            if (REMSType.REMType == "VIGABATRIN" || REMSType.REMType == "VIGABATRIN (AUROBINDO)")
                return true;
            return false;
        }

        public bool IsButa()
        {
            // The CSFamily comparison ignores case; null or whitespace gives false.
            if (string.IsNullOrWhiteSpace(CSFamily))
                return false;

            if (CSFamily.ToUpper() == "BUTA")
                return true;

            return false;
        }

        public bool IsTram()
        {
            if (string.IsNullOrWhiteSpace(CSFamily))
                return false;

            if (CSFamily.ToUpper() == "TRAM")
                return true;

            return false;
        }

        public bool IsAmbrisentan()
        {
            if (REMSType.REMType == "AMBRISENTAN")
                return true;
            return false;
        }
    }
}
