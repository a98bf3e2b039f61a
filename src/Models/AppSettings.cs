namespace CalriTra.Models
{
    /// <summary>
    /// Mirrors the application's configuration sections; any section absent from configuration is
    /// left null.
    /// </summary>
    public class AppSettings
    {
        public ConnectionStrings? ConnectionStrings { get; set; }
        public string? AllowedHosts { get; set; }
        public bool DetailedErrors { get; set; }
        public string? ERP { get; set; }

        public AzureAd? AzureAd { get; set; }

        /// <summary>
        /// Configures access to the Azure Key Vault
        /// </summary>
        public KeyVault? KeyVault { get; set; }

        /// <summary>
        /// Used for Graph API access.
        /// </summary>
        public GraphApi? GraphApi { get; set; }

        /// <summary>
        /// Used for Graph API access.
        /// </summary>
        public MicrosoftGraph? MicrosoftGraph { get; set; }

        /// <summary>
        /// C# model class to access a Downstream API
        /// </summary>
        public DownstreamWebAPI? DownstreamWebAPI { get; set; }
        public string? Environment { get; set; }

        /// <summary>
        /// Model class to access SFTP servers and configurations.
        /// </summary>
        public Dictionary<string, SftpConfiguration>? SftpConfigurations { get; set; }

        public string? RenlalixCorp_SGLN { get; set; }

        public string? RenlalixWarehouse_SGLN { get; set; }

        public ECSService? EcsService { get; set; }

        public PayTraceAPI? PayTrace { get; set; }

        public ZenroVia? ZenroVia { get; set; }
    }

    /// <summary>
    /// Adds advance ship notice fields to a purchase order receipt; the upper-case names follow the
    /// source data's field names.
    /// </summary>
    public class ASNReceipt : PurchaseOrderReceipt
    {
        public string? SHIPMENT_NUMBER { get; set; }
        public string? ASN_DATE { get; set; }
        public string? LADING_QUANTITY { get; set; }
        public string? SHIPMENT_WEIGHT { get; set; }
        public string? TRACKING_NUMBER { get; set; }
        public string? BILL_OF_LADING { get; set; }
        public DateTime? DELIVERY_DATE { get; set; }
        public string? SHIP_FROM_NAME { get; set; }
        public string? SHIP_FROM_ADDRESS { get; set; }
        public string? SHIP_FROM_CITY { get; set; }
        public string? SHIP_FROM_STATE { get; set; }
        public string? SHIP_FROM_ZIP { get; set; }
        public string? VendorName { get; set; }
    }

    /// <summary>
    /// Items auto complete list option
    /// </summary>
    public class AutoCompleteOption
    {
        public string? DisplayTest { get; set; }
        public string? Value { get; set; }
        public string? SearchString { get; set; }
    }
}
