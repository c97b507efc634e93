#pragma warning disable 1591

namespace CYRETIX.Sequoia.SecurityObjectModel {
	public static partial class EntityPropertyDescriptors {
		#region Badge

		public partial class BadgePropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
			/// <summary>
			/// Takes a parent descriptor and a property path and passes both to the base unchanged;
			/// nothing is checked here, so null or empty arguments reach the base exactly as given.
			/// </summary>
			public BadgePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
			}

			/// <summary>
			/// Protected, so only this class, its subclasses and the Instance initializer can build
			/// a descriptor from a bare component type; pass the entity type whose property names
			/// the getters below use.
			/// </summary>
			protected BadgePropertyDescriptor(System.Type pComponentType) : base(pComponentType) {
			}

			/// <summary>
			/// Each getter passes a literal name to the inherited Get and returns an untyped
			/// descriptor. The compiler does not check the literal against Badge, so renaming an
			/// entity property leaves this string pointing at the old name until it is edited too.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor BadgeID { get {return Get("BadgeID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor BadgeModeID { get {return Get("BadgeModeID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor BadgeTypeID { get {return Get("BadgeTypeID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor OrganisationID { get {return Get("OrganisationID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor UnLocationID { get {return Get("UnLocationID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor DefaultBadgeID { get {return Get("DefaultBadgeID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor Role { get {return Get("Role");}}
			public FensaFen.Util.AdaptedPropertyDescriptor DefaultPrintClientName { get {return Get("DefaultPrintClientName");}}
			public FensaFen.Util.AdaptedPropertyDescriptor CreatedOn { get {return Get("CreatedOn");}}
			public FensaFen.Util.AdaptedPropertyDescriptor CreatedBy { get {return Get("CreatedBy");}}
			public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn { get {return Get("ModifiedOn");}}
			public FensaFen.Util.AdaptedPropertyDescriptor ModifiedBy { get {return Get("ModifiedBy");}}
			public FensaFen.Util.AdaptedPropertyDescriptor RowVersion { get {return Get("RowVersion");}}

			/// <summary>
			/// Names such as CustomsWarehouseRoleSettings return the plain
			/// AdaptedPropertyDescriptor, so no typed member from this file can extend a path past
			/// them.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor CustomsWarehouseRoleSettings { get {return Get("CustomsWarehouseRoleSettings");}}

			/// <summary>
			/// Get&lt;T&gt; is given the related entity's descriptor class, so the result exposes
			/// that class's named members and a path can carry on, as in Instance.Organisation
			/// followed by a member of OrganisationPropertyDescriptor.
			/// </summary>
			public OrganisationPropertyDescriptor Organisation { get {return Get<OrganisationPropertyDescriptor>("Organisation");}}

			public FensaFen.Util.AdaptedPropertyDescriptor BadgeGateways { get {return Get("BadgeGateways");}}

			public BadgeTypePropertyDescriptor BadgeType { get {return Get<BadgeTypePropertyDescriptor>("BadgeType");}}

			public UnLocationPropertyDescriptor UnLocation { get {return Get<UnLocationPropertyDescriptor>("UnLocation");}}

			public BadgeModePropertyDescriptor BadgeMode { get {return Get<BadgeModePropertyDescriptor>("BadgeMode");}}

			/// <summary>
			/// ShedBadge and DefaultBadge return this same class, so chains such as
			/// Instance.DefaultBadge.ShedBadge.BadgeID compile at any depth; nothing in this class
			/// limits how often Badge nests inside Badge.
			/// </summary>
			public BadgePropertyDescriptor ShedBadge { get {return Get<BadgePropertyDescriptor>("ShedBadge");}}

			public BadgePropertyDescriptor DefaultBadge { get {return Get<BadgePropertyDescriptor>("DefaultBadge");}}

			public FensaFen.Util.AdaptedPropertyDescriptor AssociatedFunctions { get {return Get("AssociatedFunctions");}}

