/*
 * Keys for in-memory cached lists; the converter makes JSON carry the enum names rather than
 * numbers.
 */
using System.Text.Json.Serialization;

namespace CalriTra.Models;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum MemoryCacheKeys
{
    CustomerList,
    BadDispositionList,
    WebLoginList,
    ItemSearchWithDetailList,
    ItemSearchList,
    GCPList
}
