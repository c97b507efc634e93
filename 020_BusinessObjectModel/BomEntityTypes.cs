/*
 * Gives code a typed way to name properties of business entities instead of passing bare
 * property-name strings around. EntityPropertyDescriptors hands out one shared root descriptor per
 * entity type by returning each descriptor class's static Instance. Each nested descriptor class
 * derives from CYRETIXBusinessObjectPropertyDescriptor and maps its members onto the inherited
 * Get. Key and value members return a plain AdaptedPropertyDescriptor for a named path. Navigation
 * members return the related entity's descriptor type through Get<T>, so a caller can go on to
 * that entity's members. Roots come from the protected Type constructor; the public one takes a
 * parent descriptor and a path.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 0169

namespace CYRETIX.Sequoia.BusinessObjectModel 
{
	#region EntityPropertyDescriptors
		public static partial class EntityPropertyDescriptors 
		{
			
			/// <summary>
			/// Returns the descriptor class's static Instance rather than building a new
			/// descriptor, so every read of this getter yields the same object. The field
			/// initializer behind it runs once, before that class is first used. Every getter in
			/// this class follows the same pattern.
			/// </summary>
			public static InterShedRemovalPropertyDescriptor InterShedRemoval { get { return InterShedRemovalPropertyDescriptor.Instance; } }
			
			public static InventoryReturnCodePropertyDescriptor InventoryReturnCode { get { return InventoryReturnCodePropertyDescriptor.Instance; } }
			
			public static InventoryStatusPropertyDescriptor InventoryStatus { get { return InventoryStatusPropertyDescriptor.Instance; } }
			
			public static ItemAmendmentPropertyDescriptor ItemAmendment { get { return ItemAmendmentPropertyDescriptor.Instance; } }
			
			public static ItemAmendmentTaxlineResponsePropertyDescriptor ItemAmendmentTaxlineResponse { get { return ItemAmendmentTaxlineResponsePropertyDescriptor.Instance; } }
			
			public static ItemResponseAmendmentResponsePropertyDescriptor ItemResponseAmendmentResponse { get { return ItemResponseAmendmentResponsePropertyDescriptor.Instance; } }
			
			public static ItemResponsePropertyDescriptor ItemResponse { get { return ItemResponsePropertyDescriptor.Instance; } }
			
			public static ItineraryPropertyDescriptor Itinerary { get { return ItineraryPropertyDescriptor.Instance; } }
			
			/// <summary>
			/// The same JobCostingRolePropertyDescriptor type is also returned by AccessRight's
			/// JobCostingRole navigation, but that one comes from Get&lt;T&gt; on a parent
			/// descriptor, while this getter hands out the shared root.
			/// </summary>
			public static JobCostingRolePropertyDescriptor JobCostingRole { get { return JobCostingRolePropertyDescriptor.Instance; } }
			
			public static OfflineEntryAcceptanceResponsePropertyDescriptor OfflineEntryAcceptanceResponse { get { return OfflineEntryAcceptanceResponsePropertyDescriptor.Instance; } }
			
			public static OfflineEntryPropertyDescriptor OfflineEntry { get { return OfflineEntryPropertyDescriptor.Instance; } }
			
			public static OfflineEntryErrorResponsePropertyDescriptor OfflineEntryErrorResponse { get { return OfflineEntryErrorResponsePropertyDescriptor.Instance; } }
			
			public static OfflineEntryResponsePropertyDescriptor OfflineEntryResponse { get { return OfflineEntryResponsePropertyDescriptor.Instance; } }
			
			public static PremisesPartyPropertyDescriptor PremisesParty { get { return PremisesPartyPropertyDescriptor.Instance; } }
			
			public static RemovalPropertyDescriptor Removal { get { return RemovalPropertyDescriptor.Instance; } }
			
			public static RemovalReportPropertyDescriptor RemovalReport { get { return RemovalReportPropertyDescriptor.Instance; } }
			
			public static AmendmentPropertyDescriptor Amendment { get { return AmendmentPropertyDescriptor.Instance; } }
			
			/// <summary>
			/// Exposes the base descriptor class's own Instance. Derived classes such as
			/// AcceptanceSummaryPropertyDescriptor declare a field of the same name with new, which
			/// hides this one. Reading Instance through a derived class therefore gives that
			/// class's root, and reading it here gives the base-level root.
			/// </summary>
			public static CYRETIXBusinessObjectPropertyDescriptor CYRETIXBusinessObject { get { return CYRETIXBusinessObjectPropertyDescriptor.Instance; } }
			
			public static ContainerPropertyDescriptor Container { get { return ContainerPropertyDescriptor.Instance; } }
			
			public static PackagePropertyDescriptor Package { get { return PackagePropertyDescriptor.Instance; } }
			
			public static PreviousDocumentPropertyDescriptor PreviousDocument { get { return PreviousDocumentPropertyDescriptor.Instance; } }
			
			public static RemovalResponsePropertyDescriptor RemovalResponse { get { return RemovalResponsePropertyDescriptor.Instance; } }
			
			public static ReportDocumentContentPropertyDescriptor ReportDocumentContent { get { return ReportDocumentContentPropertyDescriptor.Instance; } }
			
			public static ReportDocumentPropertyDescriptor ReportDocument { get { return ReportDocumentPropertyDescriptor.Instance; } }
			
			public static ReportDocumentLinkPropertyDescriptor ReportDocumentLink { get { return ReportDocumentLinkPropertyDescriptor.Instance; } }
			
			public static ReportDocumentThumbnailPropertyDescriptor ReportDocumentThumbnail { get { return ReportDocumentThumbnailPropertyDescriptor.Instance; } }
			
			public static ReportTypePropertyDescriptor ReportType { get { return ReportTypePropertyDescriptor.Instance; } }
			
			public static RepresentationPropertyDescriptor Representation { get { return RepresentationPropertyDescriptor.Instance; } }
			
			public static ResponseTypePropertyDescriptor ResponseType { get { return ResponseTypePropertyDescriptor.Instance; } }
			
			public static RoleBasePropertyDescriptor RoleBase { get { return RoleBasePropertyDescriptor.Instance; } }
			
			public static RoleMembershipPropertyDescriptor RoleMembership { get { return RoleMembershipPropertyDescriptor.Instance; } }
			
			public static RoleTypePropertyDescriptor RoleType { get { return RoleTypePropertyDescriptor.Instance; } }
			
			public static RoleTypeModulePropertyDescriptor RoleTypeModule { get { return RoleTypeModulePropertyDescriptor.Instance; } }
			
			public static SadAcceptanceResponseAmendmentResponsePropertyDescriptor SadAcceptanceResponseAmendmentResponse { get { return SadAcceptanceResponseAmendmentResponsePropertyDescriptor.Instance; } }
			
			public static SadAcceptanceResponsePropertyDescriptor SadAcceptanceResponse { get { return SadAcceptanceResponsePropertyDescriptor.Instance; } }
			
			public static SadAcceptanceResponseTaxlineResponsePropertyDescriptor SadAcceptanceResponseTaxlineResponse { get { return SadAcceptanceResponseTaxlineResponsePropertyDescriptor.Instance; } }
			
			public static SadErrorResponsePropertyDescriptor SadErrorResponse { get { return SadErrorResponsePropertyDescriptor.Instance; } }
			
			public static SadHeaderAiStatementPropertyDescriptor SadHeaderAiStatement { get { return SadHeaderAiStatementPropertyDescriptor.Instance; } }
			
			/// <summary>
			/// The SadHeader reached from AcceptanceSummary is obtained through Get&lt;T&gt; on
			/// that parent, not from this getter, which returns the root Instance for the entity on
			/// its own.
			/// </summary>
			public static SadHeaderPropertyDescriptor SadHeader { get { return SadHeaderPropertyDescriptor.Instance; } }
			
			public static SadHeaderDocumentPropertyDescriptor SadHeaderDocument { get { return SadHeaderDocumentPropertyDescriptor.Instance; } }
			
			public static SadHeaderFecFailurePropertyDescriptor SadHeaderFecFailure { get { return SadHeaderFecFailurePropertyDescriptor.Instance; } }
			
			public static SadHeaderPartyPropertyDescriptor SadHeaderParty { get { return SadHeaderPartyPropertyDescriptor.Instance; } }
			
			public static SadResponsePropertyDescriptor SadResponse { get { return SadResponsePropertyDescriptor.Instance; } }
			
			public static SafetyAndSecurityDeclarationPropertyDescriptor SafetyAndSecurityDeclaration { get { return SafetyAndSecurityDeclarationPropertyDescriptor.Instance; } }
			
			public static SdcCodePropertyDescriptor SdcCode { get { return SdcCodePropertyDescriptor.Instance; } }
			
			public static SealPropertyDescriptor Seal { get { return SealPropertyDescriptor.Instance; } }
			
			public static SecureUserPropertyDescriptor SecureUser { get { return SecureUserPropertyDescriptor.Instance; } }
			
			public static SensitiveGoodsPropertyDescriptor SensitiveGoods { get { return SensitiveGoodsPropertyDescriptor.Instance; } }
			
			public static ShedPropertyDescriptor Shed { get { return ShedPropertyDescriptor.Instance; } }
			
			public static ShipmentCategoryPropertyDescriptor ShipmentCategory { get { return ShipmentCategoryPropertyDescriptor.Instance; } }
			
			public static ShipmentContainerPropertyDescriptor ShipmentContainer { get { return ShipmentContainerPropertyDescriptor.Instance; } }
			
			public static ShipmentPropertyDescriptor Shipment { get { return ShipmentPropertyDescriptor.Instance; } }
			
			public static ShipmentStatePropertyDescriptor ShipmentState { get { return ShipmentStatePropertyDescriptor.Instance; } }
			
			public static ShipmentTypePropertyDescriptor ShipmentType { get { return ShipmentTypePropertyDescriptor.Instance; } }
			
			public static SitePropertyDescriptor Site { get { return SitePropertyDescriptor.Instance; } }
			
			public static SpecialMentionCodePropertyDescriptor SpecialMentionCode { get { return SpecialMentionCodePropertyDescriptor.Instance; } }
			
			public static SpecialMentionPropertyDescriptor SpecialMention { get { return SpecialMentionPropertyDescriptor.Instance; } }
			
			public static SpecificCircumstanceIndicatorPropertyDescriptor SpecificCircumstanceIndicator { get { return SpecificCircumstanceIndicatorPropertyDescriptor.Instance; } }
			
			public static StandingDataRolePropertyDescriptor StandingDataRole { get { return StandingDataRolePropertyDescriptor.Instance; } }
			
			public static StandingDataRoleSettingPropertyDescriptor StandingDataRoleSetting { get { return StandingDataRoleSettingPropertyDescriptor.Instance; } }
			
			/// <summary>
			/// StatusOfExportEntry is likewise reachable both as a root here and as a navigation
			/// from AcceptanceSummary. The two are obtained differently: Instance here,
			/// Get&lt;T&gt; there.
			/// </summary>
			public static StatusOfExportEntryPropertyDescriptor StatusOfExportEntry { get { return StatusOfExportEntryPropertyDescriptor.Instance; } }
			
			public static StockHeaderPropertyDescriptor StockHeader { get { return StockHeaderPropertyDescriptor.Instance; } }
			
			public static SubDivisionPropertyDescriptor SubDivision { get { return SubDivisionPropertyDescriptor.Instance; } }
			
			public static TaxlinePropertyDescriptor Taxline { get { return TaxlinePropertyDescriptor.Instance; } }
			
			public static TaxlineResponsePropertyDescriptor TaxlineResponse { get { return TaxlineResponsePropertyDescriptor.Instance; } }
			
			public static TaxOverrideCodePropertyDescriptor TaxOverrideCode { get { return TaxOverrideCodePropertyDescriptor.Instance; } }
			
			public static TaxPaymentMethodPropertyDescriptor TaxPaymentMethod { get { return TaxPaymentMethodPropertyDescriptor.Instance; } }
			
			public static TaxRatePropertyDescriptor TaxRate { get { return TaxRatePropertyDescriptor.Instance; } }
			
			public static TaxTypePropertyDescriptor TaxType { get { return TaxTypePropertyDescriptor.Instance; } }
			
			public static TeamPropertyDescriptor Team { get { return TeamPropertyDescriptor.Instance; } }
			
			public static TemplatePropertyDescriptor Template { get { return TemplatePropertyDescriptor.Instance; } }
			
			public static TemplateTypePropertyDescriptor TemplateType { get { return TemplateTypePropertyDescriptor.Instance; } }
			
			public static TextMessagePropertyDescriptor TextMessage { get { return TextMessagePropertyDescriptor.Instance; } }
			
			public static TextMessageStatusPropertyDescriptor TextMessageStatus { get { return TextMessageStatusPropertyDescriptor.Instance; } }
			
			public static TextMessageUserPropertyDescriptor TextMessageUser { get { return TextMessageUserPropertyDescriptor.Instance; } }
			
			public static TextMessageUserTypePropertyDescriptor TextMessageUserType { get { return TextMessageUserTypePropertyDescriptor.Instance; } }
			
			public static TrainingModeEntryPropertyDescriptor TrainingModeEntry { get { return TrainingModeEntryPropertyDescriptor.Instance; } }
			
			public static TransportModePropertyDescriptor TransportMode { get { return TransportModePropertyDescriptor.Instance; } }
			
			public static TriStateRequirementPropertyDescriptor TriStateRequirement { get { return TriStateRequirementPropertyDescriptor.Instance; } }
			
			public static UnassignedDeclarationPropertyDescriptor UnassignedDeclaration { get { return UnassignedDeclarationPropertyDescriptor.Instance; } }
			
			public static UnassignedJobsByAgentInventoryPropertyDescriptor UnassignedJobsByAgentInventory { get { return UnassignedJobsByAgentInventoryPropertyDescriptor.Instance; } }
			
			public static UnassignedJobsByDeclarationPropertyDescriptor UnassignedJobsByDeclaration { get { return UnassignedJobsByDeclarationPropertyDescriptor.Instance; } }
			
			public static UnloadingRemarksSensitiveGoodsPropertyDescriptor UnloadingRemarksSensitiveGoods { get { return UnloadingRemarksSensitiveGoodsPropertyDescriptor.Instance; } }
			
			public static UnLocationPropertyDescriptor UnLocation { get { return UnLocationPropertyDescriptor.Instance; } }
			
			public static UserAccessRightsViewPropertyDescriptor UserAccessRightsView { get { return UserAccessRightsViewPropertyDescriptor.Instance; } }
			
			public static UserAgentPropertyDescriptor UserAgent { get { return UserAgentPropertyDescriptor.Instance; } }
			
			public static UserBadgeCodesPropertyDescriptor UserBadgeCodes { get { return UserBadgeCodesPropertyDescriptor.Instance; } }
			
			public static UserPropertyDescriptor User { get { return UserPropertyDescriptor.Instance; } }
			
			public static ValidationRulePropertyDescriptor ValidationRule { get { return ValidationRulePropertyDescriptor.Instance; } }
			
			public static ValuationAdjustmentPropertyDescriptor ValuationAdjustment { get { return ValuationAdjustmentPropertyDescriptor.Instance; } }
			
			public static ValuationMethodPropertyDescriptor ValuationMethod { get { return ValuationMethodPropertyDescriptor.Instance; } }
			
			public static ValueBuildupPropertyDescriptor ValueBuildup { get { return ValueBuildupPropertyDescriptor.Instance; } }
			
			public static WarehousePremisesPropertyDescriptor WarehousePremises { get { return WarehousePremisesPropertyDescriptor.Instance; } }
			
			/// <summary>
			/// Adding an entity to this list needs a descriptor class that declares its own static
			/// Instance of its own type. Without it, X.Instance would resolve to the base field of
			/// base type, and the getter's declared return type would no longer match.
			/// </summary>
			public static WarehousingResponsePropertyDescriptor WarehousingResponse { get { return WarehousingResponsePropertyDescriptor.Instance; } }
			
						/// <summary>
						/// Describes the properties of AcceptanceSummary: its keys, times and
						/// revenue amounts, plus four navigations to related entities, each
						/// returned as that entity's descriptor type.
						/// </summary>
						public class AcceptanceSummaryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

				/// <summary>
				/// Serves a descriptor reached through another one, passing pParentDescriptor and
				/// pPropertyPath unchanged to the base constructor. It differs from the root below,
				/// which is built from the entity type alone.
				/// </summary>
				public AcceptanceSummaryPropertyDescriptor (FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}


				/// <summary>
				/// Only this class and its subclasses can call this constructor. The static
				/// Instance at the end of the class is built through it from
				/// typeof(AcceptanceSummary).
				/// </summary>
				protected AcceptanceSummaryPropertyDescriptor (Type pComponentType ) : base(pComponentType) { }
				
			/// <summary>
			/// Every scalar member passes a literal to Get, so that string, not the C# member name,
			/// selects the property. Here the two match, but Account's Name_ shows they need not.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor AcceptanceSummaryID { get { return Get("AcceptanceSummaryID"); } }
			
			/// <summary>
			/// Member and literal both spell Sadheader, while the navigation further down is
			/// SadHeader. The literals are passed as written, so a rename on either side must keep
			/// each string matching the entity property it names.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor SadheaderID { get { return Get("SadheaderID"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor AcceptanceTime { get { return Get("AcceptanceTime"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor EntryEpuNumber { get { return Get("EntryEpuNumber"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor EntryNumber { get { return Get("EntryNumber"); } }
			
			/// <summary>
			/// Key member for the entry route. Its navigation counterpart is named Route, not
			/// EntryRoute, so a navigation literal can't be derived from its key literal by
			/// trimming the ID suffix.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor EntryRouteID { get { return Get("EntryRouteID"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor StatusOfExportEntryID { get { return Get("StatusOfExportEntryID"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor Mrn { get { return Get("Mrn"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor VatPayable { get { return Get("VatPayable"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor VatPaid { get { return Get("VatPaid"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor CustomsDutyPayable { get { return Get("CustomsDutyPayable"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor DutyPaid { get { return Get("DutyPaid"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor OtherRevenue { get { return Get("OtherRevenue"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor OtherRevenuePaid { get { return Get("OtherRevenuePaid"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor RevenuePayable { get { return Get("RevenuePayable"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor RevenuePaid { get { return Get("RevenuePaid"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor DeferedRevenue { get { return Get("DeferedRevenue"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor ImmediateRevenue { get { return Get("ImmediateRevenue"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor EntryVersionNumber { get { return Get("EntryVersionNumber"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor IcsCodeID { get { return Get("IcsCodeID"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor EntryTime { get { return Get("EntryTime"); } }
			
			/// <summary>
			/// Navigation members call Get&lt;T&gt; with the related descriptor type, so the result
			/// exposes that entity's own members. SadheaderID above, by contrast, yields only a
			/// plain descriptor for the key value.
			/// </summary>
			public SadHeaderPropertyDescriptor SadHeader { get { return Get<SadHeaderPropertyDescriptor>("SadHeader"); } }
			
			public EntryRoutePropertyDescriptor Route { get { return Get<EntryRoutePropertyDescriptor>("Route"); } }
			
			/// <summary>
			/// StatusOfExportEntry and IcsCode follow the usual pairing: each navigation literal
			/// equals its key literal without the ID suffix.
			/// </summary>
			public StatusOfExportEntryPropertyDescriptor StatusOfExportEntry { get { return Get<StatusOfExportEntryPropertyDescriptor>("StatusOfExportEntry"); } }
			
			public IcsCodePropertyDescriptor IcsCode { get { return Get<IcsCodePropertyDescriptor>("IcsCode"); } }
			

				/// <summary>
				/// Root descriptor for AcceptanceSummary, built once through the protected
				/// constructor with the entity type. The new modifier hides the base class's
				/// Instance, so AcceptanceSummaryPropertyDescriptor.Instance is typed as this
				/// class. Internal keeps direct access to the field within this assembly.
				/// </summary>
				internal static new AcceptanceSummaryPropertyDescriptor Instance = new AcceptanceSummaryPropertyDescriptor(typeof(AcceptanceSummary));
			}
			
						/// <summary>
						/// Describes AccessRight: four key members, a grant flag and a row version.
						/// It also has navigations to the privilege and to one descriptor per kind
						/// of role.
						/// </summary>
						public class AccessRightPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

				public AccessRightPropertyDescriptor (FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}


				protected AccessRightPropertyDescriptor (Type pComponentType ) : base(pComponentType) { }
				
			/// <summary>
			/// AccessRightID, PrivilegeID, RoleID and UserID are the plain keys. Of these, only
			/// PrivilegeID has a matching navigation in this class, namely Privilege.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor AccessRightID { get { return Get("AccessRightID"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor PrivilegeID { get { return Get("PrivilegeID"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor RoleID { get { return Get("RoleID"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor UserID { get { return Get("UserID"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor IsAccessGranted { get { return Get("IsAccessGranted"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
			
			public PrivilegePropertyDescriptor Privilege { get { return Get<PrivilegePropertyDescriptor>("Privilege"); } }
			
			/// <summary>
			/// From here to NctsRole, each navigation returns a different role descriptor type. A
			/// path through AccessRight can therefore continue into the members of whichever role
			/// it names. None of these navigations has a key member of its own in this class.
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
			
			public StandingDataRolePropertyDescriptor StandingDataRole { get { return Get<StandingDataRolePropertyDescriptor>("StandingDataRole"); } }
			
			public NctsRolePropertyDescriptor NctsRole { get { return Get<NctsRolePropertyDescriptor>("NctsRole"); } }
			

				/// <summary>
				/// Root descriptor for AccessRight, built the same way as AcceptanceSummary's and
				/// likewise hiding the base Instance.
				/// </summary>
				internal static new AccessRightPropertyDescriptor Instance = new AccessRightPropertyDescriptor(typeof(AccessRight));
			}
			
						public partial class AccountPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            /// <summary>
            /// Unlike the other members, this path comes from GetMemberName over a lambda naming
            /// Account.Self rather than from a literal. Renaming that property therefore breaks
            /// compilation here instead of leaving a stale string.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Self { get { return Get(CYRETIX.Common.Utilities.GetMemberName<Account>(x => x.Self)); } }
 
				/// <summary>
				/// Same parent-and-path constructor shape as the other descriptor classes,
				/// forwarding both arguments to the base.
				/// </summary>
				public AccountPropertyDescriptor (FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}


				/// <summary>
				/// Takes only the entity type, the shape the other classes use to build their
				/// static root Instance.
				/// </summary>
				protected AccountPropertyDescriptor (Type pComponentType ) : base(pComponentType) { }
				
			/// <summary>
			/// AccountID, SiteID and CountryID come back from Get as plain descriptors. They
			/// describe the key values themselves, not the site or country records.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor AccountID { get { return Get("AccountID"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor SiteID { get { return Get("SiteID"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor CountryID { get { return Get("CountryID"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor ShortCode { get { return Get("ShortCode"); } }
			
			/// <summary>
			/// The member is Name_ but the literal is "Name". The trailing underscore keeps this
			/// member's C# name apart from any other member called Name, while the lookup still
			/// uses the entity's property name.
			/// </summary>
			public FensaFen.Util.AdaptedPropertyDescriptor Name_ { get { return Get("Name"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor AccountNumber { get { return Get("AccountNumber"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor Eori { get { return Get("Eori"); } }
			
			public FensaFen.Util.AdaptedPropertyDescriptor MainPhone { get { return Get("MainPhone"); } }

			}
		}
	#endregion
}
