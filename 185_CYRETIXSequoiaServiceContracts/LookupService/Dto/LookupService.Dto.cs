/*
 * Defines the records a lookup service returns: reference rows such as statuses, codes, accounts,
 * exchange rates, VAT and charge codes, each keyed by a Guid property. Each property carries both
 * a DataMember marker and a protobuf-net ProtoMember tag, so one shape can travel as protobuf or
 * through data-contract serialization, and most classes also carry DataContract. The types hold no
 * logic and share no state. Only CpcMeasureGroupLookupDto has a constructor, which starts it with
 * an empty measure-document list. For protobuf, the numeric tags fix the wire layout, not the
 * property names or their order in the source.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
  /// <summary>
  /// A plain key, code and description row. Tags 10, 20 and 30 identify the fields on the protobuf
  /// wire.
  /// </summary>
  [DataContract]
  [ProtoContract]
  public class CdsValuationMethodLookupDto
  {
    /// <summary>
    /// Protobuf peers and stored payloads match fields by tag, not by name, so changing this 10
    /// stops existing data from filling Id.
    /// </summary>
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Code { get; set; }

    [DataMember]
    [ProtoMember(30)]
    public String Description { get; set; }
  }

  /// <summary>
  /// Marked ProtoContract without DataContract, so its protobuf layout still comes only from the
  /// tags below.
  /// </summary>
  [ProtoContract]
  public class DistributedClientSettingLookupDto
  {
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Key { get; set; }

    [DataMember]
    [ProtoMember(30)]
    public String Value { get; set; }
  }

  /// <summary>
  /// The row has only a key and a description, with no code field.
  /// </summary>
  [DataContract]
  [ProtoContract]
  public class NctsArrivalStatusLookupDto
  {    
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public string Description { get; set; }



  }

  [DataContract]
  [ProtoContract]
  public class AccountingSystemLookupDto
  {

    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }
    /// <summary>
    /// Tags need only be unique within a class, not consecutive. Here 15 fills the gap between Id
    /// (10) and Description (20).
    /// </summary>
    [DataMember]
    [ProtoMember(15)]
    public String Code { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Description { get; set; }
  }

  [DataContract]
  [ProtoContract]
  public class CdsInternalDeclarationTypeLookupDto
  {    
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Code { get; set; }

    [DataMember]
    [ProtoMember(30)]
    public String Description { get; set; }
  }

  [DataContract]
  [ProtoContract]
  public class MovementGuaranteeStatusLookupDto
  {    
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Description { get; set; }
  }

  /// <summary>
  /// Holds two date windows: ValidFrom/ValidTo on the rate itself and BuyingSellingValidFrom/To for
  /// the buying and selling figures. Nothing here checks that either start comes before its end.
  /// </summary>
  [DataContract]
  [ProtoContract]
  public class JobCostingExchangeRateLookupDto
  {
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public string RateCode { get; set; }

    [DataMember]
    [ProtoMember(30)]
    public string Description { get; set; }

    [DataMember]
    [ProtoMember(40)]
    public Guid CurrencyId { get; set; }

    [DataMember]
    [ProtoMember(50)]
    public string CurrencyCode { get; set; }

    /// <summary>
    /// Non-nullable, so an unset value is DateTime.MinValue rather than null.
    /// </summary>
    [DataMember]
    [ProtoMember(60)]
    public DateTime ValidFrom { get; set; }

    /// <summary>
    /// Nullable, so protobuf-net leaves a null value out of the payload and it reads back as null,
    /// which stays distinct from any real date.
    /// </summary>
    [DataMember]
    [ProtoMember(70)]
    public DateTime? ValidTo { get; set; }

    /// <summary>
    /// A plain Boolean. No code in this class stops several rows from being true at once.
    /// </summary>
    [DataMember]
    [ProtoMember(80)]
    public Boolean IsDefault { get; set; }

    [DataMember]
    [ProtoMember(90)]
    public DateTime BuyingSellingValidFrom { get; set; }

    [DataMember]
    [ProtoMember(100)]
    public DateTime? BuyingSellingValidTo { get; set; }

    /// <summary>
    /// decimal? keeps a missing rate as null instead of 0. protobuf-net encodes decimals in its own
    /// format rather than as a standard protobuf scalar.
    /// </summary>
    [DataMember]
    [ProtoMember(110)]
    public decimal? BuyingRate { get; set; }

    [DataMember]
    [ProtoMember(120)]
    public decimal? SellingRate { get; set; }
    
  }

  [DataContract]
  [ProtoContract]
  public class NctsStatusLookupDto
  {

    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }
    /// <summary>
    /// Tag 15 again slots Code between Id and Description, as in AccountingSystemLookupDto.
    /// </summary>
    [DataMember]
    [ProtoMember(15)]
    public String Code { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Description { get; set; }
  }

  [DataContract]
  [ProtoContract]
  public class TransferBatchStatusLookupDto
  {    
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Description { get; set; }
  }

  [DataContract]
  [ProtoContract]
  public class VehicleRegistrationLookupDto
  {
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Registration { get; set; }

    [DataMember]
    [ProtoMember(30)]
    public String Description { get; set; }
  }

  [DataContract]
  [ProtoContract]
  public class CdsRepresentationLookupDto
  {    
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Code { get; set; }

    [DataMember]
    [ProtoMember(30)]
    public String Description { get; set; }
  }

  [DataContract]
  [ProtoContract]
  public class ActualCostStatusLookupDto
  {
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Description { get; set; }
  }

  /// <summary>
  /// Marked ProtoContract only. It pairs a Name with a block of Text instead of a code and
  /// description.
  /// </summary>
  [ProtoContract]
  public class AirWaybillTextLookupDto
  {

    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Name { get; set; }

    [DataMember]
    [ProtoMember(30)]
    public String Text { get; set; }
  }

  [DataContract]
  [ProtoContract]
  public class JobCostingSalesInvoiceStatusLookupDto
  {    
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Description { get; set; }
  }

  /// <summary>
  /// Unlike the status rows, payment terms carry a validity window. ValidTo is nullable, while
  /// ValidFrom defaults to DateTime.MinValue when unset.
  /// </summary>
  [DataContract]
  [ProtoContract]
  public class JobCostingTermsOfPaymentLookupDto
  {
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String PaymentTerm { get; set; }

    [DataMember]
    [ProtoMember(30)]
    public String Description { get; set; }

    [DataMember]
    [ProtoMember(40)]
    public DateTime ValidFrom { get; set; }

    [DataMember]
    [ProtoMember(50)]
    public DateTime? ValidTo { get; set; }
  }

  /// <summary>
  /// [Serializable] also admits this type to runtime formatters that rely on that attribute. For
  /// data-contract serialization, the DataContract attribute governs what is written.
  /// </summary>
  [Serializable]
  [DataContract]
  [ProtoContract]
  public class JobCostingChargeCodeLookupDto
  {

    /// <summary>
    /// Tags in this class step by 5, from 10 up to 60.
    /// </summary>
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }
    [DataMember]
    [ProtoMember(20)]
    public String Code { get; set; }
    [DataMember]
    [ProtoMember(25)]
    public String Description { get; set; }
    [DataMember]
    [ProtoMember(30)]
    public String CostNominalCode { get; set; }
    [DataMember]
    [ProtoMember(35)]
    public String SaleNominalCode { get; set; }
    [DataMember]
    [ProtoMember(40)]
    public String InvoiceDescription { get; set; }
    [DataMember]
    [ProtoMember(45)]
    public Boolean IsExcludedFromProfitLoss { get; set; }
    [DataMember]
    [ProtoMember(50)]
    public DateTime ValidFrom { get; set; }
    [DataMember]
    [ProtoMember(55)]
    public DateTime? ValidTo { get; set; }
    /// <summary>
    /// A nullable Guid. A null value is left out of the protobuf payload and comes back as null,
    /// not Guid.Empty.
    /// </summary>
    [DataMember]
    [ProtoMember(60)]
    public Guid? VatCodeId { get; set; }
  }

  [DataContract]
  [ProtoContract]
  public class PurchaseInvoiceStatusLookupDto
  {    
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Description { get; set; }
  }

  /// <summary>
  /// The widest record here, and marked ProtoContract only. It mixes identity, address, contact and
  /// authorisation flags, and tags run from 10 to 200.
  /// </summary>
  [ProtoContract]
  public class AccountLookupDto
  {

    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }
    [DataMember]
    [ProtoMember(20)]
    public String ShortCode { get; set; }

    [DataMember]
    [ProtoMember(25)]
    public String AccountNumber { get; set; }

    [DataMember]
    [ProtoMember(30)]
    public String Name { get; set; }

    [DataMember]
    [ProtoMember(40)]
    public String Eori { get; set; }

    [DataMember]
    [ProtoMember(50)]
    public Boolean IsActive { get; set; }

    [DataMember]
    [ProtoMember(60)]
    public Boolean IsCfspAuthorised { get; set; }

    [DataMember]
    [ProtoMember(70)]
    public String Street { get; set; }

    /// <summary>
    /// Tags 73 and 76 place Street2 and Street3 between Street (70) and City (80), so all three
    /// street lines stay in tag order.
    /// </summary>
    [DataMember]
    [ProtoMember(73)]
    public String Street2 { get; set; }

    [DataMember]
    [ProtoMember(76)]
    public String Street3 { get; set; }

    [DataMember]
    [ProtoMember(80)]
    public string City { get; set; }

    [DataMember]
    [ProtoMember(90)]
    public String State { get; set; }

    [DataMember]
    [ProtoMember(100)]
    public String PostCode { get; set; }

    [DataMember]
    [ProtoMember(110)]
    public String CountryCode { get; set; }

    [DataMember]
    [ProtoMember(115)]
    public String CountryName { get; set; }

    /// <summary>
    /// The Boolean flags in this class are independent. Nothing relates RequiresFsd, IsInvoicee or
    /// the two authorisation flags to each other.
    /// </summary>
    [DataMember]
    [ProtoMember(120)]
    public Boolean RequiresFsd { get; set; }
    
    [DataMember]
    [ProtoMember(130)]
    public Boolean IsInvoicee { get; set; }

    [DataMember]
    [ProtoMember(140)]
    public String DefaultCurrencyCode { get; set; }

    [DataMember]
    [ProtoMember(150)]
    public String ExternalId { get; set; }

    [DataMember]
    [ProtoMember(160)]
    public Boolean IsCdsCfspAuthorised { get; set; }

    [DataMember]
    [ProtoMember(170)]
    public Boolean HasCdsBranchReferences { get; set; }

    [DataMember]
    [ProtoMember(180)]
    public String Telephone { get; set; }

    [DataMember]
    [ProtoMember(190)]
    public String Email { get; set; }

    /// <summary>
    /// A separate string from Eori under tag 200. Neither value is validated here.
    /// </summary>
    [DataMember]
    [ProtoMember(200)]
    public String SecondaryEori { get; set; }

  }

  [DataContract]
  [ProtoContract]
  public class AccrualStatusLookupDto
  {    
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Description { get; set; }
  }

  [DataContract]
  [ProtoContract]
  public class AirWaybillStatusLookupDto
  {    
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Description { get; set; }
  }

  [DataContract]
  [ProtoContract]
  public class ConsignmentSecurityDeclarationStatusLookupDto
  {

    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Description { get; set; }
  }

  [DataContract]
  [ProtoContract]
  public class JobCostingStatusLookupDto
  {    
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Description { get; set; }
  }

  /// <summary>
  /// Marked ProtoContract only. Like the other dated lookups, it has a required ValidFrom and an
  /// optional ValidTo.
  /// </summary>
  [ProtoContract]
  public class JobCostingVatCodeLookupDto
  {

    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }
    [DataMember]
    [ProtoMember(20)]
    public string Code { get; set; }

    [DataMember]
    [ProtoMember(30)]
    public String Description { get; set; }

    [DataMember]
    [ProtoMember(40)]
    public String AccountsCode { get; set; }

    [DataMember]
    [ProtoMember(50)]
    public DateTime ValidFrom { get; set; }

    [DataMember]
    [ProtoMember(60)]
    public DateTime? ValidTo { get; set; }

  }

  [DataContract]
  [ProtoContract]
  public class NctsControlResultCodeLookupDto
  {    
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    /// <summary>
    /// Tag 20 is not used in this class. Tags need not be contiguous, so Code takes 30 and
    /// Description takes 40.
    /// </summary>
    [DataMember]
    [ProtoMember(30)]
    public String Code { get; set; }

    [DataMember]
    [ProtoMember(40)]
    public String Description { get; set; }
  }

  [DataContract]
  [ProtoContract]
  public class CsdExemptionCodeLookupDto
  {    
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Code { get; set; }

    [DataMember]
    [ProtoMember(30)]
    public String Description { get; set; }
  }

  [DataContract]
  [ProtoContract]
  public class DepStateLookupDto
  {

    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Description { get; set; }
  }

  [DataContract]
  [ProtoContract]
  public class IataOtherChargeCodeMaintenanceLookupDto
  {

    /// <summary>
    /// Unlike most classes here, the Guid key is not named Id. Data-contract output uses this
    /// longer name, while protobuf only sees tag 10.
    /// </summary>
    [DataMember]
    [ProtoMember(10)]
    public Guid IataOtherChargeCodeMaintenanceId { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Code { get; set; }

    [DataMember]
    [ProtoMember(30)]
    public String Description { get; set; }

    /// <summary>
    /// MasterDue and HouseDue are free strings. This type puts no restriction on their values.
    /// </summary>
    [DataMember]
    [ProtoMember(40)]
    public String MasterDue { get; set; }

    [DataMember]
    [ProtoMember(50)]
    public String HouseDue { get; set; }

  }

  [DataContract]
  [ProtoContract]
  public class IataOtherChargeCodeLookupDto
  {

    /// <summary>
    /// Follows the same naming as the maintenance variant above, but has only a code and
    /// description.
    /// </summary>
    [DataMember]
    [ProtoMember(10)]
    public Guid IataOtherChargeCodeId { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Code { get; set; }

    [DataMember]
    [ProtoMember(30)]
    public String Description { get; set; }

  }

  [DataContract]
  [ProtoContract]
  public class IataSpecialHandlingCodeLookupDto
  {

    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Code { get; set; }

    [DataMember]
    [ProtoMember(30)]
    public String Description { get; set; }
  }

  [DataContract]
  [ProtoContract]
  public class FwbStatusLookupDto
  {
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }
    [DataMember]
    [ProtoMember(20)]
    public String Description { get; set; }
  }

  /// <summary>
  /// Marked ProtoContract only. Description takes tag 20 and Code takes 30, the reverse of most
  /// rows, and ActiveTo is a nullable end date.
  /// </summary>
  [ProtoContract]
  public class CommunityTransitLookupDto
  {

    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Description { get; set; }

    [DataMember]
    [ProtoMember(30)]
    public String Code { get; set; }

    [DataMember]
    [ProtoMember(40)]
    public DateTime? ActiveTo { get; set; }


  }

  [DataContract]
  [ProtoContract]
  public class ConsolidationCategoryLookupDto
  {

    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Description { get; set; }

    /// <summary>
    /// IsAir and IsOcean are independent flags, so a row may set both, one, or neither.
    /// </summary>
    [DataMember]
    [ProtoMember(30)]
    public Boolean IsAir { get; set; }

    [DataMember]
    [ProtoMember(40)]
    public Boolean IsOcean { get; set; }
  }

  [DataContract]
  [ProtoContract]
  public class ConsolidationStateLookupDto
  {

    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Description { get; set; }

  }

  [DataContract]
  [ProtoContract]
  public class ConsolidationTypeLookupDto
  {

    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public String Description { get; set; }

  }
  
  /// <summary>
  /// The only class here with nested data: a code and description plus a list of MeasureDocumentDto
  /// items from the declaration-service DTO namespace.
  /// </summary>
  [ProtoContract]
  public class CpcMeasureGroupLookupDto
  {
    [DataMember]
    [ProtoMember(10)]
    public Guid Id { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public string Code { get; set; }

    [DataMember]
    [ProtoMember(30)]
    public string Description { get; set; }

    /// <summary>
    /// protobuf-net writes each element under tag 40 as a repeated field, and an empty list writes
    /// nothing.
    /// </summary>
    [DataMember]
    [ProtoMember(40)]
    public IList<MeasureDocumentDto> MeasureDocuments { get; set; }

    public CpcMeasureGroupLookupDto()
    {
      // Starting with an empty list lets callers add items without a null check. protobuf-net runs
      // this parameterless constructor and appends received items to the list, so an absent field
      // yields an empty list rather than null. Assigning null through the setter can still leave
      // it null.
      MeasureDocuments = new List<MeasureDocumentDto>();
    }
  }

}
