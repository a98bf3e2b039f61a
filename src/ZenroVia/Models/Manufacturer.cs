/*
 * Positional record of a manufacturer's identity and address, with init-only properties compared
 * by value.
 */
namespace CalriTra.ZenroVia.Models;

public record Manufacturer(
    string Id,
    int Logistics,
    string? Code,
    string? Name,
    string? Address, 
    string? City,
    string? State,
    string? Zip,
    string? Country
);
