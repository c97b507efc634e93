using System;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Defines the PropertyDescriptors for classes EntityProperties.Entities" so they can be accessed in
    /// a strongly typed way. This class provides two levels of nested
    /// classes. One level is defined for middle-tier and user-interface code that wants strongly typed access
    /// to properties but doesn't have access to the entity (hence, this is a read-only class). There is a second
    /// set of nested classes that is a superset of the first level. This second set is defined solely for
    /// the EntityManager-hosting tier and provides get/set access to properties.
    /// </summary>
    public static partial class EntityPropertyDescriptors
    {
        #region Shipment

        /// <summary>
        /// This class defines the strongly typed PropertyDescriptors for class EntityProperties.Entities.Shipment and is
        /// used by user-interface and middle tier code that need metadata about Shipment but don't have
        /// an instance of Shipment to request this per-instance metadata.
        /// </summary>
        public partial class ShipmentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public AdaptedPropertyDescriptor MasterUcr { get { return this.Get("MasterUcr"); } }
            public AdaptedPropertyDescriptor MasterUcrCloseDateTime { get { return this.Get("MasterUcrCloseDateTime"); } }
            public AdaptedPropertyDescriptor Voyage { get { return this.Get("Voyage"); } }
            public AdaptedPropertyDescriptor Vessel { get { return this.Get("Vessel"); } }
            public AdaptedPropertyDescriptor ShipmentStateDateTime { get { return this.Get("ShipmentStateDateTime"); } }
            public AdaptedPropertyDescriptor DeliveryTransportIdentity { get { return this.Get("DeliveryTransportIdentity"); } }
            public AdaptedPropertyDescriptor DeliveryDestinationDate { get { return this.Get("DeliveryDestinationDate"); } }
            public AdaptedPropertyDescriptor IsPendingDisassociation { get { return this.Get("IsPendingDisassociation"); } }
            public AdaptedPropertyDescriptor HasCloseMucrBeenSent { get { return this.Get("HasCloseMucrBeenSent"); } }
            public AdaptedPropertyDescriptor CanCloseMucrBeSent { get { return this.Get("CanCloseMucrBeSent"); } }
            public AdaptedPropertyDescriptor FhlStatus { get { return this.Get("FhlStatus"); } }
            public AdaptedPropertyDescriptor FhlStatusDateTime { get { return this.Get("FhlStatusDateTime"); } }
            public AdaptedPropertyDescriptor FwbStatus { get { return this.Get("FwbStatus"); } }
            public AdaptedPropertyDescriptor IsDeleted { get { return this.Get("IsDeleted"); } }
            public AdaptedPropertyDescriptor CreatedBy { get { return this.Get("CreatedBy"); } }
            public AdaptedPropertyDescriptor CreatedOn { get { return this.Get("CreatedOn"); } }
            public AdaptedPropertyDescriptor ModifiedBy { get { return this.Get("ModifiedBy"); } }
            public AdaptedPropertyDescriptor ModifiedOn { get { return this.Get("ModifiedOn"); } }
            public AdaptedPropertyDescriptor RowVersion { get { return this.Get("RowVersion"); } }
            public AdaptedPropertyDescriptor FhlStatusExplanation { get { return this.Get("FhlStatusExplanation"); } }
            public AdaptedPropertyDescriptor FwbStatusExplanation { get { return this.Get("FwbStatusExplanation"); } }
            public AdaptedPropertyDescriptor TrailerNumber { get { return this.Get("TrailerNumber"); } }
            public AdaptedPropertyDescriptor LatestMessageLogID { get { return this.Get("LatestMessageLogID"); } }
            public AdaptedPropertyDescriptor JobHeaders { get { return this.Get("JobHeaders"); } }
            public AccountPropertyDescriptor Consignee { get { return this.Get<AccountPropertyDescriptor>("Consignee"); } }
            public AccountPropertyDescriptor Consignor { get { return this.Get<AccountPropertyDescriptor>("Consignor"); } }
            public UnLocationPropertyDescriptor Destination { get { return this.Get<UnLocationPropertyDescriptor>("Destination"); } }
            public UnLocationPropertyDescriptor Origin { get { return this.Get<UnLocationPropertyDescriptor>("Origin"); } }
            public ShipmentTypePropertyDescriptor ShipmentType { get { return this.Get<ShipmentTypePropertyDescriptor>("ShipmentType"); } }
            public ShipmentCategoryPropertyDescriptor ShipmentCategory { get { return this.Get<ShipmentCategoryPropertyDescriptor>("ShipmentCategory"); } }
            public ConsolidationPropertyDescriptor Consolidation { get { return this.Get<ConsolidationPropertyDescriptor>("Consolidation"); } }
            public OceanCarrierPropertyDescriptor OceanCarrier { get { return this.Get<OceanCarrierPropertyDescriptor>("OceanCarrier"); } }
            public ShipmentStatePropertyDescriptor ShipmentState { get { return this.Get<ShipmentStatePropertyDescriptor>("ShipmentState"); } }
            public CountryPropertyDescriptor DeliveryTransportCountry { get { return this.Get<CountryPropertyDescriptor>("DeliveryTransportCountry"); } }
            public UnLocationPropertyDescriptor DeliveryDestinationUnLocation { get { return this.Get<UnLocationPropertyDescriptor>("DeliveryDestinationUnLocation"); } }
            public ShedPropertyDescriptor DeliveryDestinationShed { get { return this.Get<ShedPropertyDescriptor>("DeliveryDestinationShed"); } }
            public TransportModePropertyDescriptor DeliveryTransportMode { get { return this.Get<TransportModePropertyDescriptor>("DeliveryTransportMode"); } }
            public NctsShipmentConsignmentPropertyDescriptor NctsShipmentConsignment { get { return this.Get<NctsShipmentConsignmentPropertyDescriptor>("NctsShipmentConsignment"); } }
            public JobTaskStatusShipmentPropertyDescriptor JobTaskStatusShipment { get { return this.Get<JobTaskStatusShipmentPropertyDescriptor>("JobTaskStatusShipment"); } }
            public AirCarrierPropertyDescriptor AirCarrier { get { return this.Get<AirCarrierPropertyDescriptor>("AirCarrier"); } }
            public AdaptedPropertyDescriptor ShipmentContainers { get { return this.Get("ShipmentContainers"); } }

            internal static new ShipmentPropertyDescriptor Instance = new ShipmentPropertyDescriptor(typeof(Shipment));
        }

        #endregion
        #region ShipmentCategory

        /// <summary>
        /// This class defines the strongly typed PropertyDescriptors for class EntityProperties.Entities.ShipmentCategory and is
        /// used by user-interface and middle tier code that need metadata about ShipmentCategory but don't have
        /// an instance of ShipmentCategory to request this per-instance metadata.
        /// </summary>
        public class ShipmentCategoryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public ShipmentCategoryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected ShipmentCategoryPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor ShipmentCategoryID { get { return this.Get("ShipmentCategoryID"); } }
            public AdaptedPropertyDescriptor Description_ { get { return this.Get("Description"); } }
            public AdaptedPropertyDescriptor TransportModeType { get { return this.Get("TransportModeType"); } }

            internal static new ShipmentCategoryPropertyDescriptor Instance = new ShipmentCategoryPropertyDescriptor(typeof(ShipmentCategory));
        }

        #endregion
        #region ShipmentContainer

        /// <summary>
        /// This class defines the strongly typed PropertyDescriptors for class EntityProperties.Entities.ShipmentContainer and is
        /// used by user-interface and middle tier code that need metadata about ShipmentContainer but don't have
        /// an instance of ShipmentContainer to request this per-instance metadata.
        /// </summary>
        public class ShipmentContainerPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public ShipmentContainerPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected ShipmentContainerPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor ContainerID { get { return this.Get("ContainerID"); } }
            public AdaptedPropertyDescriptor ShipmentID { get { return this.Get("ShipmentID"); } }
            public AdaptedPropertyDescriptor Number { get { return this.Get("Number"); } }
            public AdaptedPropertyDescriptor RowVersion { get { return this.Get("RowVersion"); } }
            public ShipmentPropertyDescriptor Shipment { get { return this.Get<ShipmentPropertyDescriptor>("Shipment"); } }

            internal static new ShipmentContainerPropertyDescriptor Instance = new ShipmentContainerPropertyDescriptor(typeof(ShipmentContainer));
        }

        #endregion
        #region ShipmentState

        /// <summary>
        /// This class defines the strongly typed PropertyDescriptors for class EntityProperties.Entities.ShipmentState and is
        /// used by user-interface and middle tier code that need metadata about ShipmentState but don't have
        /// an instance of ShipmentState to request this per-instance metadata.
        /// </summary>
        public class ShipmentStatePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public ShipmentStatePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected ShipmentStatePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor ShipmentStateID { get { return this.Get("ShipmentStateID"); } }
            public AdaptedPropertyDescriptor Description_ { get { return this.Get("Description"); } }

            internal static new ShipmentStatePropertyDescriptor Instance = new ShipmentStatePropertyDescriptor(typeof(ShipmentState));
        }

        #endregion
        #region ShipmentType

        /// <summary>
        /// This class defines the strongly typed PropertyDescriptors for class EntityProperties.Entities.ShipmentType and is
        /// used by user-interface and middle tier code that need metadata about ShipmentType but don't have
        /// an instance of ShipmentType to request this per-instance metadata.
        /// </summary>
        public class ShipmentTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public ShipmentTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected ShipmentTypePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor ShipmentTypeID { get { return this.Get("ShipmentTypeID"); } }
            public AdaptedPropertyDescriptor Description_ { get { return this.Get("Description"); } }
            public AdaptedPropertyDescriptor IsImport { get { return this.Get("IsImport"); } }
            public AdaptedPropertyDescriptor IsExport { get { return this.Get("IsExport"); } }

            internal static new ShipmentTypePropertyDescriptor Instance = new ShipmentTypePropertyDescriptor(typeof(ShipmentType));
        }

        #endregion
        #region Site

        /// <summary>
        /// This class defines the strongly typed PropertyDescriptors for class EntityProperties.Entities.Site and is
        /// used by user-interface and middle tier code that need metadata about Site but don't have
        /// an instance of Site to request this per-instance metadata.
        /// </summary>
        public class SitePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public SitePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected SitePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor SiteID { get { return this.Get("SiteID"); } }
            public AdaptedPropertyDescriptor OrganisationID { get { return this.Get("OrganisationID"); } }
            public AdaptedPropertyDescriptor AddressID { get { return this.Get("AddressID"); } }
            public AdaptedPropertyDescriptor SiteName { get { return this.Get("SiteName"); } }
            public AdaptedPropertyDescriptor IsActive { get { return this.Get("IsActive"); } }
            public AdaptedPropertyDescriptor Phone { get { return this.Get("Phone"); } }
            public AdaptedPropertyDescriptor Fax { get { return this.Get("Fax"); } }
            public AdaptedPropertyDescriptor Description_ { get { return this.Get("Description"); } }
            public AdaptedPropertyDescriptor ReferenceCode { get { return this.Get("ReferenceCode"); } }
            public AdaptedPropertyDescriptor BranchSuffix { get { return this.Get("BranchSuffix"); } }
            public AdaptedPropertyDescriptor UseSiteAddressInDeclarations { get { return this.Get("UseSiteAddressInDeclarations"); } }
            public AdaptedPropertyDescriptor CreatedOn { get { return this.Get("CreatedOn"); } }
            public AdaptedPropertyDescriptor CreatedBy { get { return this.Get("CreatedBy"); } }
            public AdaptedPropertyDescriptor ModifiedOn { get { return this.Get("ModifiedOn"); } }
            public AdaptedPropertyDescriptor ModifiedBy { get { return this.Get("ModifiedBy"); } }
            public AdaptedPropertyDescriptor RowVersion { get { return this.Get("RowVersion"); } }
            public AdaptedPropertyDescriptor Accounts { get { return this.Get("Accounts"); } }
            public AdaptedPropertyDescriptor Users { get { return this.Get("Users"); } }
            public AdaptedPropertyDescriptor SecureUsers { get { return this.Get("SecureUsers"); } }
            public AddressPropertyDescriptor Address { get { return this.Get<AddressPropertyDescriptor>("Address"); } }
            public AdaptedPropertyDescriptor Teams { get { return this.Get("Teams"); } }
            public OrganisationPropertyDescriptor Organisation { get { return this.Get<OrganisationPropertyDescriptor>("Organisation"); } }
            public AdaptedPropertyDescriptor CollectionNotes { get { return this.Get("CollectionNotes"); } }
            public AdaptedPropertyDescriptor DeliveryNotes { get { return this.Get("DeliveryNotes"); } }

            internal static new SitePropertyDescriptor Instance = new SitePropertyDescriptor(typeof(Site));
        }

        #endregion
        #region SpecialMentionCode

        /// <summary>
        /// This class defines the strongly typed PropertyDescriptors for class EntityProperties.Entities.SpecialMentionCode and is
        /// used by user-interface and middle tier code that need metadata about SpecialMentionCode but don't have
        /// an instance of SpecialMentionCode to request this per-instance metadata.
        /// </summary>
        public class SpecialMentionCodePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public SpecialMentionCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected SpecialMentionCodePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor SpecialMentionCodeID { get { return this.Get("SpecialMentionCodeID"); } }
            public AdaptedPropertyDescriptor Code { get { return this.Get("Code"); } }
            public AdaptedPropertyDescriptor Description_ { get { return this.Get("Description"); } }

            internal static new SpecialMentionCodePropertyDescriptor Instance = new SpecialMentionCodePropertyDescriptor(typeof(SpecialMentionCode));
        }

        #endregion
        #region SpecialMention

        /// <summary>
        /// This class defines the strongly typed PropertyDescriptors for class EntityProperties.Entities.SpecialMention and is
        /// used by user-interface and middle tier code that need metadata about SpecialMention but don't have
        /// an instance of SpecialMention to request this per-instance metadata.
        /// </summary>
        public class SpecialMentionPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public SpecialMentionPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected SpecialMentionPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor SpecialMentionID { get { return this.Get("SpecialMentionID"); } }
            public AdaptedPropertyDescriptor NctsDeclarationItemID { get { return this.Get("NctsDeclarationItemID"); } }
            public AdaptedPropertyDescriptor CountryID { get { return this.Get("CountryID"); } }
            public AdaptedPropertyDescriptor SpecialMentionCode { get { return this.Get("SpecialMentionCode"); } }
            public AdaptedPropertyDescriptor AdditionalInformation { get { return this.Get("AdditionalInformation"); } }
            public AdaptedPropertyDescriptor IsExportFromEc { get { return this.Get("IsExportFromEc"); } }
            public CountryPropertyDescriptor Country { get { return this.Get<CountryPropertyDescriptor>("Country"); } }
            public NctsDeclarationItemPropertyDescriptor NctsDeclarationItem { get { return this.Get<NctsDeclarationItemPropertyDescriptor>("NctsDeclarationItem"); } }

            internal static new SpecialMentionPropertyDescriptor Instance = new SpecialMentionPropertyDescriptor(typeof(SpecialMention));
        }

        #endregion
        #region SpecificCircumstanceIndicator

        /// <summary>
        /// This class defines the strongly typed PropertyDescriptors for class EntityProperties.Entities.SpecificCircumstanceIndicator and is
        /// used by user-interface and middle tier code that need metadata about SpecificCircumstanceIndicator but don't have
        /// an instance of SpecificCircumstanceIndicator to request this per-instance metadata.
        /// </summary>
        public class SpecificCircumstanceIndicatorPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public SpecificCircumstanceIndicatorPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected SpecificCircumstanceIndicatorPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor SpecificCircumstanceIndicatorID { get { return this.Get("SpecificCircumstanceIndicatorID"); } }
            public AdaptedPropertyDescriptor Code { get { return this.Get("Code"); } }
            public AdaptedPropertyDescriptor Description_ { get { return this.Get("Description"); } }
            public AdaptedPropertyDescriptor NctsDeclarationHeaders { get { return this.Get("NctsDeclarationHeaders"); } }

            internal static new SpecificCircumstanceIndicatorPropertyDescriptor Instance = new SpecificCircumstanceIndicatorPropertyDescriptor(typeof(SpecificCircumstanceIndicator));
        }

        #endregion
        #region StandingDataRole

        /// <summary>
        /// This class defines the strongly typed PropertyDescriptors for class EntityProperties.Entities.StandingDataRole and is
        /// used by user-interface and middle tier code that need metadata about StandingDataRole but don't have
        /// an instance of StandingDataRole to request this per-instance metadata.
        /// </summary>
        public class StandingDataRolePropertyDescriptor : RoleBasePropertyDescriptor
        {
            public StandingDataRolePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected StandingDataRolePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor RoleID { get { return this.Get("RoleID"); } }
            public AdaptedPropertyDescriptor RoleTypeID { get { return this.Get("RoleTypeID"); } }
            public AdaptedPropertyDescriptor OrganisationID { get { return this.Get("OrganisationID"); } }
            public AdaptedPropertyDescriptor RoleName { get { return this.Get("RoleName"); } }
            public AdaptedPropertyDescriptor PrintClientName { get { return this.Get("PrintClientName"); } }
            public AdaptedPropertyDescriptor Description_ { get { return this.Get("Description"); } }
            public AdaptedPropertyDescriptor RoleSettings { get { return this.Get("RoleSettings"); } }
            public AdaptedPropertyDescriptor CreatedOn { get { return this.Get("CreatedOn"); } }
            public AdaptedPropertyDescriptor CreatedBy { get { return this.Get("CreatedBy"); } }
            public AdaptedPropertyDescriptor ModifiedOn { get { return this.Get("ModifiedOn"); } }
            public AdaptedPropertyDescriptor ModifiedBy { get { return this.Get("ModifiedBy"); } }
            public AdaptedPropertyDescriptor RowVersion { get { return this.Get("RowVersion"); } }
            public AdaptedPropertyDescriptor RoleMemberships { get { return this.Get("RoleMemberships"); } }
            public AdaptedPropertyDescriptor AccessRights { get { return this.Get("AccessRights"); } }
            public OrganisationPropertyDescriptor Organisation { get { return this.Get<OrganisationPropertyDescriptor>("Organisation"); } }
            public RoleTypePropertyDescriptor RoleType { get { return this.Get<RoleTypePropertyDescriptor>("RoleType"); } }
            public AdaptedPropertyDescriptor Settings { get { return this.Get("Settings"); } }

            internal static new StandingDataRolePropertyDescriptor Instance = new StandingDataRolePropertyDescriptor(typeof(StandingDataRole));
        }

        #endregion
        #region StandingDataRoleSetting

        /// <summary>
        /// This class defines the strongly typed PropertyDescriptors for class EntityProperties.Entities.StandingDataRoleSetting and is
        /// used by user-interface and middle tier code that need metadata about StandingDataRoleSetting but don't have
        /// an instance of StandingDataRoleSetting to request this per-instance metadata.
        /// </summary>
        public class StandingDataRoleSettingPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public StandingDataRoleSettingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected StandingDataRoleSettingPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor StandingDataRoleID { get { return this.Get("StandingDataRoleID"); } }
            public AdaptedPropertyDescriptor RoleID { get { return this.Get("RoleID"); } }
            public AdaptedPropertyDescriptor Name_ { get { return this.Get("Name"); } }
            public AdaptedPropertyDescriptor RowVersion { get { return this.Get("RowVersion"); } }
            public StandingDataRolePropertyDescriptor StandingDataRole { get { return this.Get<StandingDataRolePropertyDescriptor>("StandingDataRole"); } }
            public NctsRolePropertyDescriptor NctsRole { get { return this.Get<NctsRolePropertyDescriptor>("NctsRole"); } }

            internal static new StandingDataRoleSettingPropertyDescriptor Instance = new StandingDataRoleSettingPropertyDescriptor(typeof(StandingDataRoleSetting));
        }

        #endregion
        #region StatusOfExportEntry

        /// <summary>
        /// This class defines the strongly typed PropertyDescriptors for class EntityProperties.Entities.StatusOfExportEntry and is
        /// used by user-interface and middle tier code that need metadata about StatusOfExportEntry but don't have
        /// an instance of StatusOfExportEntry to request this per-instance metadata.
        /// </summary>
        public class StatusOfExportEntryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public StatusOfExportEntryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected StatusOfExportEntryPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor StatusOfExportEntryID { get { return this.Get("StatusOfExportEntryID"); } }
            public AdaptedPropertyDescriptor Code { get { return this.Get("Code"); } }
            public AdaptedPropertyDescriptor Description_ { get { return this.Get("Description"); } }
            public AcceptanceSummaryPropertyDescriptor AcceptanceSummary { get { return this.Get<AcceptanceSummaryPropertyDescriptor>("AcceptanceSummary"); } }

            internal static new StatusOfExportEntryPropertyDescriptor Instance = new StatusOfExportEntryPropertyDescriptor(typeof(StatusOfExportEntry));
        }

        #endregion
        #region StockHeader

        /// <summary>
        /// This class defines the strongly typed PropertyDescriptors for class EntityProperties.Entities.StockHeader and is
        /// used by user-interface and middle tier code that need metadata about StockHeader but don't have
        /// an instance of StockHeader to request this per-instance metadata.
        /// </summary>
        public class StockHeaderPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public StockHeaderPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected StockHeaderPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor StockHeaderID { get { return this.Get("StockHeaderID"); } }
            public AdaptedPropertyDescriptor DepositorID { get { return this.Get("DepositorID"); } }
            public AdaptedPropertyDescriptor OwnerID { get { return this.Get("OwnerID"); } }
            public AdaptedPropertyDescriptor WarehouseAuthorisationID { get { return this.Get("WarehouseAuthorisationID"); } }
            public AdaptedPropertyDescriptor WarehouseSiteID { get { return this.Get("WarehouseSiteID"); } }
            public AdaptedPropertyDescriptor IntoWarehouseDateTime { get { return this.Get("IntoWarehouseDateTime"); } }
            public AdaptedPropertyDescriptor StockNumber { get { return this.Get("StockNumber"); } }
            public AdaptedPropertyDescriptor DutyPaid { get { return this.Get("DutyPaid"); } }
            public AdaptedPropertyDescriptor PurchaseOrder { get { return this.Get("PurchaseOrder"); } }
            public AdaptedPropertyDescriptor InvoiceNumber { get { return this.Get("InvoiceNumber"); } }
            public AdaptedPropertyDescriptor CustomerReference { get { return this.Get("CustomerReference"); } }
            public AdaptedPropertyDescriptor StockDetailsComplete { get { return this.Get("StockDetailsComplete"); } }
            public AdaptedPropertyDescriptor CreatedBy { get { return this.Get("CreatedBy"); } }
            public AdaptedPropertyDescriptor CreatedOn { get { return this.Get("CreatedOn"); } }
            public AdaptedPropertyDescriptor ModifiedBy { get { return this.Get("ModifiedBy"); } }
            public AdaptedPropertyDescriptor ModifiedOn { get { return this.Get("ModifiedOn"); } }
            public AdaptedPropertyDescriptor RowVersion { get { return this.Get("RowVersion"); } }
            public AdaptedPropertyDescriptor JobTaskStatusStockHeaders { get { return this.Get("JobTaskStatusStockHeaders"); } }
            public CustomsWarehouseAuthorisationPropertyDescriptor CustomsWarehouseAuthorisation { get { return this.Get<CustomsWarehouseAuthorisationPropertyDescriptor>("CustomsWarehouseAuthorisation"); } }
            public CustomsWarehouseSitePropertyDescriptor CustomsWarehouseSite { get { return this.Get<CustomsWarehouseSitePropertyDescriptor>("CustomsWarehouseSite"); } }

            internal static new StockHeaderPropertyDescriptor Instance = new StockHeaderPropertyDescriptor(typeof(StockHeader));
        }

        #endregion
    }
    // End of class
}
// End of namespace
