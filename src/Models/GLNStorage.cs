/*
 * A flat record of one GLN location: status, company prefix, GLN and SGLN, parent GLN, type, two
 * names, a three-line address, city, state, postal code and country. Every field is a string,
 * LastUpdateDateTime included, so nothing here is parsed or checked.
 */
namespace CalriTra.Models
{
    public class GLNStorage
    {
        public string Status { get; set; }
        public string GS1CompanyPrefix { get; set; }
        public string GLN { get; set; }
        public string SGLN { get; set; }
        public string ParentGLN { get; set; }
        public string GLNType { get; set; }
        public string LocationName { get; set; }
        public string LocationName2 { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string City { get; set; }
        public string StateProvince { get; set; }
        public string ZipPostalCode { get; set; }
        public string Country { get; set; }
        public string LastUpdateDateTime { get; set; }
    }
}
