/*
 * Declares typed descriptor classes, nested in EntityPropertyDescriptors, for the declaration
 * entities whose names begin with Item, Itinerary, Job and Measure. Every member passes a fixed
 * property-name string to the base class's Get. Scalar and plural members get back a plain
 * AdaptedPropertyDescriptor, while a single related entity goes through Get<T> and comes back as
 * that entity's own descriptor class. This lets a caller walk a path such as ItemDocument to Item
 * to SadHeader with typed members at each step. Each class holds a static Instance built from its
 * entity's Type, and that instance is where such a path starts.
 */
using System;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.DataProviders.Declaration.DevForce;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  public static partial class EntityPropertyDescriptors {

    #region Business Class PropertyDescriptor subclasses

    public partial class ItemAmendmentTaxlineResponsePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

      /// <summary>
      /// Each getter hands its own name to Get as a string literal, so that text is the only link
      /// to the entity's property. If the property on ItemAmendmentTaxlineResponse is renamed and
      /// the literal is not, the compiler does not catch it.
      /// </summary>
      public AdaptedPropertyDescriptor CurrentBaseQuantity {
        get { return Get("CurrentBaseQuantity"); }
      }

      /// <summary>
      /// The Previous and Current members come in pairs of separate names, and each is looked up on
      /// its own. Nothing in this class ties one member of a pair to the other.
      /// </summary>
      public AdaptedPropertyDescriptor PreviousRevenueAmount {
        get { return Get("PreviousRevenueAmount"); }
      }

      public AdaptedPropertyDescriptor CurrentRevenueAmount {
        get { return Get("CurrentRevenueAmount"); }
      }

      public AdaptedPropertyDescriptor PreviousTaxBaseAmount {
        get { return Get("PreviousTaxBaseAmount"); }
      }

      public AdaptedPropertyDescriptor CurrentTaxBaseAmount {
        get { return Get("CurrentTaxBaseAmount"); }
      }

      /// <summary>
      /// RowVersion and ModifiedOn are looked up the same way as the amounts. No member of this
      /// class treats them differently.
      /// </summary>
      public AdaptedPropertyDescriptor RowVersion {
        get { return Get("RowVersion"); }
      }

      public AdaptedPropertyDescriptor ModifiedOn {
        get { return Get("ModifiedOn"); }
      }

      /// <summary>
      /// Get&lt;T&gt; returns the result typed as TaxOverrideCodePropertyDescriptor, so a caller
      /// can continue into the related entity's own typed members from here.
      /// </summary>
      public TaxOverrideCodePropertyDescriptor TaxOverrideCode {
        get { return Get<TaxOverrideCodePropertyDescriptor>("TaxOverrideCode"); }
      }

      public TaxRatePropertyDescriptor TaxRate {
        get { return Get<TaxRatePropertyDescriptor>("TaxRate"); }
      }

      public TaxTypePropertyDescriptor TaxType {
        get { return Get<TaxTypePropertyDescriptor>("TaxType"); }
      }

      /// <summary>
      /// Returns ItemResponsePropertyDescriptor, so
      /// ItemAmendmentTaxlineResponsePropertyDescriptor.Instance.ItemResponse.SadAcceptanceResponse
      /// is a typed two-step path.
      /// </summary>
      public ItemResponsePropertyDescriptor ItemResponse {
        get { return Get<ItemResponsePropertyDescriptor>("ItemResponse"); }
      }

      /// <summary>
      /// The _1 suffix is part of the name sent to Get. TaxOverrideCode_1, TaxRate_1, TaxType_1 and
      /// TaxPaymentMethod_1 share a descriptor type with their unsuffixed twins but reach different
      /// properties, so the two members of a pair are not interchangeable.
      /// </summary>
      public TaxOverrideCodePropertyDescriptor TaxOverrideCode_1 {
        get { return Get<TaxOverrideCodePropertyDescriptor>("TaxOverrideCode_1"); }
      }

      public TaxRatePropertyDescriptor TaxRate_1 {
        get { return Get<TaxRatePropertyDescriptor>("TaxRate_1"); }
      }

      public TaxTypePropertyDescriptor TaxType_1 {
        get { return Get<TaxTypePropertyDescriptor>("TaxType_1"); }
      }

      public TaxPaymentMethodPropertyDescriptor TaxPaymentMethod {
        get { return Get<TaxPaymentMethodPropertyDescriptor>("TaxPaymentMethod"); }
      }

      public TaxPaymentMethodPropertyDescriptor TaxPaymentMethod_1 {
        get { return Get<TaxPaymentMethodPropertyDescriptor>("TaxPaymentMethod_1"); }
      }

      #region Static Property Accessors

      /// <summary>
      /// Root descriptor for ItemAmendmentTaxlineResponse, created from the entity Type when this
      /// class is first initialised rather than from a parent and a path. Paths over this entity
      /// start here.
      /// </summary>
      internal static ItemAmendmentTaxlineResponsePropertyDescriptor Instance = new ItemAmendmentTaxlineResponsePropertyDescriptor(typeof(ItemAmendmentTaxlineResponse));

      #endregion

    }

    /// <summary>
    /// Describes Item, the entity with the most members in this group. It has its own key and
    /// foreign-key IDs, scalar values, typed links to single related entities, and untyped plural
    /// members.
    /// </summary>
    public class ItemPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

      /// <summary>
      /// Builds a descriptor that hangs below another descriptor. pParentDescriptor and
      /// pPropertyPath go to the base unchanged, and the base decides how they combine.
      /// </summary>
      public ItemPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
        base(pParentDescriptor, pPropertyPath) { }

      /// <summary>
      /// Protected, so code outside the class hierarchy takes the root descriptor from Instance
      /// instead of building one. Subclasses can still pass their own entity Type through it.
      /// </summary>
      protected ItemPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ItemID {
        get { return Get("ItemID"); }
      }

      public AdaptedPropertyDescriptor SadHeaderID {
        get { return Get("SadHeaderID"); }
      }

      /// <summary>
      /// The three country ID members describe the raw key values. The members of the same names
      /// without ID, further down, return typed CountryPropertyDescriptor instances instead.
      /// </summary>
      public AdaptedPropertyDescriptor OriginCountryID {
        get { return Get("OriginCountryID"); }
      }

      public AdaptedPropertyDescriptor DispatchCountryID {
        get { return Get("DispatchCountryID"); }
      }

      public AdaptedPropertyDescriptor DestinationCountryID {
        get { return Get("DestinationCountryID"); }
      }

      public AdaptedPropertyDescriptor MethodOfPaymentID {
        get { return Get("MethodOfPaymentID"); }
      }

      public AdaptedPropertyDescriptor ValuationAdjustmentID {
        get { return Get("ValuationAdjustmentID"); }
      }

      public AdaptedPropertyDescriptor ValuationMethodID {
        get { return Get("ValuationMethodID"); }
      }

      public AdaptedPropertyDescriptor PreferenceCodeID {
        get { return Get("PreferenceCodeID"); }
      }

      public AdaptedPropertyDescriptor ItemNumber {
        get { return Get("ItemNumber"); }
      }

      public AdaptedPropertyDescriptor GoodsDescription {
        get { return Get("GoodsDescription"); }
      }

      public AdaptedPropertyDescriptor TaricCommodityCode {
        get { return Get("TaricCommodityCode"); }
      }

      public AdaptedPropertyDescriptor FirstAdditionalCode {
        get { return Get("FirstAdditionalCode"); }
      }

      /// <summary>
      /// Get receives this text exactly as written, so changing the literal on its own would break
      /// the match with the entity's property name.
      /// </summary>
      public AdaptedPropertyDescriptor SecondAdditonalCode {
        get { return Get("SecondAdditonalCode"); }
      }

      public AdaptedPropertyDescriptor GrossMass {
        get { return Get("GrossMass"); }
      }

      public AdaptedPropertyDescriptor CustomsProcedureCode {
        get { return Get("CustomsProcedureCode"); }
      }

      public AdaptedPropertyDescriptor NetMass {
        get { return Get("NetMass"); }
      }

      public AdaptedPropertyDescriptor QuotaOrderNumber {
        get { return Get("QuotaOrderNumber"); }
      }

      public AdaptedPropertyDescriptor SupplementaryUnits {
        get { return Get("SupplementaryUnits"); }
      }

      public AdaptedPropertyDescriptor ItemPrice {
        get { return Get("ItemPrice"); }
      }

      public AdaptedPropertyDescriptor ThirdQuantity {
        get { return Get("ThirdQuantity"); }
      }

      public AdaptedPropertyDescriptor ValuationAdjustmentPercent {
        get { return Get("ValuationAdjustmentPercent"); }
      }

      public AdaptedPropertyDescriptor StatisticalValue {
        get { return Get("StatisticalValue"); }
      }

      public AdaptedPropertyDescriptor UNDangerousGoods {
        get { return Get("UNDangerousGoods"); }
      }

      public AdaptedPropertyDescriptor RowVersion {
        get { return Get("RowVersion"); }
      }

      /// <summary>
      /// The one typed link to a single parent entity in this class. Chaining through it continues
      /// into SadHeaderPropertyDescriptor's members.
      /// </summary>
      public SadHeaderPropertyDescriptor SadHeader {
        get { return Get<SadHeaderPropertyDescriptor>("SadHeader"); }
      }

      /// <summary>
      /// Plural members such as Taxlines, ItemDocuments, ItemParties, Packages and Containers
      /// return a plain AdaptedPropertyDescriptor. No typed members continue a path past them.
      /// </summary>
      public AdaptedPropertyDescriptor Taxlines {
        get { return Get("Taxlines"); }
      }

      public ValuationAdjustmentPropertyDescriptor ValuationAdjustment {
        get { return Get<ValuationAdjustmentPropertyDescriptor>("ValuationAdjustment"); }
      }

      public ValuationMethodPropertyDescriptor ValuationMethod {
        get { return Get<ValuationMethodPropertyDescriptor>("ValuationMethod"); }
      }

      public AdaptedPropertyDescriptor ItemDocuments {
        get { return Get("ItemDocuments"); }
      }

      public AdaptedPropertyDescriptor DeclarationItemAiStatements {
        get { return Get("DeclarationItemAiStatements"); }
      }

      public AdaptedPropertyDescriptor ItemFecFailures {
        get { return Get("ItemFecFailures"); }
      }

      public AdaptedPropertyDescriptor ItemParties {
        get { return Get("ItemParties"); }
      }

      public AdaptedPropertyDescriptor Packages {
        get { return Get("Packages"); }
      }

      public AdaptedPropertyDescriptor PreviousDocuments {
        get { return Get("PreviousDocuments"); }
      }

      /// <summary>
      /// DestinationCountry, DispatchCountry and OriginCountry all return
      /// CountryPropertyDescriptor. Only the name passed to Get tells them apart.
      /// </summary>
      public CountryPropertyDescriptor DestinationCountry {
        get { return Get<CountryPropertyDescriptor>("DestinationCountry"); }
      }

      public CountryPropertyDescriptor DispatchCountry {
        get { return Get<CountryPropertyDescriptor>("DispatchCountry"); }
      }

      public CountryPropertyDescriptor OriginCountry {
        get { return Get<CountryPropertyDescriptor>("OriginCountry"); }
      }

      public AdaptedPropertyDescriptor Containers {
        get { return Get("Containers"); }
      }

      public PreferenceCodePropertyDescriptor PreferenceCode {
        get { return Get<PreferenceCodePropertyDescriptor>("PreferenceCode"); }
      }

      public MethodOfPaymentPropertyDescriptor MethodOfPayment {
        get { return Get<MethodOfPaymentPropertyDescriptor>("MethodOfPayment"); }
      }

      #region Static Property Accessors

      /// <summary>
      /// Root descriptor for Item, created once from typeof(Item). ItemDocument, ItemFecFailure and
      /// ItemParty reach the same kind of descriptor through their typed Item members.
      /// </summary>
      internal static ItemPropertyDescriptor Instance = new ItemPropertyDescriptor(typeof(Item));

      #endregion

    }

    /// <summary>
    /// Describes ItemDocument, which carries an ItemID and a DocumentID plus an IsDeleted flag,
    /// with typed links to both the Document and the Item.
    /// </summary>
    public class ItemDocumentPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

      public ItemDocumentPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
        base(pParentDescriptor, pPropertyPath) { }

      protected ItemDocumentPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ItemDocumentID {
        get { return Get("ItemDocumentID"); }
      }

      public AdaptedPropertyDescriptor ItemID {
        get { return Get("ItemID"); }
      }

      public AdaptedPropertyDescriptor DocumentID {
        get { return Get("DocumentID"); }
      }

      /// <summary>
      /// IsDeleted is exposed as an ordinary property. Nothing in this descriptor filters rows on
      /// it.
      /// </summary>
      public AdaptedPropertyDescriptor IsDeleted {
        get { return Get("IsDeleted"); }
      }

      public DocumentPropertyDescriptor Document {
        get { return Get<DocumentPropertyDescriptor>("Document"); }
      }

      /// <summary>
      /// Returns ItemPropertyDescriptor, so ItemDocumentPropertyDescriptor.Instance.Item.SadHeader
      /// is a typed two-step path from a document to its header.
      /// </summary>
      public ItemPropertyDescriptor Item {
        get { return Get<ItemPropertyDescriptor>("Item"); }
      }

      #region Static Property Accessors

      internal static ItemDocumentPropertyDescriptor Instance = new ItemDocumentPropertyDescriptor(typeof(ItemDocument));

      #endregion

    }

    /// <summary>
    /// Same shape as ItemDocumentPropertyDescriptor, with FecFailureID and FecFailure in place of
    /// DocumentID and Document.
    /// </summary>
    public class ItemFecFailurePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

      public ItemFecFailurePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
        base(pParentDescriptor, pPropertyPath) { }

      protected ItemFecFailurePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ItemFecFailureID {
        get { return Get("ItemFecFailureID"); }
      }

      public AdaptedPropertyDescriptor ItemID {
        get { return Get("ItemID"); }
      }

      public AdaptedPropertyDescriptor FecFailureID {
        get { return Get("FecFailureID"); }
      }

      public AdaptedPropertyDescriptor IsDeleted {
        get { return Get("IsDeleted"); }
      }

      /// <summary>
      /// Typed link into FecFailurePropertyDescriptor. Get&lt;T&gt; returns it typed as that class,
      /// so the path continues with its members.
      /// </summary>
      public FecFailurePropertyDescriptor FecFailure {
        get { return Get<FecFailurePropertyDescriptor>("FecFailure"); }
      }

      public ItemPropertyDescriptor Item {
        get { return Get<ItemPropertyDescriptor>("Item"); }
      }

      #region Static Property Accessors

      internal static ItemFecFailurePropertyDescriptor Instance = new ItemFecFailurePropertyDescriptor(typeof(ItemFecFailure));

      #endregion

    }

    /// <summary>
    /// Describes ItemParty, which holds an ItemID and a PartyID. Besides the general Party link it
    /// has five role-named links, and each role link uses its own descriptor class.
    /// </summary>
    public class ItemPartyPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

      public ItemPartyPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
        base(pParentDescriptor, pPropertyPath) { }

      protected ItemPartyPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ItemPartyID {
        get { return Get("ItemPartyID"); }
      }

      public AdaptedPropertyDescriptor ItemID {
        get { return Get("ItemID"); }
      }

      public AdaptedPropertyDescriptor PartyID {
        get { return Get("PartyID"); }
      }

      public ItemPropertyDescriptor Item {
        get { return Get<ItemPropertyDescriptor>("Item"); }
      }

      /// <summary>
      /// Party is the link whose name matches the PartyID member above. The role links below each
      /// pass a different name to Get.
      /// </summary>
      public PartyPropertyDescriptor Party {
        get { return Get<PartyPropertyDescriptor>("Party"); }
      }

      /// <summary>
      /// DeclarantParty, ConsigneeParty, ConsignorParty, QuasalixSupervisingOfficeParty and
      /// PremisesParty are typed with their own descriptor classes, so their members come from
      /// those classes. Nothing here relates them to PartyPropertyDescriptor.
      /// </summary>
      public DeclarantPartyPropertyDescriptor DeclarantParty {
        get { return Get<DeclarantPartyPropertyDescriptor>("DeclarantParty"); }
      }

      public ConsigneePartyPropertyDescriptor ConsigneeParty {
        get { return Get<ConsigneePartyPropertyDescriptor>("ConsigneeParty"); }
      }

      public ConsignorPartyPropertyDescriptor ConsignorParty {
        get { return Get<ConsignorPartyPropertyDescriptor>("ConsignorParty"); }
      }

      public QuasalixSupervisingOfficePartyPropertyDescriptor QuasalixSupervisingOfficeParty {
        get { return Get<QuasalixSupervisingOfficePartyPropertyDescriptor>("QuasalixSupervisingOfficeParty"); }
      }

      public PremisesPartyPropertyDescriptor PremisesParty {
        get { return Get<PremisesPartyPropertyDescriptor>("PremisesParty"); }
      }

      #region Static Property Accessors

      internal static ItemPartyPropertyDescriptor Instance = new ItemPartyPropertyDescriptor(typeof(ItemParty));

      #endregion

    }

    /// <summary>
    /// Describes ItemResponseAmendmentResponse, which holds an ItemResponseID and an
    /// AmendmentResponseID with typed links to both sides. It has no IsDeleted or RowVersion
    /// member.
    /// </summary>
    public class ItemResponseAmendmentResponsePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

      public ItemResponseAmendmentResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
        base(pParentDescriptor, pPropertyPath) { }

      protected ItemResponseAmendmentResponsePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ItemResponseAmendmentResponseID {
        get { return Get("ItemResponseAmendmentResponseID"); }
      }

      public AdaptedPropertyDescriptor ItemResponseID {
        get { return Get("ItemResponseID"); }
      }

      public AdaptedPropertyDescriptor AmendmentResponseID {
        get { return Get("AmendmentResponseID"); }
      }

      public AmendmentResponsePropertyDescriptor AmendmentResponse {
        get { return Get<AmendmentResponsePropertyDescriptor>("AmendmentResponse"); }
      }

      public ItemResponsePropertyDescriptor ItemResponse {
        get { return Get<ItemResponsePropertyDescriptor>("ItemResponse"); }
      }

      #region Static Property Accessors

      internal static ItemResponseAmendmentResponsePropertyDescriptor Instance = new ItemResponseAmendmentResponsePropertyDescriptor(typeof(ItemResponseAmendmentResponse));

      #endregion

    }

    /// <summary>
    /// Describes ItemResponse, whose amounts are scalar members. SadAcceptanceResponse is its only
    /// typed link, and its three plural members stay untyped.
    /// </summary>
    public class ItemResponsePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

      public ItemResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
        base(pParentDescriptor, pPropertyPath) { }

      protected ItemResponsePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ItemResponseID {
        get { return Get("ItemResponseID"); }
      }

      public AdaptedPropertyDescriptor SadAcceptanceResponseID {
        get { return Get("SadAcceptanceResponseID"); }
      }

      public AdaptedPropertyDescriptor ItemNumber {
        get { return Get("ItemNumber"); }
      }

      public AdaptedPropertyDescriptor LicenseValue {
        get { return Get("LicenseValue"); }
      }

      public AdaptedPropertyDescriptor CustomsValue {
        get { return Get("CustomsValue"); }
      }

      public AdaptedPropertyDescriptor CustomsDuty {
        get { return Get("CustomsDuty"); }
      }

      public AdaptedPropertyDescriptor ValueForVat {
        get { return Get("ValueForVat"); }
      }

      public AdaptedPropertyDescriptor VatPayable {
        get { return Get("VatPayable"); }
      }

      public AdaptedPropertyDescriptor ItemPrice {
        get { return Get("ItemPrice"); }
      }

      public AdaptedPropertyDescriptor TaxRevenue {
        get { return Get("TaxRevenue"); }
      }

      /// <summary>
      /// A single AmendmentResponseID sits beside the plural AmendmentResponses. These are separate
      /// names, and each is looked up on its own.
      /// </summary>
      public AdaptedPropertyDescriptor AmendmentResponseID {
        get { return Get("AmendmentResponseID"); }
      }

      public AdaptedPropertyDescriptor StatisticalValue {
        get { return Get("StatisticalValue"); }
      }

      public AdaptedPropertyDescriptor TaxlineResponses {
        get { return Get("TaxlineResponses"); }
      }

      public SadAcceptanceResponsePropertyDescriptor SadAcceptanceResponse {
        get { return Get<SadAcceptanceResponsePropertyDescriptor>("SadAcceptanceResponse"); }
      }

      public AdaptedPropertyDescriptor AmendmentResponses {
        get { return Get("AmendmentResponses"); }
      }

      /// <summary>
      /// A path can reach ItemResponse from
      /// ItemAmendmentTaxlineResponsePropertyDescriptor.ItemResponse, but it cannot come back the
      /// other way with typed members, because this member returns a plain
      /// AdaptedPropertyDescriptor.
      /// </summary>
      public AdaptedPropertyDescriptor ItemAmendmentTaxlineResponses {
        get { return Get("ItemAmendmentTaxlineResponses"); }
      }

      #region Static Property Accessors

      internal static ItemResponsePropertyDescriptor Instance = new ItemResponsePropertyDescriptor(typeof(ItemResponse));

      #endregion

    }

    /// <summary>
    /// Describes ItemResponseTaxlineResponse, which holds an ItemResponseID and a
    /// TaxlineResponseID. Each ID has a typed link to its side, so a path can go from here to
    /// either entity.
    /// </summary>
    public class ItemResponseTaxlineResponsePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

      public ItemResponseTaxlineResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
        base(pParentDescriptor, pPropertyPath) { }

      protected ItemResponseTaxlineResponsePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ItemResponseTaxlineResponseID {
        get { return Get("ItemResponseTaxlineResponseID"); }
      }

      public AdaptedPropertyDescriptor ItemResponseID {
        get { return Get("ItemResponseID"); }
      }

      public AdaptedPropertyDescriptor TaxlineResponseID {
        get { return Get("TaxlineResponseID"); }
      }

      public ItemResponsePropertyDescriptor ItemResponse {
        get { return Get<ItemResponsePropertyDescriptor>("ItemResponse"); }
      }

      public TaxlineResponsePropertyDescriptor TaxlineResponse {
        get { return Get<TaxlineResponsePropertyDescriptor>("TaxlineResponse"); }
      }

      #region Static Property Accessors

      internal static ItemResponseTaxlineResponsePropertyDescriptor Instance = new ItemResponseTaxlineResponsePropertyDescriptor(typeof(ItemResponseTaxlineResponse));

      #endregion

    }

    /// <summary>
    /// Describes Itinerary, which has a SadHeaderID and a CountryID with typed SadHeader and
    /// Country links, plus an ItineraryNumber and a RowVersion.
    /// </summary>
    public class ItineraryPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

      public ItineraryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
        base(pParentDescriptor, pPropertyPath) { }

      protected ItineraryPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ItineraryID {
        get { return Get("ItineraryID"); }
      }

      public AdaptedPropertyDescriptor SadHeaderID {
        get { return Get("SadHeaderID"); }
      }

      public AdaptedPropertyDescriptor CountryID {
        get { return Get("CountryID"); }
      }

      public AdaptedPropertyDescriptor ItineraryNumber {
        get { return Get("ItineraryNumber"); }
      }

      public AdaptedPropertyDescriptor RowVersion {
        get { return Get("RowVersion"); }
      }

      public SadHeaderPropertyDescriptor SadHeader {
        get { return Get<SadHeaderPropertyDescriptor>("SadHeader"); }
      }

      /// <summary>
      /// Get&lt;T&gt; returns CountryPropertyDescriptor, the same type that Item's three country
      /// links use. Paths from either entity end in the same set of typed members.
      /// </summary>
      public CountryPropertyDescriptor Country {
        get { return Get<CountryPropertyDescriptor>("Country"); }
      }

      #region Static Property Accessors

      internal static ItineraryPropertyDescriptor Instance = new ItineraryPropertyDescriptor(typeof(Itinerary));

      #endregion

    }

    /// <summary>
    /// Describes JobDeclaration. JobHeaderID appears only as a scalar, and Declaration is the
    /// class's one typed link.
    /// </summary>
    public class JobDeclarationPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

      public JobDeclarationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
        base(pParentDescriptor, pPropertyPath) { }

      protected JobDeclarationPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor JobDeclarationID {
        get { return Get("JobDeclarationID"); }
      }

      public AdaptedPropertyDescriptor JobHeaderID {
        get { return Get("JobHeaderID"); }
      }

      public AdaptedPropertyDescriptor DeclarationID {
        get { return Get("DeclarationID"); }
      }

      public AdaptedPropertyDescriptor IsDeleted {
        get { return Get("IsDeleted"); }
      }

      public DeclarationPropertyDescriptor Declaration {
        get { return Get<DeclarationPropertyDescriptor>("Declaration"); }
      }

      #region Static Property Accessors

      internal static JobDeclarationPropertyDescriptor Instance = new JobDeclarationPropertyDescriptor(typeof(JobDeclaration));

      #endregion

    }

    /// <summary>
    /// Same shape as JobDeclarationPropertyDescriptor, with JobTaskStatusID in place of
    /// JobHeaderID. The two classes are independent, so a change to one does not carry over to the
    /// other.
    /// </summary>
    public class JobTaskStatusDeclarationPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

      public JobTaskStatusDeclarationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
        base(pParentDescriptor, pPropertyPath) { }

      protected JobTaskStatusDeclarationPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor JobTaskStatusDeclarationID {
        get { return Get("JobTaskStatusDeclarationID"); }
      }

      public AdaptedPropertyDescriptor JobTaskStatusID {
        get { return Get("JobTaskStatusID"); }
      }

      public AdaptedPropertyDescriptor DeclarationID {
        get { return Get("DeclarationID"); }
      }

      public AdaptedPropertyDescriptor IsDeleted {
        get { return Get("IsDeleted"); }
      }

      public DeclarationPropertyDescriptor Declaration {
        get { return Get<DeclarationPropertyDescriptor>("Declaration"); }
      }

      #region Static Property Accessors

      internal static JobTaskStatusDeclarationPropertyDescriptor Instance = new JobTaskStatusDeclarationPropertyDescriptor(typeof(JobTaskStatusDeclaration));

      #endregion

    }

    /// <summary>
    /// Describes MeasurePreferenceCorrelation. It has four ID members, each paired with a typed
    /// link of the matching name, plus IsTariffMeasure and ModifiedOn as scalars.
    /// </summary>
    public class MeasurePreferenceCorrelationPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

      public MeasurePreferenceCorrelationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
        base(pParentDescriptor, pPropertyPath) { }

      protected MeasurePreferenceCorrelationPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor MeasurePreferenceCorrelationID {
        get { return Get("MeasurePreferenceCorrelationID"); }
      }

      public AdaptedPropertyDescriptor CpcMeasureGroupID {
        get { return Get("CpcMeasureGroupID"); }
      }

      public AdaptedPropertyDescriptor CpcMeasureTypeID {
        get { return Get("CpcMeasureTypeID"); }
      }

      public AdaptedPropertyDescriptor TaxRateID {
        get { return Get("TaxRateID"); }
      }

      public AdaptedPropertyDescriptor PreferenceCodeID {
        get { return Get("PreferenceCodeID"); }
      }

      /// <summary>
      /// A scalar flag looked up by name, like the ID members. No member of this class makes its
      /// result depend on the flag.
      /// </summary>
      public AdaptedPropertyDescriptor IsTariffMeasure {
        get { return Get("IsTariffMeasure"); }
      }

      public AdaptedPropertyDescriptor ModifiedOn {
        get { return Get("ModifiedOn"); }
      }

      public TaxRatePropertyDescriptor TaxRate {
        get { return Get<TaxRatePropertyDescriptor>("TaxRate"); }
      }

      public PreferenceCodePropertyDescriptor PreferenceCode {
        get { return Get<PreferenceCodePropertyDescriptor>("PreferenceCode"); }
      }

      public CpcMeasureTypePropertyDescriptor CpcMeasureType {
        get { return Get<CpcMeasureTypePropertyDescriptor>("CpcMeasureType"); }
      }

      public CpcMeasureGroupPropertyDescriptor CpcMeasureGroup {
        get { return Get<CpcMeasureGroupPropertyDescriptor>("CpcMeasureGroup"); }
      }

      #region Static Property Accessors

      /// <summary>
      /// Root descriptor for MeasurePreferenceCorrelation, created from its entity Type. Every path
      /// over this entity begins here and moves on through TaxRate, PreferenceCode, CpcMeasureType
      /// or CpcMeasureGroup.
      /// </summary>
      internal static MeasurePreferenceCorrelationPropertyDescriptor Instance = new MeasurePreferenceCorrelationPropertyDescriptor(typeof(MeasurePreferenceCorrelation));

      #endregion

    }
    #endregion

  }
}
