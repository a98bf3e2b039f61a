/*
 * Holds the configuration sections that AppSettings references: sign-in, connection strings, Graph
 * and downstream API, Key Vault, SFTP, ECS and PayTrace settings. Each class is a flat bag of
 * settings without defaults, so a missing key leaves a string null and a number 0. Consumers must
 * check for those values before use. Override maps dotted logging category names, which can't be
 * C# identifiers, through JsonPropertyName for System.Text.Json. PayTraceAPI is the only class
 * with a fixed value, held in a readonly field that binding doesn't touch.
 */
namespace CalriTra.Models
{
    /// <summary>
    /// Configuration for Azure Active Directory authentication and API access.
    /// </summary>
    public class AzureAd
    {
        public string? Instance { get; set; }
        public string? Domain { get; set; }
        public string? TenantId { get; set; }
        public string? ClientId { get; set; }
        public string? CallbackPath { get; set; }
        public string? SignedOutCallbackPath { get; set; }
        public string? ClientSecret { get; set; }
    }

    /// <summary>
    /// Connection strings used for database access and other services.
    /// </summary>
    public class ConnectionStrings
    {
        /// <summary>
        /// Properties are read by name. Besides database connections, this class holds service
        /// endpoints, credentials, directories and ports, all as flat properties.
        /// </summary>
        public string? HangfireConnection { get; set; }
        public string? connKeySQL { get; set; }
        /// <summary>
        /// This V2 entry and sageV3CreateInvoice are separate keys, so each must be configured on
        /// its own.
        /// </summary>
        public string? sageV2CreateInvoice { get; set; }

        // Use these for the V3 API
        public string? sageV3CreateInvoice { get; set; }
        public string? sageV3DeallocateSO { get; set; }
        public string? sageV3SOBUS { get; set; }
        public string? sageV3AllocationBUS { get; set; }
        public string? sageV3ItemBUS { get; set; }
        public string? sageV3ItemWHSEBUS { get; set; }
        public string? sageV3ItemALTBUS { get; set; }
        public string? sageV3ItemVENDBUS { get; set; }
        public string? sageV3POBUS { get; set; }
        public string? sageV3CustomerBUS { get; set; }
        public string? sageV3SalesPersonBUS { get; set; }
        public string? sageV3ItemTransferBus { get; set; }
        public string? print_server { get; set; }
        public string? wh_Printer_01 { get; set; }
        public string? wh_Printer_02 { get; set; }
        public string? wh_Printer_AD { get; set; }
        public string? wh_SpecialtyPrinter_01 { get; set; }
        public string? wh_SpecialtyPrinter_02 { get; set; }
        public string? wh_Printer_03 { get; set; }
        public string? wh_Printer_Cage { get; set; }
        public string? print_server_pricing { get; set; }
        public string? sageV3InvoiceBUS { get; set; }
        public string? sageV3SOShipBus { get; set; }
        public string? sageV3SOInvoiceTrackingBus { get; set; }
        public string? sageV3SODailyShipmentBus { get; set; }
        public string? sageV3SOShipToAddressBus { get; set; }
        public string? sageV3ARCustomerContactBus { get; set; }
        public string? sageV3ARCustomerMemoBus { get; set; }
        public string? sageV3POReceiptBus { get; set; }
        public string? sageV3IMTransactionBus { get; set; }
        public string? sageV3IMPriceCodeBus { get; set; }
        public string? sageV3PostingBus { get; set; }
        public string? shipExecShip { get; set; }
        public string? shipExecPrint { get; set; }
        public string? shipExecVoid { get; set; }
        public string? email_server { get; set; }

        // ECS connection string
        public string? ecs { get; set; }

        public string? tracelink { get; set; }
        public string? MomentumAuth { get; set; }
        public string? DevOpsBaseURL { get; set; }
        public string? DevOpsToken { get; set; }
        public string? DevOpsAuth { get; set; }
        public string? DevOpsEpicBacklog { get; set; }
        public string? DevOpsIssueBacklog { get; set; }
        public string? sageV3MultiBinBUS { get; set; }
        public string? sageV3VendorBUS { get; set; }
        public string? sageV3VendorContactBUS { get; set; }
        public string? sageV3VendorRemitBUS { get; set; }
        public string? sageV3BatchPostBUS { get; set; }
        public string? DevOpsRepoIdEltaVio { get; set; }
        public string? ShipExecAccessKey { get; set; }
        public string? ShipExecCompanyID { get; set; }
        public string? ShipExecUserID { get; set; }
        public string? AzureStorageName { get; set; }
        public string? AzureStorageUri { get; set; }
        public string? AzureStorageKey { get; set; }
        public string? AzureEmployeeImageContainer { get; set; }
        public string? SeqURL { get; set; }
        public string? SeqKey { get; set; }

        public string? IronPDF { get; set; }
        public string? UPSTimeInTransit { get; set; }
        public string? S9SImageImportReceiptGoodsImportDirectory { get; set; }

        public string? S9SImageImportReceiptGoodsImportDirectoryNew { get; set; }

        public string? UBCFTP_Host { get; set; }

        public string? UBCFTP_Username { get; set; }

        public string? UBCFTP_Password { get; set; }

        /// <summary>
        /// Unlike the other FTP ports, this one is a string, so callers must parse it. An unset
        /// value stays null.
        /// </summary>
        public string? UBCFTP_Port { get; set; }

        public string? CPMGSFTP_Host { get; set; }

        public string? CPMGSFTP_Username { get; set; }

        public string? CPMGSFTP_Password { get; set; }

        /// <summary>
        /// Because this is an int, a missing key binds to 0, and 0 signals an unset port.
        /// </summary>
        public int CPMGSFTP_Port { get; set; }

