/*
 * Defines descriptor types for entities of the security object model: export and import air and
 * ocean roles, their settings and badges, gateways, favourites configuration and job costing
 * roles. Each type is a nested partial class of the static EntityPropertyDescriptors, and each
 * property getter resolves one named member through the inherited Get. Scalar and collection
 * members come back as plain AdaptedPropertyDescriptor objects, while links to related entities
 * use Get<T> with a concrete descriptor type so callers can keep chaining, for example role, then
 * Settings, then DefaultRepresentation. Most types here hold a static Instance built from the
 * entity's Type as the root of such chains, and nested descriptors come from the parent-and-path
 * constructors.
 */
using System;
using System.ComponentModel;
using FensaFen.Util;
using CYRETIX.Sequoia.SecurityObjectModel;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    /// <summary>
    /// EntityPropertyDescriptor classes for all entities in the Sequoia Security object model
    /// These can be used for metadata driven property-specific information
    /// Component descriptors are used to define the property path into the object model
    /// And can support multiple root objects with the same structure
    /// </summary>
    public static partial class EntityPropertyDescriptors
    {
        public partial class ExportAirRoleSettingPropertyDescriptor : EntityPropertyDescriptors.CyretixBusinessObjectPropertyDescriptor
        {
            /// <summary>
            /// ExportAirRole CassNumber Property
            /// </summary>
            public AdaptedPropertyDescriptor CassNumber { get { return this.Get("CassNumber"); } }

            /// <summary>
            /// ExportAirRole IataAgentNumber Property
            /// </summary>
            public AdaptedPropertyDescriptor IataAgentNumber { get { return this.Get("IataAgentNumber"); } }

            /// <summary>
            /// ExportAirRole IataAccountNumber Property
            /// </summary>
            public AdaptedPropertyDescriptor IataAccountNumber { get { return this.Get("IataAccountNumber"); } }

            /// <summary>
            /// ExportAirRole AwbRateLinesAsAgreed Property
            /// </summary>
            public AdaptedPropertyDescriptor AwbRateLinesAsAgreed { get { return this.Get("AwbRateLinesAsAgreed"); } }

            /// <summary>
            /// ExportAirRole AuthorisedForSDP Property
            /// </summary>
            public AdaptedPropertyDescriptor AuthorisedForSDP { get { return this.Get("AuthorisedForSDP"); } }

            /// <summary>
            /// ExportAirRole UseCcsAms Property
            /// </summary>
            public AdaptedPropertyDescriptor UseCcsAms { get { return this.Get("UseCcsAms"); } }

            /// <summary>
            /// ExportAirRole PrintCompanyLogoOnHawb Property
            /// </summary>
            public AdaptedPropertyDescriptor PrintCompanyLogoOnHawb { get { return this.Get("PrintCompanyLogoOnHawb"); } }

            /// <summary>
            /// ExportAirRole PrintCompanyAddressOnManifest Property
            /// </summary>
            public AdaptedPropertyDescriptor PrintCompanyAddressOnManifest { get { return this.Get("PrintCompanyAddressOnManifest"); } }

            /// <summary>
            /// ExportAirRole PrintCompanyLogoOnManifest Property
            /// </summary>
            public AdaptedPropertyDescriptor PrintCompanyLogoOnManifest { get { return this.Get("PrintCompanyLogoOnManifest"); } }

            /// <summary>
            /// ExportAirRole BifaTradingConditionsID Property
            /// </summary>
            public AdaptedPropertyDescriptor BifaTradingConditionsID { get { return this.Get("BifaTradingConditionsID"); } }

            /// <summary>
            /// ExportAirRole RowVersion Property
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion { get { return this.Get("RowVersion"); } }

            /// <summary>
            /// ExportAirRole Entity
            /// </summary>
            public EntityPropertyDescriptors.ExportAirRolePropertyDescriptor ExportAirRole { get { return this.Get<EntityPropertyDescriptors.ExportAirRolePropertyDescriptor>("ExportAirRole"); } }

            /// <summary>
            /// ExportAirRole Entity
            /// </summary>
            public EntityPropertyDescriptors.ExportAirRoleSettingPropertyDescriptor ExportAirRoleSetting { get { return this.Get<EntityPropertyDescriptors.ExportAirRoleSettingPropertyDescriptor>("ExportAirRoleSetting"); } }

            /// <summary>
            /// ExportAirRole Entities
            /// </summary>
            public AdaptedPropertyDescriptor ExportAirRoleSettings { get { return this.Get("ExportAirRoleSettings"); } }

            /// <summary>
            /// ExportAirRole Entity
            /// </summary>
            public EntityPropertyDescriptors.RepresentationPropertyDescriptor DefaultRepresentation { get { return this.Get<EntityPropertyDescriptors.RepresentationPropertyDescriptor>("DefaultRepresentation"); } }

            /// <summary>
            /// ExportAirRole Entity
            /// </summary>
            public EntityPropertyDescriptors.BifaTradingConditionPropertyDescriptor BifaTradingCondition { get { return this.Get<EntityPropertyDescriptors.BifaTradingConditionPropertyDescriptor>("BifaTradingCondition"); } }

            /// <summary>
            /// ExportAirRole Cross-Entity Properties
            /// </summary>
            public AdaptedPropertyDescriptor ExportAirRoleBadges { get { return this.Get("ExportAirRoleBadges"); } }

            #region Type-Specific AdaptedPropertyDescriptor implementation members

            /// <summary>
            /// Root descriptor for the ExportAirRoleSetting entity, created once during type
            /// initialisation through a constructor that takes the entity's runtime Type instead of
            /// a parent. Chains start here: Instance.BifaTradingCondition resolves
            /// "BifaTradingCondition" to a typed BifaTradingConditionPropertyDescriptor that can be
            /// followed further. Instance.ExportAirRoleSettings and Instance.ExportAirRoleBadges
            /// come back as plain AdaptedPropertyDescriptor values, so no typed members exist
            /// beyond them. Instance.ExportAirRoleSetting returns this same descriptor type again,
            /// so a chain can revisit the entity without end.
            /// </summary>
            internal static EntityPropertyDescriptors.ExportAirRoleSettingPropertyDescriptor Instance = new EntityPropertyDescriptors.ExportAirRoleSettingPropertyDescriptor(typeof(ExportAirRoleSetting));

            #endregion
        }

        public partial class ExportOceanRoleBadgePropertyDescriptor : EntityPropertyDescriptors.CyretixBusinessObjectPropertyDescriptor
        {
            #region Constructors

            /// <summary>
            /// Creates a descriptor that sits under another descriptor. The parent and the property
            /// path go unchanged to the base constructor, and no checks happen here, so the base
            /// decides what a null parent or an empty path does. The getters store nothing of their
            /// own: each read of a property such as BadgeID or Badge calls Get again with the
            /// member name.
            /// </summary>
            public ExportOceanRoleBadgePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

            /// <summary>
            /// Root constructor. It is protected, so only this class and derived classes can call
            /// it, and the static Instance below is created through it. It takes the entity Type
            /// instead of a parent, which places the descriptor at the start of a path, not under
            /// another descriptor.
            /// </summary>
            protected ExportOceanRoleBadgePropertyDescriptor(Type pComponentType) : base(pComponentType) {}

            #endregion

            /// <summary>
            /// ExportOceanRoleBadge ExportOceanRoleBadgeID Property
            /// </summary>
            public AdaptedPropertyDescriptor ExportOceanRoleBadgeID { get { return this.Get("ExportOceanRoleBadgeID"); } }

            /// <summary>
            /// ExportOceanRoleBadge ExportOceanRoleID Property
            /// </summary>
            public AdaptedPropertyDescriptor ExportOceanRoleID { get { return this.Get("ExportOceanRoleID"); } }

            /// <summary>
            /// ExportOceanRoleBadge BadgeID Property
            /// </summary>
            public AdaptedPropertyDescriptor BadgeID { get { return this.Get("BadgeID"); } }

            /// <summary>
            /// ExportOceanRoleBadge CreatedOn Property
            /// </summary>
            public AdaptedPropertyDescriptor CreatedOn { get { return this.Get("CreatedOn"); } }

            /// <summary>
            /// ExportOceanRoleBadge CreatedBy Property
            /// </summary>
            public AdaptedPropertyDescriptor CreatedBy { get { return this.Get("CreatedBy"); } }

            /// <summary>
            /// ExportOceanRoleBadge RowVersion Property
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion { get { return this.Get("RowVersion"); } }

            /// <summary>
            /// ExportOceanRoleBadge Entity
            /// </summary>
            public EntityPropertyDescriptors.BadgePropertyDescriptor Badge { get { return this.Get<EntityPropertyDescriptors.BadgePropertyDescriptor>("Badge"); } }

            /// <summary>
            /// ExportOceanRoleBadge Entity
            /// </summary>
            public EntityPropertyDescriptors.ExportOceanRoleSettingPropertyDescriptor ExportOceanRoleSetting { get { return this.Get<EntityPropertyDescriptors.ExportOceanRoleSettingPropertyDescriptor>("ExportOceanRoleSetting"); } }

            #region Type-Specific AdaptedPropertyDescriptor implementation members

            /// <summary>
            /// Root descriptor for ExportOceanRoleBadge. Scalar keys such as ExportOceanRoleID and
            /// BadgeID sit alongside the typed links Badge and ExportOceanRoleSetting. Reading a
            /// key gives a descriptor for the raw value, and reading a link gives one that can be
            /// chained. For example, Instance.ExportOceanRoleSetting.ExportOceanRole.Organisation
            /// passes from badge to setting, then to role, then to organisation through three
            /// Get&lt;T&gt; calls.
            /// </summary>
            internal static EntityPropertyDescriptors.ExportOceanRoleBadgePropertyDescriptor Instance = new EntityPropertyDescriptors.ExportOceanRoleBadgePropertyDescriptor(typeof(ExportOceanRoleBadge));

            #endregion
        }

        public partial class ExportOceanRolePropertyDescriptor : EntityPropertyDescriptors.RoleBasePropertyDescriptor
        {
            #region Constructors

            /// <summary>
            /// Nested constructor for the export ocean role descriptor. Unlike the setting and
            /// badge descriptors, this class derives from RoleBasePropertyDescriptor, so the
            /// arguments go to that base. Description_ below passes the string "Description" to
            /// Get, so renaming the C# member must leave that string unchanged, and code that looks
            /// descriptors up by name must use the string without the underscore.
            /// </summary>
            public ExportOceanRolePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

            /// <summary>
            /// Root constructor taking the entity Type; protected, so the static Instance and
            /// derived descriptors are its callers. It forwards the Type unchanged to
            /// RoleBasePropertyDescriptor.
            /// </summary>
            protected ExportOceanRolePropertyDescriptor(Type pComponentType) : base(pComponentType) {}

            #endregion

            /// <summary>
            /// ExportOceanRole RoleID Property
            /// </summary>
            public AdaptedPropertyDescriptor RoleID { get { return this.Get("RoleID"); } }

            /// <summary>
            /// ExportOceanRole RoleTypeID Property
            /// </summary>
            public AdaptedPropertyDescriptor RoleTypeID { get { return this.Get("RoleTypeID"); } }

            /// <summary>
            /// ExportOceanRole OrganisationID Property
            /// </summary>
            public AdaptedPropertyDescriptor OrganisationID { get { return this.Get("OrganisationID"); } }

            /// <summary>
            /// ExportOceanRole PrintClientName Property
            /// </summary>
            public AdaptedPropertyDescriptor PrintClientName { get { return this.Get("PrintClientName"); } }

            /// <summary>
            /// ExportOceanRole Description Property
            /// </summary>
            public AdaptedPropertyDescriptor Description_ { get { return this.Get("Description"); } }

            /// <summary>
            /// ExportOceanRole RoleSettings Property
            /// </summary>
            public AdaptedPropertyDescriptor RoleSettings { get { return this.Get("RoleSettings"); } }

            /// <summary>
            /// ExportOceanRole CreatedOn Property
            /// </summary>
            public AdaptedPropertyDescriptor CreatedOn { get { return this.Get("CreatedOn"); } }

            /// <summary>
            /// ExportOceanRole CreatedBy Property
            /// </summary>
            public AdaptedPropertyDescriptor CreatedBy { get { return this.Get("CreatedBy"); } }

            /// <summary>
            /// ExportOceanRole ModifiedOn Property
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedOn { get { return this.Get("ModifiedOn"); } }

            /// <summary>
            /// ExportOceanRole ModifiedBy Property
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedBy { get { return this.Get("ModifiedBy"); } }

            /// <summary>
            /// ExportOceanRole RowVersion Property
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion { get { return this.Get("RowVersion"); } }

            /// <summary>
            /// ExportOceanRole Entities
            /// </summary>
            public AdaptedPropertyDescriptor AccessRightses { get { return this.Get("AccessRightses"); } }

            /// <summary>
            /// ExportOceanRole Entity
            /// </summary>
            public EntityPropertyDescriptors.ExportOceanRoleSettingPropertyDescriptor Settings { get { return this.Get<EntityPropertyDescriptors.ExportOceanRoleSettingPropertyDescriptor>("Settings"); } }

            /// <summary>
            /// ExportOceanRole Entities
            /// </summary>
            public AdaptedPropertyDescriptor RoleMemberships { get { return this.Get("RoleMemberships"); } }

            /// <summary>
            /// ExportOceanRole Entity
            /// </summary>
            public EntityPropertyDescriptors.OrganisationPropertyDescriptor Organisation { get { return this.Get<EntityPropertyDescriptors.OrganisationPropertyDescriptor>("Organisation"); } }

            /// <summary>
            /// ExportOceanRole Entity
            /// </summary>
            public EntityPropertyDescriptors.RoleTypePropertyDescriptor RoleType { get { return this.Get<EntityPropertyDescriptors.RoleTypePropertyDescriptor>("RoleType"); } }

            #region Type-Specific AdaptedPropertyDescriptor implementation members

            /// <summary>
            /// Root descriptor for ExportOceanRole. The link Settings leads to
            /// ExportOceanRoleSettingPropertyDescriptor, whose ExportOceanRole link points back to
            /// this type. Code that follows every typed property recursively from here must limit
            /// depth or remember visited types, or it will not finish. AccessRightses and
            /// RoleMemberships come back as plain descriptors, so chains through them stop there.
            /// </summary>
            internal static EntityPropertyDescriptors.ExportOceanRolePropertyDescriptor Instance = new EntityPropertyDescriptors.ExportOceanRolePropertyDescriptor(typeof(ExportOceanRole));

            #endregion
        }

        public partial class ExportOceanRoleSettingPropertyDescriptor : EntityPropertyDescriptors.CyretixBusinessObjectPropertyDescriptor
        {
            #region Constructors

            /// <summary>
            /// Nested constructor for the export ocean role setting descriptor. It forwards the
            /// parent and the path to CyretixBusinessObjectPropertyDescriptor. Name_ below resolves
            /// "Name" without the underscore, in the same way as the role's Description_.
            /// </summary>
            public ExportOceanRoleSettingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

            /// <summary>
            /// Root constructor from the entity Type. Only this class, its subclasses and the
            /// Instance initialiser can call it, because it is protected.
            /// </summary>
            protected ExportOceanRoleSettingPropertyDescriptor(Type pComponentType) : base(pComponentType) {}

            #endregion

            /// <summary>
            /// ExportOceanRole ExportOceanRoleID Property
            /// </summary>
            public AdaptedPropertyDescriptor ExportOceanRoleID { get { return this.Get("ExportOceanRoleID"); } }

            /// <summary>
            /// ExportOceanRole RoleID Property
            /// </summary>
            public AdaptedPropertyDescriptor RoleID { get { return this.Get("RoleID"); } }

            /// <summary>
            /// ExportOceanRole Name Property
            /// </summary>
            public AdaptedPropertyDescriptor Name_ { get { return this.Get("Name"); } }

            /// <summary>
            /// ExportOceanRole HbolFreeText Property
            /// </summary>
            public AdaptedPropertyDescriptor HbolFreeText { get { return this.Get("HbolFreeText"); } }

            /// <summary>
            /// ExportOceanRole AuthorisedForSDP Property
            /// </summary>
            public AdaptedPropertyDescriptor AuthorisedForSDP { get { return this.Get("AuthorisedForSDP"); } }

            /// <summary>
            /// ExportOceanRole DefaultRepresentationID Property
            /// </summary>
            public AdaptedPropertyDescriptor DefaultRepresentationID { get { return this.Get("DefaultRepresentationID"); } }

            /// <summary>
            /// ExportOceanRole RowVersion Property
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion { get { return this.Get("RowVersion"); } }

            /// <summary>
            /// ExportOceanRole Entity
            /// </summary>
            public EntityPropertyDescriptors.ExportOceanRolePropertyDescriptor ExportOceanRole { get { return this.Get<EntityPropertyDescriptors.ExportOceanRolePropertyDescriptor>("ExportOceanRole"); } }

            /// <summary>
            /// ExportOceanRole Entity
            /// </summary>
            public EntityPropertyDescriptors.RepresentationPropertyDescriptor DefaultRepresentation { get { return this.Get<EntityPropertyDescriptors.RepresentationPropertyDescriptor>("DefaultRepresentation"); } }

            /// <summary>
            /// ExportOceanRole Cross-Entity Properties
            /// </summary>
            public AdaptedPropertyDescriptor ExportOceanRoleBadges { get { return this.Get("ExportOceanRoleBadges"); } }

            #region Type-Specific AdaptedPropertyDescriptor implementation members

            /// <summary>
            /// Root descriptor for ExportOceanRoleSetting. DefaultRepresentationID gives the stored
            /// key, while DefaultRepresentation gives a RepresentationPropertyDescriptor for
            /// chaining into the related entity; both exist so callers can choose between the raw
            /// value and the linked object. ExportOceanRoleBadges is returned untyped, so chains
            /// through the badge collection stop there.
            /// </summary>
            internal static EntityPropertyDescriptors.ExportOceanRoleSettingPropertyDescriptor Instance = new EntityPropertyDescriptors.ExportOceanRoleSettingPropertyDescriptor(typeof(ExportOceanRoleSetting));

            #endregion
        }

        public partial class GatewayPropertyDescriptor : EntityPropertyDescriptors.CyretixBusinessObjectPropertyDescriptor
        {
            #region Constructors

            /// <summary>
            /// Nested constructor for the gateway descriptor. It forwards the parent and the path
            /// to the base without checking them.
            /// </summary>
            public GatewayPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

            /// <summary>
            /// Root constructor from the entity Type, used by the static Instance.
            /// </summary>
            protected GatewayPropertyDescriptor(Type pComponentType) : base(pComponentType) {}

            #endregion

            /// <summary>
            /// Gateway GatewayID Property
            /// </summary>
            public AdaptedPropertyDescriptor GatewayID { get { return this.Get("GatewayID"); } }

            /// <summary>
            /// Gateway GatewayName Property
            /// </summary>
            public AdaptedPropertyDescriptor GatewayName { get { return this.Get("GatewayName"); } }

            /// <summary>
            /// Gateway IsAir Property
            /// </summary>
            public AdaptedPropertyDescriptor IsAir { get { return this.Get("IsAir"); } }

            /// <summary>
            /// Gateway RowVersion Property
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion { get { return this.Get("RowVersion"); } }

            #region Type-Specific AdaptedPropertyDescriptor implementation members

            /// <summary>
            /// Root descriptor for Gateway. Every member of this class is a plain
            /// AdaptedPropertyDescriptor (GatewayID, GatewayName, IsAir, RowVersion) and none uses
            /// Get&lt;T&gt;, so any chain from Instance ends after one step.
            /// </summary>
            internal static EntityPropertyDescriptors.GatewayPropertyDescriptor Instance = new EntityPropertyDescriptors.GatewayPropertyDescriptor(typeof(Gateway));

            #endregion
        }

        public partial class ImportAirRoleBadgePropertyDescriptor : EntityPropertyDescriptors.CyretixBusinessObjectPropertyDescriptor
        {
            #region Constructors

            /// <summary>
            /// Nested constructor for the import air role badge descriptor. It forwards the parent
            /// and the path unchanged to CyretixBusinessObjectPropertyDescriptor.
            /// </summary>
            public ImportAirRoleBadgePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

            /// <summary>
            /// Root constructor from the entity Type; protected, and called here only by the static
            /// Instance.
            /// </summary>
            protected ImportAirRoleBadgePropertyDescriptor(Type pComponentType) : base(pComponentType) {}

            #endregion

            /// <summary>
            /// ImportAirRoleBadge ImportAirRoleBadgeID Property
            /// </summary>
            public AdaptedPropertyDescriptor ImportAirRoleBadgeID { get { return this.Get("ImportAirRoleBadgeID"); } }

            /// <summary>
            /// ImportAirRoleBadge ImportAirRoleID Property
            /// </summary>
            public AdaptedPropertyDescriptor ImportAirRoleID { get { return this.Get("ImportAirRoleID"); } }

            /// <summary>
            /// ImportAirRoleBadge BadgeID Property
            /// </summary>
            public AdaptedPropertyDescriptor BadgeID { get { return this.Get("BadgeID"); } }

            /// <summary>
            /// ImportAirRoleBadge CreatedOn Property
            /// </summary>
            public AdaptedPropertyDescriptor CreatedOn { get { return this.Get("CreatedOn"); } }

            /// <summary>
            /// ImportAirRoleBadge CreatedBy Property
            /// </summary>
            public AdaptedPropertyDescriptor CreatedBy { get { return this.Get("CreatedBy"); } }

            /// <summary>
            /// ImportAirRoleBadge RowVersion Property
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion { get { return this.Get("RowVersion"); } }

            /// <summary>
            /// ImportAirRoleBadge Entity
            /// </summary>
            public EntityPropertyDescriptors.BadgePropertyDescriptor Badge { get { return this.Get<EntityPropertyDescriptors.BadgePropertyDescriptor>("Badge"); } }

            /// <summary>
            /// ImportAirRoleBadge Entity
            /// </summary>
            public EntityPropertyDescriptors.ImportAirRoleSettingPropertyDescriptor ImportAirRoleSetting { get { return this.Get<EntityPropertyDescriptors.ImportAirRoleSettingPropertyDescriptor>("ImportAirRoleSetting"); } }

            #region Type-Specific AdaptedPropertyDescriptor implementation members

            /// <summary>
            /// Root descriptor for ImportAirRoleBadge. It has the same set of members as the export
            /// ocean badge descriptor, with ImportAirRoleID in place of ExportOceanRoleID and
            /// ImportAirRoleSetting as the typed link.
            /// Instance.ImportAirRoleSetting.ImportAirRole.RoleType reaches the role type in three
            /// typed steps, using the member names "ImportAirRoleSetting", "ImportAirRole" and
            /// "RoleType" in that order.
            /// </summary>
            internal static EntityPropertyDescriptors.ImportAirRoleBadgePropertyDescriptor Instance = new EntityPropertyDescriptors.ImportAirRoleBadgePropertyDescriptor(typeof(ImportAirRoleBadge));

            #endregion
        }

        public partial class ImportAirRolePropertyDescriptor : EntityPropertyDescriptors.RoleBasePropertyDescriptor
        {
            #region Constructors

            /// <summary>
            /// Nested constructor for the import air role descriptor. It derives from
            /// RoleBasePropertyDescriptor, like the other role descriptors here. Description_
            /// resolves the member name "Description", not "Description_".
            /// </summary>
            public ImportAirRolePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

            /// <summary>
            /// Root constructor taking the entity Type and forwarding it to
            /// RoleBasePropertyDescriptor; protected, so only this class, its subclasses and the
            /// static initialiser can call it.
            /// </summary>
            protected ImportAirRolePropertyDescriptor(Type pComponentType) : base(pComponentType) {}

            #endregion

            /// <summary>
            /// ImportAirRole RoleID Property
            /// </summary>
            public AdaptedPropertyDescriptor RoleID { get { return this.Get("RoleID"); } }

            /// <summary>
            /// ImportAirRole RoleTypeID Property
            /// </summary>
            public AdaptedPropertyDescriptor RoleTypeID { get { return this.Get("RoleTypeID"); } }

            /// <summary>
            /// ImportAirRole OrganisationID Property
            /// </summary>
            public AdaptedPropertyDescriptor OrganisationID { get { return this.Get("OrganisationID"); } }

            /// <summary>
            /// ImportAirRole PrintClientName Property
            /// </summary>
            public AdaptedPropertyDescriptor PrintClientName { get { return this.Get("PrintClientName"); } }

            /// <summary>
            /// ImportAirRole Description Property
            /// </summary>
            public AdaptedPropertyDescriptor Description_ { get { return this.Get("Description"); } }

            /// <summary>
            /// ImportAirRole RoleSettings Property
            /// </summary>
            public AdaptedPropertyDescriptor RoleSettings { get { return this.Get("RoleSettings"); } }

            /// <summary>
            /// ImportAirRole CreatedOn Property
            /// </summary>
            public AdaptedPropertyDescriptor CreatedOn { get { return this.Get("CreatedOn"); } }

            /// <summary>
            /// ImportAirRole CreatedBy Property
            /// </summary>
            public AdaptedPropertyDescriptor CreatedBy { get { return this.Get("CreatedBy"); } }

            /// <summary>
            /// ImportAirRole ModifiedOn Property
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedOn { get { return this.Get("ModifiedOn"); } }

            /// <summary>
            /// ImportAirRole ModifiedBy Property
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedBy { get { return this.Get("ModifiedBy"); } }

            /// <summary>
            /// ImportAirRole RowVersion Property
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion { get { return this.Get("RowVersion"); } }

            /// <summary>
            /// ImportAirRole Entities
            /// </summary>
            public AdaptedPropertyDescriptor AccessRightses { get { return this.Get("AccessRightses"); } }

            /// <summary>
            /// ImportAirRole Entity
            /// </summary>
            public EntityPropertyDescriptors.ImportAirRoleSettingPropertyDescriptor Settings { get { return this.Get<EntityPropertyDescriptors.ImportAirRoleSettingPropertyDescriptor>("Settings"); } }

            /// <summary>
            /// ImportAirRole Entities
            /// </summary>
            public AdaptedPropertyDescriptor RoleMemberships { get { return this.Get("RoleMemberships"); } }

            /// <summary>
            /// ImportAirRole Entity
            /// </summary>
            public EntityPropertyDescriptors.OrganisationPropertyDescriptor Organisation { get { return this.Get<EntityPropertyDescriptors.OrganisationPropertyDescriptor>("Organisation"); } }

            /// <summary>
            /// ImportAirRole Entity
            /// </summary>
            public EntityPropertyDescriptors.RoleTypePropertyDescriptor RoleType { get { return this.Get<EntityPropertyDescriptors.RoleTypePropertyDescriptor>("RoleType"); } }

            #region Type-Specific AdaptedPropertyDescriptor implementation members

            /// <summary>
            /// Root descriptor for ImportAirRole. Settings is typed as
            /// ImportAirRoleSettingPropertyDescriptor, whose ImportAirRole link returns here,
            /// forming a two-step cycle between role and setting. Organisation and RoleType are
            /// typed links that can be chained further; AccessRightses and RoleMemberships are
            /// untyped.
            /// </summary>
            internal static EntityPropertyDescriptors.ImportAirRolePropertyDescriptor Instance = new EntityPropertyDescriptors.ImportAirRolePropertyDescriptor(typeof(ImportAirRole));

            #endregion
        }

        public partial class ImportAirRoleSettingPropertyDescriptor : EntityPropertyDescriptors.CyretixBusinessObjectPropertyDescriptor
        {
            #region Constructors

            /// <summary>
            /// Nested constructor for the import air role setting descriptor. It forwards its
            /// arguments unchanged to the base, and Name_ resolves the member name "Name".
            /// </summary>
            public ImportAirRoleSettingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

            /// <summary>
            /// Root constructor from the entity Type. It is protected, and the static Instance
            /// below is built through it.
            /// </summary>
            protected ImportAirRoleSettingPropertyDescriptor(Type pComponentType) : base(pComponentType) {}

            #endregion

            /// <summary>
            /// ImportAirRole ImportAirRoleID Property
            /// </summary>
            public AdaptedPropertyDescriptor ImportAirRoleID { get { return this.Get("ImportAirRoleID"); } }

            /// <summary>
            /// ImportAirRole RoleID Property
            /// </summary>
            public AdaptedPropertyDescriptor RoleID { get { return this.Get("RoleID"); } }

            /// <summary>
            /// ImportAirRole Name Property
            /// </summary>
            public AdaptedPropertyDescriptor Name_ { get { return this.Get("Name"); } }

            /// <summary>
            /// ImportAirRole DefaultRepresentationID Property
            /// </summary>
            public AdaptedPropertyDescriptor DefaultRepresentationID { get { return this.Get("DefaultRepresentationID"); } }

            /// <summary>
            /// ImportAirRole DefaultImportersDan Property
            /// </summary>
            public AdaptedPropertyDescriptor DefaultImportersDan { get { return this.Get("DefaultImportersDan"); } }

            /// <summary>
            /// ImportAirRole DefaultAgentsDan Property
            /// </summary>
            public AdaptedPropertyDescriptor DefaultAgentsDan { get { return this.Get("DefaultAgentsDan"); } }

            /// <summary>
            /// ImportAirRole RowVersion Property
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion { get { return this.Get("RowVersion"); } }

            /// <summary>
            /// ImportAirRole Entity
            /// </summary>
            public EntityPropertyDescriptors.ImportAirRolePropertyDescriptor ImportAirRole { get { return this.Get<EntityPropertyDescriptors.ImportAirRolePropertyDescriptor>("ImportAirRole"); } }

            /// <summary>
            /// ImportAirRole Entity
            /// </summary>
            public EntityPropertyDescriptors.RepresentationPropertyDescriptor DefaultRepresentation { get { return this.Get<EntityPropertyDescriptors.RepresentationPropertyDescriptor>("DefaultRepresentation"); } }

            /// <summary>
            /// ImportAirRole Cross-Entity Properties
            /// </summary>
            public AdaptedPropertyDescriptor ImportAirRoleBadges { get { return this.Get("ImportAirRoleBadges"); } }

            #region Type-Specific AdaptedPropertyDescriptor implementation members

            /// <summary>
            /// Root descriptor for ImportAirRoleSetting. Besides the key, name and representation
            /// members shared with the other settings descriptors, it exposes DefaultImportersDan
            /// and DefaultAgentsDan as plain descriptors. DefaultRepresentation is typed, so
            /// Instance.DefaultRepresentation can be followed further, while ImportAirRoleBadges
            /// stops the chain.
            /// </summary>
            internal static EntityPropertyDescriptors.ImportAirRoleSettingPropertyDescriptor Instance = new EntityPropertyDescriptors.ImportAirRoleSettingPropertyDescriptor(typeof(ImportAirRoleSetting));

            #endregion
        }

        public partial class ImportOceanRoleBadgePropertyDescriptor : EntityPropertyDescriptors.CyretixBusinessObjectPropertyDescriptor
        {
            #region Constructors

            /// <summary>
            /// Nested constructor for the import ocean role badge descriptor. It passes the parent
            /// and the path to the base without change.
            /// </summary>
            public ImportOceanRoleBadgePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

            /// <summary>
            /// Root constructor from the entity Type; protected, and used by the static Instance
            /// field.
            /// </summary>
            protected ImportOceanRoleBadgePropertyDescriptor(Type pComponentType) : base(pComponentType) {}

            #endregion

            /// <summary>
            /// ImportOceanRoleBadge ImportOceanRoleBadgeID Property
            /// </summary>
            public AdaptedPropertyDescriptor ImportOceanRoleBadgeID { get { return this.Get("ImportOceanRoleBadgeID"); } }

            /// <summary>
            /// ImportOceanRoleBadge ImportOceanRoleID Property
            /// </summary>
            public AdaptedPropertyDescriptor ImportOceanRoleID { get { return this.Get("ImportOceanRoleID"); } }

            /// <summary>
            /// ImportOceanRoleBadge BadgeID Property
            /// </summary>
            public AdaptedPropertyDescriptor BadgeID { get { return this.Get("BadgeID"); } }

            /// <summary>
            /// ImportOceanRoleBadge CreatedOn Property
            /// </summary>
            public AdaptedPropertyDescriptor CreatedOn { get { return this.Get("CreatedOn"); } }

            /// <summary>
            /// ImportOceanRoleBadge CreatedBy Property
            /// </summary>
            public AdaptedPropertyDescriptor CreatedBy { get { return this.Get("CreatedBy"); } }

            /// <summary>
            /// ImportOceanRoleBadge RowVersion Property
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion { get { return this.Get("RowVersion"); } }

            /// <summary>
            /// ImportOceanRoleBadge Entity
            /// </summary>
            public EntityPropertyDescriptors.BadgePropertyDescriptor Badge { get { return this.Get<EntityPropertyDescriptors.BadgePropertyDescriptor>("Badge"); } }

            /// <summary>
            /// ImportOceanRoleBadge Entity
            /// </summary>
            public EntityPropertyDescriptors.ImportOceanRoleSettingPropertyDescriptor ImportOceanRoleSetting { get { return this.Get<EntityPropertyDescriptors.ImportOceanRoleSettingPropertyDescriptor>("ImportOceanRoleSetting"); } }

            #region Type-Specific AdaptedPropertyDescriptor implementation members

            /// <summary>
            /// Root descriptor for ImportOceanRoleBadge. Its typed links are Badge and
            /// ImportOceanRoleSetting; the remaining members (ImportOceanRoleBadgeID,
            /// ImportOceanRoleID, BadgeID, CreatedOn, CreatedBy, RowVersion) are plain descriptors
            /// for stored values.
            /// </summary>
            internal static EntityPropertyDescriptors.ImportOceanRoleBadgePropertyDescriptor Instance = new EntityPropertyDescriptors.ImportOceanRoleBadgePropertyDescriptor(typeof(ImportOceanRoleBadge));

            #endregion
        }

        public partial class ImportOceanRolePropertyDescriptor : EntityPropertyDescriptors.RoleBasePropertyDescriptor
        {
            #region Constructors

            /// <summary>
            /// Nested constructor for the import ocean role descriptor, forwarding to
            /// RoleBasePropertyDescriptor. Description_ resolves the member name "Description", as
            /// in the other role descriptors.
            /// </summary>
            public ImportOceanRolePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

            /// <summary>
            /// Root constructor from the entity Type, forwarded unchanged to the role base;
            /// protected.
            /// </summary>
            protected ImportOceanRolePropertyDescriptor(Type pComponentType) : base(pComponentType) {}

            #endregion

            /// <summary>
            /// ImportOceanRole RoleID Property
            /// </summary>
            public AdaptedPropertyDescriptor RoleID { get { return this.Get("RoleID"); } }

            /// <summary>
            /// ImportOceanRole RoleTypeID Property
            /// </summary>
            public AdaptedPropertyDescriptor RoleTypeID { get { return this.Get("RoleTypeID"); } }

            /// <summary>
            /// ImportOceanRole OrganisationID Property
            /// </summary>
            public AdaptedPropertyDescriptor OrganisationID { get { return this.Get("OrganisationID"); } }

            /// <summary>
            /// ImportOceanRole PrintClientName Property
            /// </summary>
            public AdaptedPropertyDescriptor PrintClientName { get { return this.Get("PrintClientName"); } }

            /// <summary>
            /// ImportOceanRole Description Property
            /// </summary>
            public AdaptedPropertyDescriptor Description_ { get { return this.Get("Description"); } }

            /// <summary>
            /// ImportOceanRole RoleSettings Property
            /// </summary>
            public AdaptedPropertyDescriptor RoleSettings { get { return this.Get("RoleSettings"); } }

            /// <summary>
            /// ImportOceanRole CreatedOn Property
            /// </summary>
            public AdaptedPropertyDescriptor CreatedOn { get { return this.Get("CreatedOn"); } }

            /// <summary>
            /// ImportOceanRole CreatedBy Property
            /// </summary>
            public AdaptedPropertyDescriptor CreatedBy { get { return this.Get("CreatedBy"); } }

            /// <summary>
            /// ImportOceanRole ModifiedOn Property
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedOn { get { return this.Get("ModifiedOn"); } }

            /// <summary>
            /// ImportOceanRole ModifiedBy Property
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedBy { get { return this.Get("ModifiedBy"); } }

            /// <summary>
            /// ImportOceanRole RowVersion Property
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion { get { return this.Get("RowVersion"); } }

            /// <summary>
            /// ImportOceanRole Entities
            /// </summary>
            public AdaptedPropertyDescriptor AccessRightses { get { return this.Get("AccessRightses"); } }

            /// <summary>
            /// ImportOceanRole Entity
            /// </summary>
            public EntityPropertyDescriptors.ImportOceanRoleSettingPropertyDescriptor Settings { get { return this.Get<EntityPropertyDescriptors.ImportOceanRoleSettingPropertyDescriptor>("Settings"); } }

            /// <summary>
            /// ImportOceanRole Entities
            /// </summary>
            public AdaptedPropertyDescriptor RoleMemberships { get { return this.Get("RoleMemberships"); } }

            /// <summary>
            /// ImportOceanRole Entity
            /// </summary>
            public EntityPropertyDescriptors.OrganisationPropertyDescriptor Organisation { get { return this.Get<EntityPropertyDescriptors.OrganisationPropertyDescriptor>("Organisation"); } }

            /// <summary>
            /// ImportOceanRole Entity
            /// </summary>
            public EntityPropertyDescriptors.RoleTypePropertyDescriptor RoleType { get { return this.Get<EntityPropertyDescriptors.RoleTypePropertyDescriptor>("RoleType"); } }

            #region Type-Specific AdaptedPropertyDescriptor implementation members

            /// <summary>
            /// Root descriptor for ImportOceanRole. Settings is typed as
            /// ImportOceanRoleSettingPropertyDescriptor, whose ImportOceanRole property returns to
            /// this type, so recursive walks need a depth limit. Each role descriptor in this file
            /// exposes the same member names, so a path such as "Organisation" followed by another
            /// segment can be applied to any of these roles.
            /// </summary>
            internal static EntityPropertyDescriptors.ImportOceanRolePropertyDescriptor Instance = new EntityPropertyDescriptors.ImportOceanRolePropertyDescriptor(typeof(ImportOceanRole));

            #endregion
        }

        public partial class ImportOceanRoleSettingPropertyDescriptor : EntityPropertyDescriptors.CyretixBusinessObjectPropertyDescriptor
        {
            #region Constructors

            /// <summary>
            /// Nested constructor for the import ocean role setting descriptor. It forwards the
            /// parent and the path to the base unchanged, and Name_ resolves the member name
            /// "Name".
            /// </summary>
            public ImportOceanRoleSettingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

            /// <summary>
            /// Root constructor taking the entity Type; protected, and the static Instance is
            /// created through it.
            /// </summary>
            protected ImportOceanRoleSettingPropertyDescriptor(Type pComponentType) : base(pComponentType) {}

            #endregion

            /// <summary>
            /// ImportOceanRole ImportOceanRoleID Property
            /// </summary>
            public AdaptedPropertyDescriptor ImportOceanRoleID { get { return this.Get("ImportOceanRoleID"); } }

            /// <summary>
            /// ImportOceanRole RoleID Property
            /// </summary>
            public AdaptedPropertyDescriptor RoleID { get { return this.Get("RoleID"); } }

            /// <summary>
            /// ImportOceanRole Name Property
            /// </summary>
            public AdaptedPropertyDescriptor Name_ { get { return this.Get("Name"); } }

            /// <summary>
            /// ImportOceanRole DefaultRepresentationID Property
            /// </summary>
            public AdaptedPropertyDescriptor DefaultRepresentationID { get { return this.Get("DefaultRepresentationID"); } }

            /// <summary>
            /// ImportOceanRole RowVersion Property
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion { get { return this.Get("RowVersion"); } }

            /// <summary>
            /// ImportOceanRole Entity
            /// </summary>
            public EntityPropertyDescriptors.ImportOceanRolePropertyDescriptor ImportOceanRole { get { return this.Get<EntityPropertyDescriptors.ImportOceanRolePropertyDescriptor>("ImportOceanRole"); } }

            /// <summary>
            /// ImportOceanRole Entity
            /// </summary>
            public EntityPropertyDescriptors.RepresentationPropertyDescriptor DefaultRepresentation { get { return this.Get<EntityPropertyDescriptors.RepresentationPropertyDescriptor>("DefaultRepresentation"); } }

            /// <summary>
            /// ImportOceanRole Cross-Entity Properties
            /// </summary>
            public AdaptedPropertyDescriptor ImportOceanRoleBadges { get { return this.Get("ImportOceanRoleBadges"); } }

            #region Type-Specific AdaptedPropertyDescriptor implementation members

            /// <summary>
            /// Root descriptor for ImportOceanRoleSetting. It has the fewest scalar members of the
            /// settings descriptors here: key, RoleID, name, DefaultRepresentationID and
            /// RowVersion. DefaultRepresentation and ImportOceanRole are typed links, and
            /// ImportOceanRoleBadges is untyped.
            /// </summary>
            internal static EntityPropertyDescriptors.ImportOceanRoleSettingPropertyDescriptor Instance = new EntityPropertyDescriptors.ImportOceanRoleSettingPropertyDescriptor(typeof(ImportOceanRoleSetting));

            #endregion
        }

        public partial class ItemFavouritesConfigurationPropertyDescriptor : EntityPropertyDescriptors.CyretixBusinessObjectPropertyDescriptor
        {
            #region Constructors

            /// <summary>
            /// Nested constructor for the favourites configuration descriptor. It forwards the
            /// parent and the path unchanged. PropertyPath_ resolves the member name
            /// "PropertyPath", so the C# name and the looked-up name differ by the trailing
            /// underscore.
            /// </summary>
            public ItemFavouritesConfigurationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

            /// <summary>
            /// Root constructor from the entity Type. It is protected, so it is reached through the
            /// static Instance.
            /// </summary>
            protected ItemFavouritesConfigurationPropertyDescriptor(Type pComponentType) : base(pComponentType) {}

            #endregion

            /// <summary>
            /// ItemFavouritesConfiguration ItemFavouritesConfigurationID Property
            /// </summary>
            public AdaptedPropertyDescriptor ItemFavouritesConfigurationID { get { return this.Get("ItemFavouritesConfigurationID"); } }

            /// <summary>
            /// ItemFavouritesConfiguration PropertyUri Property
            /// </summary>
            public AdaptedPropertyDescriptor PropertyUri { get { return this.Get("PropertyUri"); } }

            /// <summary>
            /// ItemFavouritesConfiguration PropertyName Property
            /// </summary>
            public AdaptedPropertyDescriptor PropertyName { get { return this.Get("PropertyName"); } }

            /// <summary>
            /// ItemFavouritesConfiguration PropertyPath Property
            /// </summary>
            public AdaptedPropertyDescriptor PropertyPath_ { get { return this.Get("PropertyPath"); } }

            /// <summary>
            /// ItemFavouritesConfiguration IsStored Property
            /// </summary>
            public AdaptedPropertyDescriptor IsStored { get { return this.Get("IsStored"); } }

            #region Type-Specific AdaptedPropertyDescriptor implementation members

            /// <summary>
            /// Root descriptor for ItemFavouritesConfiguration. Every member of this class is a
            /// plain descriptor, and none uses Get&lt;T&gt;, so chains from this root go only one
            /// step deep.
            /// </summary>
            internal static EntityPropertyDescriptors.ItemFavouritesConfigurationPropertyDescriptor Instance = new EntityPropertyDescriptors.ItemFavouritesConfigurationPropertyDescriptor(typeof(ItemFavouritesConfiguration));

            #endregion
        }

        public partial class JobCostingRolePropertyDescriptor : EntityPropertyDescriptors.RoleBasePropertyDescriptor
        {
            #region Constructors

            /// <summary>
            /// Nested constructor for the job costing role descriptor, forwarding to
            /// RoleBasePropertyDescriptor. Its Settings link is typed as
            /// JobCostingRoleSettingPropertyDescriptor, and Description_ resolves "Description",
            /// matching the other role descriptors in this file.
            /// </summary>
            public JobCostingRolePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

            /// <summary>
            /// Root constructor taking the entity Type and forwarding it to the role base. It is
            /// protected, so only this class and its subclasses can create a root descriptor this
            /// way.
            /// </summary>
            protected JobCostingRolePropertyDescriptor(Type pComponentType) : base(pComponentType) {}

            #endregion

            /// <summary>
            /// JobCostingRole RoleID Property
            /// </summary>
            public AdaptedPropertyDescriptor RoleID { get { return this.Get("RoleID"); } }

            /// <summary>
            /// JobCostingRole RoleTypeID Property
            /// </summary>
            public AdaptedPropertyDescriptor RoleTypeID { get { return this.Get("RoleTypeID"); } }

            /// <summary>
            /// JobCostingRole OrganisationID Property
            /// </summary>
            public AdaptedPropertyDescriptor OrganisationID { get { return this.Get("OrganisationID"); } }

            /// <summary>
            /// JobCostingRole PrintClientName Property
            /// </summary>
            public AdaptedPropertyDescriptor PrintClientName { get { return this.Get("PrintClientName"); } }

            /// <summary>
            /// JobCostingRole Description Property
            /// </summary>
            public AdaptedPropertyDescriptor Description_ { get { return this.Get("Description"); } }

            /// <summary>
            /// JobCostingRole RoleSettings Property
            /// </summary>
            public AdaptedPropertyDescriptor RoleSettings { get { return this.Get("RoleSettings"); } }

            /// <summary>
            /// JobCostingRole CreatedOn Property
            /// </summary>
            public AdaptedPropertyDescriptor CreatedOn { get { return this.Get("CreatedOn"); } }

            /// <summary>
            /// JobCostingRole CreatedBy Property
            /// </summary>
            public AdaptedPropertyDescriptor CreatedBy { get { return this.Get("CreatedBy"); } }

            /// <summary>
            /// JobCostingRole ModifiedOn Property
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedOn { get { return this.Get("ModifiedOn"); } }

            /// <summary>
            /// JobCostingRole ModifiedBy Property
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedBy { get { return this.Get("ModifiedBy"); } }

            /// <summary>
            /// JobCostingRole RowVersion Property
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion { get { return this.Get("RowVersion"); } }

            /// <summary>
            /// JobCostingRole Entities
            /// </summary>
            public AdaptedPropertyDescriptor AccessRightses { get { return this.Get("AccessRightses"); } }

            /// <summary>
            /// JobCostingRole Entity
            /// </summary>
            public EntityPropertyDescriptors.JobCostingRoleSettingPropertyDescriptor Settings { get { return this.Get<EntityPropertyDescriptors.JobCostingRoleSettingPropertyDescriptor>("Settings"); } }

            /// <summary>
            /// JobCostingRole Entities
            /// </summary>
            public AdaptedPropertyDescriptor RoleMemberships { get { return this.Get("RoleMemberships"); } }

        }

    }
}
