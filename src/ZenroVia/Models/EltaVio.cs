/*
 * Record of descriptive text fields plus a decimal size, with settable properties and equality
 * comparing all six by value.
 */
namespace CalriTra.ZenroVia.Models;

public record EltaVio
{
    public string ItemCodeDesc { get; set; }
    public string ManufacturerDescription { get; set; }
    public string Form { get; set; }
    public string Strength { get; set; }
    public string Size { get; set; }
    public decimal NumericSize { get; set; }
}
