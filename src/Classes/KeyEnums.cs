namespace CalriTra.Classes
{
    /// <summary>
    /// Enums of the business's own codes, with the lookups that turn them into stored values.
    /// </summary>
    public static class KeyEnums
    {
        public enum SalesDivisionsEnum
        {
            RSG
        }

        /// <summary>
        /// The division number an account's SalesDiv holds for the division.
        /// </summary>
        public static string GetDivisionNo(SalesDivisionsEnum division)
        {
            string divisionNo;
            switch (division)
            {
                case SalesDivisionsEnum.RSG:
                    divisionNo = "02";
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(division), $"Not expected division: {division}");
            }

            return divisionNo;
        }
    }
}
