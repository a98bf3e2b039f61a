namespace CalriTra.ZenroVia.Models;

/// <summary>
/// A shipping container of a zenrovia order.
/// </summary>
public record Container;
