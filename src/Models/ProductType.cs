/*
 * Whether a product is handled as a single each or as a container.
 */
namespace CalriTra.Models;

public enum ProductType
{
    Each,
    Container
}
