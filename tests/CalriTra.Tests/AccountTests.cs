/*
 * Checks an Account's call-reminder methods and its view permission, using small fixtures. The
 * steps in the call-schedule test share one account and must stay in order, because SkipCall
 * changes the reminders that the later assertions read.
 */
using CalriTra.Models;

namespace CalriTra.Tests
{
    /// <summary>
    /// Jobs 10 and 11: an account's call schedule, contacts and territory, and who may view it.
    /// </summary>
    public class AccountTests
    {
        /// <summary>
        /// ReminderType defaults to CallSchedule. The tests pass another type to build a reminder
        /// that the call methods are expected to ignore.
        /// </summary>
        private static KeyRMReminder Call(DateTime next, string schedule = "Weekly", string type = "CallSchedule") =>
            new KeyRMReminder { ReminderType = type, Schedule = schedule, NextRemindDate = next };

        /// <summary>
        /// A role is added only when one is given, so a null role leaves the employee with no roles
        /// at all.
        /// </summary>
        private static Employee EmployeeIn(string department, string role = null)
        {
            var employee = new Employee();
            employee.Departments.Add(new Department { DepartmentName = department });
            if (role != null)
            {
                employee.Roles.Add(new Role { RoleName = role });
            }
            return employee;
        }

        [Fact]
        public void CallScheduleAndContacts()
        {
            // The reminders are listed with Thursday before Monday, and the Note reminder has the
            // earliest date. The expected results show the calls sorted by weekday and the Note
            // left out.
            var thursday = Call(new DateTime(2026, 12, 17));
            var monday = Call(new DateTime(2026, 12, 14));
            var note = Call(new DateTime(2026, 12, 1), type: "Note");
            var account = new Account { Reminders = new List<KeyRMReminder> { thursday, monday, note }, ERPCustomerNo = "P", AssignedTo = "0006" };

            // The days are expected in weekday order, each with its schedule in parentheses, and a
            // comma and space follow the last entry too.
            Assert.Equal("Monday (Weekly), Thursday (Weekly), ", account.GetCallDays());
            Assert.Equal((false, new DateTime(2026, 12, 14)), account.GetNextContactDate());

            // Skipping to the Wednesday sets SkipUntilDate only on the Monday reminder, whose date
            // falls before it. The Thursday reminder and the Note are untouched, and the next
            // contact becomes the skip date, flagged true.
            account.SkipCall(new DateTime(2026, 12, 16));
            Assert.Equal(new DateTime(2026, 12, 16), monday.SkipUntilDate);
            Assert.Null(thursday.SkipUntilDate);
            Assert.Null(note.SkipUntilDate);
            Assert.Equal((true, new DateTime(2026, 12, 16)), account.GetNextContactDate());

            var buyer = new KeyRMContact { ContactID = 7 };
            account.Contacts = new List<KeyRMContact> { new KeyRMContact { ContactID = 3 }, buyer };
            // Before SetPrimaryContact, no contact's ContactID matches PrimaryBuyerID, so the
            // lookup gives null. Afterwards it returns that same instance.
            Assert.Null(account.GetPrimaryContact());
            account.SetPrimaryContact(buyer);
            Assert.Equal(7, account.PrimaryBuyerID);
            Assert.Same(buyer, account.GetPrimaryContact());
            Assert.True(account.IsProspect());
            Assert.True(account.IsInProtectedTerritory());
        }

        [Fact]
        public void EarliestCallComesFromASkipAndDailyCallsNameNoDay()
        {
            // The Daily reminder's skip date still falls before the Tuesday call, so it becomes
            // the earliest contact, flagged true. A Daily reminder is listed without a weekday
            // name.
            var skipped = Call(new DateTime(2026, 12, 10), "Daily");
            skipped.SkipUntilDate = new DateTime(2026, 12, 12);
            var account = new Account { Reminders = new List<KeyRMReminder> { Call(new DateTime(2026, 12, 15)), skipped } };

            Assert.Equal((true, new DateTime(2026, 12, 12)), account.GetNextContactDate());
            Assert.Equal("Tuesday (Weekly), Daily, ", account.GetCallDays());
        }

        [Fact]
        public void NoCallRemindersGiveTheEpoch()
        {
            var account = new Account { ERPCustomerNo = "C100", AssignedTo = "0007" };
            // With no reminders, and again with only a Note, the result falls back to the Unix
            // epoch with a false flag rather than null.
            Assert.Equal((false, DateTime.UnixEpoch), account.GetNextContactDate());
            Assert.Equal("", account.GetCallDays());
            account.Reminders = new List<KeyRMReminder> { Call(new DateTime(2026, 12, 1), type: "Note") };
            Assert.Equal((false, DateTime.UnixEpoch), account.GetNextContactDate());
            Assert.False(account.IsProspect());
            Assert.False(account.IsInProtectedTerritory());
        }

        [Fact]
        public void RsgEmployeeSeesOnlyRsgAccounts()
        {
            var rsg = EmployeeIn("RSG");
            // The RSG division number is "02" in KeyEnums, so an employee only in RSG sees the
            // "02" account and not the "01" one.
            Assert.True(new Account { SalesDiv = "02" }.CanViewAccount(rsg));
            Assert.False(new Account { SalesDiv = "01" }.CanViewAccount(rsg));
        }

        [Fact]
        public void CoordinatorsAndUnassignedAccountsAreOpen()
        {
            var csgCoordinator = EmployeeIn("CSG", "CSG COORDINATOR");
            csgCoordinator.Departments.Add(new Department { DepartmentName = "RSG" });
            // This coordinator also belongs to RSG yet still sees a division "01" account. An
            // account with no SalesDiv, and any account viewed by a CSG-only employee, are open
            // too.
            Assert.True(new Account { SalesDiv = "01" }.CanViewAccount(csgCoordinator));
            Assert.True(new Account().CanViewAccount(EmployeeIn("RSG")));
            Assert.True(new Account { SalesDiv = "01" }.CanViewAccount(EmployeeIn("CSG")));
        }
    }
}
