/*
 * Nested records describe one paged JSON item listing for System.Text.Json, with each JSON key
 * bound through a JsonPropertyName attribute on the generated property. ItemRoot is the entry
 * point: it holds page links, a Content list of ItemContent and an ItemPage of paging counters.
 * Each ItemContent carries an ItemExtension with lot, expiry and location data, a ContainerSize,
 * its own links, and a tree of Child records. Records are built through their positional
 * constructors, so a key missing from the JSON leaves that member at its default, such as null for
 * strings and lists.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

public class EPCIS_Items
{
    public record ContainerSize(
        [property: JsonPropertyName("size")] string Size,
        [property: JsonPropertyName("type")] string Type);

    /// <summary>
    /// Child refers to itself through Children, so an item's contents can nest to any depth.
    /// Reading the tree means recursing until a Children list is null or empty.
    /// </summary>
    public record Child(
        [property: JsonPropertyName("itemId")] string ItemId,
        [property: JsonPropertyName("productCode")] string ProductCode,
        [property: JsonPropertyName("disposition")] string Disposition,
        [property: JsonPropertyName("itemType")] string ItemType,
        [property: JsonPropertyName("lotNumber")] string LotNumber,
        [property: JsonPropertyName("itemExpirationDate")] string ItemExpirationDate,
        [property: JsonPropertyName("bizStep")] string BizStep,
        [property: JsonPropertyName("productType")] string ProductType,
        [property: JsonPropertyName("children")] IReadOnlyList<Child> Children);

    /// <summary>
    /// CreatedTime and UpdatedTime are DateTime, so System.Text.Json needs ISO 8601 text for them.
    /// Any other timestamp format makes deserialization throw. Expiry dates elsewhere stay strings
    /// and are not parsed.
    /// </summary>
    public record ItemContent(
        [property: JsonPropertyName("itemId")] string ItemId,
        [property: JsonPropertyName("productCode")] string ProductCode,
        [property: JsonPropertyName("productCodeType")] string ProductCodeType,
        [property: JsonPropertyName("disposition")] string Disposition,
        [property: JsonPropertyName("createdTime")] DateTime CreatedTime,
        [property: JsonPropertyName("updatedTime")] DateTime UpdatedTime,
        [property: JsonPropertyName("dosageForm")] string DosageForm,
        [property: JsonPropertyName("strength")] string Strength,
        [property: JsonPropertyName("itemType")] string ItemType,
        [property: JsonPropertyName("uomLogisticType")] string UomLogisticType,
        [property: JsonPropertyName("bizLocation")] string BizLocation,
        [property: JsonPropertyName("bizStep")] string BizStep,
        [property: JsonPropertyName("productType")] string ProductType,
        [property: JsonPropertyName("extension")] ItemExtension Extension,
        [property: JsonPropertyName("containerSize")] ContainerSize ContainerSize,
        [property: JsonPropertyName("links")] IReadOnlyList<ItemLink> Links,
        [property: JsonPropertyName("children")] IReadOnlyList<Child> Children);

    /// <summary>
    /// ChinaLicenseCode is typed as object, so System.Text.Json fills it with a JsonElement rather
    /// than a concrete type.
    /// </summary>
    public record ItemExtension(
        [property: JsonPropertyName("lotNumber")] string LotNumber,
        [property: JsonPropertyName("itemExpirationDate")] string ItemExpirationDate,
        [property: JsonPropertyName("receiverLocation")] ReceiverLocation ReceiverLocation,
        [property: JsonPropertyName("senderLocation")] SenderLocation SenderLocation,
        [property: JsonPropertyName("chinaLicenseCode")] object ChinaLicenseCode);

    public record ItemLink(
        [property: JsonPropertyName("rel")] string Rel,
        [property: JsonPropertyName("href")] string Href);

    /// <summary>
    /// These paging counters are plain ints copied from the JSON. Nothing here checks that Number
    /// stays below TotalPages.
    /// </summary>
    public record ItemPage(
        [property: JsonPropertyName("size")] int Size,
        [property: JsonPropertyName("totalElements")] int TotalElements,
        [property: JsonPropertyName("totalPages")] int TotalPages,
        [property: JsonPropertyName("number")] int Number);

    public record ReceiverLocation(
        [property: JsonPropertyName("owner")] string Owner,
        [property: JsonPropertyName("custodian")] string Custodian);

    /// <summary>
    /// Content lists only the items on the current page, not all TotalElements of the result.
    /// </summary>
    public record ItemRoot(
        [property: JsonPropertyName("links")] IReadOnlyList<ItemLink> Links,
        [property: JsonPropertyName("content")] IReadOnlyList<ItemContent> Content,
        [property: JsonPropertyName("page")] ItemPage Page);

    public record SenderLocation(
        [property: JsonPropertyName("owner")] string Owner,
        [property: JsonPropertyName("custodian")] string Custodian);
}
