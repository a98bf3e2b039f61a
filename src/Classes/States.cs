/*
 * A catalogue of the 50 US states plus the District of Columbia, each with a name, a two-letter
 * abbreviation and state tax settings. Every static property, such as Alabama, builds a fresh
 * object on each read. GetAllStates gathers all 51 of them into a new list, so nothing is shared
 * and a caller can change a returned object without touching later reads. GetStateByName and
 * GetStateByAbbreviation search that list case-insensitively and return the first match or null.
 * Only Minnesota is marked as not tax exempt and carries a tax amount and item code; every other
 * entry keeps the defaults.
 */
using System.Linq;

namespace CalriTra.Classes
{
    /// <summary>
    /// The class is both the data holder for one state and, through its instance methods, the
    /// lookup service. The lookups read no instance state, so any instance, even a bare new
    /// States(), can run them.
    /// </summary>
    public class States
    {
        public States()
        {
        }

        /// <summary>
        /// Sets only Abbreviation, so Name stays null, StateTaxAmount stays 0 and IsStateTaxExempt
        /// stays true. To get an entry's full data, pass the abbreviation to
        /// GetStateByAbbreviation.
        /// </summary>
        public States(string abbreviation)
        {
            Abbreviation = abbreviation;
        }

        public string Name { get; set; }
        public string Abbreviation { get; set; }
        /// <summary>
        /// Stays 0 for every entry except Minnesota; read it together with IsStateTaxExempt and
        /// StateTaxItemCode.
        /// </summary>
        public decimal StateTaxAmount { get; set; }
        /// <summary>
        /// A public field, not a property, that starts true, so any object not set otherwise counts
        /// as tax exempt, including objects made by either constructor. Only Minnesota sets it
        /// false.
        /// </summary>
        public bool IsStateTaxExempt = true;
        /// <summary>
        /// Null for every entry except Minnesota.
        /// </summary>
        public string StateTaxItemCode { get; set; }

        /// <summary>
        /// Builds 51 new objects on every call, so each lookup below pays that cost and the caller
        /// owns the returned list. The order mostly follows the alphabet, with Arkansas before
        /// Arizona and DC last. Names and abbreviations are all distinct, so the order never
        /// changes a lookup result.
        /// </summary>
        public List<States> GetAllStates()
        {
            List<States> allStates = new List<States>()
            {
                States.Alabama,
                States.Alaska,
                States.Arkansas,
                States.Arizona,
                States.California,
                States.Colorado,
                States.Connecticut,
                States.Delaware,
                States.Florida,
                States.Georgia,
                States.Hawaii,
                States.Idaho,
                States.Illinois,
                States.Indiana,
                States.Iowa,
                States.Kansas,
                States.Kentucky,
                States.Louisiana,
                States.Maine,
                States.Maryland,
                States.Massachusetts,
                States.Michigan,
                States.Minnesota,
                States.Mississippi,
                States.Missouri,
                States.Montana,
                States.Nebraska,
                States.Nevada,
                States.NewHampshire,
                States.NewJersey,
                States.NewMexico,
                States.NewYork,
                States.NorthCarolina,
                States.NorthDakota,
                States.Ohio,
                States.Oklahoma,
                States.Oregon,
                States.Pennsylvania,
                States.RhodeIsland,
                States.SouthCarolina,
                States.SouthDakota,
                States.Tennessee,
                States.Texas,
                States.Utah,
                States.Vermont,
                States.Virginia,
                States.Washington,
                States.WestVirginia,
                States.Wisconsin,
                States.Wyoming,
                States.DC
            };

            return allStates;
        }

