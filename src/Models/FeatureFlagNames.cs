/*
 * Feature flag names held as constants. The first value spells GTIN in capitals, unlike its
 * constant name, so lookups go by the value.
 */
namespace CalriTra.Models;

public static class FeatureFlagNames
{
    public const string InsertSerialScansIntoGtinProductTable = "InsertSerialScansIntoGTINProductTable";
    public const string OrderIntegrationValidation = "OrderIntegrationValidation";
}
