/*
 * Holds one catalogue item (identity, pricing, rebate, inventory, hold, packaging and
 * classification values on top of what ItemBase supplies) and the rules that judge and derive its
 * data. ItemHealthCheck runs every validation in turn and collects each failure into one
 * HealthCheckResponse instead of stopping at the first; it relies on the small predicates below
 * (UPC/NDC presence, swag, slash and OTC tests, IsMisconfigured, CheckOptisourceFields) and on two
 * reflection scans over all public string properties. Net costs, buyer codes and the normalized
 * description are derived from the stored fields only when their Calculate, Set or Generate
 * methods are called, so callers must invoke them after changing the inputs.
 */
using CalriTra.Classes;
using System.Text;
using System.Text.RegularExpressions;

namespace CalriTra.Models
{
    public class Item : ItemBase
    {
        #region Item Properties
        public string? ProductClass { get; set; }
        public string? DSCSAExemption { get; set; }

        public string? AlternateItem { get; set; }

        public string? ItemType { get; set; }
        public string? ItemCodeDesc { get; set; }

        public string? ProductType { get; set; }
        public string? SaleType { get; set; }
        public string? PrimaryVendorNo { get; set; }
        public string? PrimaryVendorName { get; set; }

        public string? NDC10 { get; set; }
        public string? ShipWeight { get; set; }

        public string? UDF_KEY_ITEM { get; set; }

        public int? CSGDailyLimit { get; set; }

        public int? RSGDailyLimit { get; set; }

        public bool IsHardFloorPrice { get; set; }

        public int InventoryFloor { get; set; }

        public int TotalQuantityOnHand { get; set; }

        public int QuantityHeld { get; set; }

        public string? PutOnHoldBy { get; set; }

        public DateTime? DatePutOnHold { get; set; }

        public string? ReasonHeld { get; set; }

        public string? Opti_Color { get; set; }

        public string? Opti_Shape { get; set; }

        public string? Opti_Flavor { get; set; }

        public decimal Opti_Chargeback { get; set; }

        public decimal Opti_WAC_Diff { get; set; }

        public decimal Opti_ProductRebate { get; set; }

        public decimal Opti_AdminRebate { get; set; }

        public decimal Opti_DSA_Rebate { get; set; }

        public decimal Opti_ProgramRebate { get; set; }

        public decimal UDF_OPTI_EST_REBATE { get; set; }

        public decimal UDF_REBATE_STD { get; set; }

        public decimal Opti_SpecialHandling { get; set; }

        public decimal UDF_OPTI_VOLUME_REBATE { get; set; }

        public decimal ShortDateRebate { get; set; }

        public decimal NetCost { get; set; }

        public decimal DeadNet { get; set; }

        public decimal DeadNetAdjust { get; set; }

        public decimal TrueNet { get; set; }

        public decimal StandardUnitCost { get; set; }

        public decimal NumericSize { get; set; }
        /// <summary>
        /// Derived on every read, never stored: with StandardUnitCost 10.00 and Opti_Chargeback
        /// 2.50 it yields 7.50.
        /// </summary>
        public decimal ContractPrice => StandardUnitCost - Opti_Chargeback;

        public decimal StandardUnitPrice { get; set; }

        public string? TherapeuticEquivalent { get; set; }

        public DateTime? Opti_DateActive { get; set; }

        public DateTime? Opti_LastChanged { get; set; }

        public string? ThreatLevel { get; set; }

        public string? ML_ItemType { get; set; }

        public string? UDF_CB_DEA { get; set; }

        public string? UDF_CII { get; set; }

        public string? DrugFamily { get; set; }

        public string? PlannerCode { get; set; }

