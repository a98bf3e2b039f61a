using System;

namespace CalriTra.ZenroVia.Models;

/// <summary>
/// item that's verified by zenrovia
/// </summary>
public record Item(string? Upc, string? Ndc, string? Gtin, string? SerialNumber,
    string? LotNum, DateTime Expiry, int Amount, Manufacturer Manufacturer,
    string? InboundOrderId, string? InboundOrderSalesOrder);