        public string? CPMGSFTP_ReadFromDirectory { get; set; }

        public string? UBCFTP_Ambrisentan_Host { get; set; }

        public string? UBCFTP_Ambrisentan_Username { get; set; }

        public string? UBCFTP_Ambrisentan_Password { get; set; }

        public int UBCFTP_Ambrisentan_Port { get; set; }

        public string? IsotretFTP_Host { get; set; }

        public string? IsotretFTP_Username { get; set; }

        public string? IsotretFTP_Password { get; set; }
        public int IsotretFTP_Port { get; set; }

        public string? IsotretFTP_ReadFromDirectory { get; set; }

        public string? SalesBudgetCsvDirectory { get; set; }

        public string? MomentumURL { get; set; }

        public string? ExternalEmail { get; set; }

        public string? InternalEmail { get; set; }

        public string? ConvergeTokenURL { get; set; }

        public string? ConvergeMerchantID { get; set; }

        public string? ConvergeUserID { get; set; }

        public string? ConvergePin { get; set; }

        public string? KeyFiles_RTS_Files { get; set; }

        public string? FedExAPI { get; set; }
        public string? FedExAccount { get; set; }
        public string? FedExAPIKey { get; set; }
        public string? FedExSecret { get; set; }
        public string? FedExWebHookSecurityToken { get; set; }

        public string? KeySQL2 { get; set; }
    }

    /// <summary>
    /// Has the same two-property shape as MicrosoftGraph. Scopes is held as one string, not a list.
    /// </summary>
    public class DownstreamWebAPI
    {
        public string? Scopes { get; set; }
        public string? BaseUrl { get; set; }
    }

    /// <summary>
    /// Model class that holds values for Azure Key Vault which is used
    /// to secure shared keys and other secrets
    /// </summary>
    public class KeyVault
    {
        /// <summary>
        /// These are the tenant, app and URL for Key Vault. AzureKeyVault, at the end of this file,
        /// is a separate class with only a VaultUri.
        /// </summary>
        public string? AzureTenantId { get; set; }
        public string? AzureAppId { get; set; }
        public string? AzureUrl { get; set; }
    }

    public class MicrosoftGraph
    {
        public string? Scopes { get; set; }
        public string? BaseUrl { get; set; }
    }
    /// <summary>
    /// Model for Graph API access
    /// </summary>
    public class GraphApi
    {
        /// <summary>
        /// GraphApi has its own TenantId, ClientId and ClientSecret, separate from AzureAd, so each
        /// section is set on its own.
        /// </summary>
        public string? TenantId { get; set; }
        public string? ClientId { get; set; }
        public string? Scopes { get; set; }
        public string? ClientSecret { get; set; }
    }

    /// <summary>
    /// Model for SFTP server access
    /// </summary>
    public class SftpConfiguration
    {
        public string? Host { get; set; }
        /// <summary>
        /// The port is 0 when the key is absent.
        /// </summary>
        public int Port { get; set; }
        public string? Directory { get; set; }
        public string? UserName { get; set; }
        public string? Password { get; set; }
        /// <summary>
        /// AppSettings keys instances of this class by name in SftpConfigurations. Any property not
        /// set is null, or 0 for Port.
        /// </summary>
        public string? FileNameFilter { get; set; }
    }

    /// <summary>
    /// Property names follow logging category keys. The three dotted names are set with
    /// JsonPropertyName because C# identifiers can't contain dots.
    /// </summary>
    public class Override
    {
        public string? System { get; set; }
        public string? Hangfire { get; set; }
        public string? Microsoft { get; set; }
        public string? SignalR { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("Microsoft.AspNetCore.Http.Connections")]
        public string? MicrosoftAspNetCoreHttpConnections { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("Microsoft.AspNetCore.Hosting.Diagnostics")]
        public string? MicrosoftAspNetCoreHostingDiagnostics { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("Microsoft.AspNetCore.Routing.EndpointMiddleware")]
        public string? MicrosoftAspNetCoreRoutingEndpointMiddleware { get; set; }
    }

    public class ECSService
    {
        public string? URL { get; set; }
        public string? Username { get; set; }
        public string? Password { get; set; }
    }

    /// <summary>
    /// Bound to the PayTrace configuration section
    /// </summary>
    public class PayTraceAPI
    {
        public string? Username { get; set; }
        public string? Password { get; set; }
        public string? IntegratorID { get; set; }
        /// <summary>
        /// This is a readonly field, not a property, so configuration binding never sets it. Every
        /// instance holds the OAuth 2.0 password grant type value.
        /// </summary>
        public readonly string GRANT_TYPE_PASSWORD = "password";

        /// <summary>
        /// Production API base URL
        /// </summary>
        public string? BaseURL { get; set; }
        /// <summary>
        /// Sandbox API base URL
        /// </summary>
        public string? BaseSandBoxURL { get; set; }

        public string? OAuthTokenURL { get; set; }

        public string? ProtectTokenURL { get; set; }
        public string? ProtectSaleURL { get; set; }

        public string? ACHSaleURL { get; set; }
        public string? EmailCardReceiptURL { get; set; }
        public string? EmailCheckReceiptURL { get; set; }

        public string? InternalReceiptEmail { get; set; }
        /// <summary>
        /// Unsigned, so it can't be negative. It is 0 when the key is missing.
        /// </summary>
        public uint MaxInvoicesPerTransaction { get; set; }
    }

    public class AzureKeyVault
    {
        /// <summary>
        /// Holds only the vault address, apart from KeyVault's tenant and app ids.
        /// </summary>
        public string? VaultUri { get; set; }
    }
}
