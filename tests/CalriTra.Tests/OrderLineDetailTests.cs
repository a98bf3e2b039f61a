/*
 * Checks the pricing values of an order line: extended and requested amounts, the requested
 * discount, net per unit and total, whether the last sale price is honored, and the profit margin.
 * All inputs come from fields set directly on the line plus an attached ItemCustomerInfo, which
 * supplies the last sale price and the floor price used for the margin.
 */
using CalriTra.Models;

namespace CalriTra.Tests
{
    /// <summary>
    /// Job 5: order line pricing, the last-sale-price rule and the profit margin.
    /// </summary>
    public class OrderLineDetailTests
    {
        [Fact]
        public void PricesALine()
        {
            var line = new OrderLineDetail
            {
                QuantityAllowed = 3, UnitPrice = 1.235m, PriceRequested = 1.10m, QuantityShipped = 9,
                ExtensionAmt = 100m, Discount = 10m, DeadNet = 8m, IsHardFloorPrice = true, FloorPrice = 9m
            };
            line.ItemCustomerInfo = new ItemCustomerInfo { LastSalePrice = 9.50m, FloorPrice = 10m, IsHonored = true };

            // 3 × 1.235 = 3.705 comes back as 3.70, and 3 × 1.10 = 3.30. The requested discount is
            // their difference, 0.40.
            Assert.Equal(3.70m, line.GetExtendedAmount());
            Assert.Equal(3.30m, line.GetRequestedExtnAmt());
            Assert.Equal(0.40m, line.GetCalculatedDiscountRequested());
            // Net per unit is (100 − 10) / 9 shipped = 10, and the total is 100 − 10 = 90.
            Assert.Equal(10m, line.NetPerUnit);
            Assert.Equal(90m, line.TotalAmt);
            // The last sale price of 9.50 is above the line's hard floor of 9, so it is honored.
            Assert.True(OrderLineDetail.IsLSPHonored(line));
            // The margin uses the customer floor price of 10, not the line's 9: (10 − 8) / 10 =
            // 0.2.
            Assert.Equal(0.2m, line.GetProfitMargin());
        }

        [Fact]
        public void NoRequestedPriceMeansNoDiscount()
        {
            var line = new OrderLineDetail { QuantityAllowed = 2, UnitPrice = 4m };
            // With no PriceRequested, the unit price stands in: 2 × 4 = 8, which leaves no
            // discount.
            Assert.Equal(8m, line.GetRequestedExtnAmt());
            Assert.Equal(0m, line.GetCalculatedDiscountRequested());
        }

        [Fact]
        public void NetPerUnitIsZeroButTotalGoesNegative()
        {
            var line = new OrderLineDetail { QuantityShipped = 2, ExtensionAmt = 5m, Discount = 8m };
            // Extension 5 minus discount 8 would give −1.5 per unit, but NetPerUnit stops at zero
            // while TotalAmt keeps −3. With nothing shipped, NetPerUnit is 0 rather than a
            // division by zero.
            Assert.Equal(0m, line.NetPerUnit);
            Assert.Equal(-3m, line.TotalAmt);
            Assert.Equal(0m, new OrderLineDetail { ExtensionAmt = 5m }.NetPerUnit);
        }

        [Fact]
        public void LastSalePriceHonoredOnlyAboveAHardFloor()
        {
            var line = new OrderLineDetail { IsHardFloorPrice = true, FloorPrice = 10m };
            line.ItemCustomerInfo = new ItemCustomerInfo { LastSalePrice = 9m, IsHonored = true };
            // A last sale price of 9 under a hard floor of 10 is refused. The same price under a
            // soft floor is honored. IsHonored false, or a missing price, refuses it.
            Assert.False(OrderLineDetail.IsLSPHonored(line));
            line.IsHardFloorPrice = false;
            Assert.True(OrderLineDetail.IsLSPHonored(line));
            line.ItemCustomerInfo.IsHonored = false;
            Assert.False(OrderLineDetail.IsLSPHonored(line));
            line.ItemCustomerInfo = new ItemCustomerInfo { IsHonored = true };
            Assert.False(OrderLineDetail.IsLSPHonored(line));
        }

        [Fact]
        public void ProfitMarginIsZeroWithoutAFloorPrice()
        {
            var line = new OrderLineDetail { DeadNet = 8m };
            // No ItemCustomerInfo, or a floor price of zero, gives a margin of 0.
            Assert.Equal(0m, line.GetProfitMargin());
            line.ItemCustomerInfo = new ItemCustomerInfo { FloorPrice = 0m };
            Assert.Equal(0m, line.GetProfitMargin());
        }
    }
}
