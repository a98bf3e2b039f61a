/*
 * Links a customer number to one favorited item code under a FavoriteID.
 */
namespace CalriTra.Models
{
    public class FavoriteStoreItem
    {
        public int FavoriteID { get; set; }
        public string CustomerNo { get; set; }
        public string ItemCode { get; set; }

    }
}
