using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;





#pragma warning disable 649,618,169,168,612,652,1591
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
  public static partial class EntityPropertyDescriptors
  {

    #region SadHeaderPropertyDescriptor
    public partial class SadHeaderPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      #region Navigation Properties

      /// <summary>
      /// Gets the SadHeaderPropertyDescriptor for the SecondDanPrefix property.
      /// </summary>
      public DanPrefixPropertyDescriptor SecondDanPrefix
      {
        get { return Get<DanPrefixPropertyDescriptor>("SecondDanPrefix"); }
      }

      /// <summary>
      /// Gets the SadHeaderPropertyDescriptor for the DestinationCountry property.
      /// </summary>
      public CountryPropertyDescriptor DestinationCountry
      {
        get { return Get<CountryPropertyDescriptor>("DestinationCountry"); }
      }

      /// <summary>
      /// Gets the SadHeaderPropertyDescriptor for the DispatchCountry property.
      /// </summary>
      public CountryPropertyDescriptor DispatchCountry
      {
        get { return Get<CountryPropertyDescriptor>("DispatchCountry"); }
      }

      /// <summary>
      /// Gets the SadHeaderPropertyDescriptor for the TransportCountry property.
      /// </summary>
      public CountryPropertyDescriptor TransportCountry
      {
        get { return Get<CountryPropertyDescriptor>("TransportCountry"); }
      }

      /// <summary>
      /// Gets the SadHeaderPropertyDescriptor for the DeclarationCurrency property.
      /// </summary>
      public CurrencyPropertyDescriptor DeclarationCurrency
      {
        get { return Get<CurrencyPropertyDescriptor>("DeclarationCurrency"); }
      }

      /// <summary>
      /// Gets the SadHeaderPropertyDescriptor for the InvioceAmountCurrency property.
      /// </summary>
      public CurrencyPropertyDescriptor InvioceAmountCurrency
      {
        get { return Get<CurrencyPropertyDescriptor>("InvioceAmountCurrency"); }
      }

      /// <summary>
      /// Gets the SadHeaderPropertyDescriptor for the Representation property.
      /// </summary>
      public RepresentationPropertyDescriptor Representation
      {
        get { return Get<RepresentationPropertyDescriptor>("Representation"); }
      }

      /// <summary>
      /// Gets the SadHeaderPropertyDescriptor for the Badge property.
      /// </summary>
      public BadgePropertyDescriptor Badge
      {
        get { return Get<BadgePropertyDescriptor>("Badge"); }
      }

      /// <summary>
      /// Gets the SadHeaderPropertyDescriptor for the GoodsLocation property.
      /// </summary>
      public GoodsLocationPropertyDescriptor GoodsLocation
      {
        get { return Get<GoodsLocationPropertyDescriptor>("GoodsLocation"); }
      }

      /// <summary>
      /// Gets the SadHeaderPropertyDescriptor for the BorderTransportMode property.
      /// </summary>
      public TransportModePropertyDescriptor BorderTransportMode
      {
        get { return Get<TransportModePropertyDescriptor>("BorderTransportMode"); }
      }

      /// <summary>
      /// Gets the SadHeaderPropertyDescriptor for the InlandTransportMode property.
      /// </summary>
      public TransportModePropertyDescriptor InlandTransportMode
      {
        get { return Get<TransportModePropertyDescriptor>("InlandTransportMode"); }
      }

      /// <summary>
      /// Gets the SadHeaderPropertyDescriptor for the Shed property.
      /// </summary>
      public ShedPropertyDescriptor Shed
      {
        get { return Get<ShedPropertyDescriptor>("Shed"); }
      }

      /// <summary>
      /// Gets the SadHeaderPropertyDescriptor for the MethodOfPayment property.
      /// </summary>
      public MethodOfPaymentPropertyDescriptor MethodOfPayment
      {
        get { return Get<MethodOfPaymentPropertyDescriptor>("MethodOfPayment"); }
      }

      /// <summary>
      /// Gets the SadHeaderPropertyDescriptor for the EuCustomsOffice property.
      /// </summary>
      public EuCustomsOfficePropertyDescriptor EuCustomsOffice
      {
        get { return Get<EuCustomsOfficePropertyDescriptor>("EuCustomsOffice"); }
      }

      #endregion
      internal new static SadHeaderPropertyDescriptor Instance = new SadHeaderPropertyDescriptor(typeof (SadHeader));
    }
    #endregion

    #region SadHeaderDocumentPropertyDescriptor
    public class SadHeaderDocumentPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public SadHeaderDocumentPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected SadHeaderDocumentPropertyDescriptor(Type pComponentType) : base(pComponentType) { }
      #region Scalar Fields

      /// <summary>
      /// Gets the SadHeaderDocumentPropertyDescriptor for the SadHeaderDocumentID property.
      /// </summary>
      public AdaptedPropertyDescriptor SadHeaderDocumentID
      {
        get { return Get("SadHeaderDocumentID"); }
      }

      /// <summary>
      /// Gets the SadHeaderDocumentPropertyDescriptor for the SadHeaderID property.
      /// </summary>
      public AdaptedPropertyDescriptor SadHeaderID
      {
        get { return Get("SadHeaderID"); }
      }

      /// <summary>
      /// Gets the SadHeaderDocumentPropertyDescriptor for the DocumentID property.
      /// </summary>
      public AdaptedPropertyDescriptor DocumentID
      {
        get { return Get("DocumentID"); }
      }

      /// <summary>
      /// Gets the SadHeaderDocumentPropertyDescriptor for the IsDeleted property.
      /// </summary>
      public AdaptedPropertyDescriptor IsDeleted
      {
        get { return Get("IsDeleted"); }
      }

      #endregion

      #region Navigation Properties

      /// <summary>
      /// Gets the SadHeaderDocumentPropertyDescriptor for the Document property.
      /// </summary>
      public DocumentPropertyDescriptor Document
      {
        get { return Get<DocumentPropertyDescriptor>("Document"); }
      }

      /// <summary>
      /// Gets the SadHeaderDocumentPropertyDescriptor for the SadHeader property.
      /// </summary>
      public SadHeaderPropertyDescriptor SadHeader
      {
        get { return Get<SadHeaderPropertyDescriptor>("SadHeader"); }
      }

      #endregion
      internal new static SadHeaderDocumentPropertyDescriptor Instance = new SadHeaderDocumentPropertyDescriptor(typeof (SadHeaderDocument));
    }
    #endregion

    #region SadHeaderFecFailurePropertyDescriptor
    public class SadHeaderFecFailurePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public SadHeaderFecFailurePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected SadHeaderFecFailurePropertyDescriptor(Type pComponentType) : base(pComponentType) { }
      #region Scalar Fields

      /// <summary>
      /// Gets the SadHeaderFecFailurePropertyDescriptor for the SadHeaderFecFailureID property.
      /// </summary>
      public AdaptedPropertyDescriptor SadHeaderFecFailureID
      {
        get { return Get("SadHeaderFecFailureID"); }
      }

      /// <summary>
      /// Gets the SadHeaderFecFailurePropertyDescriptor for the SadHeaderID property.
      /// </summary>
      public AdaptedPropertyDescriptor SadHeaderID
      {
        get { return Get("SadHeaderID"); }
      }

      /// <summary>
      /// Gets the SadHeaderFecFailurePropertyDescriptor for the FecFailureID property.
      /// </summary>
      public AdaptedPropertyDescriptor FecFailureID
      {
        get { return Get("FecFailureID"); }
      }

      /// <summary>
      /// Gets the SadHeaderFecFailurePropertyDescriptor for the IsDeleted property.
      /// </summary>
      public AdaptedPropertyDescriptor IsDeleted
      {
        get { return Get("IsDeleted"); }
      }

      #endregion

      #region Navigation Properties

      /// <summary>
      /// Gets the SadHeaderFecFailurePropertyDescriptor for the FecFailure property.
      /// </summary>
      public FecFailurePropertyDescriptor FecFailure
      {
        get { return Get<FecFailurePropertyDescriptor>("FecFailure"); }
      }

      /// <summary>
      /// Gets the SadHeaderFecFailurePropertyDescriptor for the SadHeader property.
      /// </summary>
      public SadHeaderPropertyDescriptor SadHeader
      {
        get { return Get<SadHeaderPropertyDescriptor>("SadHeader"); }
      }

      #endregion
      internal new static SadHeaderFecFailurePropertyDescriptor Instance = new SadHeaderFecFailurePropertyDescriptor(typeof (SadHeaderFecFailure));
    }
    #endregion

    #region SadHeaderPartyPropertyDescriptor
    public class SadHeaderPartyPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public SadHeaderPartyPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected SadHeaderPartyPropertyDescriptor(Type pComponentType) : base(pComponentType) { }
      #region Scalar Fields

      /// <summary>
      /// Gets the SadHeaderPartyPropertyDescriptor for the SadHeaderPartyID property.
      /// </summary>
      public AdaptedPropertyDescriptor SadHeaderPartyID
      {
        get { return Get("SadHeaderPartyID"); }
      }

      /// <summary>
      /// Gets the SadHeaderPartyPropertyDescriptor for the SadHeaderID property.
      /// </summary>
      public AdaptedPropertyDescriptor SadHeaderID
      {
        get { return Get("SadHeaderID"); }
      }

      /// <summary>
      /// Gets the SadHeaderPartyPropertyDescriptor for the PartyID property.
      /// </summary>
      public AdaptedPropertyDescriptor PartyID
      {
        get { return Get("PartyID"); }
      }

      #endregion

      #region Navigation Properties

      /// <summary>
      /// Gets the SadHeaderPartyPropertyDescriptor for the SadHeader property.
      /// </summary>
      public SadHeaderPropertyDescriptor SadHeader
      {
        get { return Get<SadHeaderPropertyDescriptor>("SadHeader"); }
      }

      /// <summary>
      /// Gets the SadHeaderPartyPropertyDescriptor for the Party property.
      /// </summary>
      public PartyPropertyDescriptor Party
      {
        get { return Get<PartyPropertyDescriptor>("Party"); }
      }

      /// <summary>
      /// Gets the SadHeaderPartyPropertyDescriptor for the DeclarantParty property.
      /// </summary>
      public DeclarantPartyPropertyDescriptor DeclarantParty
      {
        get { return Get<DeclarantPartyPropertyDescriptor>("DeclarantParty"); }
      }

      /// <summary>
      /// Gets the SadHeaderPartyPropertyDescriptor for the ConsigneeParty property.
      /// </summary>
      public ConsigneePartyPropertyDescriptor ConsigneeParty
      {
        get { return Get<ConsigneePartyPropertyDescriptor>("ConsigneeParty"); }
      }

      /// <summary>
      /// Gets the SadHeaderPartyPropertyDescriptor for the ConsignorParty property.
      /// </summary>
      public ConsignorPartyPropertyDescriptor ConsignorParty
      {
        get { return Get<ConsignorPartyPropertyDescriptor>("ConsignorParty"); }
      }

      /// <summary>
      /// Gets the SadHeaderPartyPropertyDescriptor for the QuasalixSupervisingOfficeParty property.
      /// </summary>
      public QuasalixSupervisingOfficePartyPropertyDescriptor QuasalixSupervisingOfficeParty
      {
        get { return Get<QuasalixSupervisingOfficePartyPropertyDescriptor>("QuasalixSupervisingOfficeParty"); }
      }

      /// <summary>
      /// Gets the SadHeaderPartyPropertyDescriptor for the PremisesParty property.
      /// </summary>
      public PremisesPartyPropertyDescriptor PremisesParty
      {
        get { return Get<PremisesPartyPropertyDescriptor>("PremisesParty"); }
      }

      #endregion
      internal new static SadHeaderPartyPropertyDescriptor Instance = new SadHeaderPartyPropertyDescriptor(typeof (SadHeaderParty));
    }
    #endregion

    #region SadResponsePropertyDescriptor
    public class SadResponsePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public SadResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected SadResponsePropertyDescriptor(Type pComponentType) : base(pComponentType) { }
      #region Scalar Fields

      /// <summary>
      /// Gets the SadResponsePropertyDescriptor for the SadResponseID property.
      /// </summary>
      public AdaptedPropertyDescriptor SadResponseID
      {
        get { return Get("SadResponseID"); }
      }

      /// <summary>
      /// Gets the SadResponsePropertyDescriptor for the ResponseType property.
      /// </summary>
      public AdaptedPropertyDescriptor ResponseType
      {
        get { return Get("ResponseType"); }
      }

      /// <summary>
      /// Gets the SadResponsePropertyDescriptor for the SadHeaderID property.
      /// </summary>
      public AdaptedPropertyDescriptor SadHeaderID
      {
        get { return Get("SadHeaderID"); }
      }

      /// <summary>
      /// Gets the SadResponsePropertyDescriptor for the ResponseTime property.
      /// </summary>
      public AdaptedPropertyDescriptor ResponseTime
      {
        get { return Get("ResponseTime"); }
      }

      /// <summary>
      /// Gets the SadResponsePropertyDescriptor for the RowVersion property.
      /// </summary>
      public AdaptedPropertyDescriptor RowVersion
      {
        get { return Get("RowVersion"); }
      }

      /// <summary>
      /// Gets the SadResponsePropertyDescriptor for the SadAcceptanceResponses property.
      /// </summary>
      public AdaptedPropertyDescriptor SadAcceptanceResponses
      {
        get { return Get("SadAcceptanceResponses"); }
      }

      #endregion

      #region Navigation Properties

      /// <summary>
      /// Gets the SadResponsePropertyDescriptor for the SadHeader property.
      /// </summary>
      public SadHeaderPropertyDescriptor SadHeader
      {
        get { return Get<SadHeaderPropertyDescriptor>("SadHeader"); }
      }

      /// <summary>
      /// Gets the SadResponsePropertyDescriptor for the TypeOfResponse property.
      /// </summary>
      public ResponseTypePropertyDescriptor TypeOfResponse
      {
        get { return Get<ResponseTypePropertyDescriptor>("TypeOfResponse"); }
      }

      /// <summary>
      /// Gets the SadResponsePropertyDescriptor for the SadErrorResponses property.
      /// </summary>
      public AdaptedPropertyDescriptor SadErrorResponses
      {
        get { return Get("SadErrorResponses"); }
      }

      #endregion
      internal new static SadResponsePropertyDescriptor Instance = new SadResponsePropertyDescriptor(typeof (SadResponse));
    }
    #endregion

    #region SealPropertyDescriptor
    public class SealPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public SealPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected SealPropertyDescriptor(Type pComponentType) : base(pComponentType) { }
      #region Scalar Fields

      /// <summary>
      /// Gets the SealPropertyDescriptor for the SealID property.
      /// </summary>
      public AdaptedPropertyDescriptor SealID
      {
        get { return Get("SealID"); }
      }

      /// <summary>
      /// Gets the SealPropertyDescriptor for the SadHeaderID property.
      /// </summary>
      public AdaptedPropertyDescriptor SadHeaderID
      {
        get { return Get("SadHeaderID"); }
      }

      /// <summary>
      /// Gets the SealPropertyDescriptor for the SealNumber property.
      /// </summary>
      public AdaptedPropertyDescriptor SealNumber
      {
        get { return Get("SealNumber"); }
      }

      /// <summary>
      /// Gets the SealPropertyDescriptor for the RowVersion property.
      /// </summary>
      public AdaptedPropertyDescriptor RowVersion
      {
        get { return Get("RowVersion"); }
      }

      #endregion

      #region Navigation Properties

      /// <summary>
      /// Gets the SealPropertyDescriptor for the SadHeader property.
      /// </summary>
      public SadHeaderPropertyDescriptor SadHeader
      {
        get { return Get<SadHeaderPropertyDescriptor>("SadHeader"); }
      }

      #endregion
      internal new static SealPropertyDescriptor Instance = new SealPropertyDescriptor(typeof (Seal));
    }
    #endregion

    #region ShedPropertyDescriptor
    public class ShedPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public ShedPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected ShedPropertyDescriptor(Type pComponentType) : base(pComponentType) { }
      #region Scalar Fields

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the ShedID property.
      /// </summary>
      public AdaptedPropertyDescriptor ShedID
      {
        get { return Get("ShedID"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the UnLocationID property.
      /// </summary>
      public AdaptedPropertyDescriptor UnLocationID
      {
        get { return Get("UnLocationID"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the CountryID property.
      /// </summary>
      public AdaptedPropertyDescriptor CountryID
      {
        get { return Get("CountryID"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the Code property.
      /// </summary>
      public AdaptedPropertyDescriptor Code
      {
        get { return Get("Code"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the Name property.
      /// </summary>
      public AdaptedPropertyDescriptor Name_
      {
        get { return Get("Name"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the Email property.
      /// </summary>
      public AdaptedPropertyDescriptor Email
      {
        get { return Get("Email"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the ShedLocation property.
      /// </summary>
      public AdaptedPropertyDescriptor ShedLocation
      {
        get { return Get("ShedLocation"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the Street1 property.
      /// </summary>
      public AdaptedPropertyDescriptor Street1
      {
        get { return Get("Street1"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the Street2 property.
      /// </summary>
      public AdaptedPropertyDescriptor Street2
      {
        get { return Get("Street2"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the Street3 property.
      /// </summary>
      public AdaptedPropertyDescriptor Street3
      {
        get { return Get("Street3"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the City property.
      /// </summary>
      public AdaptedPropertyDescriptor City
      {
        get { return Get("City"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the State property.
      /// </summary>
      public AdaptedPropertyDescriptor State
      {
        get { return Get("State"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the PostCode property.
      /// </summary>
      public AdaptedPropertyDescriptor PostCode
      {
        get { return Get("PostCode"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the Telephone property.
      /// </summary>
      public AdaptedPropertyDescriptor Telephone
      {
        get { return Get("Telephone"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the Fax property.
      /// </summary>
      public AdaptedPropertyDescriptor Fax
      {
        get { return Get("Fax"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the Notes property.
      /// </summary>
      public AdaptedPropertyDescriptor Notes
      {
        get { return Get("Notes"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the IsActive property.
      /// </summary>
      public AdaptedPropertyDescriptor IsActive
      {
        get { return Get("IsActive"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the CreatedOn property.
      /// </summary>
      public AdaptedPropertyDescriptor CreatedOn
      {
        get { return Get("CreatedOn"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the CreatedBy property.
      /// </summary>
      public AdaptedPropertyDescriptor CreatedBy
      {
        get { return Get("CreatedBy"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the ModifiedOn property.
      /// </summary>
      public AdaptedPropertyDescriptor ModifiedOn
      {
        get { return Get("ModifiedOn"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the ModifiedBy property.
      /// </summary>
      public AdaptedPropertyDescriptor ModifiedBy
      {
        get { return Get("ModifiedBy"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the RowVersion property.
      /// </summary>
      public AdaptedPropertyDescriptor RowVersion
      {
        get { return Get("RowVersion"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the SadAcceptanceResponses property.
      /// </summary>
      public AdaptedPropertyDescriptor SadAcceptanceResponses
      {
        get { return Get("SadAcceptanceResponses"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the SadHeaders property.
      /// </summary>
      public AdaptedPropertyDescriptor SadHeaders
      {
        get { return Get("SadHeaders"); }
      }

      #endregion

      #region Navigation Properties

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the Country property.
      /// </summary>
      public CountryPropertyDescriptor Country
      {
        get { return Get<CountryPropertyDescriptor>("Country"); }
      }

      /// <summary>
      /// Gets the ShedPropertyDescriptor for the UnLocation property.
      /// </summary>
      public UnLocationPropertyDescriptor UnLocation
      {
        get { return Get<UnLocationPropertyDescriptor>("UnLocation"); }
      }

      #endregion
      internal new static ShedPropertyDescriptor Instance = new ShedPropertyDescriptor(typeof (Shed));
    }
    #endregion

    #region StatusOfExportEntryPropertyDescriptor
    public class StatusOfExportEntryPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public StatusOfExportEntryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected StatusOfExportEntryPropertyDescriptor(Type pComponentType) : base(pComponentType) { }
      #region Scalar Fields

      /// <summary>
      /// Gets the StatusOfExportEntryPropertyDescriptor for the StatusOfExportEntryID property.
      /// </summary>
      public AdaptedPropertyDescriptor StatusOfExportEntryID
      {
        get { return Get("StatusOfExportEntryID"); }
      }

      /// <summary>
      /// Gets the StatusOfExportEntryPropertyDescriptor for the Code property.
      /// </summary>
      public AdaptedPropertyDescriptor Code
      {
        get { return Get("Code"); }
      }

      /// <summary>
      /// Gets the StatusOfExportEntryPropertyDescriptor for the Description property.
      /// </summary>
      public AdaptedPropertyDescriptor Description_
      {
        get { return Get("Description"); }
      }

      /// <summary>
      /// Gets the StatusOfExportEntryPropertyDescriptor for the ModifiedOn property.
      /// </summary>
      public AdaptedPropertyDescriptor ModifiedOn
      {
        get { return Get("ModifiedOn"); }
      }

      #endregion
      internal new static StatusOfExportEntryPropertyDescriptor Instance = new StatusOfExportEntryPropertyDescriptor(typeof (StatusOfExportEntry));
    }
    #endregion

    #region SubDivisionPropertyDescriptor
    public class SubDivisionPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public SubDivisionPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected SubDivisionPropertyDescriptor(Type pComponentType) : base(pComponentType) { }
      #region Scalar Fields

      /// <summary>
      /// Gets the SubDivisionPropertyDescriptor for the SubDivisionID property.
      /// </summary>
      public AdaptedPropertyDescriptor SubDivisionID
      {
        get { return Get("SubDivisionID"); }
      }

      /// <summary>
      /// Gets the SubDivisionPropertyDescriptor for the SubDivision property.
      /// </summary>
      public AdaptedPropertyDescriptor SubDivision
      {
        get { return Get("SubDivision"); }
      }

      /// <summary>
      /// Gets the SubDivisionPropertyDescriptor for the Description property.
      /// </summary>
      public AdaptedPropertyDescriptor Description_
      {
        get { return Get("Description"); }
      }

      /// <summary>
      /// Gets the SubDivisionPropertyDescriptor for the ModifiedOn property.
      /// </summary>
      public AdaptedPropertyDescriptor ModifiedOn
      {
        get { return Get("ModifiedOn"); }
      }

      /// <summary>
      /// Gets the SubDivisionPropertyDescriptor for the SadHeaders property.
      /// </summary>
      public AdaptedPropertyDescriptor SadHeaders
      {
        get { return Get("SadHeaders"); }
      }

      /// <summary>
      /// Gets the SubDivisionPropertyDescriptor for the AllowedSubDivisions property.
      /// </summary>
      public AdaptedPropertyDescriptor AllowedSubDivisions
      {
        get { return Get("AllowedSubDivisions"); }
      }

      #endregion
      internal new static SubDivisionPropertyDescriptor Instance = new SubDivisionPropertyDescriptor(typeof (SubDivision));
    }
    #endregion

    #region TaxlinePropertyDescriptor
    public class TaxlinePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public TaxlinePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected TaxlinePropertyDescriptor(Type pComponentType) : base(pComponentType) { }
      #region Scalar Fields

      /// <summary>
      /// Gets the TaxlinePropertyDescriptor for the TaxlineID property.
      /// </summary>
      public AdaptedPropertyDescriptor TaxlineID
      {
        get { return Get("TaxlineID"); }
      }

      /// <summary>
      /// Gets the TaxlinePropertyDescriptor for the ItemID property.
      /// </summary>
      public AdaptedPropertyDescriptor ItemID
      {
        get { return Get("ItemID"); }
      }

      /// <summary>
      /// Gets the TaxlinePropertyDescriptor for the RateID property.
      /// </summary>
      public AdaptedPropertyDescriptor RateID
      {
        get { return Get("RateID"); }
      }

      /// <summary>
      /// Gets the TaxlinePropertyDescriptor for the OverrideCodeID property.
      /// </summary>
      public AdaptedPropertyDescriptor OverrideCodeID
      {
        get { return Get("OverrideCodeID"); }
      }

      /// <summary>
      /// Gets the TaxlinePropertyDescriptor for the TypeID property.
      /// </summary>
      public AdaptedPropertyDescriptor TypeID
      {
        get { return Get("TypeID"); }
      }

      /// <summary>
      /// Gets the TaxlinePropertyDescriptor for the PaymentMethodID property.
      /// </summary>
      public AdaptedPropertyDescriptor PaymentMethodID
      {
        get { return Get("PaymentMethodID"); }
      }

      /// <summary>
      /// Gets the TaxlinePropertyDescriptor for the BaseAmount property.
      /// </summary>
      public AdaptedPropertyDescriptor BaseAmount
      {
        get { return Get("BaseAmount"); }
      }

      /// <summary>
      /// Gets the TaxlinePropertyDescriptor for the BaseQuantity property.
      /// </summary>
      public AdaptedPropertyDescriptor BaseQuantity
      {
        get { return Get("BaseQuantity"); }
      }

      /// <summary>
      /// Gets the TaxlinePropertyDescriptor for the Amount property.
      /// </summary>
      public AdaptedPropertyDescriptor Amount
      {
        get { return Get("Amount"); }
      }

      /// <summary>
      /// Gets the TaxlinePropertyDescriptor for the RowVersion property.
      /// </summary>
      public AdaptedPropertyDescriptor RowVersion
      {
        get { return Get("RowVersion"); }
      }

      #endregion

      #region Navigation Properties

      /// <summary>
      /// Gets the TaxlinePropertyDescriptor for the Item property.
      /// </summary>
      public ItemPropertyDescriptor Item
      {
        get { return Get<ItemPropertyDescriptor>("Item"); }
      }

      /// <summary>
      /// Gets the TaxlinePropertyDescriptor for the TaxRate property.
      /// </summary>
      public TaxRatePropertyDescriptor TaxRate
      {
        get { return Get<TaxRatePropertyDescriptor>("TaxRate"); }
      }

      /// <summary>
      /// Gets the TaxlinePropertyDescriptor for the TaxType property.
      /// </summary>
      public TaxTypePropertyDescriptor TaxType
      {
        get { return Get<TaxTypePropertyDescriptor>("TaxType"); }
      }

      /// <summary>
      /// Gets the TaxlinePropertyDescriptor for the TaxOverrideCode property.
      /// </summary>
      public TaxOverrideCodePropertyDescriptor TaxOverrideCode
      {
        get { return Get<TaxOverrideCodePropertyDescriptor>("TaxOverrideCode"); }
      }

      /// <summary>
      /// Gets the TaxlinePropertyDescriptor for the TaxPaymentMethod property.
      /// </summary>
      public TaxPaymentMethodPropertyDescriptor TaxPaymentMethod
      {
        get { return Get<TaxPaymentMethodPropertyDescriptor>("TaxPaymentMethod"); }
      }

      #endregion
      internal new static TaxlinePropertyDescriptor Instance = new TaxlinePropertyDescriptor(typeof (Taxline));
    }
    #endregion

    #region TaxlineResponsePropertyDescriptor
    public class TaxlineResponsePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public TaxlineResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected TaxlineResponsePropertyDescriptor(Type pComponentType) : base(pComponentType) { }
      #region Scalar Fields

      /// <summary>
      /// Gets the TaxlineResponsePropertyDescriptor for the TaxLineResponseID property.
      /// </summary>
      public AdaptedPropertyDescriptor TaxLineResponseID
      {
        get { return Get("TaxLineResponseID"); }
      }

      /// <summary>
      /// Gets the TaxlineResponsePropertyDescriptor for the TaxRateID property.
      /// </summary>
      public AdaptedPropertyDescriptor TaxRateID
      {
        get { return Get("TaxRateID"); }
      }

      /// <summary>
      /// Gets the TaxlineResponsePropertyDescriptor for the TaxOverrideID property.
      /// </summary>
      public AdaptedPropertyDescriptor TaxOverrideID
      {
        get { return Get("TaxOverrideID"); }
      }

      /// <summary>
      /// Gets the TaxlineResponsePropertyDescriptor for the TaxTypeID property.
      /// </summary>
      public AdaptedPropertyDescriptor TaxTypeID
      {
        get { return Get("TaxTypeID"); }
      }

      /// <summary>
      /// Gets the TaxlineResponsePropertyDescriptor for the TaxPaymentMethodID property.
      /// </summary>
      public AdaptedPropertyDescriptor TaxPaymentMethodID
      {
        get { return Get("TaxPaymentMethodID"); }
      }

      /// <summary>
      /// Gets the TaxlineResponsePropertyDescriptor for the TaxRevenue property.
      /// </summary>
      public AdaptedPropertyDescriptor TaxRevenue
      {
        get { return Get("TaxRevenue"); }
      }

      /// <summary>
      /// Gets the TaxlineResponsePropertyDescriptor for the PreviousTaxRevenue property.
      /// </summary>
      public AdaptedPropertyDescriptor PreviousTaxRevenue
      {
        get { return Get("PreviousTaxRevenue"); }
      }

      /// <summary>
      /// Gets the TaxlineResponsePropertyDescriptor for the RowVersion property.
      /// </summary>
      public AdaptedPropertyDescriptor RowVersion
      {
        get { return Get("RowVersion"); }
      }

      /// <summary>
      /// Gets the TaxlineResponsePropertyDescriptor for the ItemResponseTaxlineResponses property.
      /// </summary>
      public AdaptedPropertyDescriptor ItemResponseTaxlineResponses
      {
        get { return Get("ItemResponseTaxlineResponses"); }
      }

      /// <summary>
      /// Gets the TaxlineResponsePropertyDescriptor for the SadAcceptanceResponseTaxlineResponses property.
      /// </summary>
      public AdaptedPropertyDescriptor SadAcceptanceResponseTaxlineResponses
      {
        get { return Get("SadAcceptanceResponseTaxlineResponses"); }
      }

      #endregion

      #region Navigation Properties

      /// <summary>
      /// Gets the TaxlineResponsePropertyDescriptor for the TaxRate property.
      /// </summary>
      public TaxRatePropertyDescriptor TaxRate
      {
        get { return Get<TaxRatePropertyDescriptor>("TaxRate"); }
      }

      /// <summary>
      /// Gets the TaxlineResponsePropertyDescriptor for the TaxType property.
      /// </summary>
      public TaxTypePropertyDescriptor TaxType
      {
        get { return Get<TaxTypePropertyDescriptor>("TaxType"); }
      }

      /// <summary>
      /// Gets the TaxlineResponsePropertyDescriptor for the TaxOverrideCode property.
      /// </summary>
      public TaxOverrideCodePropertyDescriptor TaxOverrideCode
      {
        get { return Get<TaxOverrideCodePropertyDescriptor>("TaxOverrideCode"); }
      }

      /// <summary>
      /// Gets the TaxlineResponsePropertyDescriptor for the TaxPaymentMethod property.
      /// </summary>
      public TaxPaymentMethodPropertyDescriptor TaxPaymentMethod
      {
        get { return Get<TaxPaymentMethodPropertyDescriptor>("TaxPaymentMethod"); }
      }

      #endregion
      internal new static TaxlineResponsePropertyDescriptor Instance = new TaxlineResponsePropertyDescriptor(typeof (TaxlineResponse));
    }
    #endregion

    #region TaxOverrideCodePropertyDescriptor
    public class TaxOverrideCodePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public TaxOverrideCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected TaxOverrideCodePropertyDescriptor(Type pComponentType) : base(pComponentType) { }
      #region Scalar Fields

      /// <summary>
      /// Gets the TaxOverrideCodePropertyDescriptor for the TaxOverrideCodeID property.
      /// </summary>
      public AdaptedPropertyDescriptor TaxOverrideCodeID
      {
        get { return Get("TaxOverrideCodeID"); }
      }

      /// <summary>
      /// Gets the TaxOverrideCodePropertyDescriptor for the Code property.
      /// </summary>
      public AdaptedPropertyDescriptor Code
      {
        get { return Get("Code"); }
      }

      /// <summary>
      /// Gets the TaxOverrideCodePropertyDescriptor for the Description property.
      /// </summary>
      public AdaptedPropertyDescriptor Description_
      {
        get { return Get("Description"); }
      }

      /// <summary>
      /// Gets the TaxOverrideCodePropertyDescriptor for the ModifiedOn property.
      /// </summary>
      public AdaptedPropertyDescriptor ModifiedOn
      {
        get { return Get("ModifiedOn"); }
      }

      /// <summary>
      /// Gets the TaxOverrideCodePropertyDescriptor for the ItemAmendmentTaxlineResponses property.
      /// </summary>
      public AdaptedPropertyDescriptor ItemAmendmentTaxlineResponses
      {
        get { return Get("ItemAmendmentTaxlineResponses"); }
      }

      /// <summary>
      /// Gets the TaxOverrideCodePropertyDescriptor for the ItemAmendmentTaxlineResponses_1 property.
      /// </summary>
      public AdaptedPropertyDescriptor ItemAmendmentTaxlineResponses_1
      {
        get { return Get("ItemAmendmentTaxlineResponses_1"); }
      }

      #endregion
      internal new static TaxOverrideCodePropertyDescriptor Instance = new TaxOverrideCodePropertyDescriptor(typeof (TaxOverrideCode));
    }
    #endregion

    #region TaxPaymentMethodPropertyDescriptor
    public class TaxPaymentMethodPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public TaxPaymentMethodPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected TaxPaymentMethodPropertyDescriptor(Type pComponentType) : base(pComponentType) { }
      #region Scalar Fields

      /// <summary>
      /// Gets the TaxPaymentMethodPropertyDescriptor for the TaxPaymentMethodID property.
      /// </summary>
      public AdaptedPropertyDescriptor TaxPaymentMethodID
      {
        get { return Get("TaxPaymentMethodID"); }
      }

      /// <summary>
      /// Gets the TaxPaymentMethodPropertyDescriptor for the Code property.
      /// </summary>
      public AdaptedPropertyDescriptor Code
      {
        get { return Get("Code"); }
      }

      /// <summary>
      /// Gets the TaxPaymentMethodPropertyDescriptor for the Description property.
      /// </summary>
      public AdaptedPropertyDescriptor Description_
      {
        get { return Get("Description"); }
      }

      /// <summary>
      /// Gets the TaxPaymentMethodPropertyDescriptor for the IsExport property.
      /// </summary>
      public AdaptedPropertyDescriptor IsExport
      {
        get { return Get("IsExport"); }
      }

      /// <summary>
      /// Gets the TaxPaymentMethodPropertyDescriptor for the IsImport property.
      /// </summary>
      public AdaptedPropertyDescriptor IsImport
      {
        get { return Get("IsImport"); }
      }

      /// <summary>
      /// Gets the TaxPaymentMethodPropertyDescriptor for the ModifiedOn property.
      /// </summary>
      public AdaptedPropertyDescriptor ModifiedOn
      {
        get { return Get("ModifiedOn"); }
      }

      /// <summary>
      /// Gets the TaxPaymentMethodPropertyDescriptor for the ItemAmendmentTaxlineResponses property.
      /// </summary>
      public AdaptedPropertyDescriptor ItemAmendmentTaxlineResponses
      {
        get { return Get("ItemAmendmentTaxlineResponses"); }
      }

      /// <summary>
      /// Gets the TaxPaymentMethodPropertyDescriptor for the ItemAmendmentTaxlineResponses_1 property.
      /// </summary>
      public AdaptedPropertyDescriptor ItemAmendmentTaxlineResponses_1
      {
        get { return Get("ItemAmendmentTaxlineResponses_1"); }
      }

      /// <summary>
      /// Gets the TaxPaymentMethodPropertyDescriptor for the ExcludedMethodOfPayments property.
      /// </summary>
      public AdaptedPropertyDescriptor ExcludedMethodOfPayments
      {
        get { return Get("ExcludedMethodOfPayments"); }
      }

      #endregion
      internal new static TaxPaymentMethodPropertyDescriptor Instance = new TaxPaymentMethodPropertyDescriptor(typeof (TaxPaymentMethod));
    }
    #endregion

    #region TaxRatePropertyDescriptor
    public partial class TaxRatePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public TaxRatePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected TaxRatePropertyDescriptor(Type pComponentType) : base(pComponentType) { }
      #region Scalar Fields

      /// <summary>
      /// Gets the TaxRatePropertyDescriptor for the TaxRateID property.
      /// </summary>
      public AdaptedPropertyDescriptor TaxRateID
      {
        get { return Get("TaxRateID"); }
      }

      /// <summary>
      /// Gets the TaxRatePropertyDescriptor for the Code property.
      /// </summary>
      public AdaptedPropertyDescriptor Code
      {
        get { return Get("Code"); }
      }

      /// <summary>
      /// Gets the TaxRatePropertyDescriptor for the Description property.
      /// </summary>
      public AdaptedPropertyDescriptor Description_
      {
        get { return Get("Description"); }
      }

      /// <summary>
      /// Gets the TaxRatePropertyDescriptor for the IsImport property.
      /// </summary>
      public AdaptedPropertyDescriptor IsImport
      {
        get { return Get("IsImport"); }
      }

      #endregion

    }
    #endregion
  }
}
#pragma warning restore 649,618,169,168,612,652,1591
