/*
 * Carries the header data of one associated stock declaration across service boundaries,
 * serializable both by the WCF data-contract serializer and by protobuf-net. Two GUIDs tie it to
 * its own record and to a stock declaration, and two optional CDS links point at an import
 * declaration held online or offline. Charges and adjustments are mostly currency and code
 * strings. A nested list holds the addition and deduction lines.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
  [DataContract]
  [ProtoContract]
  public class AssociatedStockDeclarationDto
  {
    /// <summary>
    /// Starts the additions/deductions list empty so callers can Add without a null check.
    /// DataContractSerializer does not run constructors, so after that kind of deserialization the
    /// list can still be null if the payload lacks it.
    /// </summary>
    public AssociatedStockDeclarationDto()
    {
      this.StockDeclarationAdditionsDeductions = new List<StockDeclarationAdditionsDeductionsDto>();
    }

    #region Properties

    /// <summary>
    /// Protobuf field numbers run in steps of ten from 20 and are each property's wire identity, so
    /// renumbering or reusing one breaks reading of data already written.
    /// </summary>
    [DataMember]
    [ProtoMember(20)]
    public Guid AssociatedStockDeclarationId { get; set; }

    [DataMember]
    [ProtoMember(30)]
    public Guid StockDeclarationId { get; set; }

    /// <summary>
    /// Nullable, so an associated declaration can exist with neither CDS link set, or with only one
    /// of the two.
    /// </summary>
    [DataMember]
    [ProtoMember(40)]
    public Guid? CdsDeclarationId { get; set; }

    [DataMember]
    [ProtoMember(50)]
    public Guid? CdsOfflineImportDeclarationId { get; set; }

    [DataMember]
    [ProtoMember(60)]
    public CdsInternalDeclarationTypeLookupDto InternalDeclarationType { get; set; }

    [DataMember]
    [ProtoMember(70)]
    public string MovementRefenceNumber { get; set; }

    [DataMember]
    [ProtoMember(80)]
    public string Representation { get; set; }

    [DataMember]
    [ProtoMember(90)]
    public string DispatchCountry { get; set; }

    [DataMember]
    [ProtoMember(100)]
    public string InvoiceCurrency { get; set; }

    [DataMember]
    [ProtoMember(110)]
    public string DeliveryTerms { get; set; }

    [DataMember]
    [ProtoMember(120)]
    public string DeliveryTermsLocode { get; set; }

    [DataMember]
    [ProtoMember(130)]
    public string DeliveryTermsLocation { get; set; }

    [DataMember]
    [ProtoMember(140)]
    public string BorderTransportCountry { get; set; }

    [DataMember]
    [ProtoMember(150)]
    public string BorderTransportMode { get; set; }

    [DataMember]
    [ProtoMember(160)]
    public string NatureOfTransaction { get; set; }

    [DataMember]
    [ProtoMember(170)]
    public string ApportionmentMode { get; set; }

    [DataMember]
    [ProtoMember(180)]
    public string AirportOfLoading { get; set; }

    [DataMember]
    [ProtoMember(190)]
    public string AirTransportCostsCode { get; set; }

    [DataMember]
    [ProtoMember(200)]
    public string FreightChargesCurrency { get; set; }

    [DataMember]
    [ProtoMember(210)]
    public string AllowableDiscountCurrency { get; set; }

    [DataMember]
    [ProtoMember(220)]
    public string AllowableDiscountAmountCode { get; set; }

    /// <summary>
    /// Tag 225 fits between 220 and 230, so this property sits beside its amount-code sibling
    /// without shifting any existing tag.
    /// </summary>
    [DataMember]
    [ProtoMember(225)]
    public string AllowableDiscountPercentageCode { get; set; }

    [DataMember]
    [ProtoMember(230)]
    public string InsuranceCurrency { get; set; }

    [DataMember]
    [ProtoMember(240)]
    public string InsuranceCode { get; set; }

    [DataMember]
    [ProtoMember(250)]
    public string OtherChargesCurrency { get; set; }

    [DataMember]
    [ProtoMember(260)]
    public string OtherChargesCode { get; set; }

    [DataMember]
    [ProtoMember(270)]
    public string HandlingChargesCurrency { get; set; }

    /// <summary>
    /// This is the only numeric charge on the header. Null means no amount was given, which is
    /// distinct from zero.
    /// </summary>
    [DataMember]
    [ProtoMember(280)]
    public decimal? HandlingChargesAmount { get; set; }

    [DataMember]
    [ProtoMember(290)]
    public string HandlingChargesCode { get; set; }

    [DataMember]
    [ProtoMember(300)]
    public string VatAdjustmentCurrency { get; set; }

    [DataMember]
    [ProtoMember(310)]
    public string VatAdjustmentCode { get; set; }

    [DataMember]
    [ProtoMember(320)]
    public List<StockDeclarationAdditionsDeductionsDto> StockDeclarationAdditionsDeductions { get; set; }
    #endregion
  }
}
