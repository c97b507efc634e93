/*
 * Gives strongly-typed accessors for the property descriptors of the Declaration,
 * DeclarationHeaderEuCustomsOffice, DeclarationItem, DeclarationItemParty and DeclarationSearch
 * entities, so callers can pick a property by a member instead of typing its name. Each accessor
 * passes a property name to the inherited Get and returns the result. Get returns a plain
 * AdaptedPropertyDescriptor for scalar and collection members. Get<T> returns a typed descriptor
 * for a related entity, so paths can be chained across entities. Several classes expose a static
 * Instance, built from the entity's Type, as the root from which such chains start.
 */
using System;
using System.Linq.Expressions;
using CYRETIX.Common;
using FensaFen.Util;
using CYRETIX.Sequoia.BusinessObjectModel;
namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// Strongly-typed PropertyDescriptors.
  /// </summary>
  public static partial class EntityPropertyDescriptors
  {
    public partial class DeclarationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      /// <summary>
      /// These names are string literals handed to the inherited Get, so the compiler does not
      /// check them against the Declaration type. Renaming the entity member without editing the
      /// string here leaves the two out of step, and nothing reports it at build time.
      /// </summary>
      public AdaptedPropertyDescriptor TotalNumberOfPackages { get { return Get("TotalNumberOfPackages"); } }
      public AdaptedPropertyDescriptor NumberOfItems { get { return Get("NumberOfItems"); } }

      /// <summary>
      /// Here the name comes from Utilities.GetMemberName and the lambda x =&gt; x.Self. The member
      /// reference is compiled, so a rename of Declaration.Self either updates this call or fails
      /// the build, unlike the literal strings above.
      /// </summary>
      public AdaptedPropertyDescriptor Self { get { return Get(Utilities.GetMemberName<Declaration>(x => x.Self)); } }
      /// <summary>
      /// JobHeader is returned as a plain AdaptedPropertyDescriptor, not a typed descriptor.
      /// Callers therefore get no typed members to chain from it, as they do with the Get&lt;T&gt;
      /// navigations in the other classes.
      /// </summary>
      public AdaptedPropertyDescriptor JobHeader { get { return Get(Utilities.GetMemberName<Declaration>(x => x.JobHeader)); } }
    
      /// <summary>
      /// The new modifier hides the Instance inherited from the base class. Code that names
      /// DeclarationPropertyDescriptor.Instance gets this Declaration-rooted descriptor, while code
      /// that names the base class still reaches the base field. The static initializer builds it
      /// from typeof(Declaration) the first time the class is used.
      /// </summary>
      internal new static DeclarationPropertyDescriptor Instance = new DeclarationPropertyDescriptor(typeof(Declaration));
	}

    public partial class DeclarationHeaderEuCustomsOfficePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      /// <summary>
      /// This public constructor forwards a parent descriptor and a property path to the base
      /// class. Code outside the class can use it to describe this entity when it is reached
      /// through a parent's property rather than as a root.
      /// </summary>
      public DeclarationHeaderEuCustomsOfficePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
      /// <summary>
      /// This protected constructor takes only the component type, with no parent or path. The
      /// static Instance below uses it to build the root descriptor.
      /// </summary>
      protected DeclarationHeaderEuCustomsOfficePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      /// <summary>
      /// The ID members pair with the navigations below: EuCustomsOfficeID with EuCustomsOffice,
      /// and NctsDeclarationHeaderID with NctsDeclarationHeader. The ID members name only the key
      /// column, while the navigations give access to the related entity's members.
      /// </summary>
      public AdaptedPropertyDescriptor DeclarationHeaderEuCustomsOfficeID { get { return Get("DeclarationHeaderEuCustomsOfficeID"); } }
      public AdaptedPropertyDescriptor NctsDeclarationHeaderID { get { return Get("NctsDeclarationHeaderID"); } }
      public AdaptedPropertyDescriptor EuCustomsOfficeID { get { return Get("EuCustomsOfficeID"); } }
      /// <summary>
      /// Get&lt;T&gt; returns the descriptor typed as T, so a chain such as
      /// DeclarationHeaderEuCustomsOfficePropertyDescriptor.Instance.EuCustomsOffice continues with
      /// the members that EuCustomsOfficePropertyDescriptor declares. The literal must match the
      /// navigation member name on the entity.
      /// </summary>
      public EuCustomsOfficePropertyDescriptor EuCustomsOffice { get { return Get<EuCustomsOfficePropertyDescriptor>("EuCustomsOffice"); } }
      public NctsDeclarationHeaderPropertyDescriptor NctsDeclarationHeader { get { return Get<NctsDeclarationHeaderPropertyDescriptor>("NctsDeclarationHeader"); } }
    
      /// <summary>
      /// This hides the base Instance in the same way as the Declaration descriptor does. It is
      /// rooted at typeof(DeclarationHeaderEuCustomsOffice).
      /// </summary>
      internal new static DeclarationHeaderEuCustomsOfficePropertyDescriptor Instance = new DeclarationHeaderEuCustomsOfficePropertyDescriptor(typeof(DeclarationHeaderEuCustomsOffice));
	}

    public partial class DeclarationItemPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      /// <summary>
      /// This constructor pair matches the one above. The public form describes a DeclarationItem
      /// reached from a parent path, such as the DeclarationItem navigation on
      /// DeclarationItemPartyPropertyDescriptor. The protected form builds the root Instance.
      /// </summary>
      public DeclarationItemPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
      protected DeclarationItemPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      /// <summary>
      /// Each scalar name is passed to Get exactly as written, so the string must match the
      /// DeclarationItem member character for character. An accessor whose name differs from its
      /// string would still compile.
      /// </summary>
      public AdaptedPropertyDescriptor ItemID { get { return Get("ItemID"); } }
      public AdaptedPropertyDescriptor SadHeaderID { get { return Get("SadHeaderID"); } }
      public AdaptedPropertyDescriptor OriginCountryID { get { return Get("OriginCountryID"); } }
      public AdaptedPropertyDescriptor DispatchCountryID { get { return Get("DispatchCountryID"); } }
      public AdaptedPropertyDescriptor DestinationCountryID { get { return Get("DestinationCountryID"); } }
      public AdaptedPropertyDescriptor MethodOfPaymentID { get { return Get("MethodOfPaymentID"); } }
      public AdaptedPropertyDescriptor ValuationAdjustmentID { get { return Get("ValuationAdjustmentID"); } }
      public AdaptedPropertyDescriptor ValuationMethodID { get { return Get("ValuationMethodID"); } }
      public AdaptedPropertyDescriptor PreferenceCodeID { get { return Get("PreferenceCodeID"); } }
      public AdaptedPropertyDescriptor ItemNumber { get { return Get("ItemNumber"); } }
      public AdaptedPropertyDescriptor GoodsDescription { get { return Get("GoodsDescription"); } }
      public AdaptedPropertyDescriptor TaricCommodityCode { get { return Get("TaricCommodityCode"); } }
      public AdaptedPropertyDescriptor FirstAdditionalCode { get { return Get("FirstAdditionalCode"); } }
      /// <summary>
      /// The literal here and the accessor name use the same spelling. A rename of the entity
      /// member has to carry that exact spelling into this string.
      /// </summary>
      public AdaptedPropertyDescriptor SecondAdditonalCode { get { return Get("SecondAdditonalCode"); } }
      public AdaptedPropertyDescriptor GrossMass { get { return Get("GrossMass"); } }
      public AdaptedPropertyDescriptor CustomsProcedureCode { get { return Get("CustomsProcedureCode"); } }
      public AdaptedPropertyDescriptor NetMass { get { return Get("NetMass"); } }
      public AdaptedPropertyDescriptor QuotaOrderNumber { get { return Get("QuotaOrderNumber"); } }
      public AdaptedPropertyDescriptor SupplementaryUnits { get { return Get("SupplementaryUnits"); } }
      public AdaptedPropertyDescriptor ItemPrice { get { return Get("ItemPrice"); } }
      public AdaptedPropertyDescriptor ThirdQuantity { get { return Get("ThirdQuantity"); } }
      public AdaptedPropertyDescriptor ValuationAdjustmentPercent { get { return Get("ValuationAdjustmentPercent"); } }
      public AdaptedPropertyDescriptor StatisticalValue { get { return Get("StatisticalValue"); } }
      public AdaptedPropertyDescriptor UNDangerousGoods { get { return Get("UNDangerousGoods"); } }
      /// <summary>
      /// RowVersion is exposed like any other scalar. This descriptor shows nothing about how its
      /// value is used.
      /// </summary>
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
      /// <summary>
      /// Containers, Packages, PreviousDocuments and Taxlines are returned as plain
      /// AdaptedPropertyDescriptor. Unlike the typed navigations, they offer no member accessors to
      /// chain further.
      /// </summary>
      public AdaptedPropertyDescriptor Containers { get { return Get("Containers"); } }
      public AdaptedPropertyDescriptor Packages { get { return Get("Packages"); } }
      public AdaptedPropertyDescriptor PreviousDocuments { get { return Get("PreviousDocuments"); } }
      /// <summary>
      /// SadHeader is the typed navigation that pairs with the SadHeaderID key above. The rest of
      /// the ID/navigation pairs in this class follow the same pattern.
      /// </summary>
      public SadHeaderPropertyDescriptor SadHeader { get { return Get<SadHeaderPropertyDescriptor>("SadHeader"); } }
      public AdaptedPropertyDescriptor Taxlines { get { return Get("Taxlines"); } }
      public PreferenceCodePropertyDescriptor PreferenceCode { get { return Get<PreferenceCodePropertyDescriptor>("PreferenceCode"); } }
      public ValuationAdjustmentPropertyDescriptor ValuationAdjustment { get { return Get<ValuationAdjustmentPropertyDescriptor>("ValuationAdjustment"); } }
      public ValuationMethodPropertyDescriptor ValuationMethod { get { return Get<ValuationMethodPropertyDescriptor>("ValuationMethod"); } }
      /// <summary>
      /// OriginCountry, DestinationCountry and DispatchCountry all return CountryPropertyDescriptor
      /// and differ only in the path string. For example, Instance.OriginCountry and
      /// Instance.DestinationCountry expose the same member set but describe different related
      /// rows, each matching its own ID column above.
      /// </summary>
      public CountryPropertyDescriptor OriginCountry { get { return Get<CountryPropertyDescriptor>("OriginCountry"); } }
      public CountryPropertyDescriptor DestinationCountry { get { return Get<CountryPropertyDescriptor>("DestinationCountry"); } }
      public CountryPropertyDescriptor DispatchCountry { get { return Get<CountryPropertyDescriptor>("DispatchCountry"); } }
      public MethodOfPaymentPropertyDescriptor MethodOfPayment { get { return Get<MethodOfPaymentPropertyDescriptor>("MethodOfPayment"); } }
      /// <summary>
      /// These DeclarationItem-prefixed collections are also untyped. The same holds for
      /// DeclarationItemParties, even though DeclarationItemPartyPropertyDescriptor exists in this
      /// file, so a chain cannot go from an item into its parties' typed members.
      /// </summary>
      public AdaptedPropertyDescriptor DeclarationItemDocuments { get { return Get("DeclarationItemDocuments"); } }
      public AdaptedPropertyDescriptor DeclarationItemAiStatements { get { return Get("DeclarationItemAiStatements"); } }
      public AdaptedPropertyDescriptor DeclarationItemFecFailures { get { return Get("DeclarationItemFecFailures"); } }
      public AdaptedPropertyDescriptor DeclarationItemParties { get { return Get("DeclarationItemParties"); } }

      /// <summary>
      /// From here on, names come from GetMemberName lambdas over DeclarationItem. Renaming any of
      /// these members is checked by the compiler, while the literal-named accessors above are not.
      /// </summary>
      public AdaptedPropertyDescriptor AIStatements { get { return Get(Utilities.GetMemberName<DeclarationItem>(x => x.AIStatements)); } }
      public AdaptedPropertyDescriptor Documents { get { return Get(Utilities.GetMemberName<DeclarationItem>(x => x.Documents)); } }
      public AdaptedPropertyDescriptor SupplementaryUnitOfMeasure { get { return Get(Utilities.GetMemberName<DeclarationItem>(x => x.SupplementaryUnitOfMeasure)); } }
      public AdaptedPropertyDescriptor ThirdQuantityUnitOfMeasure { get { return Get(Utilities.GetMemberName<DeclarationItem>(x => x.ThirdQuantityUnitOfMeasure)); } }
      /// <summary>
      /// This combines both styles. Get&lt;T&gt; gives the typed descriptor, and GetMemberName
      /// supplies a compile-checked name. The type is the same
      /// QuasalixSupervisingOfficePartyPropertyDescriptor that
      /// DeclarationItemPartyPropertyDescriptor returns for QuasalixSupervisingOfficeParty.
      /// </summary>
      public QuasalixSupervisingOfficePartyPropertyDescriptor QuasalixSupervisingOffice { get { return Get<QuasalixSupervisingOfficePartyPropertyDescriptor>(Utilities.GetMemberName<DeclarationItem>(x => x.QuasalixSupervisingOffice)); } }

      /// <summary>
      /// This hides the base Instance and is rooted at typeof(DeclarationItem). It is the usual
      /// starting point for chains such as
      /// DeclarationItemPropertyDescriptor.Instance.MethodOfPayment.
      /// </summary>
      internal new static DeclarationItemPropertyDescriptor Instance = new DeclarationItemPropertyDescriptor(typeof(DeclarationItem));
	}

    public partial class DeclarationItemPartyPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      /// <summary>
      /// These constructors match those of the other descriptors: a public one for a parent plus
      /// path, and a protected one for the type-rooted Instance.
      /// </summary>
      public DeclarationItemPartyPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
      protected DeclarationItemPartyPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      /// <summary>
      /// ItemPartyID, ItemID and PartyID are plain key columns. ItemID is the key behind the
      /// DeclarationItem navigation below.
      /// </summary>
      public AdaptedPropertyDescriptor ItemPartyID { get { return Get("ItemPartyID"); } }
      public AdaptedPropertyDescriptor ItemID { get { return Get("ItemID"); } }
      public AdaptedPropertyDescriptor PartyID { get { return Get("PartyID"); } }
      /// <summary>
      /// This navigates back to the owning item with a typed descriptor. It allows chains such as
      /// DeclarationItemPartyPropertyDescriptor.Instance.DeclarationItem.OriginCountry to reach the
      /// item's country members.
      /// </summary>
      public DeclarationItemPropertyDescriptor DeclarationItem { get { return Get<DeclarationItemPropertyDescriptor>("DeclarationItem"); } }
      /// <summary>
      /// These five party navigations each return a different descriptor type. The entity shape
      /// alone does not decide which one a caller should use; the caller picks by name.
      /// </summary>
      public ConsigneePartyPropertyDescriptor ConsigneeParty { get { return Get<ConsigneePartyPropertyDescriptor>("ConsigneeParty"); } }
      public ConsignorPartyPropertyDescriptor ConsignorParty { get { return Get<ConsignorPartyPropertyDescriptor>("ConsignorParty"); } }
      public DeclarantPartyPropertyDescriptor DeclarantParty { get { return Get<DeclarantPartyPropertyDescriptor>("DeclarantParty"); } }
      public PremisesPartyPropertyDescriptor PremisesParty { get { return Get<PremisesPartyPropertyDescriptor>("PremisesParty"); } }
      public QuasalixSupervisingOfficePartyPropertyDescriptor QuasalixSupervisingOfficeParty { get { return Get<QuasalixSupervisingOfficePartyPropertyDescriptor>("QuasalixSupervisingOfficeParty"); } }
    
      /// <summary>
      /// This hides the base Instance and is rooted at typeof(DeclarationItemParty).
      /// </summary>
      internal new static DeclarationItemPartyPropertyDescriptor Instance = new DeclarationItemPartyPropertyDescriptor(typeof(DeclarationItemParty));
	}

    public partial class DeclarationSearchPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      /// <summary>
      /// Self is the only member in this class named through GetMemberName, so it alone is
      /// compile-checked against DeclarationSearch. Every accessor after the constructors uses a
      /// literal string.
      /// </summary>
      public AdaptedPropertyDescriptor Self { get { return Get(Utilities.GetMemberName<DeclarationSearch>(x => x.Self)); } }
      /// <summary>
      /// This takes the same parent-plus-path pair as the other descriptors' public constructors
      /// and forwards it to the base class.
      /// </summary>
      public DeclarationSearchPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
      protected DeclarationSearchPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      /// <summary>
      /// Every member below returns a plain AdaptedPropertyDescriptor. DeclarationSearch exposes no
      /// typed navigation, so each accessor here ends a chain rather than continuing one.
      /// </summary>
      public AdaptedPropertyDescriptor DeclarationWarehouseID { get { return Get("DeclarationWarehouseID"); } }
      public AdaptedPropertyDescriptor DeclarationID { get { return Get("DeclarationID"); } }
      public AdaptedPropertyDescriptor DeclarationType { get { return Get("DeclarationType"); } }
      public AdaptedPropertyDescriptor Badge { get { return Get("Badge"); } }
      public AdaptedPropertyDescriptor BadgeAirportCode { get { return Get("BadgeAirportCode"); } }
      public AdaptedPropertyDescriptor TraderReference { get { return Get("TraderReference"); } }
      public AdaptedPropertyDescriptor DeclarationUcr { get { return Get("DeclarationUcr"); } }
      public AdaptedPropertyDescriptor DeclarationUcrPartNumber { get { return Get("DeclarationUcrPartNumber"); } }
      public AdaptedPropertyDescriptor MasterUcr { get { return Get("MasterUcr"); } }
      /// <summary>
      /// Parties appear as Eori, Name and ShortCode triplets, for example ConsignorEori,
      /// ConsignorName and ConsignorShortCode. Each one is a separate name passed to Get.
      /// </summary>
      public AdaptedPropertyDescriptor ConsignorEori { get { return Get("ConsignorEori"); } }
      public AdaptedPropertyDescriptor ConsignorName { get { return Get("ConsignorName"); } }
      public AdaptedPropertyDescriptor ConsignorShortCode { get { return Get("ConsignorShortCode"); } }
      public AdaptedPropertyDescriptor ConsigneeEori { get { return Get("ConsigneeEori"); } }
      public AdaptedPropertyDescriptor ConsigneeName { get { return Get("ConsigneeName"); } }
      public AdaptedPropertyDescriptor ConsigneeShortCode { get { return Get("ConsigneeShortCode"); } }
      public AdaptedPropertyDescriptor DeclarantEori { get { return Get("DeclarantEori"); } }
      public AdaptedPropertyDescriptor DeclarantName { get { return Get("DeclarantName"); } }
      public AdaptedPropertyDescriptor DeclarantShortCode { get { return Get("DeclarantShortCode"); } }
      public AdaptedPropertyDescriptor DocumentCode { get { return Get("DocumentCode"); } }
      public AdaptedPropertyDescriptor DocumentReference { get { return Get("DocumentReference"); } }
      public AdaptedPropertyDescriptor AiStatementCode { get { return Get("AiStatementCode"); } }
      public AdaptedPropertyDescriptor PreviousDocumentReference { get { return Get("PreviousDocumentReference"); } }
      public AdaptedPropertyDescriptor CommodityCode { get { return Get("CommodityCode"); } }
      public AdaptedPropertyDescriptor CustomsProcedureCode { get { return Get("CustomsProcedureCode"); } }
      /// <summary>
      /// AcceptanceDate, DateOfEntry and the later CreatedOn, ModifiedOn and TaxPointDate are
      /// separate names. This descriptor does not relate them to one another.
      /// </summary>
      public AdaptedPropertyDescriptor AcceptanceDate { get { return Get("AcceptanceDate"); } }
      public AdaptedPropertyDescriptor EntryEpu { get { return Get("EntryEpu"); } }
      public AdaptedPropertyDescriptor EntryNumber { get { return Get("EntryNumber"); } }
      public AdaptedPropertyDescriptor DateOfEntry { get { return Get("DateOfEntry"); } }
      public AdaptedPropertyDescriptor MovementreferenceNumber { get { return Get("MovementreferenceNumber"); } }
      public AdaptedPropertyDescriptor Route { get { return Get("Route"); } }
      public AdaptedPropertyDescriptor FirstDefermentNumber { get { return Get("FirstDefermentNumber"); } }
      public AdaptedPropertyDescriptor SecondDefermentNumber { get { return Get("SecondDefermentNumber"); } }
      /// <summary>
      /// The Header-prefixed triplets are names distinct from the unprefixed ones. For example,
      /// HeaderConsigneeEori and ConsigneeEori resolve to two different properties, so editing one
      /// string leaves the other untouched.
      /// </summary>
      public AdaptedPropertyDescriptor HeaderConsigneeEori { get { return Get("HeaderConsigneeEori"); } }
      public AdaptedPropertyDescriptor HeaderConsigneeName { get { return Get("HeaderConsigneeName"); } }
      public AdaptedPropertyDescriptor HeaderConsigneeShortCode { get { return Get("HeaderConsigneeShortCode"); } }
      public AdaptedPropertyDescriptor HeaderConsignorEori { get { return Get("HeaderConsignorEori"); } }
      public AdaptedPropertyDescriptor HeaderConsignorName { get { return Get("HeaderConsignorName"); } }
      public AdaptedPropertyDescriptor HeaderConsignorShortCode { get { return Get("HeaderConsignorShortCode"); } }
      public AdaptedPropertyDescriptor StatusOfExportEntry { get { return Get("StatusOfExportEntry"); } }
      public AdaptedPropertyDescriptor JobReference { get { return Get("JobReference"); } }
      /// <summary>
      /// Totals and paid amounts come in pairs: TotalDuty/DutyPaid, TotalVat/VatPaid,
      /// TotalOther/OtherRevenuePaid and TotalRevenue/RevenuePaid. Each is fetched independently,
      /// and no value is derived here.
      /// </summary>
      public AdaptedPropertyDescriptor TotalDuty { get { return Get("TotalDuty"); } }
      public AdaptedPropertyDescriptor DutyPaid { get { return Get("DutyPaid"); } }
      public AdaptedPropertyDescriptor TotalVat { get { return Get("TotalVat"); } }
      public AdaptedPropertyDescriptor VatPaid { get { return Get("VatPaid"); } }
      public AdaptedPropertyDescriptor TotalOther { get { return Get("TotalOther"); } }
      public AdaptedPropertyDescriptor OtherRevenuePaid { get { return Get("OtherRevenuePaid"); } }
      public AdaptedPropertyDescriptor TotalRevenue { get { return Get("TotalRevenue"); } }
      public AdaptedPropertyDescriptor RevenuePaid { get { return Get("RevenuePaid"); } }
      public AdaptedPropertyDescriptor DeclarationStatus { get { return Get("DeclarationStatus"); } }
      public AdaptedPropertyDescriptor DeclarationStatusModified { get { return Get("DeclarationStatusModified"); } }
      public AdaptedPropertyDescriptor Ics { get { return Get("Ics"); } }
      public AdaptedPropertyDescriptor EntryStatus { get { return Get("EntryStatus"); } }
      public AdaptedPropertyDescriptor ContainerNo { get { return Get("ContainerNo"); } }
      public AdaptedPropertyDescriptor WarehouseID { get { return Get("WarehouseID"); } }
      public AdaptedPropertyDescriptor Representation { get { return Get("Representation"); } }
      public AdaptedPropertyDescriptor DispatchCountryCode { get { return Get("DispatchCountryCode"); } }
      public AdaptedPropertyDescriptor AirportOfLoadingCode { get { return Get("AirportOfLoadingCode"); } }
      public AdaptedPropertyDescriptor DestinationCountryCode { get { return Get("DestinationCountryCode"); } }
      public AdaptedPropertyDescriptor DocumentStatus { get { return Get("DocumentStatus"); } }
      public AdaptedPropertyDescriptor PreferenceCode { get { return Get("PreferenceCode"); } }
      public AdaptedPropertyDescriptor ItemDescription { get { return Get("ItemDescription"); } }
      public AdaptedPropertyDescriptor CountryOfOriginCode { get { return Get("CountryOfOriginCode"); } }
      public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn"); } }
      public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy"); } }
      public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }
      public AdaptedPropertyDescriptor ModifiedBy { get { return Get("ModifiedBy"); } }
      /// <summary>
      /// IsImport, IsExport and IsOffline are separate properties. Nothing in this descriptor ties
      /// them together.
      /// </summary>
      public AdaptedPropertyDescriptor IsImport { get { return Get("IsImport"); } }
      public AdaptedPropertyDescriptor IsExport { get { return Get("IsExport"); } }
      public AdaptedPropertyDescriptor IsOffline { get { return Get("IsOffline"); } }
      public AdaptedPropertyDescriptor Master { get { return Get("Master"); } }
      public AdaptedPropertyDescriptor House { get { return Get("House"); } }
      public AdaptedPropertyDescriptor Split { get { return Get("Split"); } }
      public AdaptedPropertyDescriptor GoodsLocation { get { return Get("GoodsLocation"); } }
      public AdaptedPropertyDescriptor TaxPointDate { get { return Get("TaxPointDate"); } }
      public AdaptedPropertyDescriptor CdsDeclarationID { get { return Get("CdsDeclarationID"); } }
      public AdaptedPropertyDescriptor SellerEori { get { return Get("SellerEori"); } }
      public AdaptedPropertyDescriptor SellerName { get { return Get("SellerName"); } }
      public AdaptedPropertyDescriptor SellerShortCode { get { return Get("SellerShortCode"); } }
      public AdaptedPropertyDescriptor HeaderSellerEori { get { return Get("HeaderSellerEori"); } }
      public AdaptedPropertyDescriptor HeaderSellerName { get { return Get("HeaderSellerName"); } }
      public AdaptedPropertyDescriptor HeaderSellerShortCode { get { return Get("HeaderSellerShortCode"); } }
      public AdaptedPropertyDescriptor BuyerEori { get { return Get("BuyerEori"); } }
      public AdaptedPropertyDescriptor BuyerName { get { return Get("BuyerName"); } }
      public AdaptedPropertyDescriptor BuyerShortCode { get { return Get("BuyerShortCode"); } }
      public AdaptedPropertyDescriptor HeaderBuyerEori { get { return Get("HeaderBuyerEori"); } }
      public AdaptedPropertyDescriptor HeaderBuyerName { get { return Get("HeaderBuyerName"); } }
      public AdaptedPropertyDescriptor HeaderBuyerShortCode { get { return Get("HeaderBuyerShortCode"); } }
      public AdaptedPropertyDescriptor HeaderRepresentativeEori { get { return Get("HeaderRepresentativeEori"); } }
      public AdaptedPropertyDescriptor HeaderRepresentativeName { get { return Get("HeaderRepresentativeName"); } }
      public AdaptedPropertyDescriptor HeaderRepresentativeShortCode { get { return Get("HeaderRepresentativeShortCode"); } }
      public AdaptedPropertyDescriptor ExporterEori { get { return Get("ExporterEori"); } }
      public AdaptedPropertyDescriptor ExporterName { get { return Get("ExporterName"); } }
      public AdaptedPropertyDescriptor ExporterShortCode { get { return Get("ExporterShortCode"); } }
      public AdaptedPropertyDescriptor HeaderExporterEori { get { return Get("HeaderExporterEori"); } }
      public AdaptedPropertyDescriptor HeaderExporterName { get { return Get("HeaderExporterName"); } }
      public AdaptedPropertyDescriptor HeaderExporterShortCode { get { return Get("HeaderExporterShortCode"); } }
      public AdaptedPropertyDescriptor HeaderImporterEori { get { return Get("HeaderImporterEori"); } }
      public AdaptedPropertyDescriptor HeaderImporterName { get { return Get("HeaderImporterName"); } }
      public AdaptedPropertyDescriptor HeaderImporterShortCode { get { return Get("HeaderImporterShortCode"); } }
      /// <summary>
      /// RowVersion is a separate accessor from DeclarationItemPropertyDescriptor.RowVersion. The
      /// same string is resolved by whichever descriptor instance Get is called on.
      /// </summary>
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
      public AdaptedPropertyDescriptor BorderTransportMode { get { return Get("BorderTransportMode"); } }
      public AdaptedPropertyDescriptor LocalReferenceNumber { get { return Get("LocalReferenceNumber"); } }
      /// <summary>
      /// This is the last DeclarationSearch member. A new search column needs a matching accessor
      /// added with the exact member name as its literal.
      /// </summary>
      public AdaptedPropertyDescriptor DeclarationIdentifier { get { return Get("DeclarationIdentifier"); } }
    }
  }
}
