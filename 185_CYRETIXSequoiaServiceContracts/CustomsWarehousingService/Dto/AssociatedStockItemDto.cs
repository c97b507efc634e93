/*
 * Carries the customs attributes of one associated stock item, linked to a stock record item
 * through StockRecordItemId, for WCF and protobuf-net transport. Every code, country and rate is
 * held as a plain string.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
  [DataContract]
  [ProtoContract]
  public class AssociatedStockItemDto
  {
    public AssociatedStockItemDto()
    {
    }

    #region Properties

    /// <summary>
    /// Protobuf tags run from 10 to 110 in steps of ten. Keep them fixed, because they identify
    /// each field on the wire.
    /// </summary>
    [DataMember]
    [ProtoMember(10)]
    public Guid AssociatedStockItemId { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public Guid StockRecordItemId { get; set; }

    [DataMember]
    [ProtoMember(30)]
    public string Currency { get; set; }

    [DataMember]
    [ProtoMember(40)]
    public string DispatchCountry { get; set; }

    [DataMember]
    [ProtoMember(50)]
    public string OriginCountry { get; set; }

    [DataMember]
    [ProtoMember(60)]
    public string ValuationMethod { get; set; }

    [DataMember]
    [ProtoMember(70)]
    public string PreferenceCode { get; set; }

    [DataMember]
    [ProtoMember(80)]
    public string CountryOfPreferentialOrigin { get; set; }

    [DataMember]
    [ProtoMember(90)]
    public string ValuationAdjustmentCode { get; set; }

    [DataMember]
    [ProtoMember(100)]
    public string VatRate { get; set; }

    [DataMember]
    [ProtoMember(110)]
    public string ValuationIndicators { get; set; }

    #endregion
  }
}
