/*
 * Runs three independent demonstrations in turn and prints each result to the console. The first
 * is an item health check with its reasons, the second is an order line's amounts, and the third
 * is a weekly reminder's next date after it is rescheduled from today.
 */
using CalriTra.Models;

namespace CalriTra.Example
{
    /// <summary>
    /// Uses the library as a calling program does: checks an item's health, prices an order line
    /// and schedules a weekly reminder.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            var item = new Item
            {
                ItemCode = "12345", ItemType = "1", ProductType = "D", ItemCodeDesc = "Amoxicillin 500mg Cap",
                Refrigerated = "N", EnvironmentalHazard = "N", Form = "Capsule", Strength = "500mg",
                UDF_DRUG_NAME = "Amoxicillin", ManufacturerDescription = "Acme Pharma", Size = "100",
                PrimaryVendorNo = "V100", NDC = "12345-678-90", UPC = "1234567890"
            };
            var health = item.ItemHealthCheck(1, true, false);
            Console.WriteLine($"Item {item.ItemCode} healthy: {health.Healthy}");
            // Each reason prints on its own indented line under the healthy flag. Reason starts as
            // an empty list, so if the check adds no reasons, only the flag line appears.
            foreach (var reason in health.Reason)
            {
                Console.WriteLine($"  - {reason}");
            }

            var line = new OrderLineDetail { QuantityAllowed = 3, UnitPrice = 12.50m, PriceRequested = 11.00m };
            Console.WriteLine($"Extended amount: {line.GetExtendedAmount()}");
            Console.WriteLine($"Requested amount: {line.GetRequestedExtnAmt()}");
            Console.WriteLine($"Discount: {line.GetCalculatedDiscountRequested()}");

            // NextRemindDate is given a starting value before SetNextRemindDate receives today's
            // date. The date printed below is whatever that call leaves in NextRemindDate.
            var reminder = new KeyRMReminder { Schedule = "Weekly", NextRemindDate = new DateTime(2026, 1, 5) };
            reminder.SetNextRemindDate(DateTime.Today);
            Console.WriteLine($"Next weekly reminder: {reminder.NextRemindDate:yyyy-MM-dd}");
        }
    }
}
