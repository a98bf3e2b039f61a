/*
 * Maps one CRM account row through Dapper.Contrib. Plain properties are columns that inserts and
 * updates write. Properties marked Write(false) hold data the caller loads from other queries,
 * such as contacts, reminders, notes and files. The helper methods work over those loaded
 * collections: the primary-contact lookup, and the call-schedule logic in SkipCall,
 * GetNextContactDate and GetCallDays. They also answer prospect, territory and visibility
 * questions. Nothing in the class fills Contacts or Reminders, so the caller must load them before
 * calling the methods that read them.
 */
using Dapper.Contrib.Extensions;

using CalriTra.Classes;

namespace CalriTra.Models
{
    /// <summary>
    /// Dapper.Contrib uses this table name for its Get, Insert, Update and Delete calls on this
    /// type.
    /// </summary>
    [Table("ALVORIA_Intranet.CRM.Account")]
    public class Account
    {
        /// <summary>
        /// Dapper.Contrib treats a Key as database-generated: Insert leaves it out and returns the
        /// new identity value, and Update and Delete match rows on it.
        /// </summary>
        [Key]
        public int AccountID { get; set; }
        public string? AccountName { get; set; }
        public string? Address1 { get; set; }
        public string? Address2 { get; set; }
        public string? Address3 { get; set; }
        public string? City { get; set; }
        public string? State { get; set; }
        public string? ZipCode { get; set; }
        public string? StreetNumber { get; set; }
        public string? StreetName { get; set; }
        public string? ERPCustomerNo { get; set; }
        public string? AccountType { get; set; }
        public string? Website { get; set; }
        public string? Specialty { get; set; }
        public string? AssignedTo { get; set; }
        public int ParentAccountID { get; set; }
        public DateTime? LastContactDate { get; set; }
        public DateTime? LastOrderDate { get; set; }
        public string? PrimaryWholesaler { get; set; }
        public string? SecondaryWholesaler { get; set; }
        public string? Status { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? CreatedBy { get; set; }
        public string? BackupRep1 { get; set; }
        public string? BackupRep2 { get; set; }
        public string? Class { get; set; }
        public string? ERPVendorNo { get; set; }
        public string? TradeClass { get; set; }
        public string? Source { get; set; }
        public string? SourceID { get; set; }
        public bool Keep { get; set; }
        public string? Chain { get; set; }
        public string? SalesGroup { get; set; }
        public DateTime? DateLastAssigned { get; set; }
        public int ScriptsPerDay { get; set; }
        /// <summary>
        /// This is the persisted link to the primary contact. GetPrimaryContact matches it against
        /// ContactID in Contacts, and SetPrimaryContact writes it.
        /// </summary>
        public int PrimaryBuyerID { get; set; }
        public string? RejectionReason { get; set; }
        public DateTime? RejectionDate { get; set; }
        public DateTime? LastWebOrderDate { get; set; }
        public string? LastContactMethod { get; set; }
        public string? Temperature { get; set; }
        public bool HasWebLogin { get; set; }
        public string? Fax { get; set; }
        public string? Tech1 { get; set; }
        public string? Tech2 { get; set; }
        public string? Tech3 { get; set; }
        public string? TimeZone { get; set; }
        public string? DBA { get; set; }
        public bool? CBDInterest { get; set; }
        public bool? EnlivenInterest { get; set; }
        public string? MainLine { get; set; }

        /// <summary>
        /// Every property from here to the end of the list carries Write(false), so Dapper.Contrib
        /// leaves it out of inserts and updates.
        /// </summary>
        [Write(false)]
        public string? DEA { get; set; }

        // Primary Contact Info
        [Write(false)]
        public string? PrimaryBuyerEmail { get; set; }
        [Write(false)]
        public string? PrimaryBuyerPhone { get; set; }

        [Write(false)]
        public string? HIN { get; set; }
        [Write(false)]
        public List<KeyRMNote>? Notes { get; set; }

        [Write(false)]
        public string? LastActivityNote { get; set; }

        [Write(false)]
        public DateTime LastActivityNoteDate { get; set; }
        /// <summary>
        /// CanViewAccount reads this. If it was never filled it stays null, and the account counts
        /// as unassigned.
        /// </summary>
        [Write(false)]
        public string? SalesDiv { get; set; }
        [Write(false)]
        public string? SalesPersonName { get; set; }

        [Write(false)]
        public List<KeyRMContact>? Contacts { get; set; }

        [Write(false)]
        public List<KeyRMReminder>? Reminders { get; set; }

        [Write(false)]
        public List<AccountFile>? Files { get; set; }

        [Write(false)]
        public DateTime? NextContactDate { get; set; }
        [Write(false)]
        public DateTime? NextReminderDate { get; set; }

        /// <summary>
        /// This is a cached result of GetPrimaryContact or SetPrimaryContact. It is not refreshed
        /// when Contacts or PrimaryBuyerID change on their own.
        /// </summary>
        [Write(false)]
        public KeyRMContact? PrimaryContact { get; set; }

        [Write(false)]
        public string? PriceFile { get; set; }

        [Write(false)]
        public string? SearchNote { get; set; }

        [Write(false)]
        public string? SearchHistoryNote { get; set; }

        public KeyRMContact? GetPrimaryContact()
        {
            // Returns null when Contacts is null or empty, or when no ContactID equals
            // PrimaryBuyerID. The result also overwrites the cached PrimaryContact, so a miss
            // clears it.
            PrimaryContact = Contacts == null || Contacts.Count == 0 ? null : Contacts.FirstOrDefault(c => c.ContactID == PrimaryBuyerID);
            return PrimaryContact;
        }
        public void SetPrimaryContact(KeyRMContact contact)
        {
            // Sets the persisted id and the cached object together, so after this call they refer
            // to the same contact.
            PrimaryBuyerID = contact.ContactID;
            PrimaryContact = contact;
        }
        /// <summary>
        /// MemberwiseClone copies shallowly. The clone shares the same Notes, Contacts, Reminders
        /// and Files lists and the same PrimaryContact object, so editing one list item changes it
        /// in both.
        /// </summary>
        public Account GetMemberwiseClone() => (Account)MemberwiseClone();

        public void SkipCall(DateTime skipUntil)
        {
            // Only CallSchedule reminders due before skipUntil get SkipUntilDate set. For example,
            // with skipUntil on a Friday, a reminder due that Wednesday gets Friday, and one due
            // the next Monday is left as is.
            foreach (var item in Reminders.Where(r => r.ReminderType == "CallSchedule")
                .OrderBy(r => r.SkipUntilDate > DateTime.UnixEpoch && r.SkipUntilDate > r.NextRemindDate ? r.SkipUntilDate : r.NextRemindDate).ToList())
            {
                if (item.NextRemindDate < skipUntil)
                {
                    item.SkipUntilDate = skipUntil;
                }
            }
        }
        public (bool IsCurrentDate, DateTime ContactDate) GetNextContactDate()
        {
            if (Reminders == null)
            {
                // When Reminders was never loaded, the result is the Unix epoch with a false flag.
                // The same pair comes back below when no CallSchedule reminder exists.
                return (false, DateTime.UnixEpoch);
            }

            // Each reminder's effective date is its SkipUntilDate when that is after the Unix
            // epoch and after NextRemindDate; otherwise it is NextRemindDate. The sort puts the
            // earliest first. Example: NextRemindDate Monday with SkipUntilDate Thursday gives
            // Thursday.
            var reminders = Reminders.Where(r => r.ReminderType == "CallSchedule")
                .OrderBy(r => r.SkipUntilDate > DateTime.UnixEpoch && r.SkipUntilDate > r.NextRemindDate ? r.SkipUntilDate : r.NextRemindDate).ToList();

            if (reminders.Any() == false)
            {
                return (false, DateTime.UnixEpoch);
            }

            // The flag returned as IsCurrentDate is true exactly when the earliest date came from
            // SkipUntilDate. In the Monday/Thursday example it is true.
            bool isSkipped = reminders.First().SkipUntilDate > DateTime.UnixEpoch && reminders.First().SkipUntilDate > reminders.First().NextRemindDate;

            var date = isSkipped ? reminders.First().SkipUntilDate : reminders.First().NextRemindDate;

            if (date == null)
            {
                return (true, DateTime.UnixEpoch);
            }

            return (isSkipped, date.Value);
        }

        public bool IsProspect()
        {
            // An account is a prospect when ERPCustomerNo is null, empty or whitespace, or is
            // exactly "P". Any other value returns false.
            if (string.IsNullOrWhiteSpace(ERPCustomerNo) || ERPCustomerNo == "P")
            {
                return true;
            }
            return false;
        }

        public bool IsInProtectedTerritory()
        {
            // This is an exact, case-sensitive match against two fixed codes. Null or any other
            // AssignedTo returns false.
            return AssignedTo == "0005" || AssignedTo == "0006";
        }

        public string GetCallDays()
        {
            string output = "";

            if (Reminders != null)
            {
                // Sorting by DayOfWeek puts Sunday first, because that enum starts at Sunday. A
                // null Reminders list gives an empty string.
                foreach (var reminder in Reminders.Where(r => r.ReminderType == "CallSchedule").OrderBy(r => r.NextRemindDate.DayOfWeek))
                {
                    if (reminder.Schedule == "Daily")
                    {
                        output += "Daily, ";
                        continue;
                    }

                    // A Tuesday reminder with Schedule X adds "Tuesday (X), ". Every entry, the
                    // last included, ends with a comma and a space.
                    output += reminder.NextRemindDate.DayOfWeek.ToString() + " (" + reminder.Schedule + "), ";
                }
            }
            return output;
        }
        public bool CanViewAccount(Employee employee)
        {
            // The checks run in this order and the first match decides: CSG coordinators first,
            // then unassigned accounts, then the RSG restriction.
            if (employee.IsCSG() && employee.IsCoordinator())
            {
                return true;    // All Coordinators Can View All Accounts
            }
            if (string.IsNullOrWhiteSpace(SalesDiv))
            {
                return true; // Account Isn't Assigned So Everyone Can View It
            }
            // Only RSG employees are restricted, and only from accounts whose SalesDiv differs
            // from the RSG division number. Everyone else falls through to true.
            if(employee.IsRSG() && SalesDiv != KeyEnums.GetDivisionNo(KeyEnums.SalesDivisionsEnum.RSG))
            {
                return false; // If Employee Is RSG And Account Isn't Assigned To RSG Then Can't View The Account
            }
            return true;
        }
    }
}
