/*
 * Flat positional record summarizing one order: status, date, reference numbers, ship-from and
 * ship-to entities and locations, direction and boolean flags.
 */
using System;

namespace CalriTra.ZenroVia.Models
{
  /// <summary>
  /// Each entity and location pairs its Guid with name and code strings, while the return and
  /// original order ids are strings.
  /// </summary>
  public record OrderSummary
  (
    Guid Id,
    Guid StatusId,
    string StatusDescription,
    DateTime Date,
    string Reference,
    string SalesOrder,
    string CustomerPO,
    Guid ShipFromEntityId,
    string ShipFromEntityName,
    string ShipFromEntityCode,
    Guid ShipFromLocationId,
    string ShipFromLocationName,
    string ShipFromLocationCode,
    Guid ShipToEntityId,
    string ShipToEntityName,
    string ShipToEntityCode,
    Guid ShipToLocationId,
    string ShipToLocationName,
    string ShipToLocationCode,
    int Direction,
    bool MissingProducts,
    bool ExtraProducts,
    string ReturnOrderId,
    string OriginalOrderId,
    bool Locked
  );
}
