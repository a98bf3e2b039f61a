namespace CalriTra.ZenroVia.Models;

/// <summary>
/// zenrovia verification status (not pk or eltavio)
/// </summary>
public record ItemStatus(ItemStatusData Data);
