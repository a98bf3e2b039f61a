using System;
using Dapper.Contrib.Extensions;

namespace CalriTra.Models
{
    /// <summary>
    /// POCO Class that represents a Reminder Note that is added to the alert for a member to view and provide an update/status for the reminder
    /// </summary>
    [Table("ALVORIA_Intranet.CRM.Note")]
    public class KeyRMNote
    {
        /// <summary>
        /// Will be the PK and unique if pulled from the proc. SHOULD NEVER EVER BE AUTOINCREMENT
        /// </summary>
        [ExplicitKey]
        public int NoteID { get; set; }

        /// <summary>
        /// Varchar(2000) so we can really make this a C#(2000);
        /// </summary>
        public string NoteText { get; set; }

        /// <summary>
        /// What time of note is this? (Reminder vs Rep)
        /// </summary>
        public string NoteType { get; set; }

        /// <summary>
        /// Used from the NOTE to be displayed in the converted value for the NoteType
        /// </summary>
        [Computed]
        public string NoteSubType { get; set; }

        /// <summary>
        /// What is the ID (REMINDER OR CALLPOINTfromQualQuery) that this note is attached to?
        /// </summary>
        public int AttachedObjectID { get; set; }

        /// <summary>
        /// What is the date this note was created?
        /// </summary>
        public DateTime DateCreated { get; set; }

        /// <summary>
        /// What is the creator username that this note was created by
        /// </summary>
        public string CreatedBy { get; set; }

        /// <summary>
        /// Should the actual note alert after being acknowledged? (After the current day, the note will set this state to 1 to alert for all users)
        /// </summary>
        public bool ShouldAlert { get; set; }

        /// <summary>
        /// Has no attribute, so Dapper.Contrib writes it to the table along with the other columns,
        /// unlike the Computed NoteSubType.
        /// </summary>
        public string GMID { get; set; }

        /// <summary>
        /// Clone the current instance
        /// </summary>
        /// <returns></returns>
        public KeyRMNote GetMemberwiseClone()
        {
            // A shallow copy, so any later reference-type member would be shared with the original
            // note.
            return (KeyRMNote)this.MemberwiseClone();
        }
    }
}
