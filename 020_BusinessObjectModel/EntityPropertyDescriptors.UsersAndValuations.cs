#pragma warning disable 1591
using System;
using System.Linq.Expressions;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel {
public static partial class EntityPropertyDescriptors {

	public partial class TriStateRequirementPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
		/// <summary>
		/// Root descriptor for TriStateRequirement, created from its Type when the class's statics
		/// first initialize.
		/// </summary>
		internal static TriStateRequirementPropertyDescriptor Instance = new TriStateRequirementPropertyDescriptor(typeof(TriStateRequirement));

	} // TriStateRequirementPropertyDescriptor.
	/// <summary>
	/// Describes a listing of unassigned declarations. Its flags and IDs are untyped columns, and
	/// Declaration is its one typed navigation.
	/// </summary>
	public class UnassignedDeclarationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

		public UnassignedDeclarationPropertyDescriptor( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
			: base(pParentDescriptor, pPropertyPath) { }

		protected UnassignedDeclarationPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

		public AdaptedPropertyDescriptor DeclarationID {
			get { return this.Get("DeclarationID");}
		}
		public AdaptedPropertyDescriptor TransportModeID {
			get { return this.Get("TransportModeID");}
		}
		/// <summary>
		/// IsImport and IsExport are separate keys, so a filter on direction has to name one of
		/// them. Nothing in this class ties the two together.
		/// </summary>
		public AdaptedPropertyDescriptor IsImport {
			get { return this.Get("IsImport");}
		}
		public AdaptedPropertyDescriptor IsExport {
			get { return this.Get("IsExport");}
		}
		public AdaptedPropertyDescriptor BadgeID {
			get { return this.Get("BadgeID");}
		}
		public DeclarationPropertyDescriptor Declaration {
			// Calls Get<T> without the this. prefix that the scalar getters use. Both forms call
			// the same inherited method.
			get { return Get<DeclarationPropertyDescriptor>("Declaration");}
		}

		/// <summary>
		/// Root descriptor for UnassignedDeclaration, built through the protected Type constructor.
		/// </summary>
		internal static UnassignedDeclarationPropertyDescriptor Instance = new UnassignedDeclarationPropertyDescriptor(typeof(UnassignedDeclaration));

	} // UnassignedDeclarationPropertyDescriptor.
	/// <summary>
	/// Shares its first eight keys and the JobHeader navigation with
	/// UnassignedJobsByDeclarationPropertyDescriptor. The two are still separate classes, each with
	/// its own Instance root.
	/// </summary>
	public class UnassignedJobsByAgentInventoryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

		public UnassignedJobsByAgentInventoryPropertyDescriptor( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
			: base(pParentDescriptor, pPropertyPath) { }

		protected UnassignedJobsByAgentInventoryPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

		public AdaptedPropertyDescriptor JobHeaderID {
			get { return this.Get("JobHeaderID");}
		}
		public AdaptedPropertyDescriptor JobReference {
			get { return this.Get("JobReference");}
		}
		/// <summary>
		/// Customer, Origin, Destination, Consignor and Consignee are untyped here. Their inner
		/// members cannot be reached by C# member from this class; only JobHeader leads further.
		/// </summary>
		public AdaptedPropertyDescriptor Customer {
			get { return this.Get("Customer");}
		}
		public AdaptedPropertyDescriptor Origin {
			get { return this.Get("Origin");}
		}
		public AdaptedPropertyDescriptor Destination {
			get { return this.Get("Destination");}
		}
		public AdaptedPropertyDescriptor Packages {
			get { return this.Get("Packages");}
		}
		public AdaptedPropertyDescriptor Consignor {
			get { return this.Get("Consignor");}
		}
		public AdaptedPropertyDescriptor Consignee {
			get { return this.Get("Consignee");}
		}
		public JobHeaderPropertyDescriptor JobHeader {
			// Typed navigation to the job header, returned as JobHeaderPropertyDescriptor, so the
			// header's own members can be reached from a listing row.
			get { return Get<JobHeaderPropertyDescriptor>("JobHeader");}
		}

		internal static UnassignedJobsByAgentInventoryPropertyDescriptor Instance = new UnassignedJobsByAgentInventoryPropertyDescriptor(typeof(UnassignedJobsByAgentInventory));

	} // UnassignedJobsByAgentInventoryPropertyDescriptor.
	/// <summary>
	/// Has the same job columns as the agent-inventory listing, plus direction flags (IsImport,
	/// IsExport) and transport-mode flags (IsAir, IsOcean, IsRoad), each under its own key.
	/// </summary>
	public class UnassignedJobsByDeclarationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

		public UnassignedJobsByDeclarationPropertyDescriptor( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
			: base(pParentDescriptor, pPropertyPath) { }

		protected UnassignedJobsByDeclarationPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

		public AdaptedPropertyDescriptor JobHeaderID {
			get { return this.Get("JobHeaderID");}
		}
		public AdaptedPropertyDescriptor JobReference {
			get { return this.Get("JobReference");}
		}
		public AdaptedPropertyDescriptor Customer {
			get { return this.Get("Customer");}
		}
		public AdaptedPropertyDescriptor Origin {
			get { return this.Get("Origin");}
		}
		public AdaptedPropertyDescriptor Destination {
			get { return this.Get("Destination");}
		}
		public AdaptedPropertyDescriptor Packages {
			get { return this.Get("Packages");}
		}
		public AdaptedPropertyDescriptor Consignor {
			get { return this.Get("Consignor");}
		}
		public AdaptedPropertyDescriptor Consignee {
			get { return this.Get("Consignee");}
		}
		public AdaptedPropertyDescriptor IsImport {
			get { return this.Get("IsImport");}
		}
		public AdaptedPropertyDescriptor IsExport {
			get { return this.Get("IsExport");}
		}
		public AdaptedPropertyDescriptor IsAir {
			get { return this.Get("IsAir");}
		}
		public AdaptedPropertyDescriptor IsOcean {
			get { return this.Get("IsOcean");}
		}
		public AdaptedPropertyDescriptor IsRoad {
			get { return this.Get("IsRoad");}
		}
		public JobHeaderPropertyDescriptor JobHeader {
			get { return Get<JobHeaderPropertyDescriptor>("JobHeader");}
		}

		internal static UnassignedJobsByDeclarationPropertyDescriptor Instance = new UnassignedJobsByDeclarationPropertyDescriptor(typeof(UnassignedJobsByDeclaration));

	} // UnassignedJobsByDeclarationPropertyDescriptor.
	/// <summary>
	/// Has the same Code and Quantity keys as SensitiveGoodsPropertyDescriptor, but hangs off an
	/// NCTS unloading-remarks item instead of a declaration item, and has no DisplayQuantity
	/// member.
	/// </summary>
	public class UnloadingRemarksSensitiveGoodsPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

		public UnloadingRemarksSensitiveGoodsPropertyDescriptor( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
			: base(pParentDescriptor, pPropertyPath) { }

		protected UnloadingRemarksSensitiveGoodsPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

		public AdaptedPropertyDescriptor UnloadingRemarksSensitiveGoodsID {
			get { return this.Get("UnloadingRemarksSensitiveGoodsID");}
		}
		public AdaptedPropertyDescriptor NctsUnloadingRemarksItemID {
			get { return this.Get("NctsUnloadingRemarksItemID");}
		}
		public AdaptedPropertyDescriptor Code {
			get { return this.Get("Code");}
		}
		public AdaptedPropertyDescriptor Quantity {
			get { return this.Get("Quantity");}
		}
		public NctsUnloadingRemarksItemPropertyDescriptor NctsUnloadingRemarksItem {
			get { return Get<NctsUnloadingRemarksItemPropertyDescriptor>("NctsUnloadingRemarksItem");}
		}

		internal static UnloadingRemarksSensitiveGoodsPropertyDescriptor Instance = new UnloadingRemarksSensitiveGoodsPropertyDescriptor(typeof(UnloadingRemarksSensitiveGoods));

	} // UnloadingRemarksSensitiveGoodsPropertyDescriptor.
	/// <summary>
	/// Describes a UN location. It has port-type flags, codes, coordinates and audit columns,
	/// untyped inventory and value-buildup collections, and typed navigations to country, users,
	/// air transport zone, goods location and shed.
	/// </summary>
	public class UnLocationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

		public UnLocationPropertyDescriptor( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
			: base(pParentDescriptor, pPropertyPath) { }

		protected UnLocationPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

		public AdaptedPropertyDescriptor UnLocationID {
			get { return this.Get("UnLocationID");}
		}
		public AdaptedPropertyDescriptor CountryID {
			get { return this.Get("CountryID");}
		}
		public AdaptedPropertyDescriptor AirTransportZoneID {
			get { return this.Get("AirTransportZoneID");}
		}
		public AdaptedPropertyDescriptor Self {
			// The key comes from Utilities.GetMemberName over the lambda x => x.Self on
			// UnLocation. A rename of UnLocation.Self stops this line compiling instead of leaving
			// a stale literal.
			get { return this.Get(Utilities.GetMemberName<UnLocation>(x => x.Self));}
		}
		public AdaptedPropertyDescriptor Code {
			get { return this.Get("Code");}
		}
		/// <summary>
		/// The C# name has a trailing underscore, but the key is Name, the same arrangement as on
		/// ShedPropertyDescriptor.
		/// </summary>
		public AdaptedPropertyDescriptor Name_ {
			get { return this.Get("Name");}
		}
		/// <summary>
		/// The flags for ocean port, rail terminal, road terminal, airport and the later
		/// transhipment and RoRo flags are independent keys. This class does not enforce any
		/// relation between them.
		/// </summary>
		public AdaptedPropertyDescriptor IsOceanPort {
			get { return this.Get("IsOceanPort");}
		}
		public AdaptedPropertyDescriptor IsRailTerminal {
			get { return this.Get("IsRailTerminal");}
		}
		public AdaptedPropertyDescriptor IsRoadTerminal {
			get { return this.Get("IsRoadTerminal");}
		}
		public AdaptedPropertyDescriptor IsAirPort {
			get { return this.Get("IsAirPort");}
		}
		public AdaptedPropertyDescriptor IataPortCode {
			get { return this.Get("IataPortCode");}
		}
		public AdaptedPropertyDescriptor ChiefCode {
			get { return this.Get("ChiefCode");}
		}
		public AdaptedPropertyDescriptor CoordLatitude {
			get { return this.Get("CoordLatitude");}
		}
		public AdaptedPropertyDescriptor CoordLongitude {
			get { return this.Get("CoordLongitude");}
		}
		public AdaptedPropertyDescriptor IsInterAirportDestination {
			get { return this.Get("IsInterAirportDestination");}
		}
		public AdaptedPropertyDescriptor IsPseudoPort {
			get { return this.Get("IsPseudoPort");}
		}
		public AdaptedPropertyDescriptor IsAirTranshipmentPort {
			get { return this.Get("IsAirTranshipmentPort");}
		}
		public AdaptedPropertyDescriptor IsMaritimeTranshipmentPort {
			get { return this.Get("IsMaritimeTranshipmentPort");}
		}
		public AdaptedPropertyDescriptor IsActive {
			get { return this.Get("IsActive");}
		}
		public AdaptedPropertyDescriptor CreatedOn {
			get { return this.Get("CreatedOn");}
		}
		public AdaptedPropertyDescriptor CreatedBy {
			get { return this.Get("CreatedBy");}
		}
		public AdaptedPropertyDescriptor ModifiedOn {
			get { return this.Get("ModifiedOn");}
		}
		public AdaptedPropertyDescriptor ModifiedBy {
			get { return this.Get("ModifiedBy");}
		}
		public AdaptedPropertyDescriptor RowVersion {
			get { return this.Get("RowVersion");}
		}
		public AdaptedPropertyDescriptor RoRoPort {
			get { return this.Get("RoRoPort");}
		}
		public CountryPropertyDescriptor Country {
			get { return Get<CountryPropertyDescriptor>("Country");}
		}
		public AdaptedPropertyDescriptor ErtsInventories {
			get { return this.Get("ErtsInventories");}
		}
		/// <summary>
		/// Untyped collection, so the value buildups cannot be walked by typed member from a
		/// location.
		/// </summary>
		public AdaptedPropertyDescriptor ValueBuildups {
			get { return this.Get("ValueBuildups");}
		}
		/// <summary>
		/// UserCreated and UserModified both return UserPropertyDescriptor, but under different
		/// keys, so created-by and modified-by paths stay distinct. CreatedBy and ModifiedBy above
		/// are the plain columns.
		/// </summary>
		public UserPropertyDescriptor UserCreated {
			get { return Get<UserPropertyDescriptor>("UserCreated");}
		}
		public UserPropertyDescriptor UserModified {
			get { return Get<UserPropertyDescriptor>("UserModified");}
		}
		public AirTransportZonePropertyDescriptor AirTransportZone {
			get { return Get<AirTransportZonePropertyDescriptor>("AirTransportZone");}
		}
		public GoodsLocationPropertyDescriptor GoodsLocation {
			get { return Get<GoodsLocationPropertyDescriptor>("GoodsLocation");}
		}
		/// <summary>
		/// Navigation to ShedPropertyDescriptor, which itself offers UnLocation and ShedUnLocation,
		/// so paths can go back and forth between the two types. Nothing here limits how deep a
		/// chain goes.
		/// </summary>
		public ShedPropertyDescriptor Shed {
			get { return Get<ShedPropertyDescriptor>("Shed");}
		}

		internal static UnLocationPropertyDescriptor Instance = new UnLocationPropertyDescriptor(typeof(UnLocation));

	} // UnLocationPropertyDescriptor.
	/// <summary>
	/// Flat descriptor for an access-rights listing. Every member is an untyped column covering
	/// module, role, role type, privilege and action names or keys, and there are no navigations.
	/// </summary>
	public class UserAccessRightsViewPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

		public UserAccessRightsViewPropertyDescriptor( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
			: base(pParentDescriptor, pPropertyPath) { }

		protected UserAccessRightsViewPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

		public AdaptedPropertyDescriptor UserAccessRightsViewID {
			get { return this.Get("UserAccessRightsViewID");}
		}
		public AdaptedPropertyDescriptor UserID {
			get { return this.Get("UserID");}
		}
		public AdaptedPropertyDescriptor ModuleName {
			get { return this.Get("ModuleName");}
		}
		public AdaptedPropertyDescriptor RoleName {
			get { return this.Get("RoleName");}
		}
		public AdaptedPropertyDescriptor RoleTypeName {
			get { return this.Get("RoleTypeName");}
		}
		public AdaptedPropertyDescriptor RoleTypeKey {
			get { return this.Get("RoleTypeKey");}
		}
		public AdaptedPropertyDescriptor PrivilegeName {
			get { return this.Get("PrivilegeName");}
		}
		public AdaptedPropertyDescriptor PrivilegeActionName {
			get { return this.Get("PrivilegeActionName");}
		}
		public AdaptedPropertyDescriptor PrivilegeActionKey {
			get { return this.Get("PrivilegeActionKey");}
		}

		internal static UserAccessRightsViewPropertyDescriptor Instance = new UserAccessRightsViewPropertyDescriptor(typeof(UserAccessRightsView));

	} // UserAccessRightsViewPropertyDescriptor.
	/// <summary>
	/// Has three ID keys and one typed navigation, Agent. UserID has no typed user navigation in
	/// this class.
	/// </summary>
	public class UserAgentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

		public UserAgentPropertyDescriptor( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
			: base(pParentDescriptor, pPropertyPath) { }

		protected UserAgentPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

		public AdaptedPropertyDescriptor AgentID {
			get { return this.Get("AgentID");}
		}
		public AdaptedPropertyDescriptor UserID {
			get { return this.Get("UserID");}
		}
		public AdaptedPropertyDescriptor AgentUserID {
			get { return this.Get("AgentUserID");}
		}
		public AgentPropertyDescriptor Agent {
			get { return Get<AgentPropertyDescriptor>("Agent");}
		}

		internal static UserAgentPropertyDescriptor Instance = new UserAgentPropertyDescriptor(typeof(UserAgent));

	} // UserAgentPropertyDescriptor.
	/// <summary>
	/// Flat badge-code descriptor. Role, role type, badge type and location are untyped columns
	/// with no navigations.
	/// </summary>
	public class UserBadgeCodesPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

		public UserBadgeCodesPropertyDescriptor( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
			: base(pParentDescriptor, pPropertyPath) { }

		protected UserBadgeCodesPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

		public AdaptedPropertyDescriptor UserBadgeCodesID {
			get { return this.Get("UserBadgeCodesID");}
		}
		public AdaptedPropertyDescriptor RoleID {
			get { return this.Get("RoleID");}
		}
		public AdaptedPropertyDescriptor RoleTypeID {
			get { return this.Get("RoleTypeID");}
		}
		public AdaptedPropertyDescriptor RoleTypeName {
			get { return this.Get("RoleTypeName");}
		}
		public AdaptedPropertyDescriptor BadgeCode {
			get { return this.Get("BadgeCode");}
		}
		public AdaptedPropertyDescriptor UserID {
			get { return this.Get("UserID");}
		}
		public AdaptedPropertyDescriptor Location {
			get { return this.Get("Location");}
		}
		public AdaptedPropertyDescriptor BadgeTypeName {
			get { return this.Get("BadgeTypeName");}
		}
		public AdaptedPropertyDescriptor BadgeTypeID {
			get { return this.Get("BadgeTypeID");}
		}

		internal static UserBadgeCodesPropertyDescriptor Instance = new UserBadgeCodesPropertyDescriptor(typeof(UserBadgeCodes));

	} // UserBadgeCodesPropertyDescriptor.
	/// <summary>
	/// Compared with SecureUserPropertyDescriptor, this class derives from
	/// CYRETIXBusinessObjectPropertyDescriptor. It leaves out the credential, Windows identity and
	/// audit keys, and adds typed navigations to site, team, accounts and account notes.
	/// </summary>
	public class UserPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

		public UserPropertyDescriptor( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
			: base(pParentDescriptor, pPropertyPath) { }

		protected UserPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

		public AdaptedPropertyDescriptor UserID {
			get { return this.Get("UserID");}
		}
		public AdaptedPropertyDescriptor OrganisationID {
			get { return this.Get("OrganisationID");}
		}
		public AdaptedPropertyDescriptor TeamID {
			get { return this.Get("TeamID");}
		}
		public AdaptedPropertyDescriptor SiteID {
			get { return this.Get("SiteID");}
		}
		public AdaptedPropertyDescriptor UserName {
			get { return this.Get("UserName");}
		}
		public AdaptedPropertyDescriptor FullName {
			get { return this.Get("FullName");}
		}
		public AdaptedPropertyDescriptor IsActive {
			get { return this.Get("IsActive");}
		}
		public AdaptedPropertyDescriptor DomainName {
			get { return this.Get("DomainName");}
		}
		public AdaptedPropertyDescriptor IsActiveDirectoryUser {
			get { return this.Get("IsActiveDirectoryUser");}
		}
		public AdaptedPropertyDescriptor Extention {
			get { return this.Get("Extention");}
		}
		public AdaptedPropertyDescriptor MobilePhone {
			get { return this.Get("MobilePhone");}
		}
		public AdaptedPropertyDescriptor EmailAddress {
			get { return this.Get("EmailAddress");}
		}
		public AdaptedPropertyDescriptor AllowImpersonation {
			get { return this.Get("AllowImpersonation");}
		}
		public AdaptedPropertyDescriptor ExternalId {
			get { return this.Get("ExternalId");}
		}
		public AdaptedPropertyDescriptor RowVersion {
			get { return this.Get("RowVersion");}
		}
		public AdaptedPropertyDescriptor RoleMemberships {
			get { return this.Get("RoleMemberships");}
		}
		public AdaptedPropertyDescriptor Countries {
			get { return this.Get("Countries");}
		}
		/// <summary>
		/// Countries and Countries_1 are separate keys for two collections. The _1 suffix is part
		/// of the key itself, so it has to be passed as written.
		/// </summary>
		public AdaptedPropertyDescriptor Countries_1 {
			get { return this.Get("Countries_1");}
		}
		public SitePropertyDescriptor Site {
			get { return Get<SitePropertyDescriptor>("Site");}
		}
		public TeamPropertyDescriptor Team {
			get { return Get<TeamPropertyDescriptor>("Team");}
		}
		public AccountPropertyDescriptor Account {
			get { return Get<AccountPropertyDescriptor>("Account");}
		}
		/// <summary>
		/// Account and Account_1 both return AccountPropertyDescriptor, but under different keys,
		/// so each names a different relation to the same entity type. The same holds for
		/// AccountNote and AccountNote_1 below.
		/// </summary>
		public AccountPropertyDescriptor Account_1 {
			get { return Get<AccountPropertyDescriptor>("Account_1");}
		}
		public AccountNotePropertyDescriptor AccountNote {
			get { return Get<AccountNotePropertyDescriptor>("AccountNote");}
		}
		public AccountNotePropertyDescriptor AccountNote_1 {
			get { return Get<AccountNotePropertyDescriptor>("AccountNote_1");}
		}

		internal static UserPropertyDescriptor Instance = new UserPropertyDescriptor(typeof(User));

	} // UserPropertyDescriptor.
	/// <summary>
	/// Derives directly from AdaptedPropertyDescriptor, as SecureUserPropertyDescriptor does. It
	/// has no ID key and no navigation; all eight members are untyped columns.
	/// </summary>
	public class ValidationRulePropertyDescriptor : AdaptedPropertyDescriptor {

		public ValidationRulePropertyDescriptor( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
			: base(pParentDescriptor, pPropertyPath) { }

		protected ValidationRulePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

		public AdaptedPropertyDescriptor ContextName {
			get { return this.Get("ContextName");}
		}
		/// <summary>
		/// The C# name has a trailing underscore, but the key is PropertyPath. RulePropertyPath
		/// below is a different key.
		/// </summary>
		public AdaptedPropertyDescriptor PropertyPath_ {
			get { return this.Get("PropertyPath");}
		}
		public AdaptedPropertyDescriptor Description_ {
			get { return this.Get("Description");}
		}
		public AdaptedPropertyDescriptor Script {
			get { return this.Get("Script");}
		}
		/// <summary>
		/// Unlike Description_ and PropertyPath_, this member keeps a bare name that matches its
		/// key, Type.
		/// </summary>
		public AdaptedPropertyDescriptor Type {
			get { return this.Get("Type");}
		}
		public AdaptedPropertyDescriptor InvalidMessage {
			get { return this.Get("InvalidMessage");}
		}
		public AdaptedPropertyDescriptor RuleName {
			get { return this.Get("RuleName");}
		}
		public AdaptedPropertyDescriptor RulePropertyPath {
			get { return this.Get("RulePropertyPath");}
		}

		internal static ValidationRulePropertyDescriptor Instance = new ValidationRulePropertyDescriptor(typeof(ValidationRule));

	} // ValidationRulePropertyDescriptor.
	/// <summary>
	/// Describes a valuation adjustment. IsPreCIF, IsCIF, IsCandF and IsPostCIF are four separate
	/// flag keys, and nothing in this class says how they combine.
	/// </summary>
	public class ValuationAdjustmentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

		public ValuationAdjustmentPropertyDescriptor( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
			: base(pParentDescriptor, pPropertyPath) { }

		protected ValuationAdjustmentPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

		public AdaptedPropertyDescriptor ValuationAdjustmentID {
			get { return this.Get("ValuationAdjustmentID");}
		}
		public AdaptedPropertyDescriptor Code {
			get { return this.Get("Code");}
		}
		public AdaptedPropertyDescriptor Description_ {
			get { return this.Get("Description");}
		}
		public AdaptedPropertyDescriptor IsPreCIF {
			get { return this.Get("IsPreCIF");}
		}
		public AdaptedPropertyDescriptor IsCIF {
			get { return this.Get("IsCIF");}
		}
		public AdaptedPropertyDescriptor IsCandF {
			get { return this.Get("IsCandF");}
		}
		public AdaptedPropertyDescriptor IsPostCIF {
			get { return this.Get("IsPostCIF");}
		}
		/// <summary>
		/// Untyped collection, so the linked account-relationship defaults cannot be walked by
		/// typed member from here.
		/// </summary>
		public AdaptedPropertyDescriptor AccountRelationshipDefaults {
			get { return this.Get("AccountRelationshipDefaults");}
		}

		internal static ValuationAdjustmentPropertyDescriptor Instance = new ValuationAdjustmentPropertyDescriptor(typeof(ValuationAdjustment));

	} // ValuationAdjustmentPropertyDescriptor.
	/// <summary>
	/// Describes a valuation method. It has a code and name, two separate allowed-direction flags,
	/// and the same untyped AccountRelationshipDefaults collection as the adjustment descriptor.
	/// </summary>
	public class ValuationMethodPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

		public ValuationMethodPropertyDescriptor( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
			: base(pParentDescriptor, pPropertyPath) { }

		protected ValuationMethodPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

		public AdaptedPropertyDescriptor ValuationMethodID {
			get { return this.Get("ValuationMethodID");}
		}
		public AdaptedPropertyDescriptor Code {
			get { return this.Get("Code");}
		}
		public AdaptedPropertyDescriptor Name_ {
			get { return this.Get("Name");}
		}
		public AdaptedPropertyDescriptor AllowedOnImport {
			get { return this.Get("AllowedOnImport");}
		}
		public AdaptedPropertyDescriptor AllowedOnExport {
			get { return this.Get("AllowedOnExport");}
		}
		public AdaptedPropertyDescriptor AccountRelationshipDefaults {
			get { return this.Get("AccountRelationshipDefaults");}
		}

		internal static ValuationMethodPropertyDescriptor Instance = new ValuationMethodPropertyDescriptor(typeof(ValuationMethod));

	} // ValuationMethodPropertyDescriptor.
	public partial class ValueBuildupPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

		/// <summary>
		/// Places this descriptor under a parent at a property path. Both values pass to the base
		/// constructor unchanged.
		/// </summary>
		public ValueBuildupPropertyDescriptor( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
			: base(pParentDescriptor, pPropertyPath) { }

		protected ValueBuildupPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

		public AdaptedPropertyDescriptor ValueBuildupID {
			get { return this.Get("ValueBuildupID");}
		}
		public AdaptedPropertyDescriptor SadHeaderID {
			get { return this.Get("SadHeaderID");}
		}
		/// <summary>
		/// ForeignAirportID is only the key column; no typed navigation to the airport appears in
		/// this class.
		/// </summary>
		public AdaptedPropertyDescriptor ForeignAirportID {
			get { return this.Get("ForeignAirportID");}
		}
		public AdaptedPropertyDescriptor AirTransportCosts {
			get { return this.Get("AirTransportCosts");}
		}
		/// <summary>
		/// Each amount and its currency are separate keys, such as FreightChargeAmount with
		/// FreightChargeCurrencyID. A path to a money value therefore names each key on its own.
		/// </summary>
		public AdaptedPropertyDescriptor FreightChargeAmount {
			get { return this.Get("FreightChargeAmount");}
		}
		public AdaptedPropertyDescriptor FreightChargeCurrencyID {
			get { return this.Get("FreightChargeCurrencyID");}
		}
		public AdaptedPropertyDescriptor DiscountAmount {
			get { return this.Get("DiscountAmount");}
		}
		public AdaptedPropertyDescriptor DiscountCurrencyID {
			get { return this.Get("DiscountCurrencyID");}
		}
		/// <summary>
		/// DiscountPercent sits beside DiscountAmount and DiscountCurrencyID as a key of its own.
		/// This class does not relate the percentage to the amount.
		/// </summary>
		public AdaptedPropertyDescriptor DiscountPercent {
			get { return this.Get("DiscountPercent");}
		}
		public AdaptedPropertyDescriptor InsuranceAmount {
			get { return this.Get("InsuranceAmount");}
		}
		public AdaptedPropertyDescriptor InsuranceCurrencyID {
			get { return this.Get("InsuranceCurrencyID");}
		}
		/// <summary>
		/// Unlike the freight, discount and insurance amounts, this one has no currency key beside
		/// it in this class.
		/// </summary>
		public AdaptedPropertyDescriptor OtherChargesDeductionsAmount {
			get { return this.Get("OtherChargesDeductionsAmount");}
		}
	} // ValueBuildupPropertyDescriptor.

} // EntityPropertyDescriptors.


} // CYRETIX.Sequoia.BusinessObjectModel namespace.
#pragma warning restore 1591
