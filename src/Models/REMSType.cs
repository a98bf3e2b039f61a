namespace CalriTra.Models
{
    /// <summary>
    /// The REMS program an item falls under, named by REMType.
    /// </summary>
    public class REMSType
    {
        public string REMType { get; set; }
    }
}
