namespace CalriTra.Models
{
    /// <summary>
    /// A CRM contact of an account; the account's primary contact is the one whose ContactID is
    /// its PrimaryBuyerID.
    /// </summary>
    public class KeyRMContact
    {
        public int ContactID { get; set; }
    }
}
