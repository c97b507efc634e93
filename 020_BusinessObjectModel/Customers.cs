/*
 * Provides typed descriptor objects for the properties of report, role, representation and
 * acceptance-response entities, so calling code can name a property through a member instead of
 * writing its name out. Each member calls the inherited Get with the property's name. Members for
 * a single related entity call Get<T> with that entity's descriptor class, so a path can continue
 * from one descriptor into the next, for example ReportDocumentContent then DocumentID. Most
 * classes keep an internal static Instance rooted at their entity type and built through the Type
 * constructor. The public constructor takes a parent descriptor and a path and passes both to the
 * base class.
 */
using System;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	using CYRETIX.Common;

  public static partial class EntityPropertyDescriptors {
    public partial class ReportDocumentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor { 
      /// <summary>
      /// Each member here passes the entity's property name as a string literal, so the compiler
      /// does not check it: renaming the entity property without changing the literal still
      /// compiles.
      /// </summary>
      public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy"); } } 
      public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn"); } } 
      public AdaptedPropertyDescriptor UserDocument { get { return Get("UserDocument"); } } 
      /// <summary>
      /// Typed through Get&lt;T&gt;, so a path can go on into the content descriptor's own members
      /// such as DocumentID or Content. That descriptor leads back here through its ReportDocument
      /// member, so paths can run back and forth between the two types.
      /// </summary>
      public ReportDocumentContentPropertyDescriptor ReportDocumentContent { get { return Get<ReportDocumentContentPropertyDescriptor>("ReportDocumentContent"); } } 
      /// <summary>
      /// Unlike the content and thumbnail members, this links member is a plain
      /// AdaptedPropertyDescriptor even though ReportDocumentLinkPropertyDescriptor is declared
      /// below. The link's own members therefore cannot be reached from here by typed access.
      /// </summary>
      public AdaptedPropertyDescriptor ReportDocumentLinks { get { return Get("ReportDocumentLinks"); } } 
      public ReportDocumentThumbnailPropertyDescriptor ReportDocumentThumbnail { get { return Get<ReportDocumentThumbnailPropertyDescriptor>("ReportDocumentThumbnail"); } } 
      /// <summary>
      /// One shared descriptor for this class, created when the class is statically initialized
      /// from the ReportDocument type rather than from a parent path. The field is internal and not
      /// readonly, so any code in the assembly can read it and could also reassign what later
      /// readers see.
      /// </summary>
      internal static ReportDocumentPropertyDescriptor Instance = new ReportDocumentPropertyDescriptor(typeof(ReportDocument)); 
    }
    /// <summary>
    /// Describes ReportDocumentContent with the two constructor shapes that the following classes
    /// repeat: one for a nested path and one for a root type.
    /// </summary>
    public class ReportDocumentContentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor { 
      /// <summary>
      /// Builds a descriptor that sits under another one. The parent descriptor and the property
      /// path go unchanged to the base constructor, and this class stores nothing else.
      /// </summary>
      public ReportDocumentContentPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
	  /// <summary>
	  /// Protected, so it can be called only from this class or a derived one, as the Instance
	  /// initializer below does with the entity type.
	  /// </summary>
	  protected ReportDocumentContentPropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
      public AdaptedPropertyDescriptor DocumentID { get { return Get("DocumentID"); } } 
      public AdaptedPropertyDescriptor Content { get { return Get("Content"); } } 
      /// <summary>
      /// Leads back to the owning report document. Together with ReportDocument's
      /// ReportDocumentContent member, it lets a path go from document to content and back again.
      /// </summary>
      public ReportDocumentPropertyDescriptor ReportDocument { get { return Get<ReportDocumentPropertyDescriptor>("ReportDocument"); } } 
      /// <summary>
      /// Root descriptor for ReportDocumentContent, built once during static initialization of this
      /// class.
      /// </summary>
      internal static ReportDocumentContentPropertyDescriptor Instance = new ReportDocumentContentPropertyDescriptor(typeof(ReportDocumentContent)); 
    }
    /// <summary>
    /// Describes ReportDocumentLink: its own ID, LinkUri and Key, a DocumentID value, and a typed
    /// member back to the report document.
    /// </summary>
    public class ReportDocumentLinkPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor { 
      public ReportDocumentLinkPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
	  protected ReportDocumentLinkPropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
      public AdaptedPropertyDescriptor DocumentLinkID { get { return Get("DocumentLinkID"); } } 
      public AdaptedPropertyDescriptor LinkUri { get { return Get("LinkUri"); } } 
      public AdaptedPropertyDescriptor Key { get { return Get("Key"); } } 
      public AdaptedPropertyDescriptor DocumentID { get { return Get("DocumentID"); } } 
      /// <summary>
      /// Typed, so a path from a link can continue into the report document's members, including
      /// its content and thumbnail descriptors.
      /// </summary>
      public ReportDocumentPropertyDescriptor ReportDocument { get { return Get<ReportDocumentPropertyDescriptor>("ReportDocument"); } } 
      internal static ReportDocumentLinkPropertyDescriptor Instance = new ReportDocumentLinkPropertyDescriptor(typeof(ReportDocumentLink)); 
    }
    /// <summary>
    /// Describes ReportDocumentThumbnail with the same layout as the content descriptor: a
    /// DocumentID value, the image member and a typed way back to the document.
    /// </summary>
    public class ReportDocumentThumbnailPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor { 
      public ReportDocumentThumbnailPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
	  protected ReportDocumentThumbnailPropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
      public AdaptedPropertyDescriptor DocumentID { get { return Get("DocumentID"); } } 
      /// <summary>
      /// The literal keeps the capital N of ThumbNail. The member name, this string and the entity
      /// property must all be renamed together.
      /// </summary>
      public AdaptedPropertyDescriptor ThumbNail { get { return Get("ThumbNail"); } } 
      public ReportDocumentPropertyDescriptor ReportDocument { get { return Get<ReportDocumentPropertyDescriptor>("ReportDocument"); } } 
      internal static ReportDocumentThumbnailPropertyDescriptor Instance = new ReportDocumentThumbnailPropertyDescriptor(typeof(ReportDocumentThumbnail)); 
    }
    /// <summary>
    /// Describes ReportType: its ID, Code, Name, the IsDeclaration flag and the RemovalReports
    /// collection.
    /// </summary>
    public class ReportTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor { 
      public ReportTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
	  protected ReportTypePropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
      public AdaptedPropertyDescriptor ReportTypeID { get { return Get("ReportTypeID"); } } 
      public AdaptedPropertyDescriptor Code { get { return Get("Code"); } } 
      /// <summary>
      /// The C# member carries a trailing underscore, but the string passed to Get is "Name". Code
      /// that looks the property up by string must use "Name", and renaming this member does not
      /// change the lookup.
      /// </summary>
      public AdaptedPropertyDescriptor Name_ { get { return Get("Name"); } } 
      public AdaptedPropertyDescriptor IsDeclaration { get { return Get("IsDeclaration"); } } 
      /// <summary>
      /// Returned as a plain AdaptedPropertyDescriptor, so a path ends here and cannot be followed
      /// into the removal reports by typed access.
      /// </summary>
      public AdaptedPropertyDescriptor RemovalReports { get { return Get("RemovalReports"); } } 
      internal static ReportTypePropertyDescriptor Instance = new ReportTypePropertyDescriptor(typeof(ReportType)); 
    }
    /// <summary>
    /// Describes Representation: Value, Description, RowVersion and four role-settings members.
    /// </summary>
    public class RepresentationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor { 
      public RepresentationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
	  protected RepresentationPropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
      public AdaptedPropertyDescriptor RepresentationID { get { return Get("RepresentationID"); } } 
      public AdaptedPropertyDescriptor Value { get { return Get("Value"); } } 
      /// <summary>
      /// Same pattern as Name_ above: the member has an underscore, and the name given to Get is
      /// "Description".
      /// </summary>
      public AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } } 
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } } 
      /// <summary>
      /// All four role-settings members are untyped, so a path that reaches any of them ends there.
      /// </summary>
      public AdaptedPropertyDescriptor ExportAirRoleSettings { get { return Get("ExportAirRoleSettings"); } } 
      public AdaptedPropertyDescriptor ExportOceanRoleSettings { get { return Get("ExportOceanRoleSettings"); } } 
      public AdaptedPropertyDescriptor ImportAirRoleSettings { get { return Get("ImportAirRoleSettings"); } } 
      public AdaptedPropertyDescriptor ImportOceanRoleSettings { get { return Get("ImportOceanRoleSettings"); } } 
      /// <summary>
      /// The entity type is written with its full namespace, which pins typeof to the
      /// Representation in this namespace.
      /// </summary>
      internal static RepresentationPropertyDescriptor Instance = new RepresentationPropertyDescriptor(typeof(CYRETIX.Sequoia.BusinessObjectModel.Representation)); 
    }
    /// <summary>
    /// Describes ResponseType: its ID, Code, Description and the SadResponses collection.
    /// </summary>
    public class ResponseTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor { 
      public ResponseTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
	  protected ResponseTypePropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
      public AdaptedPropertyDescriptor ResponseTypeID { get { return Get("ResponseTypeID"); } } 
      public AdaptedPropertyDescriptor Code { get { return Get("Code"); } } 
      /// <summary>
      /// Maps to "Description" like the Representation member, so the underscore exists only on the
      /// C# side.
      /// </summary>
      public AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } } 
      /// <summary>
      /// Untyped, so callers cannot go on from here into the members of a SAD response.
      /// </summary>
      public AdaptedPropertyDescriptor SadResponses { get { return Get("SadResponses"); } } 
      internal static ResponseTypePropertyDescriptor Instance = new ResponseTypePropertyDescriptor(typeof(CYRETIX.Sequoia.BusinessObjectModel.ResponseType)); 
    }
    /// <summary>
    /// Both constructors are protected, so instances can be created only inside this class, as its
    /// Instance is, or from derived classes. The class adds no property members of its own, so its
    /// Instance offers only what the base class provides.
    /// </summary>
    public class RoleBasePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor { 
      protected RoleBasePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
	  protected RoleBasePropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
      internal static RoleBasePropertyDescriptor Instance = new RoleBasePropertyDescriptor(typeof(RoleBase)); 
    }
    /// <summary>
    /// Describes RoleMembership: the scalar Id, RoleID and UserID, plus typed members for the user,
    /// the secure user and each role kind. Each typed member leads into that entity's own
    /// descriptor.
    /// </summary>
    public class RoleMembershipPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor { 
      public RoleMembershipPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
	  protected RoleMembershipPropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
      public AdaptedPropertyDescriptor Id { get { return Get("Id"); } } 
      public AdaptedPropertyDescriptor RoleID { get { return Get("RoleID"); } } 
      public AdaptedPropertyDescriptor UserID { get { return Get("UserID"); } } 
      /// <summary>
      /// User and SecureUser are separate members with separate descriptor types, so each keeps its
      /// own path.
      /// </summary>
      public UserPropertyDescriptor User { get { return Get<UserPropertyDescriptor>("User"); } } 
      /// <summary>
      /// Each role-kind member from here to NctsRole is typed, so a path can go from a membership
      /// into the specific role's members.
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
      public SecureUserPropertyDescriptor SecureUser { get { return Get<SecureUserPropertyDescriptor>("SecureUser"); } } 
      public StandingDataRolePropertyDescriptor StandingDataRole { get { return Get<StandingDataRolePropertyDescriptor>("StandingDataRole"); } } 
      public NctsRolePropertyDescriptor NctsRole { get { return Get<NctsRolePropertyDescriptor>("NctsRole"); } } 
      /// <summary>
      /// Root descriptor for RoleMembership, built once from the entity type.
      /// </summary>
      internal static RoleMembershipPropertyDescriptor Instance = new RoleMembershipPropertyDescriptor(typeof(CYRETIX.Sequoia.BusinessObjectModel.RoleMembership)); 
    }
    /// <summary>
    /// Describes RoleType. Beside the scalar members such as RoleTypeKey, ControllerType and
    /// RowVersion, every plural member is a plain AdaptedPropertyDescriptor. So none of the role,
    /// privilege, module or folder collections can be followed further by typed access.
    /// </summary>
    public class RoleTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor { 
      public RoleTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
	  protected RoleTypePropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
      public AdaptedPropertyDescriptor RoleTypeID { get { return Get("RoleTypeID"); } } 
      public AdaptedPropertyDescriptor RoleTypeKey { get { return Get("RoleTypeKey"); } } 
      public AdaptedPropertyDescriptor RoleTypeName { get { return Get("RoleTypeName"); } } 
      public AdaptedPropertyDescriptor ControllerType { get { return Get("ControllerType"); } } 
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } } 
      /// <summary>
      /// Privileges is untyped like the role collections that follow, so a path stops here.
      /// </summary>
      public AdaptedPropertyDescriptor Privileges { get { return Get("Privileges"); } } 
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
      public AdaptedPropertyDescriptor CrmRoles { get { return Get("CrmRoles"); } } 
      /// <summary>
      /// RoleTypeModules is untyped here, although RoleTypeModulePropertyDescriptor exists below.
      /// Typed paths into role-type modules have to start from that class instead.
      /// </summary>
      public AdaptedPropertyDescriptor RoleTypeModules { get { return Get("RoleTypeModules"); } } 
      public AdaptedPropertyDescriptor StandingDataRoles { get { return Get("StandingDataRoles"); } } 
      public AdaptedPropertyDescriptor NavigationFolderRoleTypes { get { return Get("NavigationFolderRoleTypes"); } } 
      public AdaptedPropertyDescriptor NctsRoles { get { return Get("NctsRoles"); } } 
      /// <summary>
      /// Root descriptor for RoleType, built once from the entity type.
      /// </summary>
      internal static RoleTypePropertyDescriptor Instance = new RoleTypePropertyDescriptor(typeof(CYRETIX.Sequoia.BusinessObjectModel.RoleType)); 
    }
    /// <summary>
    /// Holds RoleTypeID and ModuleID values beside typed Module and RoleType members. RoleType
    /// leads back into the RoleType descriptor above, and Module leads into the module descriptor.
    /// </summary>
    public class RoleTypeModulePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor { 
      public RoleTypeModulePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
	  protected RoleTypeModulePropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
      public AdaptedPropertyDescriptor RoleTypeModuleID { get { return Get("RoleTypeModuleID"); } } 
      public AdaptedPropertyDescriptor RoleTypeID { get { return Get("RoleTypeID"); } } 
      public AdaptedPropertyDescriptor ModuleID { get { return Get("ModuleID"); } } 
      public ModulePropertyDescriptor Module { get { return Get<ModulePropertyDescriptor>("Module"); } } 
      public RoleTypePropertyDescriptor RoleType { get { return Get<RoleTypePropertyDescriptor>("RoleType"); } } 
      internal static RoleTypeModulePropertyDescriptor Instance = new RoleTypeModulePropertyDescriptor(typeof(CYRETIX.Sequoia.BusinessObjectModel.RoleTypeModule)); 
    }
    public partial class SadAcceptanceResponsePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor { 
      /// <summary>
      /// In this class, the members declared before the constructors and those after them differ
      /// only in position. Each getter still passes only its own name to Get.
      /// </summary>
      public AdaptedPropertyDescriptor PreviousIcsCode { get { return Get("PreviousIcsCode"); } } 
      public AdaptedPropertyDescriptor EntryReference { get { return Get("EntryReference"); } } 
      public AdaptedPropertyDescriptor EntryAcceptanceDate { get { return Get("EntryAcceptanceDate"); } } 
      /// <summary>
      /// EntryAcceptanceTime and TraderLatestPresentationTime are separate names from
      /// AcceptanceTime and LatestPresentationTime further down. Each getter resolves only its own
      /// string.
      /// </summary>
      public AdaptedPropertyDescriptor EntryAcceptanceTime { get { return Get("EntryAcceptanceTime"); } } 
      public AdaptedPropertyDescriptor DateOfEntry { get { return Get("DateOfEntry"); } } 
      public AdaptedPropertyDescriptor TraderLatestPresentationDate { get { return Get("TraderLatestPresentationDate"); } } 
      public AdaptedPropertyDescriptor TraderLatestPresentationTime { get { return Get("TraderLatestPresentationTime"); } } 
      public AdaptedPropertyDescriptor RouteOfEntry { get { return Get("RouteOfEntry"); } } 
      public AdaptedPropertyDescriptor Ics { get { return Get("Ics"); } } 
      /// <summary>
      /// The Formated members keep that spelling in their literals. Any renaming on the entity side
      /// needs the matching literal changed here too, because the compiler does not compare them.
      /// </summary>
      public AdaptedPropertyDescriptor FormatedDeferedRevenue { get { return Get("FormatedDeferedRevenue"); } } 
      public AdaptedPropertyDescriptor FormatedImmediateRevenue { get { return Get("FormatedImmediateRevenue"); } } 
      public AdaptedPropertyDescriptor FormatedRevenuePayable { get { return Get("FormatedRevenuePayable"); } } 
      public AdaptedPropertyDescriptor FormatedAirTransportCost { get { return Get("FormatedAirTransportCost"); } } 
      public AdaptedPropertyDescriptor FormatedFreightCharge { get { return Get("FormatedFreightCharge"); } } 
      public AdaptedPropertyDescriptor FormatedInvoiceDiscount { get { return Get("FormatedInvoiceDiscount"); } } 
      public AdaptedPropertyDescriptor FormatedInsurance { get { return Get("FormatedInsurance"); } } 
      public AdaptedPropertyDescriptor FormatedOtherCharges { get { return Get("FormatedOtherCharges"); } } 
      public AdaptedPropertyDescriptor FormatedVatAdjustment { get { return Get("FormatedVatAdjustment"); } } 
      public AdaptedPropertyDescriptor FormatedInvoiceTotal { get { return Get("FormatedInvoiceTotal"); } } 
      public AdaptedPropertyDescriptor IrcCode { get { return Get("IrcCode"); } } 
      public AdaptedPropertyDescriptor IrcDescription { get { return Get("IrcDescription"); } } 
      /// <summary>
      /// The only member in this class that does not use a literal. Its name comes from
      /// Utilities.GetMemberName applied to the expression x =&gt; x.OtherRevenue, so the name is
      /// tied through the compiler to the entity member and follows it when it is renamed.
      /// </summary>
      public AdaptedPropertyDescriptor OtherRevenue { get { return Get(Utilities.GetMemberName<SadAcceptanceResponse>(x => x.OtherRevenue)); } } 
      /// <summary>
      /// Nested-path constructor. As in the other classes, it passes the parent and path unchanged
      /// to the base.
      /// </summary>
      public SadAcceptanceResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
	  /// <summary>
	  /// Root-type constructor. Being protected, it is reachable only from this class or derived
	  /// ones.
	  /// </summary>
	  protected SadAcceptanceResponsePropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
      public AdaptedPropertyDescriptor SadAcceptanceResponseID { get { return Get("SadAcceptanceResponseID"); } } 
      public AdaptedPropertyDescriptor SadResponseID { get { return Get("SadResponseID"); } } 
      public AdaptedPropertyDescriptor ReportTypeID { get { return Get("ReportTypeID"); } } 
      public AdaptedPropertyDescriptor IcsCodeID { get { return Get("IcsCodeID"); } } 
      public AdaptedPropertyDescriptor EntryRouteID { get { return Get("EntryRouteID"); } } 
      public AdaptedPropertyDescriptor PreviousEntryRouteID { get { return Get("PreviousEntryRouteID"); } } 
      public AdaptedPropertyDescriptor StatusOfExportEntryID { get { return Get("StatusOfExportEntryID"); } } 
      /// <summary>
      /// The currency-ID members from here to DeclarationCurrencyID are separate property names.
      /// Describing an amount does not describe its currency, and each must be asked for by its own
      /// member.
      /// </summary>
      public AdaptedPropertyDescriptor VatAdjustmentCurrencyID { get { return Get("VatAdjustmentCurrencyID"); } } 
      public AdaptedPropertyDescriptor OtherChargesCurrencyID { get { return Get("OtherChargesCurrencyID"); } } 
      public AdaptedPropertyDescriptor ResponseCurrencyID { get { return Get("ResponseCurrencyID"); } } 
      public AdaptedPropertyDescriptor InvoiceCurrencyID { get { return Get("InvoiceCurrencyID"); } } 
      public AdaptedPropertyDescriptor InvoiceDiscountCurrencyID { get { return Get("InvoiceDiscountCurrencyID"); } } 
      public AdaptedPropertyDescriptor FreightChargeCurrencyID { get { return Get("FreightChargeCurrencyID"); } } 
      public AdaptedPropertyDescriptor InsuranceCurrencyID { get { return Get("InsuranceCurrencyID"); } } 
      public AdaptedPropertyDescriptor DeclarationCurrencyID { get { return Get("DeclarationCurrencyID"); } } 
      public AdaptedPropertyDescriptor WarehousingResponseID { get { return Get("WarehousingResponseID"); } } 
      public AdaptedPropertyDescriptor InventoryReturnCodeID { get { return Get("InventoryReturnCodeID"); } } 
      public AdaptedPropertyDescriptor GoodsLocationID { get { return Get("GoodsLocationID"); } } 
      /// <summary>
      /// These three time members and the time members near the top of the class each map to their
      /// own literal. Changing one does not affect the others.
      /// </summary>
      public AdaptedPropertyDescriptor EntryTime { get { return Get("EntryTime"); } } 
      public AdaptedPropertyDescriptor LatestPresentationTime { get { return Get("LatestPresentationTime"); } } 
      public AdaptedPropertyDescriptor AcceptanceTime { get { return Get("AcceptanceTime"); } } 
      public AdaptedPropertyDescriptor GoodsLocationCode { get { return Get("GoodsLocationCode"); } } 
      public AdaptedPropertyDescriptor AcceptanceEpuNumber { get { return Get("AcceptanceEpuNumber"); } } 
      public AdaptedPropertyDescriptor EntryEpuNumber { get { return Get("EntryEpuNumber"); } } 
      public AdaptedPropertyDescriptor EntryNumber { get { return Get("EntryNumber"); } } 
      public AdaptedPropertyDescriptor EntryVersionNumber { get { return Get("EntryVersionNumber"); } } 
      /// <summary>
      /// Mrn is a plain member whose literal matches its C# name, as does every member in this
      /// class other than OtherRevenue.
      /// </summary>
      public AdaptedPropertyDescriptor Mrn { get { return Get("Mrn"); } } 
      public AdaptedPropertyDescriptor CustomsValueForDuty { get { return Get("CustomsValueForDuty"); } } 
      public AdaptedPropertyDescriptor CustomsDutyPayable { get { return Get("CustomsDutyPayable"); } } 
      public AdaptedPropertyDescriptor VatValueForDuty { get { return Get("VatValueForDuty"); } } 
      public AdaptedPropertyDescriptor VatPayable { get { return Get("VatPayable"); } } 
      public AdaptedPropertyDescriptor DeferedRevenue { get { return Get("DeferedRevenue"); } } 
      public AdaptedPropertyDescriptor ImmediateRevenue { get { return Get("ImmediateRevenue"); } } 
      public AdaptedPropertyDescriptor RevenuePayable { get { return Get("RevenuePayable"); } } 
      public AdaptedPropertyDescriptor DutyPaid { get { return Get("DutyPaid"); } } 
      public AdaptedPropertyDescriptor VatPaid { get { return Get("VatPaid"); } } 
      public AdaptedPropertyDescriptor OtherRevenuePaid { get { return Get("OtherRevenuePaid"); } } 
      /// <summary>
      /// TotalRevenuePaid is described by name only. Nothing in this class links it to DutyPaid,
      /// VatPaid or OtherRevenuePaid.
      /// </summary>
      public AdaptedPropertyDescriptor TotalRevenuePaid { get { return Get("TotalRevenuePaid"); } } 
      public AdaptedPropertyDescriptor InvoiceTotal { get { return Get("InvoiceTotal"); } } 
      public AdaptedPropertyDescriptor InvoiceExchangeRate { get { return Get("InvoiceExchangeRate"); } } 
      public AdaptedPropertyDescriptor DeclarationExchangeRate { get { return Get("DeclarationExchangeRate"); } } 
      public AdaptedPropertyDescriptor AirTransportCost { get { return Get("AirTransportCost"); } } 
      public AdaptedPropertyDescriptor FreightCharge { get { return Get("FreightCharge"); } } 
      public AdaptedPropertyDescriptor FreightChargeExchangeRate { get { return Get("FreightChargeExchangeRate"); } } 
      /// <summary>
      /// InvoiceDiscount, InvoiceDiscountCurrencyID and FormatedInvoiceDiscount are three
      /// independent descriptors. Each maps only to its own property name.
      /// </summary>
      public AdaptedPropertyDescriptor InvoiceDiscount { get { return Get("InvoiceDiscount"); } } 
    }
  }
} // CYRETIX.Sequoia.BusinessObjectModel
