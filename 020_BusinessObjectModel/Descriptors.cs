/*
 * Builds typed descriptor objects that name the properties of business entities, so code can refer
 * to a property such as a party's City or a consolidation's Consignee through a member instead of
 * a bare string. Each nested class wraps one entity type. Its plain properties call the base Get
 * with the property's name and return an AdaptedPropertyDescriptor. Its relation properties call
 * Get<T> and return the related entity's own descriptor class, so lookups can be chained from one
 * entity to the next. Every class except CpcPropertyDescriptor also keeps a static Instance built
 * from the entity's Type, which serves as the entry point for such chains.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using FensaFen.Persistence;
using FensaFen.Util;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  public static partial class EntityPropertyDescriptors
  {

    /// <summary>
    /// Descriptor for ConsigneeParty. It derives from DeclarationPartyBasePropertyDescriptor rather
    /// than CYRETIXBusinessObjectPropertyDescriptor, and declares the same members as
    /// ConsignorPartyPropertyDescriptor.
    /// </summary>
    public class ConsigneePartyPropertyDescriptor : DeclarationPartyBasePropertyDescriptor
    {
      /// <summary>
      /// Created once, when the class is first initialised, through the protected constructor with
      /// typeof(ConsigneeParty). It is internal, so code outside this assembly has to use the
      /// public constructor instead.
      /// </summary>
      internal static ConsigneePartyPropertyDescriptor Instance = new ConsigneePartyPropertyDescriptor(typeof(ConsigneeParty));
      /// <summary>
      /// Takes a parent descriptor and a property path and passes both to the base unchanged. This
      /// is the form for a descriptor reached from another descriptor, as opposed to the Type-based
      /// root form used by Instance.
      /// </summary>
      public ConsigneePartyPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
      /// <summary>
      /// Root form, keyed only by the component type. It is protected, so outside this hierarchy it
      /// is reached through Instance.
      /// </summary>
      protected ConsigneePartyPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      /// <summary>
      /// The string literal, not the C# member name, is what Get looks up. Renaming a property on
      /// the entity without editing the literal still compiles, so any mismatch shows up only when
      /// the descriptor is used.
      /// </summary>
      public AdaptedPropertyDescriptor PartyID { get { return Get("PartyID"); } }
      public AdaptedPropertyDescriptor PartyTypeID { get { return Get("PartyTypeID"); } }
      public AdaptedPropertyDescriptor AccountID { get { return Get("AccountID"); } }
      public AdaptedPropertyDescriptor TradersIdentityNumber { get { return Get("TradersIdentityNumber"); } }
      /// <summary>
      /// The member carries a trailing underscore, but the lookup string is "Name". Callers write
      /// Name_, while the entity property stays Name.
      /// </summary>
      public AdaptedPropertyDescriptor Name_ { get { return Get("Name"); } }
      public AdaptedPropertyDescriptor ShortCode { get { return Get("ShortCode"); } }
      public AdaptedPropertyDescriptor Street { get { return Get("Street"); } }
      public AdaptedPropertyDescriptor City { get { return Get("City"); } }
      public AdaptedPropertyDescriptor PostCode { get { return Get("PostCode"); } }
      public AdaptedPropertyDescriptor CountryID { get { return Get("CountryID"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
      /// <summary>
      /// Get&lt;T&gt; returns the related entity's descriptor type, so a caller can go on from
      /// here. For example, Instance.Country yields a CountryPropertyDescriptor for the "Country"
      /// path, whose own members then apply to that country.
      /// </summary>
      public CountryPropertyDescriptor Country { get { return Get<CountryPropertyDescriptor>("Country"); } }
      public PartyTypePropertyDescriptor PartyType { get { return Get<PartyTypePropertyDescriptor>("PartyType"); } }
      public AccountPropertyDescriptor Account { get { return Get<AccountPropertyDescriptor>("Account"); } }
      /// <summary>
      /// SadHeaderParty and DeclarationItemParty are typed with their own descriptor classes.
      /// Changing either generic argument changes which members callers can chain into.
      /// </summary>
      public SadHeaderPartyPropertyDescriptor SadHeaderParty { get { return Get<SadHeaderPartyPropertyDescriptor>("SadHeaderParty"); } }
      public DeclarationItemPartyPropertyDescriptor DeclarationItemParty { get { return Get<DeclarationItemPartyPropertyDescriptor>("DeclarationItemParty"); } }
    }

    /// <summary>
    /// Descriptor for ConsignmentCategory: an ID, a description and the ErtsInventories relation,
    /// all fetched with the untyped Get.
    /// </summary>
    public class ConsignmentCategoryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      internal static ConsignmentCategoryPropertyDescriptor Instance = new ConsignmentCategoryPropertyDescriptor(typeof(ConsignmentCategory));
      public ConsignmentCategoryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
      protected ConsignmentCategoryPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ConsignmentCategoryID { get { return Get("ConsignmentCategoryID"); } }
      public AdaptedPropertyDescriptor CategoryDescription { get { return Get("CategoryDescription"); } }
      /// <summary>
      /// Looked up with the untyped Get, so callers receive a plain AdaptedPropertyDescriptor and
      /// cannot chain into ErtsInventories' own properties from here.
      /// </summary>
      public AdaptedPropertyDescriptor ErtsInventories { get { return Get("ErtsInventories"); } }
    }

    /// <summary>
    /// Descriptor for ConsignmentState, with the same three-member pattern as the category
    /// descriptor above, including an untyped ErtsInventories.
    /// </summary>
    public class ConsignmentStatePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      internal static ConsignmentStatePropertyDescriptor Instance = new ConsignmentStatePropertyDescriptor(typeof(ConsignmentState));
      public ConsignmentStatePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
      protected ConsignmentStatePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ConsignmentStateID { get { return Get("ConsignmentStateID"); } }
      public AdaptedPropertyDescriptor StateDescription { get { return Get("StateDescription"); } }
      public AdaptedPropertyDescriptor ErtsInventories { get { return Get("ErtsInventories"); } }
    }

    /// <summary>
    /// Descriptor for ConsignorParty, with the same base class and the same member list, in the
    /// same order, as ConsigneePartyPropertyDescriptor. A property added to one party type has to
    /// be added to the other by hand.
    /// </summary>
    public class ConsignorPartyPropertyDescriptor : DeclarationPartyBasePropertyDescriptor
    {
      internal static ConsignorPartyPropertyDescriptor Instance = new ConsignorPartyPropertyDescriptor(typeof(ConsignorParty));
      public ConsignorPartyPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
      protected ConsignorPartyPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor PartyID { get { return Get("PartyID"); } }
      public AdaptedPropertyDescriptor PartyTypeID { get { return Get("PartyTypeID"); } }
      public AdaptedPropertyDescriptor AccountID { get { return Get("AccountID"); } }
      public AdaptedPropertyDescriptor TradersIdentityNumber { get { return Get("TradersIdentityNumber"); } }
      /// <summary>
      /// Same mapping as on the consignee descriptor: Name_ reads the entity's "Name".
      /// </summary>
      public AdaptedPropertyDescriptor Name_ { get { return Get("Name"); } }
      public AdaptedPropertyDescriptor ShortCode { get { return Get("ShortCode"); } }
      public AdaptedPropertyDescriptor Street { get { return Get("Street"); } }
      public AdaptedPropertyDescriptor City { get { return Get("City"); } }
      public AdaptedPropertyDescriptor PostCode { get { return Get("PostCode"); } }
      public AdaptedPropertyDescriptor CountryID { get { return Get("CountryID"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
      /// <summary>
      /// Typed relation accessors, identical to the consignee ones, so chains such as
      /// Instance.Account or Instance.Country work the same for either party.
      /// </summary>
      public CountryPropertyDescriptor Country { get { return Get<CountryPropertyDescriptor>("Country"); } }
      public PartyTypePropertyDescriptor PartyType { get { return Get<PartyTypePropertyDescriptor>("PartyType"); } }
      public AccountPropertyDescriptor Account { get { return Get<AccountPropertyDescriptor>("Account"); } }
      public SadHeaderPartyPropertyDescriptor SadHeaderParty { get { return Get<SadHeaderPartyPropertyDescriptor>("SadHeaderParty"); } }
      public DeclarationItemPartyPropertyDescriptor DeclarationItemParty { get { return Get<DeclarationItemPartyPropertyDescriptor>("DeclarationItemParty"); } }
    }

    /// <summary>
    /// Descriptor for Consolidation, the largest class here. It mixes plain ID and value columns,
    /// audit fields, several typed relations, and untyped Shipments.
    /// </summary>
    public class ConsolidationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      internal static ConsolidationPropertyDescriptor Instance = new ConsolidationPropertyDescriptor(typeof(Consolidation));
      public ConsolidationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
      protected ConsolidationPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      /// <summary>
      /// The only accessor here whose name is not a literal. Utilities.GetMemberName receives the
      /// lambda x =&gt; x.Self, so the name comes from an expression the compiler checks against
      /// Consolidation. Removing or renaming Consolidation.Self breaks the build instead of failing
      /// at lookup time.
      /// </summary>
      public AdaptedPropertyDescriptor Self { get { return Get(Utilities.GetMemberName<Consolidation>(x => x.Self)); } }
      public AdaptedPropertyDescriptor ConsolidationID { get { return Get("ConsolidationID"); } }
      public AdaptedPropertyDescriptor ConsolidationTypeID { get { return Get("ConsolidationTypeID"); } }
      public AdaptedPropertyDescriptor ConsolidationCategoryID { get { return Get("ConsolidationCategoryID"); } }
      public AdaptedPropertyDescriptor ConsolidationStateID { get { return Get("ConsolidationStateID"); } }
      /// <summary>
      /// Each foreign-key ID here, such as AirCarrierID, is exposed as a plain descriptor. The
      /// matching navigation, such as AirCarrier, appears further down as a typed descriptor, and
      /// the two are separate lookups.
      /// </summary>
      public AdaptedPropertyDescriptor AirCarrierID { get { return Get("AirCarrierID"); } }
      public AdaptedPropertyDescriptor OceanCarrierID { get { return Get("OceanCarrierID"); } }
      public AdaptedPropertyDescriptor OriginUnLocationID { get { return Get("OriginUnLocationID"); } }
      public AdaptedPropertyDescriptor DestinationUnLocationID { get { return Get("DestinationUnLocationID"); } }
      public AdaptedPropertyDescriptor ConsignorAccountID { get { return Get("ConsignorAccountID"); } }
      public AdaptedPropertyDescriptor ConsigneeAccountID { get { return Get("ConsigneeAccountID"); } }
      public AdaptedPropertyDescriptor DeliveryDestinationUnLocationID { get { return Get("DeliveryDestinationUnLocationID"); } }
      public AdaptedPropertyDescriptor DeliveryTransportCountryID { get { return Get("DeliveryTransportCountryID"); } }
      public AdaptedPropertyDescriptor DeliveryTransportModeID { get { return Get("DeliveryTransportModeID"); } }
      public AdaptedPropertyDescriptor DeliveryDestinationShedID { get { return Get("DeliveryDestinationShedID"); } }
      public AdaptedPropertyDescriptor ConsolidationReference { get { return Get("ConsolidationReference"); } }
      public AdaptedPropertyDescriptor InternalReference { get { return Get("InternalReference"); } }
      public AdaptedPropertyDescriptor MasterDocument { get { return Get("MasterDocument"); } }
      public AdaptedPropertyDescriptor HouseDocument { get { return Get("HouseDocument"); } }
      public AdaptedPropertyDescriptor TransportIdentity { get { return Get("TransportIdentity"); } }
      public AdaptedPropertyDescriptor DepartureDate { get { return Get("DepartureDate"); } }
      public AdaptedPropertyDescriptor MaximumGrossWeight { get { return Get("MaximumGrossWeight"); } }
      public AdaptedPropertyDescriptor Vessel { get { return Get("Vessel"); } }
      public AdaptedPropertyDescriptor CloseOutDateTime { get { return Get("CloseOutDateTime"); } }
      public AdaptedPropertyDescriptor MasterUcr { get { return Get("MasterUcr"); } }
      public AdaptedPropertyDescriptor ConsolidationStateDateTime { get { return Get("ConsolidationStateDateTime"); } }
      public AdaptedPropertyDescriptor Notes { get { return Get("Notes"); } }
      public AdaptedPropertyDescriptor MasterUcrCloseDateTime { get { return Get("MasterUcrCloseDateTime"); } }
      public AdaptedPropertyDescriptor DeliveryDestinationDate { get { return Get("DeliveryDestinationDate"); } }
      public AdaptedPropertyDescriptor DeliveryTransportIdentity { get { return Get("DeliveryTransportIdentity"); } }
      public AdaptedPropertyDescriptor HasCloseMucrBeenSent { get { return Get("HasCloseMucrBeenSent"); } }
      public AdaptedPropertyDescriptor CanCloseMucrBeSent { get { return Get("CanCloseMucrBeSent"); } }
      public AdaptedPropertyDescriptor IsDeleted { get { return Get("IsDeleted"); } }
      public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }
      public AdaptedPropertyDescriptor ModifiedBy { get { return Get("ModifiedBy"); } }
      public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn"); } }
      public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
      public AdaptedPropertyDescriptor TrailerNumber { get { return Get("TrailerNumber"); } }
      public AdaptedPropertyDescriptor LatestMessageLogID { get { return Get("LatestMessageLogID"); } }
      /// <summary>
      /// Shipments uses the untyped Get, so no typed descriptor is offered for chaining into it.
      /// </summary>
      public AdaptedPropertyDescriptor Shipments { get { return Get("Shipments"); } }
      /// <summary>
      /// Consignee and Consignor share the AccountPropertyDescriptor type and differ only in the
      /// path string. Swapping the two literals would still compile but would point each accessor
      /// at the other account.
      /// </summary>
      public AccountPropertyDescriptor Consignee { get { return Get<AccountPropertyDescriptor>("Consignee"); } }
      public AccountPropertyDescriptor Consignor { get { return Get<AccountPropertyDescriptor>("Consignor"); } }
      public CountryPropertyDescriptor DeliveryTransportCountry { get { return Get<CountryPropertyDescriptor>("DeliveryTransportCountry"); } }
      /// <summary>
      /// DeliveryDestinationUnLocation, DestinationUnLocation and OriginUnLocation all return
      /// UnLocationPropertyDescriptor, told apart solely by their path strings.
      /// </summary>
      public UnLocationPropertyDescriptor DeliveryDestinationUnLocation { get { return Get<UnLocationPropertyDescriptor>("DeliveryDestinationUnLocation"); } }
      public UnLocationPropertyDescriptor DestinationUnLocation { get { return Get<UnLocationPropertyDescriptor>("DestinationUnLocation"); } }
      public OceanCarrierPropertyDescriptor OceanCarrier { get { return Get<OceanCarrierPropertyDescriptor>("OceanCarrier"); } }
      public UnLocationPropertyDescriptor OriginUnLocation { get { return Get<UnLocationPropertyDescriptor>("OriginUnLocation"); } }
      public ShedPropertyDescriptor DeliveryDestinationShed { get { return Get<ShedPropertyDescriptor>("DeliveryDestinationShed"); } }
      public TransportModePropertyDescriptor DeliveryTransportMode { get { return Get<TransportModePropertyDescriptor>("DeliveryTransportMode"); } }
      /// <summary>
      /// ConsolidationCategory, ConsolidationState and ConsolidationType each have their own
      /// descriptor class, defined below in this file. Their Description_ members can therefore be
      /// chained from here, for example Instance.ConsolidationState.Description_.
      /// </summary>
      public ConsolidationCategoryPropertyDescriptor ConsolidationCategory { get { return Get<ConsolidationCategoryPropertyDescriptor>("ConsolidationCategory"); } }
      public ConsolidationStatePropertyDescriptor ConsolidationState { get { return Get<ConsolidationStatePropertyDescriptor>("ConsolidationState"); } }
      public ConsolidationTypePropertyDescriptor ConsolidationType { get { return Get<ConsolidationTypePropertyDescriptor>("ConsolidationType"); } }
      public AirCarrierPropertyDescriptor AirCarrier { get { return Get<AirCarrierPropertyDescriptor>("AirCarrier"); } }
      /// <summary>
      /// CarrierCode is a plain descriptor listed after the typed relations; the order of members
      /// has no effect on lookup.
      /// </summary>
      public AdaptedPropertyDescriptor CarrierCode { get { return Get("CarrierCode"); } }
    }

    /// <summary>
    /// Descriptor for ConsolidationCategory, including the IsAir and IsOcean flags.
    /// </summary>
    public class ConsolidationCategoryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      internal static ConsolidationCategoryPropertyDescriptor Instance = new ConsolidationCategoryPropertyDescriptor(typeof(ConsolidationCategory));
      public ConsolidationCategoryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
      protected ConsolidationCategoryPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ConsolidationCategoryID { get { return Get("ConsolidationCategoryID"); } }
      /// <summary>
      /// Description_ maps to the entity property "Description", the same underscore pattern as
      /// Name_.
      /// </summary>
      public AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
      public AdaptedPropertyDescriptor IsAir { get { return Get("IsAir"); } }
      public AdaptedPropertyDescriptor IsOcean { get { return Get("IsOcean"); } }
    }

    /// <summary>
    /// Descriptor for ConsolidationState: an ID and Description_ mapped to "Description".
    /// </summary>
    public class ConsolidationStatePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      internal static ConsolidationStatePropertyDescriptor Instance = new ConsolidationStatePropertyDescriptor(typeof(ConsolidationState));
      public ConsolidationStatePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
      protected ConsolidationStatePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ConsolidationStateID { get { return Get("ConsolidationStateID"); } }
      public AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
    }

    /// <summary>
    /// Descriptor for ConsolidationType. Besides its ID and description, it links to a
    /// ListConsolidationViewObject descriptor.
    /// </summary>
    public class ConsolidationTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      internal static ConsolidationTypePropertyDescriptor Instance = new ConsolidationTypePropertyDescriptor(typeof(ConsolidationType));
      public ConsolidationTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
      protected ConsolidationTypePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ConsolidationTypeID { get { return Get("ConsolidationTypeID"); } }
      public AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
      /// <summary>
      /// Typed link, so callers can chain from a consolidation type into
      /// ListConsolidationViewObjectPropertyDescriptor members.
      /// </summary>
      public ListConsolidationViewObjectPropertyDescriptor ListConsolidationViewObject { get { return Get<ListConsolidationViewObjectPropertyDescriptor>("ListConsolidationViewObject"); } }
    }

    /// <summary>
    /// Descriptor for Contact. It holds personal and contact fields, audit fields, RowVersion, and
    /// a typed Account relation alongside the raw AccountID.
    /// </summary>
    public class ContactPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      internal static ContactPropertyDescriptor Instance = new ContactPropertyDescriptor(typeof(Contact));
      public ContactPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
      protected ContactPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ContactID { get { return Get("ContactID"); } }
      public AdaptedPropertyDescriptor AccountID { get { return Get("AccountID"); } }
      public AdaptedPropertyDescriptor Title { get { return Get("Title"); } }
      public AdaptedPropertyDescriptor FirstName { get { return Get("FirstName"); } }
      public AdaptedPropertyDescriptor LastName { get { return Get("LastName"); } }
      public AdaptedPropertyDescriptor Telephone { get { return Get("Telephone"); } }
      public AdaptedPropertyDescriptor Fax { get { return Get("Fax"); } }
      public AdaptedPropertyDescriptor Mobile { get { return Get("Mobile"); } }
      public AdaptedPropertyDescriptor Email { get { return Get("Email"); } }
      public AdaptedPropertyDescriptor Position { get { return Get("Position"); } }
      public AdaptedPropertyDescriptor Notes { get { return Get("Notes"); } }
      /// <summary>
      /// IsPrimaryContact is exposed like any other column. Anything that selects a primary contact
      /// works on the value found through this descriptor.
      /// </summary>
      public AdaptedPropertyDescriptor IsPrimaryContact { get { return Get("IsPrimaryContact"); } }
      public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy"); } }
      public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn"); } }
      public AdaptedPropertyDescriptor ModifiedBy { get { return Get("ModifiedBy"); } }
      public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
      /// <summary>
      /// Typed counterpart of AccountID above, allowing chains such as Instance.Account into
      /// AccountPropertyDescriptor members.
      /// </summary>
      public AccountPropertyDescriptor Account { get { return Get<AccountPropertyDescriptor>("Account"); } }
    }

    /// <summary>
    /// Descriptor for ContrlErrorCode: an ID, ErrorCode and ErrorText, all plain lookups.
    /// </summary>
    public class ContrlErrorCodePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      internal static ContrlErrorCodePropertyDescriptor Instance = new ContrlErrorCodePropertyDescriptor(typeof(ContrlErrorCode));
      public ContrlErrorCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
      protected ContrlErrorCodePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ContrlErrorCodeID { get { return Get("ContrlErrorCodeID"); } }
      public AdaptedPropertyDescriptor ErrorCode { get { return Get("ErrorCode"); } }
      public AdaptedPropertyDescriptor ErrorText { get { return Get("ErrorText"); } }
    }

    /// <summary>
    /// Descriptor for ControlResultCode, with Description_ mapped to "Description" and a typed link
    /// to NctsDeclarationHeader.
    /// </summary>
    public class ControlResultCodePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      internal static ControlResultCodePropertyDescriptor Instance = new ControlResultCodePropertyDescriptor(typeof(ControlResultCode));
      public ControlResultCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
      protected ControlResultCodePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ControlResultCodeID { get { return Get("ControlResultCodeID"); } }
      public AdaptedPropertyDescriptor Code { get { return Get("Code"); } }
      public AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
      /// <summary>
      /// Returns NctsDeclarationHeaderPropertyDescriptor, so callers can step from a result code to
      /// that header's descriptor members.
      /// </summary>
      public NctsDeclarationHeaderPropertyDescriptor NctsDeclarationHeader { get { return Get<NctsDeclarationHeaderPropertyDescriptor>("NctsDeclarationHeader"); } }
    }

    public partial class CpcPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      /// <summary>
      /// CpcPropertyDescriptor is partial and declares no Instance here. In this file it is reached
      /// either through this parent-and-path constructor or through the protected Type-based one
      /// below.
      /// </summary>
      public CpcPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
      /// <summary>
      /// Protected root form taking the component type, which subclasses or other parts of this
      /// partial class can pass to the base.
      /// </summary>
      protected CpcPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      /// <summary>
      /// The first five members are ID columns, read as plain descriptors with no typed navigation
      /// declared for them in this class.
      /// </summary>
      public AdaptedPropertyDescriptor CpcCodeID { get { return Get("CpcCodeID"); } }
      public AdaptedPropertyDescriptor ImportExportIndicatorID { get { return Get("ImportExportIndicatorID"); } }
      public AdaptedPropertyDescriptor ItemPriceRequiredID { get { return Get("ItemPriceRequiredID"); } }
      public AdaptedPropertyDescriptor StatisticalValueIndicatorID { get { return Get("StatisticalValueIndicatorID"); } }
      public AdaptedPropertyDescriptor AllowedEntryTypeID { get { return Get("AllowedEntryTypeID"); } }
      public AdaptedPropertyDescriptor Code { get { return Get("Code"); } }
      public AdaptedPropertyDescriptor Series { get { return Get("Series"); } }
      /// <summary>
      /// The Is…Optional flags and IsValuationRequired are separate entity properties, each looked
      /// up by its own literal. Adding a new flag means adding both the entity property and a
      /// matching accessor here.
      /// </summary>
      public AdaptedPropertyDescriptor IsCommodityCodeOptional { get { return Get("IsCommodityCodeOptional"); } }
      public AdaptedPropertyDescriptor IsTaxCalculationOptional { get { return Get("IsTaxCalculationOptional"); } }
      public AdaptedPropertyDescriptor DotiLicenseWaiver { get { return Get("DotiLicenseWaiver"); } }
      /// <summary>
      /// MinimumValue and MaximumValue are independent lookups. Nothing here ties them together or
      /// checks that the minimum is not above the maximum.
      /// </summary>
      public AdaptedPropertyDescriptor MinimumValue { get { return Get("MinimumValue"); } }
      public AdaptedPropertyDescriptor MaximumValue { get { return Get("MaximumValue"); } }
      public AdaptedPropertyDescriptor IsWarehouse { get { return Get("IsWarehouse"); } }
      public AdaptedPropertyDescriptor IsTransportModeOptional { get { return Get("IsTransportModeOptional"); } }
      public AdaptedPropertyDescriptor IsInvoiceAmountOptional { get { return Get("IsInvoiceAmountOptional"); } }
      public AdaptedPropertyDescriptor IsAdjustmentOptional { get { return Get("IsAdjustmentOptional"); } }
      public AdaptedPropertyDescriptor IsOriginCountryOptional { get { return Get("IsOriginCountryOptional"); } }
      public AdaptedPropertyDescriptor IsValuationRequired { get { return Get("IsValuationRequired"); } }
    }
  }
}
