/*
 * Defines typed property descriptors for security, role, customs-transit and reference-data
 * entities, each nested in the static partial EntityPropertyDescriptors container. Each property
 * passes a fixed name string to the base Get method. Scalar and collection members come back as a
 * plain AdaptedPropertyDescriptor. A single related entity comes back through Get<T> as its own
 * typed descriptor, so paths can be chained, for example NctsRoleProfile to NctsProfile to
 * NctsGuaranteeType to Name_. The public constructor taking a parent descriptor and a path builds
 * the descriptor for a nested step of such a chain. The protected Type constructor builds the root
 * descriptor kept in each static Instance field.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel
{
    using System;
    using System.ComponentModel;

    using FensaFen.Persistence;
    using FensaFen.Util;
    using System.Linq.Expressions;

    #region EntityPropertyDescriting classes

    public static partial class EntityPropertyDescriptors
    {
        public partial class JobCostingRolePropertyDescriptor : RoleBasePropertyDescriptor
        {
            /// <summary>
            /// Get&lt;T&gt; returns an OrganisationPropertyDescriptor rather than a plain
            /// descriptor, so a caller can continue from a JobCostingRole into Organisation members
            /// such as Address or OrganisationName.
            /// </summary>
            public OrganisationPropertyDescriptor Organisation { get { return Get<OrganisationPropertyDescriptor>("Organisation"); } }

            /// <summary>
            /// Typed like Organisation, so the path can go on into RoleType members; the class
            /// inherits its other role members from RoleBasePropertyDescriptor.
            /// </summary>
            public RoleTypePropertyDescriptor RoleType { get { return Get<RoleTypePropertyDescriptor>("RoleType"); } }


            /// <summary>
            /// The new modifier hides the Instance member of the same name inherited from the base
            /// descriptor, so JobCostingRolePropertyDescriptor.Instance gives this typed root. It
            /// is built once, during type initialization, from typeof(JobCostingRole).
            /// </summary>
            internal new static JobCostingRolePropertyDescriptor Instance =
                new JobCostingRolePropertyDescriptor(typeof(JobCostingRole));
        }


        public partial class JobCostingRoleSettingPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor
        {
            /// <summary>
            /// Builds the descriptor for a nested step, such as the one reached through
            /// JobCostingRoleSetting from another descriptor; the parent and path are handed to the
            /// base unchanged.
            /// </summary>
            public JobCostingRoleSettingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor,
                string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            { }

            /// <summary>
            /// Builds a root descriptor for the given entity type; protected, and in this class
            /// used by the static Instance initializer with typeof(JobCostingRoleSetting).
            /// </summary>
            protected JobCostingRoleSettingPropertyDescriptor(Type pComponentType) : base(pComponentType)
            { }

            /// <summary>
            /// The literal string, not the C# member name, is what Get receives, so the string must
            /// be kept in step with the entity property when either is renamed.
            /// </summary>
            public AdaptedPropertyDescriptor JobCostingRoleID { get { return Get("JobCostingRoleID"); } }

            public AdaptedPropertyDescriptor RoleID { get { return Get("RoleID"); } }

            /// <summary>
            /// A plain descriptor for a scalar value; no limit is checked or enforced here, only
            /// the property is described.
            /// </summary>
            public AdaptedPropertyDescriptor CreditNoteLimitAmount { get { return Get("CreditNoteLimitAmount"); } }

            /// <summary>
            /// The percentage and the absolute MaximumVarianceAllowed are described as two separate
            /// properties, each with its own name string.
            /// </summary>
            public AdaptedPropertyDescriptor MaximumVarianceAllowedPercentage { get { return Get("MaximumVarianceAllowedPercentage"); } }

            public AdaptedPropertyDescriptor MaximumVarianceAllowed { get { return Get("MaximumVarianceAllowed"); } }

            public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }

            /// <summary>
            /// The typed link back to the owning role lets a path run from a setting through
            /// JobCostingRole to Organisation or RoleType.
            /// </summary>
            public JobCostingRolePropertyDescriptor JobCostingRole { get { return Get<JobCostingRolePropertyDescriptor>("JobCostingRole"); } }


            /// <summary>
            /// Hides the base Instance in the same way as in JobCostingRolePropertyDescriptor,
            /// typed to this settings descriptor and built from typeof(JobCostingRoleSetting).
            /// </summary>
            internal new static JobCostingRoleSettingPropertyDescriptor Instance =
                new JobCostingRoleSettingPropertyDescriptor(typeof(JobCostingRoleSetting));
        }


        public partial class JobReferenceFormatPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor
        {
            /// <summary>
            /// Same pair of constructors as the other descriptors: this one for a nested step under
            /// a parent descriptor, the protected one for the root.
            /// </summary>
            public JobReferenceFormatPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor,
                string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            { }

            protected JobReferenceFormatPropertyDescriptor(Type pComponentType) : base(pComponentType)
            { }

            public AdaptedPropertyDescriptor JobReferenceFormatID { get { return Get("JobReferenceFormatID"); } }

            public AdaptedPropertyDescriptor AutoGenerate { get { return Get("AutoGenerate"); } }

            /// <summary>
            /// Describes the stored counter only; nothing here reads, increments or formats the job
            /// number.
            /// </summary>
            public AdaptedPropertyDescriptor NextJobNumber { get { return Get("NextJobNumber"); } }

            public AdaptedPropertyDescriptor JobNumberLength { get { return Get("JobNumberLength"); } }

            /// <summary>
            /// Criteria is exposed as a plain descriptor, so a path cannot go into its members from
            /// here.
            /// </summary>
            public AdaptedPropertyDescriptor Criteria { get { return Get("Criteria"); } }

            public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }


            /// <summary>
            /// Root descriptor for JobReferenceFormat, created at type initialization and hiding
            /// the inherited Instance.
            /// </summary>
            internal new static JobReferenceFormatPropertyDescriptor Instance =
                new JobReferenceFormatPropertyDescriptor(typeof(JobReferenceFormat));
        }


        public partial class NctsControlRolePropertyDescriptor : RoleBasePropertyDescriptor
        {
            /// <summary>
            /// Unlike the settings descriptors, this one derives from RoleBasePropertyDescriptor
            /// and still declares its own RoleID, RoleTypeID, OrganisationID and audit members.
            /// </summary>
            public NctsControlRolePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor,
                string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            { }

            protected NctsControlRolePropertyDescriptor(Type pComponentType) : base(pComponentType)
            { }

            public AdaptedPropertyDescriptor RoleID { get { return Get("RoleID"); } }

            public AdaptedPropertyDescriptor RoleTypeID { get { return Get("RoleTypeID"); } }

            public AdaptedPropertyDescriptor OrganisationID { get { return Get("OrganisationID"); } }

            public AdaptedPropertyDescriptor PrintClientName { get { return Get("PrintClientName"); } }

            /// <summary>
            /// The member carries a trailing underscore, but the string passed to Get is
            /// "Description", which is the name that is looked up.
            /// </summary>
            public AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }

            /// <summary>
            /// RoleSettings is a plain descriptor, while Settings below is typed to
            /// NctsControlRoleSettingPropertyDescriptor. Only Settings lets a path continue into
            /// DefaultGateway and the other setting members.
            /// </summary>
            public AdaptedPropertyDescriptor RoleSettings { get { return Get("RoleSettings"); } }

            public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn"); } }

            public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy"); } }

            public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }

            public AdaptedPropertyDescriptor ModifiedBy { get { return Get("ModifiedBy"); } }

            public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }

            /// <summary>
            /// The name string is spelled "AccessRightses" exactly as the member is, and the two
            /// must keep matching.
            /// </summary>
            public AdaptedPropertyDescriptor AccessRightses { get { return Get("AccessRightses"); } }

            public NctsControlRoleSettingPropertyDescriptor Settings { get { return Get<NctsControlRoleSettingPropertyDescriptor>("Settings"); } }

            /// <summary>
            /// Collections such as RoleMemberships and NctsRoleProfiles are returned untyped, so
            /// their element members cannot be chained from this descriptor.
            /// </summary>
            public AdaptedPropertyDescriptor RoleMemberships { get { return Get("RoleMemberships"); } }

            public OrganisationPropertyDescriptor Organisation { get { return Get<OrganisationPropertyDescriptor>("Organisation"); } }

            public RoleTypePropertyDescriptor RoleType { get { return Get<RoleTypePropertyDescriptor>("RoleType"); } }

            public AdaptedPropertyDescriptor NctsRoleProfiles { get { return Get("NctsRoleProfiles"); } }


            /// <summary>
            /// Root descriptor for NctsControlRole, built from typeof(NctsControlRole) and hiding
            /// the base Instance.
            /// </summary>
            internal new static NctsControlRolePropertyDescriptor Instance =
                new NctsControlRolePropertyDescriptor(typeof(NctsControlRole));
        }


        public partial class NctsControlRoleSettingPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor
        {
            public NctsControlRoleSettingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor,
                string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            { }

            protected NctsControlRoleSettingPropertyDescriptor(Type pComponentType) : base(pComponentType)
            { }

            public AdaptedPropertyDescriptor NctsControlRoleID { get { return Get("NctsControlRoleID"); } }

            public AdaptedPropertyDescriptor RoleID { get { return Get("RoleID"); } }

            /// <summary>
            /// DefaultGatewayID describes the raw key, while DefaultGateway below gives a typed
            /// GatewayPropertyDescriptor for going into the related gateway's members.
            /// </summary>
            public AdaptedPropertyDescriptor DefaultGatewayID { get { return Get("DefaultGatewayID"); } }

            public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }

            /// <summary>
            /// Navigation back to the owning control role, typed so that a path can also reach its
            /// Organisation and RoleType.
            /// </summary>
            public NctsControlRolePropertyDescriptor NctsControlRole { get { return Get<NctsControlRolePropertyDescriptor>("NctsControlRole"); } }

            public GatewayPropertyDescriptor DefaultGateway { get { return Get<GatewayPropertyDescriptor>("DefaultGateway"); } }


            /// <summary>
            /// Root descriptor for NctsControlRoleSetting, created at type initialization.
            /// </summary>
            internal new static NctsControlRoleSettingPropertyDescriptor Instance =
                new NctsControlRoleSettingPropertyDescriptor(typeof(NctsControlRoleSetting));
        }


        public partial class NctsGuaranteeTypePropertyDescriptor : CyretixBusinessObjectPropertyDescriptor
        {
            public NctsGuaranteeTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor,
                string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            { }

            protected NctsGuaranteeTypePropertyDescriptor(Type pComponentType) : base(pComponentType)
            { }

            public AdaptedPropertyDescriptor NctsGuaranteeTypeID { get { return Get("NctsGuaranteeTypeID"); } }

            public AdaptedPropertyDescriptor NctsGuaranteeTypeCode { get { return Get("NctsGuaranteeTypeCode"); } }

            /// <summary>
            /// As with Description_, the member name ends in an underscore while the string passed
            /// to Get is "Name".
            /// </summary>
            public AdaptedPropertyDescriptor Name_ { get { return Get("Name"); } }

            /// <summary>
            /// Reverse collection of profiles using this guarantee type, exposed untyped.
            /// </summary>
            public AdaptedPropertyDescriptor NctsProfiles { get { return Get("NctsProfiles"); } }


            /// <summary>
            /// Root descriptor for NctsGuaranteeType.
            /// </summary>
            internal new static NctsGuaranteeTypePropertyDescriptor Instance =
                new NctsGuaranteeTypePropertyDescriptor(typeof(NctsGuaranteeType));
        }


        public partial class NctsProfilePropertyDescriptor : CyretixBusinessObjectPropertyDescriptor
        {
            public NctsProfilePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor,
                string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            { }

            protected NctsProfilePropertyDescriptor(Type pComponentType) : base(pComponentType)
            { }

            public AdaptedPropertyDescriptor NctsProfileID { get { return Get("NctsProfileID"); } }

            /// <summary>
            /// The matching navigation is named ProcedureType rather than DefaultProcedureType, so
            /// navigation names cannot be derived by dropping "ID" from a key name.
            /// </summary>
            public AdaptedPropertyDescriptor DefaultProcedureTypeID { get { return Get("DefaultProcedureTypeID"); } }

            public AdaptedPropertyDescriptor ProfileDescription { get { return Get("ProfileDescription"); } }

            public AdaptedPropertyDescriptor AuthorisationNumber { get { return Get("AuthorisationNumber"); } }

            public AdaptedPropertyDescriptor CustomsOfficeCode { get { return Get("CustomsOfficeCode"); } }

            public AdaptedPropertyDescriptor AuthorisedConsignor { get { return Get("AuthorisedConsignor"); } }

            public AdaptedPropertyDescriptor AuthorisedConsignee { get { return Get("AuthorisedConsignee"); } }

            public AdaptedPropertyDescriptor RepresentativeName { get { return Get("RepresentativeName"); } }

            public AdaptedPropertyDescriptor RepresentativeCapacity { get { return Get("RepresentativeCapacity"); } }

            public AdaptedPropertyDescriptor AgreedLocationOfGoods { get { return Get("AgreedLocationOfGoods"); } }

            public AdaptedPropertyDescriptor AgreedLocationOfGoodsCode { get { return Get("AgreedLocationOfGoodsCode"); } }

            public AdaptedPropertyDescriptor CustomsSubPlace { get { return Get("CustomsSubPlace"); } }

            public AdaptedPropertyDescriptor AuthorisedGoodsLocationCode { get { return Get("AuthorisedGoodsLocationCode"); } }

            /// <summary>
            /// Every member from here to the audit fields is a plain scalar descriptor; each one
            /// differs only in the name string it passes to Get.
            /// </summary>
            public AdaptedPropertyDescriptor ResultsDays { get { return Get("ResultsDays"); } }

            public AdaptedPropertyDescriptor DefaultPackageKind { get { return Get("DefaultPackageKind"); } }

            public AdaptedPropertyDescriptor DefaultPackageMarks { get { return Get("DefaultPackageMarks"); } }

            public AdaptedPropertyDescriptor SenderTin { get { return Get("SenderTin"); } }

            public AdaptedPropertyDescriptor DeclarationPlace { get { return Get("DeclarationPlace"); } }

            public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy"); } }

            public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn"); } }

            public AdaptedPropertyDescriptor ModifiedBy { get { return Get("ModifiedBy"); } }

            public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }

            public AdaptedPropertyDescriptor TransitArrivalsOnly { get { return Get("TransitArrivalsOnly"); } }

            public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }

            public AdaptedPropertyDescriptor DefaultPrincipleShortCode { get { return Get("DefaultPrincipleShortCode"); } }

            public AdaptedPropertyDescriptor AuthorisedConsignorName { get { return Get("AuthorisedConsignorName"); } }

            public AdaptedPropertyDescriptor BusinessContinuityAuthorisationNumber { get { return Get("BusinessContinuityAuthorisationNumber"); } }

            /// <summary>
            /// NextSerialNumber and EndSerialNumber are described independently; nothing here
            /// relates them or checks their order.
            /// </summary>
            public AdaptedPropertyDescriptor NextSerialNumber { get { return Get("NextSerialNumber"); } }

            public AdaptedPropertyDescriptor EndSerialNumber { get { return Get("EndSerialNumber"); } }

            /// <summary>
            /// GuaranteeTypeID is the key, while the typed navigation to the same kind of entity is
            /// the NctsGuaranteeType member, not one called GuaranteeType.
            /// </summary>
            public AdaptedPropertyDescriptor GuaranteeTypeID { get { return Get("GuaranteeTypeID"); } }

            public AdaptedPropertyDescriptor GuaranteeReference { get { return Get("GuaranteeReference"); } }

            /// <summary>
            /// Both collections are untyped. Per-guarantee detail is reached from the
            /// NctsProfileGuarantee side through its typed NctsProfile link.
            /// </summary>
            public AdaptedPropertyDescriptor NctsRoleProfiles { get { return Get("NctsRoleProfiles"); } }

            public AdaptedPropertyDescriptor NctsProfileGuarantees { get { return Get("NctsProfileGuarantees"); } }

            /// <summary>
            /// Get&lt;T&gt; returns an NctsGuaranteeTypePropertyDescriptor, so a path can go on
            /// into NctsGuaranteeTypeCode or Name_.
            /// </summary>
            public NctsGuaranteeTypePropertyDescriptor NctsGuaranteeType { get { return Get<NctsGuaranteeTypePropertyDescriptor>("NctsGuaranteeType"); } }

            public ProcedureTypePropertyDescriptor ProcedureType { get { return Get<ProcedureTypePropertyDescriptor>("ProcedureType"); } }


            /// <summary>
            /// Root descriptor for NctsProfile, built from typeof(NctsProfile).
            /// </summary>
            internal new static NctsProfilePropertyDescriptor Instance =
                new NctsProfilePropertyDescriptor(typeof(NctsProfile));
        }


        public partial class NctsProfileGuaranteePropertyDescriptor : CyretixBusinessObjectPropertyDescriptor
        {
            public NctsProfileGuaranteePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor,
                string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            { }

            protected NctsProfileGuaranteePropertyDescriptor(Type pComponentType) : base(pComponentType)
            { }

            public AdaptedPropertyDescriptor NctsProfileGuaranteeID { get { return Get("NctsProfileGuaranteeID"); } }

            public AdaptedPropertyDescriptor NctsProfileID { get { return Get("NctsProfileID"); } }

            /// <summary>
            /// GuaranteeType here is a plain descriptor, unlike the typed NctsGuaranteeType on
            /// NctsProfile, so a path cannot continue into guarantee-type members from this member.
            /// </summary>
            public AdaptedPropertyDescriptor GuaranteeType { get { return Get("GuaranteeType"); } }

            public AdaptedPropertyDescriptor GuaranteeReferenceNumber { get { return Get("GuaranteeReferenceNumber"); } }

            public AdaptedPropertyDescriptor GuaranteeReferenceAccessCode { get { return Get("GuaranteeReferenceAccessCode"); } }

            public AdaptedPropertyDescriptor IsGuaranteeValidityLimitationEc { get { return Get("IsGuaranteeValidityLimitationEc"); } }

            public AdaptedPropertyDescriptor GuaranteeValidityLimitationNonEc { get { return Get("GuaranteeValidityLimitationNonEc"); } }

            public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy"); } }

            public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn"); } }

            public AdaptedPropertyDescriptor ModifiedBy { get { return Get("ModifiedBy"); } }

            public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }

            public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }

            /// <summary>
            /// Typed link to the owning profile, the one member of this class through which a path
            /// can go further.
            /// </summary>
            public NctsProfilePropertyDescriptor NctsProfile { get { return Get<NctsProfilePropertyDescriptor>("NctsProfile"); } }


            /// <summary>
            /// Root descriptor for NctsProfileGuarantee.
            /// </summary>
            internal new static NctsProfileGuaranteePropertyDescriptor Instance =
                new NctsProfileGuaranteePropertyDescriptor(typeof(NctsProfileGuarantee));
        }


        public partial class NctsRoleProfilePropertyDescriptor : CyretixBusinessObjectPropertyDescriptor
        {
            public NctsRoleProfilePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor,
                string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            { }

            protected NctsRoleProfilePropertyDescriptor(Type pComponentType) : base(pComponentType)
            { }

            /// <summary>
            /// The link row carries the role and profile keys; the members after them give typed
            /// access to the profile and to each kind of role the RoleID can point at.
            /// </summary>
            public AdaptedPropertyDescriptor NctsRoleProfileID { get { return Get("NctsRoleProfileID"); } }

            public AdaptedPropertyDescriptor RoleID { get { return Get("RoleID"); } }

            public AdaptedPropertyDescriptor NctsProfileID { get { return Get("NctsProfileID"); } }

            public NctsProfilePropertyDescriptor NctsProfile { get { return Get<NctsProfilePropertyDescriptor>("NctsProfile"); } }

            /// <summary>
            /// There is one typed navigation for each role kind, each fetched by its own name
            /// string through Get&lt;T&gt;, so a path can start from the link row and go into any
            /// of those role descriptors.
            /// </summary>
            public CfspControlRolePropertyDescriptor CfspControlRole { get { return Get<CfspControlRolePropertyDescriptor>("CfspControlRole"); } }

            public CustomsWarehouseRolePropertyDescriptor CustomsWarehouseRole { get { return Get<CustomsWarehouseRolePropertyDescriptor>("CustomsWarehouseRole"); } }

            public DepRolePropertyDescriptor DepRole { get { return Get<DepRolePropertyDescriptor>("DepRole"); } }

            public ErtsRolePropertyDescriptor ErtsRole { get { return Get<ErtsRolePropertyDescriptor>("ErtsRole"); } }

            public ExportAirRolePropertyDescriptor ExportAirRole { get { return Get<ExportAirRolePropertyDescriptor>("ExportAirRole"); } }

            public ExportOceanRolePropertyDescriptor ExportOceanRole { get { return Get<ExportOceanRolePropertyDescriptor>("ExportOceanRole"); } }

            public ImportAirRolePropertyDescriptor ImportAirRole { get { return Get<ImportAirRolePropertyDescriptor>("ImportAirRole"); } }

            public ImportOceanRolePropertyDescriptor ImportOceanRole { get { return Get<ImportOceanRolePropertyDescriptor>("ImportOceanRole"); } }

            public JobCostingRolePropertyDescriptor JobCostingRole { get { return Get<JobCostingRolePropertyDescriptor>("JobCostingRole"); } }

            public NctsControlRolePropertyDescriptor NctsControlRole { get { return Get<NctsControlRolePropertyDescriptor>("NctsControlRole"); } }

            public CrmRolePropertyDescriptor CrmRole { get { return Get<CrmRolePropertyDescriptor>("CrmRole"); } }

            /// <summary>
            /// StandingDataRole is the last of the role navigations; a further role kind would need
            /// its own member here, as none is generated.
            /// </summary>
            public StandingDataRolePropertyDescriptor StandingDataRole { get { return Get<StandingDataRolePropertyDescriptor>("StandingDataRole"); } }


            /// <summary>
            /// Root descriptor for NctsRoleProfile.
            /// </summary>
            internal new static NctsRoleProfilePropertyDescriptor Instance =
                new NctsRoleProfilePropertyDescriptor(typeof(NctsRoleProfile));
        }


        public partial class OrganisationPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor
        {
            public OrganisationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor,
                string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            { }

            protected OrganisationPropertyDescriptor(Type pComponentType) : base(pComponentType)
            { }

            public AdaptedPropertyDescriptor OrganisationID { get { return Get("OrganisationID"); } }

            public AdaptedPropertyDescriptor AddressID { get { return Get("AddressID"); } }

            public AdaptedPropertyDescriptor OrganisationName { get { return Get("OrganisationName"); } }

            /// <summary>
            /// AirExportFallbackAgentType and AirExportFallbackAgentTypeDescription are described
            /// as two separate properties, each with its own name string.
            /// </summary>
            public AdaptedPropertyDescriptor AirExportFallbackAgentType { get { return Get("AirExportFallbackAgentType"); } }

            public AdaptedPropertyDescriptor Eori { get { return Get("Eori"); } }

            public AdaptedPropertyDescriptor Phone { get { return Get("Phone"); } }

            public AdaptedPropertyDescriptor Fax { get { return Get("Fax"); } }

            public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn"); } }

            public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy"); } }

            public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }

            public AdaptedPropertyDescriptor ModifiedBy { get { return Get("ModifiedBy"); } }

            public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }

            public AdaptedPropertyDescriptor AirExportFallbackAgentTypeDescription { get { return Get("AirExportFallbackAgentTypeDescription"); } }

            /// <summary>
            /// Address is the only typed navigation on Organisation, so it is the only member
            /// through which a path can go into related members.
            /// </summary>
            public AddressPropertyDescriptor Address { get { return Get<AddressPropertyDescriptor>("Address"); } }

            /// <summary>
            /// All collections from here down, including one per role kind, are plain descriptors,
            /// so element members are not reachable through them.
            /// </summary>
            public AdaptedPropertyDescriptor Sites { get { return Get("Sites"); } }

            public AdaptedPropertyDescriptor Users { get { return Get("Users"); } }

            public AdaptedPropertyDescriptor CfspControlRoles { get { return Get("CfspControlRoles"); } }

            public AdaptedPropertyDescriptor CustomsWarehouseRoles { get { return Get("CustomsWarehouseRoles"); } }

            public AdaptedPropertyDescriptor DepRoles { get { return Get("DepRoles"); } }

            public AdaptedPropertyDescriptor ErtsRoles { get { return Get("ErtsRoles"); } }

            public AdaptedPropertyDescriptor ExportAirRoles { get { return Get("ExportAirRoles"); } }

            public AdaptedPropertyDescriptor ExportOceanRoles { get { return Get("ExportOceanRoles"); } }

            public AdaptedPropertyDescriptor ImportAirRoles { get { return Get("ImportAirRoles"); } }

            public AdaptedPropertyDescriptor ImportOceanRoles { get { return Get("ImportOceanRoles"); } }

            public AdaptedPropertyDescriptor JobCostingRoles { get { return Get("JobCostingRoles"); } }

            public AdaptedPropertyDescriptor NctsControlRoles { get { return Get("NctsControlRoles"); } }

            public AdaptedPropertyDescriptor Badges { get { return Get("Badges"); } }

            public AdaptedPropertyDescriptor CrmRoles { get { return Get("CrmRoles"); } }

            public AdaptedPropertyDescriptor StandingDataRoles { get { return Get("StandingDataRoles"); } }


            /// <summary>
            /// Root descriptor for Organisation, built from typeof(Organisation) and hiding the
            /// inherited Instance.
            /// </summary>
            internal new static OrganisationPropertyDescriptor Instance =
                new OrganisationPropertyDescriptor(typeof(Organisation));
        }


        public partial class PackageKindPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor
        {
            public PackageKindPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor,
                string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            { }

            protected PackageKindPropertyDescriptor(Type pComponentType) : base(pComponentType)
            { }

            public AdaptedPropertyDescriptor PackageKindID { get { return Get("PackageKindID"); } }

            public AdaptedPropertyDescriptor Code { get { return Get("Code"); } }

            /// <summary>
            /// The trailing underscore is on the member name only; Get receives "Description".
            /// </summary>
            public AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }

            public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }

            /// <summary>
            /// A plain scalar descriptor; no bulk handling is tied to it here.
            /// </summary>
            public AdaptedPropertyDescriptor IsBulkKind { get { return Get("IsBulkKind"); } }


            /// <summary>
            /// Root descriptor for PackageKind.
            /// </summary>
            internal new static PackageKindPropertyDescriptor Instance =
                new PackageKindPropertyDescriptor(typeof(PackageKind));
        }

        public partial class PrivilegePropertyDescriptor : CyretixBusinessObjectPropertyDescriptor
        {
            /// <summary>
            /// The same two constructors as the other descriptors, one for a nested step under a
            /// parent and one protected for a root type.
            /// </summary>
            public PrivilegePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor,
                string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            { }

            protected PrivilegePropertyDescriptor(Type pComponentType) : base(pComponentType)
            { }

            public AdaptedPropertyDescriptor PrivilegeID { get { return Get("PrivilegeID"); } }

            /// <summary>
            /// Only the key is described; there is no typed RoleType navigation on this descriptor.
            /// </summary>
            public AdaptedPropertyDescriptor RoleTypeID { get { return Get("RoleTypeID"); } }

            public AdaptedPropertyDescriptor PrivilegeName { get { return Get("PrivilegeName"); } }

            public AdaptedPropertyDescriptor PrivilegeType { get { return Get("PrivilegeType"); } }

            /// <summary>
            /// The C# name is Description_, and the string passed to Get is "Description".
            /// </summary>
            public AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
        }
    }

    #endregion
}
