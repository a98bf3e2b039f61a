/*
 * Holds an item's lots plus the chosen lot and warehouse; Lots starts as an empty list, so it is
 * non-null unless reassigned.
 */
using CalriTra.Models;

namespace CalriTra.Classes
{
    public class WarehouseInfo
    {
        #region Properties

        public List<ItemLot> Lots { get; set; } = new List<ItemLot>();

        public string SelectedLot { get; set; }

        public string SelectedWarehouse { get; set; }

        #endregion
    }
}
