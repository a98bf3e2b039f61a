/*
 * Checks how a reminder moves its NextRemindDate forward on a Weekly, Daily or Monthly schedule
 * relative to a now argument. It also checks how SkipUntilDate and SkipCurrentAlert affect the
 * date reported. SetNextRemindDate stores the stepped date and clears SkipCurrentAlert.
 * GetCurrentRemindDate reports SkipUntilDate only when it is later than NextRemindDate.
 */
using CalriTra.Models;

namespace CalriTra.Tests
{
    /// <summary>
    /// Job 9: stepping a reminder along its schedule, past weekends and skip dates.
    /// </summary>
    public class KeyRMReminderTests
    {
        [Fact]
        public void WeeklyReminderStepsToTheFirstDateNotBeforeNow()
        {
            var reminder = new KeyRMReminder
            {
                Schedule = "Weekly", ReminderType = "CallSchedule", NextRemindDate = new DateTime(2026, 1, 3), SkipCurrentAlert = true
            };

            // Weekly steps go one week at a time from the stored Saturday. The first step not
            // earlier than the given Tuesday is three weeks on; it is stored even though it falls
            // on a Saturday, and the skip flag is cleared.
            reminder.SetNextRemindDate(new DateTime(2026, 1, 20));

            Assert.Equal(new DateTime(2026, 1, 24), reminder.NextRemindDate);
            Assert.False(reminder.SkipCurrentAlert);
            Assert.Equal(new DateTime(2026, 1, 24), reminder.GetCurrentRemindDate());
            Assert.True(reminder.IsScheduled());
            Assert.True(reminder.IsCallSchedule());
        }

        [Fact]
        public void DailyReminderSkipsTheWeekend()
        {
            var reminder = new KeyRMReminder { Schedule = "Daily", NextRemindDate = new DateTime(2026, 12, 11) };
            // From a Friday, with now on the Saturday, the next daily date lands on the Monday
            // rather than on the weekend.
            Assert.Equal(new DateTime(2026, 12, 14), reminder.GetExpectedNextRemindDate(new DateTime(2026, 12, 12)));
        }

        [Fact]
        public void SkipUntilDateHoldsTheReminderBack()
        {
            var reminder = new KeyRMReminder
            {
                Schedule = "Weekly", NextRemindDate = new DateTime(2026, 1, 5), SkipUntilDate = new DateTime(2026, 2, 1)
            };
            // A SkipUntilDate later than NextRemindDate is the date reported. Weekly steps from
            // the stored Monday continue until they reach it, ending on the Monday after it.
            Assert.Equal(new DateTime(2026, 2, 1), reminder.GetCurrentRemindDate());
            Assert.Equal(new DateTime(2026, 2, 2), reminder.GetExpectedNextRemindDate(new DateTime(2026, 1, 1)));

            reminder.SkipUntilDate = new DateTime(2026, 1, 2);
            // A SkipUntilDate earlier than NextRemindDate has no effect.
            Assert.Equal(new DateTime(2026, 1, 5), reminder.GetCurrentRemindDate());
        }

        [Fact]
        public void MonthlyClampsToTheMonthEndAndNoneOrAnUnlistedScheduleNeverMoves()
        {
            var monthly = new KeyRMReminder { Schedule = "Monthly", NextRemindDate = new DateTime(2026, 1, 31) };
            // Monthly from the 31st of January gives the last day of February, the 28th, rather
            // than running into March.
            Assert.Equal(new DateTime(2026, 2, 28), monthly.GetExpectedNextRemindDate(new DateTime(2026, 2, 1)));

            var none = new KeyRMReminder { Schedule = "None", NextRemindDate = new DateTime(2026, 1, 31), ReminderType = "callschedule" };
            // None never moves the date, whatever now is. The lowercase callschedule type does not
            // count as a call schedule.
            Assert.Equal(new DateTime(2026, 1, 31), none.GetExpectedNextRemindDate(new DateTime(2027, 1, 1)));
            Assert.False(none.IsScheduled());
            Assert.False(none.IsCallSchedule());

            // DAILY in capitals is not the Daily schedule. The call runs on a task with a
            // five-second limit, so a loop that never advances would fail the test instead of
            // hanging it; the date comes back unchanged.
            var unlisted = new KeyRMReminder { Schedule = "DAILY", NextRemindDate = new DateTime(2026, 1, 31) };
            var next = Task.Run(() => unlisted.GetExpectedNextRemindDate(new DateTime(2027, 1, 1)));
            Assert.True(next.Wait(TimeSpan.FromSeconds(5)));
            Assert.Equal(new DateTime(2026, 1, 31), next.Result);
        }
    }
}