        public string? BuyerCode { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can add price levels without a null check.
        /// </summary>
        public List<PriceFileRecord> ItemPriceLevels { get; set; } = new List<PriceFileRecord>();

        public string? OptiItemNumber { get; set; }

        public bool ExcludeFromEDI { get; set; }

        public bool PurchasedUnderOptiContract { get; set; }

        public decimal MinimumOrderQty { get; set; }

        public bool WebEnabled { get; set; }

        public bool AutoRemove { get; set; }

        public DateTime? AutoRemovalTime { get; set; }

        public string? Pronounce { get; set; }

        public string? GPI { get; set; }

        public string? GPPC { get; set; }

        public string? UDF_CS_WATCH { get; set; }

        public string? EnvironmentalHazard { get; set; }

        public string? DefaultWarehouseCode { get; set; }

        public string? WarehouseCode { get; set; }

        public string? InactiveItem { get; set; }

        public string? EachGTIN14 { get; set; }

        public string? BundleGTIN14 { get; set; }

        public string? CaseGTIN14 { get; set; }

        public string? PalletGTIN14 { get; set; }

        public string? BundleQty { get; set; }

        public string? UDF_PALLET_QTY { get; set; }
        public string? UDF_CORE_PRODUCT { get; set; }

        public string? Buyer { get; set; }
        public bool IxneVoOnly { get; set; }
        public bool IsManufacturerAllocation { get; set; }

        public bool IsManufacturerSupplyIssue { get; set; }

        public bool Clearance { get; set; }
        public string? AutoCompleteDisplayText { get; set; }

        public string? Indication { get; set; }

        public string? SaleMethod { get; set; }
        public string? SalesPromotionCode { get; set; }

        public string? Valuation { get; set; }
        public bool Is2DGrandfathered { get; set; }
        public bool IsDelicatePackaging { get; set; }
        public bool RequiresShippingPamphlet { get; set; }

        public bool UnitDose { get; set; }
        public bool Selected { get; set; }
        public double ItemWidth_Imperial { get; set; }
        public double ItemHeight_Imperial { get; set; }
        public double ItemLength_Imperial { get; set; }
        /// <summary>
        /// Overwritten at the end of ItemHealthCheck with length times width times height, so any
        /// value set directly is lost after a health check.
        /// </summary>
        public double ItemVolume_CubicInches { get; set; }
        public string? InventoryCycle { get; set; }

        public string? ContractNo1 { get; set; }

        public string? ContractNo2 { get; set; }

        #endregion

        public ItemCustomerInfo ItemCustomerInfo { get; set; }
        /// <summary>
        /// Not created by the constructor, so it stays null until assigned.
        /// </summary>
        public DemandInfo DemandInfo { get; set; }
        public WarehouseInfo ItemWHInfo { get; set; }
        public List<Category> Categories { get; set; }
        public bool HasBeenSeen2D { get; set; }
        public bool PurchasedLast30Days { get; set; }
        public bool HasAllocation { get; set; }
        public bool IsAwarded { get; set; }
        public bool HasOverride { get; set; }
        public List<ItemBinLocation> LotData { get; set; }
        public Item()
        {
            // DateTime.MinValue marks an unset expiration; ItemHealthCheck and
            // IsExpirationBlockedByState test for exactly this value, and IsExpiredProduct treats
            // it as not expired.
            ExpirationDate = DateTime.MinValue;
            ItemCustomerInfo = new ItemCustomerInfo();
            ItemWHInfo = new WarehouseInfo();
            Categories = new List<Category>();
            LotData = new List<ItemBinLocation>();
        }

        /// <summary>
        /// MemberwiseClone gives a shallow copy: the lists and the nested info objects are shared
        /// with the original, so changing LotData or Categories on the clone also changes them on
        /// the source.
        /// </summary>
        public Item Clone()
        {
            return (Item)MemberwiseClone();
        }

        /// <summary>
        /// Every check runs even after an earlier one fails, so one call reports all problems at
        /// once. Healthy starts true and only ever flips to false. vendorCount, doesVendorNoExist
        /// and isVendorChargeback come from the caller because the item cannot look them up itself.
        /// The method also recomputes ItemVolume_CubicInches as a side effect.
        /// </summary>
        public HealthCheckResponse ItemHealthCheck(int vendorCount, bool doesVendorNoExist, bool isVendorChargeback)
        {
            HealthCheckResponse result = new HealthCheckResponse();
            result.Healthy = true;
            // Scans every public string property, including those inherited from ItemBase, and
            // adds its own combined reason when any contains '&'.
            if (ObjectPropertyContainsAmp(ref result, this))
            {
                result.Healthy = false;
            }

            // Only the exact string "1" passes; "01" or " 1" fails.
            if (string.IsNullOrWhiteSpace(ItemType) || ItemType != "1")
            {
                result.Healthy = false;
                result.Reason.Add("Item Type Null Or Not = 1");
            }

            if (string.IsNullOrWhiteSpace(ProductType))
            {
                result.Healthy = false;
                result.Reason.Add("No Product Type Set");
            }


            // Only the first missing flag is named: if both Refrigerated and EnvironmentalHazard
            // are blank, only the refrigerated reason is added.
            if (IsMisconfigured())
            {
                result.Healthy = false;
                if (string.IsNullOrWhiteSpace(Refrigerated))
                {
                    result.Reason.Add("Refrigerated Status Not Set");
                }
                else if (string.IsNullOrWhiteSpace(EnvironmentalHazard))
                {
                    result.Reason.Add("Environmental Hazard Status Not Set");
                }
                else
                {
                    result.Reason.Add("Item Misconfigured");
                }
            }

            if (string.IsNullOrWhiteSpace(Form))
            {
                result.Healthy = false;
                result.Reason.Add("No Form Set");
            }

            if (string.IsNullOrWhiteSpace(Strength))
            {
                result.Healthy = false;
                result.Reason.Add("No Strength Set");
            }

            if (string.IsNullOrWhiteSpace(UDF_DRUG_NAME))
            {
                result.Healthy = false;
                result.Reason.Add("No Drug Name Set");
            }

            if (!string.IsNullOrWhiteSpace(Brand) && Brand.Length > 25)
            {
                result.Healthy = false;
                result.Reason.Add("Brand Name Cannot Be Over 25 Characters");
            }

            if (!string.IsNullOrWhiteSpace(Brand) && Brand.Contains('\'', StringComparison.OrdinalIgnoreCase))
            {
                result.Healthy = false;
                result.Reason.Add("Remove Apostrophe From Brand Name");
            }

            // The else-if chain reports at most one description problem; a description holding
            // both '*' and an unflagged "^H" gets only the '*' reason.
            if (string.IsNullOrWhiteSpace(ItemCodeDesc))
            {
                result.Healthy = false;
                result.Reason.Add("No Description Set");
            }
            else if (!string.IsNullOrWhiteSpace(ItemCodeDesc) && ItemCodeDesc.Contains('*'))
            {
                result.Healthy = false;
                result.Reason.Add("* In Description");
            }
            else if (ContainsHazCharOnNonHazmatItem())
            {
                result.Healthy = false;
                result.Reason.Add("^H in description without setting item as hazmat.");
            }


            // Hazmat without Ground Only fails; Ground Only without Hazmat is allowed.
            if (IsHazmat && !IsGroundOnly)
            {
                result.Healthy = false;
                result.Reason.Add("Hazmat items must also be Ground Only.");
            }
            if (string.IsNullOrWhiteSpace(ManufacturerDescription))
            {
                result.Healthy = false;
                result.Reason.Add("No Manufacturer Set");
            }

            if (string.IsNullOrWhiteSpace(Size))
            {
                result.Healthy = false;
                result.Reason.Add("No Size Set");
            }

            if (string.IsNullOrWhiteSpace(PrimaryVendorNo))
            {
                result.Healthy = false;
                result.Reason.Add("No Primary Vendor");
            }

            if (string.IsNullOrWhiteSpace(SuggestedRetailPrice.ToString()))
            {
                result.Healthy = false;
                result.Reason.Add("No Suggested Retail Price Set");
            }
            else if (!float.TryParse(SuggestedRetailPrice.ToString(), out _))
            {
                result.Healthy = false;
                result.Reason.Add("Suggested Retail Price is Non Numeric");
            }

            if (string.IsNullOrWhiteSpace(StandardUnitCost.ToString()))
            {
                result.Healthy = false;
                result.Reason.Add("No Standard Unit Cost Set");
            }
            else if (!float.TryParse(StandardUnitCost.ToString(), out _))
            {
                result.Healthy = false;
                result.Reason.Add("Standard Unit Cost is Non Numeric");
            }

            if (string.IsNullOrWhiteSpace(Opti_Chargeback.ToString()))
            {
                result.Healthy = false;
                result.Reason.Add("No Chargeback Amount Set");
            }
            else if (!float.TryParse(Opti_Chargeback.ToString(), out _))
            {
                result.Healthy = false;
                result.Reason.Add("Chargeback Amount is Non Numeric");
            }

            if (string.IsNullOrWhiteSpace(Opti_WAC_Diff.ToString()))
            {
                result.Healthy = false;
                result.Reason.Add("No Misc Discount Set");
            }
            else if (!float.TryParse(Opti_WAC_Diff.ToString(), out _))
            {
                result.Healthy = false;
                result.Reason.Add("Misc Discount is Non Numeric");
            }

            if (string.IsNullOrWhiteSpace(Opti_ProductRebate.ToString()))
            {
                result.Healthy = false;
                result.Reason.Add("No Product Rebate Set");
            }
            else if (!float.TryParse(Opti_ProductRebate.ToString(), out _))
            {
                result.Healthy = false;
                result.Reason.Add("Product Rebate is Non Numeric");
            }

            if (string.IsNullOrWhiteSpace(Opti_AdminRebate.ToString()))
            {
                result.Healthy = false;
                result.Reason.Add("No Opti Admin Rebate Set");
            }
            else if (!float.TryParse(Opti_AdminRebate.ToString(), out _))
            {
                result.Healthy = false;
                result.Reason.Add("Opti Admin Rebate is Non Numeric");
            }

            if (string.IsNullOrWhiteSpace(Opti_DSA_Rebate.ToString()))
            {
                result.Healthy = false;
                result.Reason.Add("No Opti OIS Rebate Set");
            }
            else if (!float.TryParse(Opti_DSA_Rebate.ToString(), out _))
            {
                result.Healthy = false;
                result.Reason.Add("Opti OIS Rebate is Non Numeric");
            }

            if (string.IsNullOrWhiteSpace(Opti_ProgramRebate.ToString()))
            {
                result.Healthy = false;
                result.Reason.Add("No Buy-In Set");
            }
            else if (!float.TryParse(Opti_ProgramRebate.ToString(), out _))
            {
                result.Healthy = false;
                result.Reason.Add("Buy-In is Non Numeric");
            }

            if (string.IsNullOrWhiteSpace(UDF_OPTI_EST_REBATE.ToString()))
            {
                result.Healthy = false;
                result.Reason.Add("No Opti Estimated Rebate Set");
            }
            else if (!float.TryParse(UDF_OPTI_EST_REBATE.ToString(), out _))
            {
                result.Healthy = false;
                result.Reason.Add("Opti Estimated Rebate is Non Numeric");
            }

            if (string.IsNullOrWhiteSpace(UDF_REBATE_STD.ToString()))
            {
                result.Healthy = false;
                result.Reason.Add("No Standard Rebate Set");
            }
            else if (!float.TryParse(UDF_REBATE_STD.ToString(), out _))
            {
                result.Healthy = false;
                result.Reason.Add("Standard Rebate is Non Numeric");
            }

            if (string.IsNullOrWhiteSpace(UDF_OPTI_VOLUME_REBATE.ToString()))
            {
                result.Healthy = false;
                result.Reason.Add("No opti volume Rebate Set");
            }
            else if (!float.TryParse(UDF_OPTI_VOLUME_REBATE.ToString(), out _))
            {
                result.Healthy = false;
                result.Reason.Add("Opti Volume Rebate Is Non Numeric");
            }

            if (!string.IsNullOrWhiteSpace(ItemCodeDesc) && ItemCodeDesc.Length > 30)
            {
                result.Healthy = false;
                result.Reason.Add("Item Descripton Can Not Be More Than 30 Characters");
            }

            if (!string.IsNullOrWhiteSpace(Color) && Color.Length > 30)
            {
                result.Healthy = false;
                result.Reason.Add("Color/Shape Can Not Be More Than 30 Characters");
            }

            // Item codes starting with '7' or '8' must carry both a schedule and a CS family; the
            // check after this block enforces the reverse, that every other non-blank code has an
            // empty schedule.
            if(!string.IsNullOrWhiteSpace(ItemCode))
            {
                if (ItemCode[0] == '7' || ItemCode[0] == '8')
                {
                    if (string.IsNullOrWhiteSpace(ItemSchedule))
                    {
                        result.Healthy = false;
                        result.Reason.Add("Item Schedule Can Not Be Empty");
                    }

                    if (string.IsNullOrWhiteSpace(CSFamily))
                    {
                        result.Healthy = false;
                        result.Reason.Add("CS Family Can Not Be Empty");
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(ItemCode) && !(ItemCode[0] == '7' || ItemCode[0] == '8') && !string.IsNullOrWhiteSpace(ItemSchedule))
            {
                result.Healthy = false;
                result.Reason.Add("Item Schedule Must Be Empty");
            }

            // Returns an empty string when the contract fields are consistent; otherwise it
            // returns a single message, which is added as one reason.
            string optiSourceError = CheckOptisourceFields(isVendorChargeback);

            if (!string.IsNullOrWhiteSpace(optiSourceError))
            {
                result.Healthy = false;
                result.Reason.Add(optiSourceError);
            }

            // Three mutually exclusive branches. Rx items (neither OTC nor swag, which includes a
            // blank ItemCode) need NDC and NDC10 and no UPC. Swag items (code starting with '9')
            // need a 10-digit numeric UPC and neither NDC. The rest (OTC) need the same UPC, and
            // NDC and NDC10 are optional but must be set together. A swag code flagged OTC takes
            // the swag branch.
            if (!IsOverTheCounter() && !IsSwagItem())
            {
                if (!IsNDCSet())
                {
                    result.Healthy = false;
                    result.Reason.Add("No NDC Set");
                }

                if (!IsNDC10Set())
                {
                    result.Healthy = false;
                    result.Reason.Add("No NDC10 Set");
                }

                if(IsUPCSet())
                {
                    result.Healthy = false;
                    result.Reason.Add("No UPC Allowed On RX Items");
                }
            }
            else if (IsSwagItem())
            {
                if (IsUPCSet())
                {
                    if (!IsUPC10Digits())
                    {
                        result.Healthy = false;
                        result.Reason.Add("UPC Length Is Not 10 Digits");
                    }

                    if (!IsUPCNumeric())
                    {
                        result.Healthy = false;
                        result.Reason.Add("UPC is Not Numeric");
                    }
                }
                else
                {
                    result.Healthy = false;
                    result.Reason.Add("No UPC Set");
                }

                if (IsNDCSet() || IsNDC10Set())
                {
                    if (IsNDCSet())
                    {
                        result.Healthy = false;
                        result.Reason.Add("No NDC Allowed on 9 Series");
                    }

                    if (IsNDC10Set())
                    {
                        result.Healthy = false;
                        result.Reason.Add("No NDC10 Allowed on 9 Series");
                    }
                }
            }
            else
            {
                if (IsUPCSet())
                {
                    if (!IsUPC10Digits())
                    {
                        result.Healthy = false;
                        result.Reason.Add("UPC Length Is Not 10 Digits");
                    }

                    if (!IsUPCNumeric())
                    {
                        result.Healthy = false;
                        result.Reason.Add("UPC is Not Numeric");
                    }
                }
                else
                {
                    result.Healthy = false;
                    result.Reason.Add("No UPC Set");
                }

                // Only reached when at least one NDC is present, so an OTC item with neither
                // passes, while one with only NDC gets "No NDC10 Set".
                if (IsNDCSet() || IsNDC10Set())
                {
                    if (!IsNDCSet())
                    {
                        result.Healthy = false;
                        result.Reason.Add("No NDC Set");
                    }

                    if (!IsNDC10Set())
                    {
                        result.Healthy = false;
                        result.Reason.Add("No NDC10 Set");
                    }
                }
            }

            if (IsShortDate() && ExpirationDate == DateTime.MinValue )
            {
                result.Healthy = false;
                result.Reason.Add("ShortDate Expiration Is Not Set");
            }

            // The pattern needs a caret, then two digits, a slash and two more digits, with any
            // characters in between, so "^1x2/3y4" matches as well as a plain ^mm/yy stamp.
            if (!IsShortDate())
            {
                string rx = @"^.*[\^].*\d.*\d.*[\/].*\d.*\d.*";

                Match match = Regex.Match(ItemCodeDesc ?? "", rx);
                if (match.Success)
                {
                    result.Healthy = false;
                    result.Reason.Add("Item Is NOT Shortdate and Contains Short Date Expiration ^mm/YY");

                }
            }



            // A null or empty ShipWeight is accepted; only a non-empty value that float.TryParse
            // rejects in the current culture fails.
            if(!float.TryParse(ShipWeight, out _) && !string.IsNullOrEmpty(ShipWeight) )
            {
                result.Healthy = false;
                result.Reason.Add("Invalid ShipWeight Non-Numeric");
            }

            // More than one vendor is reported only when the item has a code.
            if(!string.IsNullOrWhiteSpace(ItemCode) && vendorCount > 1)
            {
                result.Healthy = false;
                result.Reason.Add("Multiple Vendors Set in Sage");
            }

            if(!string.IsNullOrWhiteSpace(PrimaryVendorNo) && !doesVendorNoExist)
            {
                result.Healthy = false;
                result.Reason.Add("Not a Valid Vendor Number");
            }

            if (!string.IsNullOrWhiteSpace(NDC))
            {
                // IsMatch is not anchored: the value only has to contain two digit groups, each
                // followed by a hyphen, and then a digit. "12345-678-90" and "x1-2-3" pass, while
                // "1234567890" fails.
                if (!Regex.IsMatch(NDC, @"([0-9]+-){2}[0-9]+"))
                {
                    result.Healthy = false;
                    result.Reason.Add("NDC Must Be Formatted With Hyphens(-)");
                }
            }

            if (!string.IsNullOrWhiteSpace(NDC10))
            {
                if (!Regex.IsMatch(NDC10, @"([0-9]+-){2}[0-9]+"))
                {
                    result.Healthy = false;
                    result.Reason.Add("NDC10 Must Be Formatted With Hyphens(-)");
                }
            }
            // Runs whatever the outcome, so a health check always leaves the stored volume
            // consistent with the three dimensions.
            ItemVolume_CubicInches = ItemLength_Imperial * ItemWidth_Imperial * ItemHeight_Imperial;

            return result;
        }


        /// <summary>
        /// Works on any object, not only this item. It reads every public property of string type
        /// through reflection and collects the names of those holding '&amp;' into one
        /// HTML-formatted reason. It returns true if any matched; the response is passed by ref so
        /// the reason lands on the caller's instance.
        /// </summary>
        public bool ObjectPropertyContainsAmp(ref HealthCheckResponse response, object myObject)
        {
            bool returnValue = false;
            string probHealthStr = "<br>Remove the '&' character from the following fields: ";
            foreach (var prop in myObject.GetType().GetProperties())
            {
                if (prop.PropertyType == typeof(string))
                {
                    var propValue = (string)prop.GetValue(myObject);
                    if (!string.IsNullOrEmpty(propValue) && propValue.Contains('&'))
                    {
                        // Each name is followed by " ,". The trim below removes only the final
                        // comma, so for Brand and Color the reason ends "Brand ,Color <br>".
                        probHealthStr += prop.Name + " ,";
                        returnValue = true;
                    }
                }
            }

            if(returnValue)
            {
                probHealthStr = probHealthStr.Substring(0, probHealthStr.Length - 1) + "<br>";
                response.Reason.Add(probHealthStr);
            }
            return returnValue;
        }

        public bool ContainsHazCharOnNonHazmatItem()
        {
            // Flags the "^H" marker in the description only when IsHazmat is false; a hazmat item
            // may carry it freely.
            if(!string.IsNullOrWhiteSpace(ItemCodeDesc) && ItemCodeDesc.Contains("^H") && !IsHazmat)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Overwrites type, product type, dimensions, volume and DSCSA exemption unconditionally,
        /// but fills ProductClass only when it is blank, so a class chosen before the call
        /// survives.
        /// </summary>
        public void SetDefaultNewItemValues()
        {
            ItemType = "1";
            ProductType = "D";
            ItemHeight_Imperial = 0;
            ItemLength_Imperial = 0;
            ItemWidth_Imperial = 0;
            ItemVolume_CubicInches = 0;
            DSCSAExemption = "Not Exempt";
            if(string.IsNullOrWhiteSpace(ProductClass))
            {
                ProductClass = "None";
            }
        }

        public bool IsUPC10Digits()
        {
            // The null-forgiving UPC access is reached only after IsUPCSet has confirmed a
            // non-blank value, because || stops at the first true test.
            if (!IsUPCSet() || UPC!.Length != 10)
                return false;
            return true;
        }

        public bool IsUPCNumeric()
        {
            // decimal.TryParse accepts signs, a decimal point and surrounding whitespace, so
            // "12.4567890" also counts as numeric; the 10-digit length is checked separately.
            if (!IsUPCSet() || !decimal.TryParse(UPC, out _))
                return false;
            return true;
        }

        public bool IsUPCSet()
        {
            if (string.IsNullOrWhiteSpace(UPC))
                return false;
            return true;

        }
        public bool IsNDCSet()
        {
            if (string.IsNullOrWhiteSpace(NDC))
                return false;
            return true;
        }

        public bool IsNDC10Set()
        {
            if (string.IsNullOrWhiteSpace(NDC10))
                return false;
            return true;
        }

        public bool IsStandardValuation()
        {
            if (string.IsNullOrWhiteSpace(Valuation))
            {
                return false;
            }

            // Exact comparison with "1"; IsLotValuation below does the same with "5", so at most
            // one of the two is true.
            return Valuation == "1";
        }

        public bool IsLotValuation()
        {
            if (string.IsNullOrWhiteSpace(Valuation))
            {
                return false;
            }

            return Valuation == "5";
        }

        public bool Is44Series()
        {
            if (ItemCode == null || ItemCode.Length < 2)
            {
                return false;
            }

            // Needs at least two characters; a one-character code "4" returns false instead of
            // throwing.
            return ItemCode.Substring(0, 2) == "44";
        }

        public bool IsOverTheCounter()
        {
            if (string.IsNullOrWhiteSpace(ItemCode))
            {
                return false;
            }

            // A blank ItemCode makes the item non-OTC whatever IsOTC holds, which sends it down
            // the Rx branch of ItemHealthCheck.
            return IsOTC;
        }

        /// <summary>
        /// States that require 4 month expiration for shortdate products.
        /// </summary>
        /// <param name="state">customer state</param>
        /// <param name="date">date to check expiration against</param>
        /// <returns>true if blocked by state</returns>
        public bool IsExpirationBlockedByState(string state, DateTime date)
        {
            // Only the exact uppercase "AZ" applies. If date falls on the 10th of a month, the
            // cutoff is the 10th four months later; a short-date item expiring on or before that
            // day is blocked, unless its expiration is the unset DateTime.MinValue, which the
            // literal parses to in both month-first and day-first cultures.
            if (state == "AZ" && IsShortDate())
            {
                return (ExpirationDate <= date.AddMonths(4) && ExpirationDate != Convert.ToDateTime("01/01/0001"));
            }
            return false;
        }

        public bool IsExpiredProduct(DateTime now)
        {
            // Any expiration at or before this parsed threshold, including the MinValue default,
            // counts as unset, and the item is reported as not expired.
            DateTime parsedMinDate = DateTime.Parse("1753-01-01");
            if (ExpirationDate <= parsedMinDate)
            {
                return false;
            }
            return ExpirationDate < now;
        }

        public bool IsClearance()
        {
            return Clearance;
        }

        public bool IsDiscontinued()
        {
            // Verify kcm is not /TRAIN or slashcode
            if (IsSlashItem())
                return false;

            return ProductType != "F";
        }

        public bool IsActive()
        {
            // Only the exact string "Y" marks an item inactive; null, blank or "y" all count as
            // active.
            return InactiveItem != "Y";
        }

        public bool IsHazmatOrGroundBadState(string state)
        {
            if (IsHazmat || IsGroundOnly)
            {
                // Comparison ignores case through ToUpper, so "ak" matches; a null state throws.
                if (state.ToUpper() == "AK" || state.ToUpper() == "HI")
                {
                    return true;
                }
            }

            return false;
        }

        public int GetCSGLimit()
        {
            // A null limit becomes 9999999 so callers can compare quantities against an int
            // without a null check; GetRSGLimit does the same for the RSG limit.
            return CSGDailyLimit ?? 9999999;
        }

        public int GetRSGLimit()
        {
            return RSGDailyLimit ?? 9999999;
        }

        public bool IsSwagItem()
        {
            if (string.IsNullOrWhiteSpace(ItemCode))
            {
                return false;
            }

            // Tests only the first character, so any code beginning with '9' counts as swag.
            return ItemCode[0] == '9';
        }

        public bool IsSlashItem()
        {
            if (string.IsNullOrWhiteSpace(ItemCode) || ItemCode.Length == 0)
            {
                return false;
            }

            return ItemCode[0] == '/';
        }

        public bool IsBadItem()
        {
            if (IsSlashItem())
            {
                return false;
            }
            // An item counts as bad only when it has none of UPC, NDC and NDC10; slash items are
            // exempt.
            return (string.IsNullOrWhiteSpace(UPC) && string.IsNullOrWhiteSpace(NDC) && string.IsNullOrWhiteSpace(NDC10));
        }

        public string GetCompanyGS1Prefix()
        {
            // Requires a non-null NDC of at least five characters, or Substring throws. The first
            // five characters are taken as they stand, hyphen included if one falls within them.
            return "003" + NDC.Substring(0, 5);
        }

        /// <summary>
        /// Returns the name of the first string property, own or inherited, whose value contains
        /// '&lt;' or '&gt;', or null when none does. Reflection does not guarantee property order,
        /// so with several offending fields the one named may vary.
        /// </summary>
        public string? HasBadXMLData()
        {
            var props = GetType().GetProperties().Where(p => p.PropertyType == typeof(string));
            char[] charSet = "<>".ToCharArray();
            foreach (var item in props)
            {
                // Static properties are read with a null target, since passing an instance is only
                // valid for instance getters.
                var output = item.GetValue(item.GetGetMethod().IsStatic ? null : this);
                string strValue = output as string;


                if (!string.IsNullOrWhiteSpace(strValue) && strValue.IndexOfAny(charSet) >= 0)
                {
                    return item.Name;
                }
            }
            return null;
        }

        public void CalculateDeadNet()
        {
            // DeadNet is stored only by this call; later changes to cost or rebates leave it stale
            // until it is called again.
            DeadNet = GetDeadNetValue();
        }

        public decimal GetDeadNetValue()
        {
            // Subtracts the chargeback, WAC difference, product, program, DSA, special-handling
            // and short-date amounts from cost; admin rebate and the EST, standard and volume
            // rebates are not included. Cost 10, product rebate 1, program rebate 0.5 and
            // chargeback 2 give 6.5.
            return StandardUnitCost - (Opti_ProductRebate + Opti_ProgramRebate + Opti_WAC_Diff + Opti_Chargeback + Opti_DSA_Rebate + Opti_SpecialHandling + ShortDateRebate);
        }

        public void CalculateTrueNet()
        {
            TrueNet = GetTrueNetValue();
        }
        public decimal GetTrueNetValue()
        {
            // Same as the dead net, plus two-thirds of the admin rebate: with the figures above
            // and an admin rebate of 0.3, TrueNet is about 6.3.
            return StandardUnitCost - (Opti_ProductRebate + Opti_ProgramRebate + Opti_WAC_Diff + Opti_Chargeback + Opti_DSA_Rebate + 0.666666666666667M * Opti_AdminRebate + Opti_SpecialHandling + ShortDateRebate);
        }

        public void SetBuyerCode()
        {
            // Nothing changes when PlannerCode is blank or the current BuyerCode is on the
            // exclusion list; a null BuyerCode is not in the list, so it can be filled.
            if (!string.IsNullOrWhiteSpace(PlannerCode) && !IsBuyerCodeExcludedFromAutoUpdate())
            {
                if (PlannerCode == "*1")
                {
                    BuyerCode = "PA";
                }
                else if (PlannerCode == "*2")
                {
                    BuyerCode = "PN";
                }
                else if (PlannerCode.Length > 1 && int.TryParse(PlannerCode.Substring(1, PlannerCode.Length - 1), out _))
                {
                    BuyerCode = "PX";
                }
                else if (PlannerCode == "*D")
                {
                    BuyerCode = "P*";
                }
            }
        }

        public bool IsBuyerCodeExcludedFromAutoUpdate()
        {
            // This list guards only SetBuyerCode; IsExcludedBuyerCode below uses a different,
            // larger list, and the two share just G, Q and SO. Matching is exact and
            // case-sensitive.
            List<string> excludedBuyers = new List<string>() { "G", "Q", "AL", "SO" };
            return excludedBuyers.Contains(BuyerCode!);
        }

        public bool IsExcludedBuyerCode()
        {
            List<string> excludedBuyers = new List<string>() { "F", "SD", "TU", "Q", "CO", "SO", "G", "SB" };
            return excludedBuyers.Contains(BuyerCode!);
        }

        public bool IsIxneVo()
        {
            return IxneVoOnly;
        }

        public bool IsAirOnly()
        {
            return IsRefrigerated();
        }

        public bool AreReturnsBlocked()
        {
            // Only the exact string "N" blocks returns; null or any other value allows them.
            return AllowReturns == "N";
        }

        // Returns whether the refrigerated or environmental hazard flags have not been configured for this item.
        public bool IsMisconfigured()
        {
            // Slash and swag items are never treated as misconfigured, so the health check does
            // not demand refrigeration or hazard flags for them.
            if (IsSlashItem() || IsSwagItem())
            {
                return false;
            }
            return string.IsNullOrWhiteSpace(Refrigerated) || string.IsNullOrWhiteSpace(EnvironmentalHazard);
        }

        public void GenerateNormalizedDescription()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ActiveIngredient1);
            sb.Append(' ');
            sb.Append(ActiveIngredient2);
            sb.Append(' ');
            sb.Append(ActiveIngredient3);
            sb.Append(' ');
            // Regex.Split with capturing groups keeps the matched unit in the result, so "500mg"
            // splits to "500", "mg" and "" and joins as "500 mg ", separating the number from the
            // unit without dropping it. The match is case-sensitive, so "500MG" passes through
            // unchanged.
            sb.Append(string.Join(' ', Regex.Split(Strength ?? "", "(mg)|(mcg)|(gm)")));
            sb.Append(' ');
            // Form is omitted only when it is exactly "Other"; null appends nothing either.
            if (Form != "Other")
            {
                sb.Append(Form);
            }
            sb.Append(' ');
            sb.Append(UnitDose ? "UD " : "");

            // A schedule of "2" adds " C2" at the end.
            if (!string.IsNullOrWhiteSpace(ItemSchedule))
            {
                sb.Append(" C");
                sb.Append(ItemSchedule);
            }

            string description = sb.ToString().Trim();
            // Empty ingredients leave runs of spaces, which this collapses: "Amoxicillin", two
            // empty ingredients, "500mg" and "Capsule" become "Amoxicillin 500 mg Capsule".
            description = Regex.Replace(description, @" {2,}", " ");

            NormalizedDescription = description;
        }

        public bool AreOptiSourceFieldsSet()
        {
            // True when any of the five contract-only rebate or fee fields is non-zero; the
            // chargeback and the WAC difference are not part of this test.
            return
            Opti_AdminRebate != decimal.Zero ||
            Opti_DSA_Rebate != decimal.Zero ||
            Opti_SpecialHandling != decimal.Zero ||
            Opti_ProgramRebate != decimal.Zero ||
            Opti_ProductRebate != decimal.Zero;
        }

        /// <summary>
        /// The else-if chain returns at most one message, in this order of priority: a chargeback
        /// without a contract, a chargeback on a vendor that is missing or not a chargeback vendor,
        /// then any other contract field set without a contract. An empty string means no problem.
        /// </summary>
        public string CheckOptisourceFields(bool isVendorChargeback)
        {
            string result = "";

            if (!PurchasedUnderOptiContract && Opti_Chargeback != decimal.Zero)
            {
                result += "Charge Back Amount Set On Item That Is Not Under Opti Contract";
            }
            else if (Opti_Chargeback != decimal.Zero && (string.IsNullOrWhiteSpace(PrimaryVendorNo) || !isVendorChargeback))
            {
                result += "Charge Back Amount Set On Non Chargeback Vendor";
            }
            else if (!PurchasedUnderOptiContract && AreOptiSourceFieldsSet())
            {
                string fields = "";
                // Adding null to a string leaves it unchanged, so only the non-zero fields are
                // listed; admin rebate 1 and product rebate 2 give " Admin Rebate, PSR Rebate,"
                // before the trailing comma is removed.
                fields += Opti_AdminRebate != decimal.Zero ? " Admin Rebate," : null;
                fields += Opti_DSA_Rebate != decimal.Zero ? " DSA Rebate," : null;
                fields += Opti_SpecialHandling != decimal.Zero ? " Special Handling," : null;
                fields += Opti_ProgramRebate != decimal.Zero ? " Program Fee," : null;
                fields += Opti_ProductRebate != decimal.Zero ? " PSR Rebate," : null;
                // This branch is entered only when AreOptiSourceFieldsSet found a non-zero field
                // among these same five, so fields is never empty here and removing its last
                // character is always valid.
                fields = fields.Remove(fields.Length - 1);
                result += "The Following Fields Are Set On a Item That Is Not Under Opti Contract:" + fields;
            }

            return result;
        }
    }
}
