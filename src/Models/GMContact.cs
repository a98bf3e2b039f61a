/*
 * Describes one sales contact, prospect or account, with classification strings, account and
 * salesperson numbers, address, coordinates, contact dates and customer details. The nested enums
 * define the trade class, contact class and specialty options, and the GetContact methods turn
 * their names into alphabetically sorted string lists. Several classification and phone fields
 * start as empty strings but the account-number fields do not. MergeCode and IsProspect both read
 * SageAccountNumber, so it must be set before either is used.
 */
using CalriTra.Classes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalriTra.Models
{
    public class GMContact
    {
        public enum ContactTypeEnum { Prospect, Account, React };
        public enum SpecialtyEnum {Dermatology, PainManagement, Oncology, Dialysis, Psych, Pediatrics, Fertility, Transplant, HIV, Cardiovascular, Respiratory, IV, Infusions, Compounding, Cancer};
        public enum TradeClassEnum {Specialty, DistributorRepacker, Institutional, LTC, MailOrder, Retail, Hospital,Vet,Temp,Distributor };
        public enum ContactClassEnum { Independent, Chain}
        public string Chain { get; set; } = string.Empty;
        public string ContactClass { get; set; } = string.Empty;
        public string TradeClass { get; set; } = string.Empty;
        public string Specialty { get; set; } = string.Empty;
        public string ChainCode { get; set; } = string.Empty;
        public string AccountNo { get; set; }
        public string RecID { get; set; }
        /// <summary>
        /// Pads SageAccountNumber on the left with zeros to nine characters, so "12345" becomes
        /// "000012345". A value of nine or more characters is returned as is.
        /// </summary>
        public string MergeCode { get { return SageAccountNumber.PadLeft(9, '0'); } }
        public string SageAccountNumber { get; set; }
        public string SalesPersonNo { get; set; }
        public string SalesPersonName { get; set; }
        public string GPO { get; set; }
        public string CustomerName { get; set; } //sage
        public string LastPurchaseDate { get; set; }
        public string GMGroup { get; set; }
        public string SalesDiv { get; set; }
        public string HayesNum { get; set; }
        public string Phone { get; set; } = string.Empty;
        public string Fax { get; set; } = string.Empty;
        public string LastName { get; set; } = "";
        public string U_KEY4 { get; set; } = "";
        public string StandardAddress { get; set; }
        public string StreetName { get; set; }
        public string AddressNumber { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string DEANumber { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Summary { get; set; }
        public DateTime DateAdded { get; set; }
        public DateTime DateLastContact { get; set; }
        public DateTime DateLastAttempt { get; set; }
        public DateTime LastAssignedDate { get; set; }
        public string SageEmailAddress { get; set; }
        public string CustomerNo { get; set; }
        public string WholesalerName { get; set; }
        public string ContactName { get; set; }

        /// <summary>
        /// This is a shallow copy, but every property here is a string, number or DateTime, so
        /// reassigning one on the copy leaves the original unchanged.
        /// </summary>
        public GMContact GetMemberwiseClone()
        {
            return (GMContact)this.MemberwiseClone();
        }

        public bool IsProspect()
        {
            // A prospect is marked by the account number being "P" itself, compared ignoring case
            // under the current culture, so "p" also counts.
            return SageAccountNumber.Equals("P", StringComparison.CurrentCultureIgnoreCase);
        }

        public List<string> GetContactTradeClass()
        {
            // The names come from the enum declaration, so adding a member to TradeClassEnum adds
            // an option here.
            return Enum.GetNames(typeof(TradeClassEnum)).OrderBy(s => s).ToList();
        }
        /// <summary>
        /// Example: this returns ["Chain", "Independent"], the reverse of the declared order.
        /// </summary>
        public List<string> GetContactClass()
        {
            return Enum.GetNames(typeof(ContactClassEnum)).OrderBy(s => s).ToList();
        }
        public List<string> GetContactSpecialty()
        {
            return Enum.GetNames(typeof(SpecialtyEnum)).OrderBy(s => s).ToList();
        }

        public bool IsInProtectedTerritory() {
            // Exactly two salesperson numbers mark a protected territory; no other field is
            // consulted.
            return SalesPersonNo == "0005" || SalesPersonNo == "0006";
        }

    }
}
