/*
 * A request bundling a cart, an item and a command string, any of which may be null.
 */
using CalriTra.Models;

namespace CalriTra.Classes
{
    public class WebCartAddUpdateItem
    {
        public WebShoppingCart? WebCart { get; set; }
        public WebItem? WebItem { get; set; }
        public string? Command { get; set; }
    }
}
