/*
 * An immutable order record that holds identifiers, several party groups, shipping details and
 * generic numbered custom fields. It has no methods or validation, so any rules about which values
 * belong together live with the code that builds or reads it. Being a record, it compares by
 * value, and a with-expression copies every property into a new instance.
 */
using System;
using System.Collections.Generic;

namespace CalriTra.ZenroVia.Models;
public record Order
{
    public Guid Id { get; init; }
    public Guid StatusId { get; init; }
    public string? StatusDescription { get; init; }
    public string? Reference { get; init; }
    public string? SalesOrder { get; init; }
    public bool NoGenerateSSCC { get; init; }
    public Guid? CarrierProfileId { get; init; }
    /// <summary>
    /// Ship-to and ship-from ids are non-nullable Guids, unlike the other parties' nullable ids, so
    /// an order always carries a value for these two even when it was never set.
    /// </summary>
    public Guid ShipToId { get; init; }
    public string? ShipToCode { get; init; }
    public string? ShipToName { get; init; }
    public string? ShipToGLN { get; init; }
    /// <summary>
    /// Each party group repeats the pattern Id, Code, Name, GLN and sGLN as separate properties;
    /// nothing in the record keeps them consistent with one another.
    /// </summary>
    public string? ShipTosGLN { get; init; }
    public Guid ShipFromId { get; init; }
    public string? ShipFromCode { get; init; }
    public string? ShipFromName { get; init; }
    public string? ShipFromGLN { get; init; }
    public string? ShipFromsGLN { get; init; }
    public Guid? SellerTagId { get; init; }
    public string? SellerTagCode { get; init; }
    public string? SellerTagName { get; init; }
    public string? SellerTagGLN { get; init; }
    public string? SellerTagsGLN { get; init; }
    public Guid? BillToId { get; init; }
    public string? BillToCode { get; init; }
    public string? BillToName { get; init; }
    public string? BillToGLN { get; init; }
    public string? BillTosGLN { get; init; }
    public Guid? SourceOwningPartyId { get; init; }
    public string? SourceOwningPartyCode { get; init; }
    public string? SourceOwningPartyName { get; init; }
    public string? SourceOwningPartyGLN { get; init; }
    public string? SourceOwningPartysGLN { get; init; }
    public Guid? DestinationOwningPartyId { get; init; }
    public string? DestinationOwningPartyCode { get; init; }
    public string? DestinationOwningPartyName { get; init; }
    public string? DestinationOwningPartyGLN { get; init; }
    public string? DestinationOwningPartysGLN { get; init; }
    public Guid? SenderId { get; init; }
    public string? SenderCode { get; init; }
    public string? SenderName { get; init; }
    public string? SenderGLN { get; init; }
    public string? SendersGLN { get; init; }
    public Guid? ReceiverId { get; init; }
    public string? ReceiverCode { get; init; }
    public string? ReceiverName { get; init; }
    public string? ReceiverGLN { get; init; }
    public string? ReceiversGLN { get; init; }
    /// <summary>
    /// Record equality compares this list by reference, so two orders with equal SSCC contents but
    /// different list instances are unequal. A with-expression shares the same list instance, and
    /// init only blocks reassigning the property, not changing the list's contents.
    /// </summary>
    public List<string>? MasterSSCCNumber { get; init; }
    public string? CustomerPO { get; init; }
    public string? Invoice { get; init; }
    public string? Field7 { get; init; }
    public string? Field8 { get; init; }
    /// <summary>
    /// Direction and Type are plain ints with no range check here.
    /// </summary>
    public int Direction { get; init; }
    public int Type { get; init; }
    public DateTime Date { get; init; }
    public string? Field10 { get; init; }
    public string? Field11 { get; init; }
    public string? Field12 { get; init; }
    public string? Field13 { get; init; }
    /// <summary>
    /// The weight and its unit are independent values; no conversion or check ties GrossWeight to
    /// GrossWeightUoM.
    /// </summary>
    public double GrossWeight { get; init; }
    public string? GrossWeightUoM { get; init; }
    public string? Scac { get; init; }
    public string? ModeOfDelivery { get; init; }
    public string? TransportationMethod { get; init; }
    public string? ShipmentStatusCode { get; init; }
    public string? Routing { get; init; }
    public string? Bol { get; init; }
    public string? TrackingNumber { get; init; }
    public string? PointOfContact { get; init; }
    public string? Email { get; init; }
    public string? Phone { get; init; }
    public string? Alphanumeric2 { get; init; }
    public string? Alphanumeric3 { get; init; }
    public string? Alphanumeric4 { get; init; }
    public string? Alphanumeric5 { get; init; }
    public DateTime? Date1 { get; init; }
    public DateTime? Date2 { get; init; }
    public DateTime? Date3 { get; init; }
    public DateTime? Date4 { get; init; }
    public DateTime? Date5 { get; init; }
    public int? Number1 { get; init; }
    public int? Number2 { get; init; }
    public int? Number3 { get; init; }
    public int? Number4 { get; init; }
    public int? Number5 { get; init; }
    /// <summary>
    /// ShippedDate is non-nullable, so an unset value reads as DateTime.MinValue, whereas an unset
    /// EstimatedDelivery reads as null.
    /// </summary>
    public DateTime ShippedDate { get; init; }
    public DateTime? EstimatedDelivery { get; init; }
    /// <summary>
    /// Nothing here requires DropShipmentAccessCode to be present when IsDropShipment is true, or
    /// absent when it is false.
    /// </summary>
    public bool IsDropShipment { get; init; }
    public string? DropShipmentAccessCode { get; init; }
    public string? DirectPurchaseStatement { get; init; }
    public string? TransactionStatement { get; init; }
}