        /// <summary>
        /// Compares under the current culture ignoring case, with no trimming. "new york" finds New
        /// York, but " New York" with a leading space does not. DC is found only by its full name
        /// "District Of Columbia", not by "DC". Null or unmatched input returns null.
        /// </summary>
        public States GetStateByName(string name)
        {
            var allStates = GetAllStates();
            if (allStates == null)
                return null;

            return allStates.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Runs the same search on Abbreviation. "mn" returns a fresh Minnesota object with its tax
        /// values, while an unknown code or a full state name returns null.
        /// </summary>
        public States GetStateByAbbreviation(string abbreviation)
        {
            var allStates = GetAllStates();
            if (allStates == null)
                return null;

            return allStates.FirstOrDefault(x => string.Equals(x.Abbreviation, abbreviation, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Expression-bodied static property, so each read creates a new instance. States.Alabama
        /// == States.Alabama is therefore false by reference, and edits to one copy never reach
        /// later reads.
        /// </summary>
        public static States Alabama => new States
        {
            Name = "Alabama",
            Abbreviation = "AL"
        };

        public static States Alaska => new States
        {
            Name = "Alaska",
            Abbreviation = "AK"
        };

        public static States Arizona => new States
        {
            Name = "Arizona",
            Abbreviation = "AZ"
        };

        public static States Arkansas => new States
        {
            Name = "Arkansas",
            Abbreviation = "AR"
        };

        public static States California => new States
        {
            Name = "California",
            Abbreviation = "CA"
        };

        public static States Colorado => new States
        {
            Name = "Colorado",
            Abbreviation = "CO"
        };

        public static States Connecticut => new States
        {
            Name = "Connecticut",
            Abbreviation = "CT"
        };

        public static States Delaware => new States
        {
            Name = "Delaware",
            Abbreviation = "DE"
        };

        public static States Florida => new States
        {
            Name = "Florida",
            Abbreviation = "FL"
        };

        public static States Georgia => new States
        {
            Name = "Georgia",
            Abbreviation = "GA"
        };

        public static States Hawaii => new States
        {
            Name = "Hawaii",
            Abbreviation = "HI"
        };

        public static States Idaho => new States
        {
            Name = "Idaho",
            Abbreviation = "ID"
        };

        public static States Illinois => new States
        {
            Name = "Illinois",
            Abbreviation = "IL"
        };

        public static States Indiana => new States
        {
            Name = "Indiana",
            Abbreviation = "IN"
        };

        public static States Iowa => new States
        {
            Name = "Iowa",
            Abbreviation = "IA"
        };

        public static States Kansas => new States
        {
            Name = "Kansas",
            Abbreviation = "KS"
        };

        public static States Kentucky => new States
        {
            Name = "Kentucky",
            Abbreviation = "KY"
        };

        public static States Louisiana => new States
        {
            Name = "Louisiana",
            Abbreviation = "LA"
        };

        public static States Maine => new States
        {
            Name = "Maine",
            Abbreviation = "ME"
        };

        public static States Maryland => new States
        {
            Name = "Maryland",
            Abbreviation = "MD"
        };

        public static States Massachusetts => new States
        {
            Name = "Massachusetts",
            Abbreviation = "MA"
        };

        public static States Michigan => new States
        {
            Name = "Michigan",
            Abbreviation = "MI"
        };

        /// <summary>
        /// The only entry with tax settings: it turns IsStateTaxExempt off and sets StateTaxAmount
        /// and StateTaxItemCode. The cast turns the double literal into the decimal 1.8.
        /// </summary>
        public static States Minnesota => new States
        {
            Name = "Minnesota",
            Abbreviation = "MN",
            StateTaxAmount = (decimal)1.8,
            IsStateTaxExempt = false,
            StateTaxItemCode = "/TAXMN"
        };

        public static States Mississippi => new States
        {
            Name = "Mississippi",
            Abbreviation = "MS"
        };

        public static States Missouri => new States
        {
            Name = "Missouri",
            Abbreviation = "MO"
        };

        public static States Montana => new States
        {
            Name = "Montana",
            Abbreviation = "MT"
        };

        public static States Nebraska => new States
        {
            Name = "Nebraska",
            Abbreviation = "NE"
        };

        public static States Nevada => new States
        {
            Name = "Nevada",
            Abbreviation = "NV"
        };

        public static States NewHampshire => new States
        {
            Name = "New Hampshire",
            Abbreviation = "NH"
        };

        public static States NewJersey => new States
        {
            Name = "New Jersey",
            Abbreviation = "NJ"
        };

        public static States NewMexico => new States
        {
            Name = "New Mexico",
            Abbreviation = "NM"
        };

        public static States NewYork => new States
        {
            Name = "New York",
            Abbreviation = "NY"
        };

        public static States NorthCarolina => new States
        {
            Name = "North Carolina",
            Abbreviation = "NC"
        };

        public static States NorthDakota => new States
        {
            Name = "North Dakota",
            Abbreviation = "ND"
        };

        public static States Ohio => new States
        {
            Name = "Ohio",
            Abbreviation = "OH"
        };

        public static States Oklahoma => new States
        {
            Name = "Oklahoma",
            Abbreviation = "OK"
        };

        public static States Oregon => new States
        {
            Name = "Oregon",
            Abbreviation = "OR"
        };

        public static States Pennsylvania => new States
        {
            Name = "Pennsylvania",
            Abbreviation = "PA"
        };

        public static States RhodeIsland => new States
        {
            Name = "Rhode Island",
            Abbreviation = "RI"
        };

        public static States SouthCarolina => new States
        {
            Name = "South Carolina",
            Abbreviation = "SC"
        };

        public static States SouthDakota => new States
        {
            Name = "South Dakota",
            Abbreviation = "SD"
        };

        public static States Tennessee => new States
        {
            Name = "Tennessee",
            Abbreviation = "TN"
        };

        public static States Texas => new States
        {
            Name = "Texas",
            Abbreviation = "TX"
        };

        public static States Utah => new States
        {
            Name = "Utah",
            Abbreviation = "UT"
        };

        public static States Vermont => new States
        {
            Name = "Vermont",
            Abbreviation = "VT"
        };

        public static States Virginia => new States
        {
            Name = "Virginia",
            Abbreviation = "VA"
        };

        public static States Washington => new States
        {
            Name = "Washington",
            Abbreviation = "WA"
        };

        public static States WestVirginia => new States
        {
            Name = "West Virginia",
            Abbreviation = "WV"
        };

        public static States Wisconsin => new States
        {
            Name = "Wisconsin",
            Abbreviation = "WI"
        };

        public static States Wyoming => new States
        {
            Name = "Wyoming",
            Abbreviation = "WY"
        };

        /// <summary>
        /// Listed last in GetAllStates. Its Name spells "Of" with a capital O, which the
        /// case-insensitive name lookup ignores.
        /// </summary>
        public static States DC => new States
        {
            Name = "District Of Columbia",
            Abbreviation = "DC"
        };
    }
}
