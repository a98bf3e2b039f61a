/*
 * Holds one location's identifiers, type, address, contact details and feature flags in a mutable
 * record, so two instances compare equal only when every property matches.
 */
using System.ComponentModel.DataAnnotations;

namespace CalriTra.ZenroVia.Models;

/// <summary>
/// Every string property is nullable and starts as null, and every bool starts false, so a new
/// instance has all features switched off until set.
/// </summary>
public record Location
{
    public string? Id { get; set; }
    public string? Name { get; set; }
    public string? EntityId { get; set; }
    public string? EntityCode { get; set; }
    public string? ParentId { get; set; }
    public string? Code { get; set; }
    public string? Gln { get; set; }
    public string? SGLN { get; set; }
    public string? LocationTypeName { get; set; }
    public string? LocationTypeId { get; set; }
    public string? TransactionStatement { get; set; }
    public string? Dea { get; set; }
    public string? AsnCode { get; set; }
    public string? InboundTradeItemTypeId { get; set; }
    public string? OutboundTradeItemTypeId { get; set; }
    public bool ActiveASN { get; set; }
    public bool ActiveEPCIS { get; set; }
    public bool SkipLotExpValidation { get; set; }
    public bool SnRandom { get; set; }
    public bool OutboundEnabledEPCIS { get; set; }
    public bool OutboundEnabledTrack { get; set; }
    public string? MailingAddress { get; set; }
    public string? StreetAddress1 { get; set; }
    public string? StreetAddress2 { get; set; }
    public string? City { get; set; }
    public string? State { get; set; }
    public string? Zip { get; set; }
    public string? CountryCode { get; set; }
    public string? PhoneNumber { get; set; }
    public string? EmailAddress { get; set; }
    public string? PointOfContact { get; set; }
    public string? FaxNumber { get; set; }
    public string? Notes { get; set; }
    /// <summary>
    /// IsDeleted is an ordinary settable flag: changing it removes nothing here, and it takes part
    /// in record equality like every other property.
    /// </summary>
    public bool IsDeleted { get; set; }
    public string? AtpLicenses { get; set; }
}
