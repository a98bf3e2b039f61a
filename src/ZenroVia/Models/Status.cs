/*
 * Defines two fixed Status instances, each pairing a StatusType with an identifier and
 * description, and maps a StatusType to its shared instance.
 */
using System;

namespace CalriTra.ZenroVia.Models;

public record Status(StatusType Type, string Id, string Description)
{
    public static readonly Status EPCIS = new (StatusType.EPCIS, "C3D71D3A-6532-48CF-869B-82D0F229986B", "EPCIS Status");
    public static readonly Status Active = new (StatusType.Active, "8f08564e-a2c9-4702-a436-b4ca532e2153", "Active Status");
    
    /// <summary>
    /// Any StatusType other than EPCIS or Active throws ArgumentOutOfRangeException.
    /// </summary>
    public static Status GetStatus(StatusType statusType) => statusType switch
    {
        StatusType.EPCIS => EPCIS,
        StatusType.Active => Active,
        _ => throw new ArgumentOutOfRangeException(nameof(statusType), $"Unsupported StatusType: {statusType}")
    };
}
