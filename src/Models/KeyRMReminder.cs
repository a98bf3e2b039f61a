using System;
using Dapper.Contrib.Extensions;

namespace CalriTra.Models
{
    /// <summary>
    /// POCO Class that represents a Reminder that can be attached to an account
    /// </summary>
    [Table("ALVORIA_Intranet.CRM.Reminder")]
    public class KeyRMReminder
    {
        /// <summary>
        /// Will be the PK and should never be auto incremented. Has to be unique for each record
        /// </summary>
        [ExplicitKey]
        public int ReminderID { get; set; }
        
        /// <summary>
        /// UI TEXT
        /// </summary>
        public string Text { get; set; }
        
        /// <summary>
        /// Attach this reminder's type
        /// </summary>
        public string ReminderType { get; set; }
        
        /// <summary>
        /// Account this reminder is attached to
        /// </summary>
        public int AccountID { get; set; }
        
        /// <summary>
        /// Next date the reminder will need to show or update
        /// </summary>
        public DateTime NextRemindDate { get; set; }
        
        /// <summary>
        /// What is the last acknowledged date that the reminder was read or updated
        /// </summary>
        public DateTime LastAcknowledgedDate { get; set; }
        
        /// <summary>
        /// How long should the reminder be skip and not remind the user about
        /// </summary>
        public DateTime? SkipUntilDate { get; set; }
        
        /// <summary>
        /// What is the date the reminder was created on
        /// </summary>
        public DateTime DateCreated { get; set; }
        
        /// <summary>
        /// What is the creator username that this reminder was created by
        /// </summary>
        public string CreatedBy { get; set; }
        
        /// <summary>
        /// How should the reminder update schedule it's NextRemindDate property
        /// </summary>
        /// <remarks>
        /// e.g.
        /// DAILY: DateTime.Add(TimeSpan(1, 0, 0, 0))
        /// WEEKLY: DateTime.Add(TimeSpan(7, 0, 0, 0))
        /// MONTHLY: DateTime.AddMonths(1)
        /// YEARLY: DateTime.AddYears(1)
        /// </remarks>
        public string Schedule { get; set; }
        
        /// <summary>
        /// Should the reminder be displayed to all users even if the current user isn't the author and the note is after the day the note was created?
        /// </summary>
        public bool ShouldAlert { get; set; }

        /// <summary>
        /// Should the current user skip the alert?
        /// </summary>
        public bool SkipCurrentAlert { get; set; }

        /// <summary>
        /// Update the current object's next remind date
        /// </summary>
        /// <param name="currentDateTime"></param>
        public void SetNextRemindDate(DateTime currentDateTime)
        {
            // If we are going to remind again
            this.SkipCurrentAlert = false;

            // Actually update
            this.NextRemindDate = this.GetExpectedNextRemindDate(currentDateTime);
        }

        /// <summary>
        /// Calculate the next remind date on the schedule that is not before the given date
        /// </summary>
        /// <param name="currentDateTime"></param>
        /// <returns></returns>
        public DateTime GetExpectedNextRemindDate(DateTime currentDateTime)
        {
            // Set defaults
            DateTime remindDate = this.NextRemindDate;

            // If we are to NOT alert again
            if (string.IsNullOrEmpty(this.Schedule) || this.Schedule == "None")
                return remindDate;

            // Loop
            while (true)
            {
                // Switch for the schedule
                switch (this.Schedule)
                {
                    // A Schedule value not listed here never advances, so the date is kept as it is.
                    case "Daily":
                        remindDate = remindDate.AddDays(1);
                        break;
                    // For example, 3rd Jan with a current date of 20th Jan steps to 10th Jan, then
                    // 17th, then 24th.
                    case "Weekly":
                        remindDate = remindDate.AddDays(7);
                        break;
                    // AddMonths clamps to the month end, so 31st Jan becomes 28th or 29th Feb and
                    // stays on that day afterward.
                    case "Monthly":
                        remindDate = remindDate.AddMonths(1);
                        break;
                    case "Yearly":
                        remindDate = remindDate.AddYears(1);
                        break;
                    default:
                        return remindDate;
                }

                // Should we skip until the next date?
                if (this.SkipUntilDate.HasValue && remindDate < this.SkipUntilDate.Value)
                    continue;

                // Should we just always continue?
                if (remindDate >= currentDateTime)
                {
                    // If daily, continue will weekend
                    if (this.Schedule == "Daily")
                    {
                        // If its a weekday (continue), if its a weekend (skip)
                        if (remindDate.DayOfWeek != DayOfWeek.Saturday && remindDate.DayOfWeek != DayOfWeek.Sunday)
                            break;
                    }
                    else
                    {
                        // Break, we are done
                        break;
                    }
                }
            }

            // Result
            return remindDate;
        }

        /// <summary>
        /// Get the reminds date in the end of the model (so we can return a reminder in the past)
        /// </summary>
        /// <returns></returns>
        public DateTime? GetCurrentRemindDate()
        {
            // Should we skip the current note?
            if (this.SkipUntilDate != null && this.SkipUntilDate > DateTime.UnixEpoch && this.SkipUntilDate > this.NextRemindDate)
                return this.SkipUntilDate;

            // Normal remind
            return this.NextRemindDate;
        }

        /// <summary>
        /// Is this reminder on a schedule?
        /// </summary>
        /// <returns></returns>
        public bool IsScheduled()
        {
            // Uses the same test GetExpectedNextRemindDate makes first; an unlisted Schedule still
            // counts here, though the date never advances.
            return !string.IsNullOrEmpty(this.Schedule) && this.Schedule != "None";
        }

        /// <summary>
        /// Is this a call schedule reminder?
        /// </summary>
        /// <returns></returns>
        public bool IsCallSchedule()
        {
            // Compared exactly and case-sensitively.
            return this.ReminderType == "CallSchedule";
        }
        
        /// <summary>
        /// Clone the current instance
        /// </summary>
        /// <returns></returns>
        public KeyRMReminder GetMemberwiseClone()
        {
            // A shallow copy; changes made to it do not reach the original.
            return (KeyRMReminder)this.MemberwiseClone();
        }
    }
}