			public FensaFen.Util.AdaptedPropertyDescriptor DepRoleBadges { get {return Get("DepRoleBadges");}}

			/// <summary>
			/// Root descriptor for Badge, created by the static initializer through the protected
			/// Type constructor; it is internal, so only code in this assembly can start paths from
			/// it.
			/// </summary>
			internal static BadgePropertyDescriptor Instance = new BadgePropertyDescriptor(typeof(Badge));
		}

		#endregion 

		#region BadgeFunction

		public partial class BadgeFunctionPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
			/// <summary>
			/// Follows the same two-constructor pattern as Badge: the parent-and-path form forwards
			/// both arguments to the base without checks.
			/// </summary>
			public BadgeFunctionPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
			}

			protected BadgeFunctionPropertyDescriptor(System.Type pComponentType) : base(pComponentType) {
			}

			/// <summary>
			/// The ID members come back untyped, while Badge and BadgeFunctions below return typed
			/// descriptors. For example, Instance.Badge.BadgeType.BadgeTypeName walks from a
			/// function link to a badge type's name.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor BadgeFunctionID { get {return Get("BadgeFunctionID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor BadgeID { get {return Get("BadgeID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor BadgeFunctionsID { get {return Get("BadgeFunctionsID");}}

			public BadgePropertyDescriptor Badge { get {return Get<BadgePropertyDescriptor>("Badge");}}

			public BadgeFunctionsPropertyDescriptor BadgeFunctions { get {return Get<BadgeFunctionsPropertyDescriptor>("BadgeFunctions");}}

			/// <summary>
			/// Root descriptor for BadgeFunction, built from the entity type through the protected
			/// constructor.
			/// </summary>
			internal static BadgeFunctionPropertyDescriptor Instance = new BadgeFunctionPropertyDescriptor(typeof(BadgeFunction));
		}

		#endregion 

		#region BadgeFunctions

		public partial class BadgeFunctionsPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
			public BadgeFunctionsPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
			}

			protected BadgeFunctionsPropertyDescriptor(System.Type pComponentType) : base(pComponentType) {
			}

			public FensaFen.Util.AdaptedPropertyDescriptor BadgeFunctionsID { get {return Get("BadgeFunctionsID");}}
			/// <summary>
			/// The member is named Description_, but the string looked up is "Description", so a
			/// text search for the member name will not find the literal; keep the two distinct
			/// when renaming either one.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor Description_ { get {return Get("Description");}}
			public FensaFen.Util.AdaptedPropertyDescriptor InternalKey { get {return Get("InternalKey");}}

			/// <summary>
			/// BadgeFunctions is both this class's entity name and an untyped property here. By
			/// contrast, BadgeFunctionPropertyDescriptor.BadgeFunctions returns this class with its
			/// typed members.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor BadgeFunctions { get {return Get("BadgeFunctions");}}

			/// <summary>
			/// BadgeTypeFunctionses is used exactly as spelled; the literal and the member name
			/// must stay identical to the entity property for the lookup string to stay in step.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor BadgeTypeFunctionses { get {return Get("BadgeTypeFunctionses");}}

			/// <summary>
			/// Root descriptor for BadgeFunctions, built from the entity type.
			/// </summary>
			internal static BadgeFunctionsPropertyDescriptor Instance = new BadgeFunctionsPropertyDescriptor(typeof(BadgeFunctions));
		}

		#endregion 

		#region BadgeGateway

		public partial class BadgeGatewayPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
			public BadgeGatewayPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
			}

			protected BadgeGatewayPropertyDescriptor(System.Type pComponentType) : base(pComponentType) {
			}

			/// <summary>
			/// The gateway link's own ID, key and audit names are untyped lookups; the audit group
			/// matches Badge's CreatedBy and ModifiedBy spelling.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor BadgeGatewayID { get {return Get("BadgeGatewayID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor BadgeID { get {return Get("BadgeID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor GatewayID { get {return Get("GatewayID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor MessageAddress { get {return Get("MessageAddress");}}
			public FensaFen.Util.AdaptedPropertyDescriptor IsDefaultInternal { get {return Get("IsDefaultInternal");}}
			public FensaFen.Util.AdaptedPropertyDescriptor CreatedOn { get {return Get("CreatedOn");}}
			public FensaFen.Util.AdaptedPropertyDescriptor CreatedBy { get {return Get("CreatedBy");}}
			public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn { get {return Get("ModifiedOn");}}
			public FensaFen.Util.AdaptedPropertyDescriptor ModifiedBy { get {return Get("ModifiedBy");}}
			public FensaFen.Util.AdaptedPropertyDescriptor RowVersion { get {return Get("RowVersion");}}

			/// <summary>
			/// Badge and Gateway let a path reach either side of the link, for example
			/// Instance.Badge.UnLocationID, which goes from a gateway link to the badge's location
			/// key.
			/// </summary>
			public BadgePropertyDescriptor Badge { get {return Get<BadgePropertyDescriptor>("Badge");}}

			public GatewayPropertyDescriptor Gateway { get {return Get<GatewayPropertyDescriptor>("Gateway");}}

			/// <summary>
			/// Root descriptor for BadgeGateway, built from the entity type through the protected
			/// constructor.
			/// </summary>
			internal static BadgeGatewayPropertyDescriptor Instance = new BadgeGatewayPropertyDescriptor(typeof(BadgeGateway));
		}

		#endregion 

		#region BadgeMode

		public partial class BadgeModePropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
			public BadgeModePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
			}

			protected BadgeModePropertyDescriptor(System.Type pComponentType) : base(pComponentType) {
			}

			/// <summary>
			/// BadgeMode exposes only its key and the Description lookup. Only Badge.BadgeMode
			/// leads here; no member of this class leads back to Badge.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor BadgeModeID { get {return Get("BadgeModeID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor Description_ { get {return Get("Description");}}

			/// <summary>
			/// Root descriptor for BadgeMode.
			/// </summary>
			internal static BadgeModePropertyDescriptor Instance = new BadgeModePropertyDescriptor(typeof(BadgeMode));
		}

		#endregion 

		#region BadgeType

		public partial class BadgeTypePropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
			public BadgeTypePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
			}

			protected BadgeTypePropertyDescriptor(System.Type pComponentType) : base(pComponentType) {
			}

			/// <summary>
			/// BadgeTypeName is the member used in the chain example from Badge.BadgeType; renaming
			/// it breaks every such path at compile time, unlike the string, which breaks silently.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor BadgeTypeID { get {return Get("BadgeTypeID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor BadgeTypeName { get {return Get("BadgeTypeName");}}
			public FensaFen.Util.AdaptedPropertyDescriptor RowVersion { get {return Get("RowVersion");}}
			/// <summary>
			/// Badges, AllowedGateways and AssociatedFunctions are untyped, so a path from a badge
			/// type to its badges stops here, while Badge.BadgeType goes the other way with a typed
			/// result.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor Badges { get {return Get("Badges");}}
			public FensaFen.Util.AdaptedPropertyDescriptor AllowedGateways { get {return Get("AllowedGateways");}}
			public FensaFen.Util.AdaptedPropertyDescriptor AssociatedFunctions { get {return Get("AssociatedFunctions");}}

			internal static BadgeTypePropertyDescriptor Instance = new BadgeTypePropertyDescriptor(typeof(BadgeType));
		}

		#endregion 

		#region BadgeTypeFunctions

		public partial class BadgeTypeFunctionsPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
			public BadgeTypeFunctionsPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
			}

			protected BadgeTypeFunctionsPropertyDescriptor(System.Type pComponentType) : base(pComponentType) {
			}

			/// <summary>
			/// Two untyped ID lookups sit beside the typed BadgeFunctions and BadgeType members, so
			/// a path can reach either linked side, for example Instance.BadgeFunctions.InternalKey
			/// or Instance.BadgeType.BadgeTypeName.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor BadgeTypeFunctionsID { get {return Get("BadgeTypeFunctionsID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor BadgeTypeID { get {return Get("BadgeTypeID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor BadgeFunctionsID { get {return Get("BadgeFunctionsID");}}

			public BadgeFunctionsPropertyDescriptor BadgeFunctions { get {return Get<BadgeFunctionsPropertyDescriptor>("BadgeFunctions");}}

			public BadgeTypePropertyDescriptor BadgeType { get {return Get<BadgeTypePropertyDescriptor>("BadgeType");}}

			/// <summary>
			/// Root descriptor for BadgeTypeFunctions.
			/// </summary>
			internal static BadgeTypeFunctionsPropertyDescriptor Instance = new BadgeTypeFunctionsPropertyDescriptor(typeof(BadgeTypeFunctions));
		}

		#endregion 

		#region BifaTradingCondition

		public partial class BifaTradingConditionPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
			public BifaTradingConditionPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
			}

			protected BifaTradingConditionPropertyDescriptor(System.Type pComponentType) : base(pComponentType) {
			}

			/// <summary>
			/// Description_ again maps to "Description", the same trailing-underscore pattern used
			/// in BadgeFunctions and BadgeMode.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor BifaTradingConditionID { get {return Get("BifaTradingConditionID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor Description_ { get {return Get("Description");}}
			public FensaFen.Util.AdaptedPropertyDescriptor RowVersion { get {return Get("RowVersion");}}

			/// <summary>
			/// ExportAirRoleSettings comes back untyped, so paths from a trading condition end
			/// here.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor ExportAirRoleSettings { get {return Get("ExportAirRoleSettings");}}

			/// <summary>
			/// Root descriptor for BifaTradingCondition.
			/// </summary>
			internal static BifaTradingConditionPropertyDescriptor Instance = new BifaTradingConditionPropertyDescriptor(typeof(BifaTradingCondition));
		}

		#endregion 

		#region CfspControlRole

		public partial class CfspControlRolePropertyDescriptor : RoleBasePropertyDescriptor {
			/// <summary>
			/// Unlike the classes above, this one derives from RoleBasePropertyDescriptor, so both
			/// constructors hand their arguments to that base instead of
			/// CyretixBusinessObjectPropertyDescriptor directly.
			/// </summary>
			public CfspControlRolePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
			}

			protected CfspControlRolePropertyDescriptor(System.Type pComponentType) : base(pComponentType) {
			}

			/// <summary>
			/// CfspControlRole, CrmRole and CustomsWarehouseRole declare the same list of role
			/// members with the same literals, so a change to a shared role property name needs
			/// each copy edited.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor RoleID { get {return Get("RoleID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor RoleTypeID { get {return Get("RoleTypeID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor OrganisationID { get {return Get("OrganisationID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor PrintClientName { get {return Get("PrintClientName");}}
			public FensaFen.Util.AdaptedPropertyDescriptor Description_ { get {return Get("Description");}}
			public FensaFen.Util.AdaptedPropertyDescriptor RoleSettings { get {return Get("RoleSettings");}}
			public FensaFen.Util.AdaptedPropertyDescriptor CreatedOn { get {return Get("CreatedOn");}}
			public FensaFen.Util.AdaptedPropertyDescriptor CreatedBy { get {return Get("CreatedBy");}}
			public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn { get {return Get("ModifiedOn");}}
			public FensaFen.Util.AdaptedPropertyDescriptor ModifiedBy { get {return Get("ModifiedBy");}}
			public FensaFen.Util.AdaptedPropertyDescriptor RowVersion { get {return Get("RowVersion");}}
			/// <summary>
			/// AccessRightses and RoleSettings are untyped lookups; only Settings, Organisation and
			/// RoleType below return descriptors that extend a path.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor AccessRightses { get {return Get("AccessRightses");}}

			/// <summary>
			/// Settings returns CfspControlRoleSettingPropertyDescriptor, whose CfspControlRole
			/// member returns this class again, so
			/// Instance.Settings.CfspControlRole.Settings.RoleID compiles and walks back and forth.
			/// </summary>
			public CfspControlRoleSettingPropertyDescriptor Settings { get {return Get<CfspControlRoleSettingPropertyDescriptor>("Settings");}}

			public FensaFen.Util.AdaptedPropertyDescriptor RoleMemberships { get {return Get("RoleMemberships");}}

			public OrganisationPropertyDescriptor Organisation { get {return Get<OrganisationPropertyDescriptor>("Organisation");}}

			/// <summary>
			/// RoleType gives a typed step into RoleTypePropertyDescriptor, next to the untyped
			/// RoleTypeID key lookup above.
			/// </summary>
			public RoleTypePropertyDescriptor RoleType { get {return Get<RoleTypePropertyDescriptor>("RoleType");}}

			/// <summary>
			/// Root descriptor for CfspControlRole, built from the entity type through the
			/// protected constructor.
			/// </summary>
			internal static CfspControlRolePropertyDescriptor Instance = new CfspControlRolePropertyDescriptor(typeof(CfspControlRole));
		}

		#endregion 

		#region CfspControlRoleSetting

		public partial class CfspControlRoleSettingPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
			public CfspControlRoleSettingPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
			}

			protected CfspControlRoleSettingPropertyDescriptor(System.Type pComponentType) : base(pComponentType) {
			}

			/// <summary>
			/// The setting carries its own CfspControlRoleID as well as RoleID and BadgeID, all as
			/// untyped lookups.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor CfspControlRoleID { get {return Get("CfspControlRoleID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor RoleID { get {return Get("RoleID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor BadgeID { get {return Get("BadgeID");}}
			/// <summary>
			/// Name_ maps to "Name", following the same underscore pattern as Description_.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor Name_ { get {return Get("Name");}}
			public FensaFen.Util.AdaptedPropertyDescriptor AuthorisedForImportCFSP { get {return Get("AuthorisedForImportCFSP");}}
			public FensaFen.Util.AdaptedPropertyDescriptor AutoPrintCfspRevenueReport { get {return Get("AutoPrintCfspRevenueReport");}}
			public FensaFen.Util.AdaptedPropertyDescriptor RowVersion { get {return Get("RowVersion");}}

			/// <summary>
			/// Back-reference that closes the loop with CfspControlRolePropertyDescriptor.Settings.
			/// </summary>
			public CfspControlRolePropertyDescriptor CfspControlRole { get {return Get<CfspControlRolePropertyDescriptor>("CfspControlRole");}}

			internal static CfspControlRoleSettingPropertyDescriptor Instance = new CfspControlRoleSettingPropertyDescriptor(typeof(CfspControlRoleSetting));
		}

		#endregion 

		#region Country

		public partial class CountryPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
			public CountryPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
			}

			protected CountryPropertyDescriptor(System.Type pComponentType) : base(pComponentType) {
			}

			/// <summary>
			/// Country uses CreatedByID and ModifiedByID, whereas Badge and the role classes use
			/// CreatedBy and ModifiedBy. Copying a getter between classes therefore needs the
			/// literal checked against the target entity.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor CountryID { get {return Get("CountryID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor CountryName { get {return Get("CountryName");}}
			public FensaFen.Util.AdaptedPropertyDescriptor IsoCode { get {return Get("IsoCode");}}
			public FensaFen.Util.AdaptedPropertyDescriptor CreatedOn { get {return Get("CreatedOn");}}
			public FensaFen.Util.AdaptedPropertyDescriptor CreatedByID { get {return Get("CreatedByID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn { get {return Get("ModifiedOn");}}
			public FensaFen.Util.AdaptedPropertyDescriptor ModifiedByID { get {return Get("ModifiedByID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor RowVersion { get {return Get("RowVersion");}}

			/// <summary>
			/// UnLocations and Agents are untyped, so paths from a country end at these
			/// collections.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor UnLocations { get {return Get("UnLocations");}}

			public FensaFen.Util.AdaptedPropertyDescriptor Agents { get {return Get("Agents");}}

			/// <summary>
			/// Root descriptor for Country.
			/// </summary>
			internal static CountryPropertyDescriptor Instance = new CountryPropertyDescriptor(typeof(Country));
		}

		#endregion 

		#region CrmRole

		public partial class CrmRolePropertyDescriptor : RoleBasePropertyDescriptor {
			/// <summary>
			/// Same RoleBasePropertyDescriptor pattern as CfspControlRole, with the arguments
			/// forwarded unchanged.
			/// </summary>
			public CrmRolePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
			}

			protected CrmRolePropertyDescriptor(System.Type pComponentType) : base(pComponentType) {
			}

			public FensaFen.Util.AdaptedPropertyDescriptor RoleID { get {return Get("RoleID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor RoleTypeID { get {return Get("RoleTypeID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor OrganisationID { get {return Get("OrganisationID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor PrintClientName { get {return Get("PrintClientName");}}
			public FensaFen.Util.AdaptedPropertyDescriptor Description_ { get {return Get("Description");}}
			public FensaFen.Util.AdaptedPropertyDescriptor RoleSettings { get {return Get("RoleSettings");}}
			public FensaFen.Util.AdaptedPropertyDescriptor CreatedOn { get {return Get("CreatedOn");}}
			public FensaFen.Util.AdaptedPropertyDescriptor CreatedBy { get {return Get("CreatedBy");}}
			public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn { get {return Get("ModifiedOn");}}
			public FensaFen.Util.AdaptedPropertyDescriptor ModifiedBy { get {return Get("ModifiedBy");}}
			public FensaFen.Util.AdaptedPropertyDescriptor RowVersion { get {return Get("RowVersion");}}
			public FensaFen.Util.AdaptedPropertyDescriptor AccessRightses { get {return Get("AccessRightses");}}

			/// <summary>
			/// Settings is typed to CrmRoleSettingPropertyDescriptor, whose CrmRole member points
			/// back here, for example Instance.Settings.CrmRole.OrganisationID.
			/// </summary>
			public CrmRoleSettingPropertyDescriptor Settings { get {return Get<CrmRoleSettingPropertyDescriptor>("Settings");}}

			public FensaFen.Util.AdaptedPropertyDescriptor RoleMemberships { get {return Get("RoleMemberships");}}

			public OrganisationPropertyDescriptor Organisation { get {return Get<OrganisationPropertyDescriptor>("Organisation");}}

			public RoleTypePropertyDescriptor RoleType { get {return Get<RoleTypePropertyDescriptor>("RoleType");}}

			/// <summary>
			/// Root descriptor for CrmRole.
			/// </summary>
			internal static CrmRolePropertyDescriptor Instance = new CrmRolePropertyDescriptor(typeof(CrmRole));
		}

		#endregion 

		#region CrmRoleSetting

		public partial class CrmRoleSettingPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
			public CrmRoleSettingPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
			}

			protected CrmRoleSettingPropertyDescriptor(System.Type pComponentType) : base(pComponentType) {
			}

			/// <summary>
			/// CrmRoleSetting exposes only its keys, RowVersion and the back-reference below.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor CrmRoleID { get {return Get("CrmRoleID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor RoleID { get {return Get("RoleID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor RowVersion { get {return Get("RowVersion");}}

			public CrmRolePropertyDescriptor CrmRole { get {return Get<CrmRolePropertyDescriptor>("CrmRole");}}

			/// <summary>
			/// Root descriptor for CrmRoleSetting.
			/// </summary>
			internal static CrmRoleSettingPropertyDescriptor Instance = new CrmRoleSettingPropertyDescriptor(typeof(CrmRoleSetting));
		}

		#endregion 

		#region CustomsWarehouseRoleAuthorisation

		public partial class CustomsWarehouseRoleAuthorisationPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
			public CustomsWarehouseRoleAuthorisationPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
			}

			protected CustomsWarehouseRoleAuthorisationPropertyDescriptor(System.Type pComponentType) : base(pComponentType) {
			}

			/// <summary>
			/// Three untyped ID lookups; only CustomsWarehouseRoleSetting below extends a path.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor CustomsWarehouseRoleAuthorisationID { get {return Get("CustomsWarehouseRoleAuthorisationID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor CustomsWarehouseRoleID { get {return Get("CustomsWarehouseRoleID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor AuthorisationID { get {return Get("AuthorisationID");}}

			/// <summary>
			/// The typed step here lands on CustomsWarehouseRoleSettingPropertyDescriptor, the same
			/// class that CustomsWarehouseRolePropertyDescriptor.Settings returns.
			/// </summary>
			public CustomsWarehouseRoleSettingPropertyDescriptor CustomsWarehouseRoleSetting { get {return Get<CustomsWarehouseRoleSettingPropertyDescriptor>("CustomsWarehouseRoleSetting");}}

			/// <summary>
			/// Root descriptor for CustomsWarehouseRoleAuthorisation.
			/// </summary>
			internal static CustomsWarehouseRoleAuthorisationPropertyDescriptor Instance = new CustomsWarehouseRoleAuthorisationPropertyDescriptor(typeof(CustomsWarehouseRoleAuthorisation));
		}

		#endregion 

		#region CustomsWarehouseRole

		public partial class CustomsWarehouseRolePropertyDescriptor : RoleBasePropertyDescriptor {
			/// <summary>
			/// Forwards to RoleBasePropertyDescriptor like the other role descriptors; the role
			/// member list below repeats theirs.
			/// </summary>
			public CustomsWarehouseRolePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
			}

			protected CustomsWarehouseRolePropertyDescriptor(System.Type pComponentType) : base(pComponentType) {
			}

			public FensaFen.Util.AdaptedPropertyDescriptor RoleID { get {return Get("RoleID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor RoleTypeID { get {return Get("RoleTypeID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor OrganisationID { get {return Get("OrganisationID");}}
			public FensaFen.Util.AdaptedPropertyDescriptor PrintClientName { get {return Get("PrintClientName");}}
			public FensaFen.Util.AdaptedPropertyDescriptor Description_ { get {return Get("Description");}}
			public FensaFen.Util.AdaptedPropertyDescriptor RoleSettings { get {return Get("RoleSettings");}}
			public FensaFen.Util.AdaptedPropertyDescriptor CreatedOn { get {return Get("CreatedOn");}}
			public FensaFen.Util.AdaptedPropertyDescriptor CreatedBy { get {return Get("CreatedBy");}}
			public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn { get {return Get("ModifiedOn");}}
			public FensaFen.Util.AdaptedPropertyDescriptor ModifiedBy { get {return Get("ModifiedBy");}}
			public FensaFen.Util.AdaptedPropertyDescriptor RowVersion { get {return Get("RowVersion");}}
			public FensaFen.Util.AdaptedPropertyDescriptor AccessRightses { get {return Get("AccessRightses");}}

			/// <summary>
			/// Settings is typed to CustomsWarehouseRoleSettingPropertyDescriptor, so a path can go
			/// from the role into its settings.
			/// </summary>
			public CustomsWarehouseRoleSettingPropertyDescriptor Settings { get {return Get<CustomsWarehouseRoleSettingPropertyDescriptor>("Settings");}}

			public FensaFen.Util.AdaptedPropertyDescriptor RoleMemberships { get {return Get("RoleMemberships");}}

			/// <summary>
			/// Organisation is the last typed step this class declares; unlike the other two role
			/// classes, it has no RoleType member or Instance field.
			/// </summary>
			public OrganisationPropertyDescriptor Organisation { get {return Get<OrganisationPropertyDescriptor>("Organisation");}}
		}

		#endregion 
	}
}
