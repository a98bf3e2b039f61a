/*
 * Checks how a picking list chooses the current and following lines. SetNextItemToPick walks lines
 * in bin order, SetNextContainerItemToPick merges lines of the same item across sales orders, and
 * SetPrePickedAreas marks whole bin areas as already picked. Each test builds lines with the Line
 * helper, which sets only bin, item, order and the packed and checked counts.
 */
using CalriTra.Models;

namespace CalriTra.Tests
{
    /// <summary>
    /// Job 8: walking a picking list line by line, by container, and past pre-picked areas.
    /// </summary>
    public class PickingListTests
    {
        private static PickingListDetail Line(string bin, string itemCode, string salesOrderNo = "SO1", int packed = 0, int checkedQty = 0) =>
            new PickingListDetail { Bin = bin, ItemCode = itemCode, SalesOrderNo = salesOrderNo, QuantityPacked = packed, QuantityChecked = checkedQty };

        [Fact]
        public void PicksInBinOrderSkippingDoneLines()
        {
            // The completed line has the lowest bin, so the test shows completed lines are passed
            // over.
            var done = Line("10-01-01", "D");
            done.Complete = true;
            var list = new PickingList();
            list.Items.AddRange(new[] { Line("30-01-01", "C"), done, Line("20-01-01", "B"), Line("25-01-01", "B") });

            list.SetNextItemToPick();

            // The lowest open bin, 20-01-01, holds item B. The following pick passes over B's
            // second bin at 25-01-01 and names C, the next different item.
            Assert.Equal("20-01-01", list.ItemToPick.Bin);
            Assert.Equal("C", list.NextItemToPick.ItemCode);
        }

        [Fact]
        public void ContainerPickSumsEachItemAcrossOrders()
        {
            var list = new PickingList();
            list.Items.AddRange(new[]
            {
                Line("20-01-01", "A", "SO1", 2, 1), Line("21-01-01", "A", "SO2", 3, 2), Line("30-01-01", "B", "SO1", 4)
            });

            list.SetNextContainerItemToPick();

            // Item A's lines on SO1 and SO2 merge into one pick whose QuantityOrdered is the
            // packed total, 2 + 3 = 5; its PreviousScans is 2.
            Assert.Equal("A", list.ItemToPick.ItemCode);
            Assert.Equal(5, list.ItemToPick.QuantityOrdered);
            Assert.Equal(2, list.ItemToPick.PreviousScans);
            // B has a single line, so its ordered quantity is its packed 4.
            Assert.Equal("B", list.NextItemToPick.ItemCode);
            Assert.Equal(4, list.NextItemToPick.QuantityOrdered);
        }

        [Fact]
        public void PrePickedAreasSkipAShortBinInTheStartingArea()
        {
            var list = new PickingList();
            list.Items.AddRange(new[] { Line("79-01-01", "A"), Line("801", "B"), Line("81-01-01", "C"), Line("80-02-01", "D") });
            list.Items.ForEach(i => i.QuantityOrdered = 4);

            // Starting from a bin in area 80, the lines in areas 79 and 80 are marked complete
            // with QuantityChecked set to the ordered 4. Area 81 and the short bin 801 are left as
            // they were.
            list.SetPrePickedAreas("80-05-01");

            Assert.Equal(new[] { true, false, false, true }, list.Items.Select(i => i.Complete));
            Assert.Equal(new[] { 4, 0, 0, 4 }, list.Items.Select(i => i.QuantityChecked));
        }
    }
}
