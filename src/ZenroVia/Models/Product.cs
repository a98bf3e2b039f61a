/*
 * Holds one product's identifiers, manufacturer, dosage, strength and container details as a
 * mutable record, with Id marked as the key and a nested EltaVio value.
 */
using System.ComponentModel.DataAnnotations;

namespace CalriTra.ZenroVia.Models;

public record Product
{
    /// <summary>
    /// The Key attribute marks Id as the primary key for data-annotation consumers, but nothing
    /// gives it a default, so it stays null until set.
    /// </summary>
    [Key] public string Id { get; set; }
    public string Upc { get; set; }
    public bool UpcOverride { get; set; }
    public string TradeItemTypeCode { get; set; }
    public string Ndc { get; set; }
    public string Description { get; set; }
    public string EffectiveSerializedDate { get; set; }
    /// <summary>
    /// Class and Logistics default to 0 when unset, while the string properties default to null.
    /// </summary>
    public int Class { get; set; }
    public int Logistics { get; set; }
    public string ManufacturerName { get; set; }
    public string ManufacturerId { get; set; }
    public string ManufacturerCode { get; set; }
    public string LocationName { get; set; }
    public string ManufacturerEntityId { get; set; }
    public string EntityName { get; set; }
    public string DosageId { get; set; }
    public string DosageName { get; set; }
    public string Strength { get; set; }
    public string StrengthUomName { get; set; }
    public string ContainerNumber { get; set; }
    public string ContainerSize { get; set; }
    public string UoM { get; set; }
    /// <summary>
    /// Starts as a new instance, so EltaVio is non-null unless a caller assigns null.
    /// </summary>
    public EltaVio EltaVio { get; set; } = new();
}
