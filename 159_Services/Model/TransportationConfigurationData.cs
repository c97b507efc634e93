// Written for the build: the data objects that TransportationConfigurationService hands to ITransportationDataProvider
// (the same shape as ConsolidationConfigurationData in 247's CYRETIX.Sequoia.ConfigurationService/Model).
namespace CYRETIX.Sequoia.ConfigurationService.Model
{
    using System;
    using CYRETIX.Sequoia.Configuration.DataProviders.Domain;

    /// <summary>
    /// Carries a site's collection note settings. TransportationConfigurationExtensions fills and
    /// reads it only with InjectFrom, which matches properties to the Dto by name and type, so
    /// renaming one here drops its value in that mapping.
    /// </summary>
    public class CollectionNoteConfigurationData : ICollectionNoteConfigurationData
    {
        /// <summary>
        /// This is set only by name matching, unlike the site members of the air waybill and
        /// security declaration data, which the mappers set by hand.
        /// </summary>
        public Guid SiteId { get; set; }
        /// <summary>
        /// Header and footer content are held as raw bytes and are left null when nothing sets
        /// them.
        /// </summary>
        public byte[] HeaderContent { get; set; }
        public byte[] FooterContent { get; set; }
        public bool IncludeTradingConditions { get; set; }
        public bool IncludeDriverPhoto { get; set; }
        public bool SuppressConsigneeDetails { get; set; }
        public bool SuppressShipperDetails { get; set; }
    }

    public class DeliveryNoteConfigurationData : IDeliveryNoteConfigurationData
    {
        public Guid SiteId { get; set; }
        public byte[] HeaderContent { get; set; }
        public byte[] FooterContent { get; set; }
        public byte[] ExtraContent { get; set; }
        public bool IncludeTradingConditions { get; set; }
        public bool IncludeDriverPhoto { get; set; }
        public bool SuppressConsigneeDetails { get; set; }
        public bool SuppressShipperDetails { get; set; }
    }

    /// <summary>
    /// Holds enterprise-wide air waybill settings. ToData and ToDto map every member by name only,
    /// so a property carries a value only if the Dto has one of the same name and type.
    /// </summary>
    public class EnterpriseAirWaybillConfigurationData : IEnterpriseAirWaybillConfigurationData
    {
        public Guid EnterpriseAirWaybillConfigurationId { get; set; }
        public string IataCode { get; set; }
        public string Cass { get; set; }
        public string DefaultCurrency { get; set; }
        public string WeightValuationIndicator { get; set; }
        public string OtherChargesIndicator { get; set; }
        public bool NoDefaultValueForCarriage { get; set; }
        public bool NoDefaultValueForCustoms { get; set; }
        public bool NoDefaultValueForInsurance { get; set; }
        public string Signature { get; set; }
        public string TradingConditions { get; set; }
        /// <summary>
        /// These defaults are plain integers, and nothing in the mappers checks or converts their
        /// range.
        /// </summary>
        public int AlsoNotifyDefault { get; set; }
        public int OtherServiceInfoDefault { get; set; }
        public int AccountingInformationDefault { get; set; }
        public int SpecialServiceRequestDefault { get; set; }
        public byte[] HouseImage { get; set; }
        public int DefaultSciType { get; set; }
    }

    /// <summary>
    /// Holds per-site issuing carrier details.
    /// </summary>
    public class SiteAirWaybillConfigurationData : ISiteAirWaybillConfigurationData
    {
        public Guid SiteAirWaybillConfigurationId { get; set; }
        /// <summary>
        /// This is a bare Guid here, while the Dto holds an identifier object. ToData therefore
        /// sets it from SiteIdentity.EntityId, and ToDto rebuilds the object from it.
        /// </summary>
        public Guid SiteIdentity { get; set; }
        public string IssuingCarrierDetails1 { get; set; }
        public string IssuingCarrierDetails2 { get; set; }
        public string IssuingCarrierDetails3 { get; set; }
        public string Place { get; set; }
    }

    /// <summary>
    /// Holds security declaration settings for one site. The id and the two regulated agent
    /// category members are named differently from the Dto, so the mappers copy them by hand after
    /// InjectFrom.
    /// </summary>
    public class ConsignmentSecurityDeclarationConfigurationData : IConsignmentSecurityDeclarationConfigurationData
    {
        public Guid ConsignmentSecurityDeclarationConfigurationId { get; set; }
        /// <summary>
        /// ToData sets this from dto.Site.EntityId, because the Dto holds the site as an identifier
        /// object.
        /// </summary>
        public Guid SiteId { get; set; }
        public byte[] HeaderContent { get; set; }
        public string RegulatedAgentCategoryCode { get; set; }
        /// <summary>
        /// This may be empty when saved; ToDto then tries to fill the Dto's description from a
        /// lookup by RegulatedAgentCategoryCode.
        /// </summary>
        public string RegulatedAgentCategoryDescription { get; set; }
        public string Country { get; set; }
        public string Identity { get; set; }
        /// <summary>
        /// Nullable, so a declaration can be stored with no expiry date.
        /// </summary>
        public DateTime? ExpiryDate { get; set; }
    }

    /// <summary>
    /// Holds enterprise-wide barcode label settings: one label image, a default type held as an
    /// integer, and a thermal printer flag.
    /// </summary>
    public class EnterpriseBarcodeLabelConfigurationData : IEnterpriseBarcodeLabelConfigurationData
    {
        public Guid EnterpriseBarcodeLabelConfigurationId { get; set; }
        public byte[] Image { get; set; }
        public int DefaultType { get; set; }
        public bool PrintToThermalPrinter { get; set; }
    }

    /// <summary>
    /// Holds enterprise-wide ocean documentation settings. The two bill of lading counts are plain
    /// integers with no range checked here.
    /// </summary>
    public class EnterpriseOceanDocumentationConfigurationData : IEnterpriseOceanDocumentationConfigurationData
    {
        public Guid EnterpriseOceanDocumentationConfigurationId { get; set; }
        public int NumberOfOriginalBillsOfLading { get; set; }
        public int NumberOfCopyHouseBillsOfLading { get; set; }
        public bool PrintTradingConditions { get; set; }
        public bool PrintHouseBillOfLadingWatermark { get; set; }
        public string TradingConditions { get; set; }
        public byte[] LabelImageData { get; set; }
        public bool PrintToThermalPrinter { get; set; }
    }

    /// <summary>
    /// Holds per-site logos for the ocean documents, each as raw bytes, keyed by SiteId.
    /// </summary>
    public class SiteOceanDocumentationConfigurationData : ISiteOceanDocumentationConfigurationData
    {
        public Guid SiteOceanDocumentationConfigurationId { get; set; }
        public Guid SiteId { get; set; }
        public byte[] MainHouseBillOfLadingLogo { get; set; }
        public byte[] AdditionalHouseBillOfLadingLogo { get; set; }
        public byte[] StandardShippingNoteLogo { get; set; }
        public byte[] OceanManifestLogo { get; set; }
    }
}
