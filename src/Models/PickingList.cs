using System.Collections.Generic;
using System.Linq;

namespace CalriTra.Models
{
    /// <summary>
    /// Lines for one sales order to pick, plus the current and next line, ordered by bin text.
    /// </summary>
    public class PickingList
    {
        public List<PickingListDetail> Items { get; set; } = new List<PickingListDetail>();
        public string SalesOrderNo { get; set; }
        public bool IsPedigree { get; set; }
        public bool IsGroundOnly { get; set; }
        public bool IsSingleLot { get; set; }
        public string ShipToState { get; set; }
        public PickingListDetail ItemToPick { get; set; } = new PickingListDetail();
        public PickingListDetail NextItemToPick { get; set; } = new PickingListDetail();

        /// <summary>
        /// Update the items that we will be picking next
        /// </summary>
        public void SetNextItemToPick()
        {
            // Get the item to pick
            ItemToPick =
                Items.OrderBy(i => i.Bin).Where(
                    i => i.Complete == false && i.Skipped == false).FirstOrDefault();

            // Set the next item to be picked by listing off the current item (so it's not the same item!)
            NextItemToPick =
                Items.OrderBy(i => i.Bin).Where(
                    i => i.Complete == false && i.Skipped == false && i.ItemCode != ItemToPick.ItemCode).FirstOrDefault();
        }

        /// <summary>
        /// Update the item that we will be pick in for a container (we need to be able to sum up the order quantity and scanned quantity);
        /// Called only if we know the order is going into a container and we need measure up the entire order
        /// </summary>
        public void SetNextContainerItemToPick()
        {
            // Declare temp list
            var recalcedOrder = new List<PickingListDetail>();

            // Build new order
            foreach (var item in Items)
            {
                // Only add item if not added already and not complete/skip
                if (recalcedOrder.Any(i => i.ItemCode == item.ItemCode) == false && item.Complete == false && item.Skipped == false)
                {
                    // Set the order quantity
                    item.QuantityOrdered = Items.Where(i => i.ItemCode == item.ItemCode).Sum(i => i.QuantityPacked);

                    // Count the previous scans
                    item.PreviousScans = Items.Where(i => i.ItemCode == item.ItemCode && i.SalesOrderNo != item.SalesOrderNo).Sum(i => i.QuantityChecked);

                    // Add to the new list
                    recalcedOrder.Add(item);
                }
            }

            // Get the item to pick
            ItemToPick =
                recalcedOrder.OrderBy(i => i.Bin).FirstOrDefault(i => i.Complete == false && i.Skipped == false);

            // Declare Temp List
            var recalcedOrder2 = new List<PickingListDetail>();

            // Build new order
            foreach (var item in Items)
            {
                // Only add item if not added already and not complete/skip
                if (recalcedOrder2.Any(i => i.ItemCode == item.ItemCode) == false && item.Complete == false && item.Skipped == false && item.ItemCode != ItemToPick.ItemCode)
                {
                    // Set the order quantity
                    item.QuantityOrdered = Items.Where(i => i.ItemCode == item.ItemCode && i.Complete == false && i.Skipped == false && i.ItemCode != ItemToPick.ItemCode).Sum(i => i.QuantityPacked);

                    // Add to the new list
                    recalcedOrder2.Add(item);
                }
            }

            // Set the next item to be picked by listing off the current item (so it's not the same item!)
            NextItemToPick = recalcedOrder2.OrderBy(i => i.Bin).FirstOrDefault(
                    i => i.Complete == false && i.Skipped == false);
        }

        /// <summary>
        /// Marks every line in a bin before startingLocation as already picked. Bin and
        /// startingLocation must be at least 2 characters; a bin in the starting area that is too
        /// short for its second segment is left unmarked.
        /// </summary>
        public void SetPrePickedAreas(string startingLocation)
        {
            foreach (var item in Items)
            {
                // Positions 0-1 are the area; the next segment, 3-4, is read inside the try
                // below.
                var bin = item.Bin.Substring(0, 2);

                // An ordinal string compare, so "9" sorts after "10"; this only matches numeric
                // order for fixed-width codes.
                if (string.CompareOrdinal(bin, startingLocation.Substring(0, 2)) < 0)
                {
                    item.QuantityChecked = item.QuantityOrdered;
                    item.Complete = true;
                }

                if (string.CompareOrdinal(bin, startingLocation.Substring(0, 2)) == 0)
                {
                    try
                    {
                        var bin2 = item.Bin.Substring(3, 2);
                        if (string.CompareOrdinal(bin2, startingLocation.Substring(3, 2)) < 0)
                        {
                            item.QuantityChecked = item.QuantityOrdered;
                            item.Complete = true;
                        }
                    }
                    // Catch here so we dont break on numeric bins in area 80
                    catch { }
                }
            }
        }
    }
}
