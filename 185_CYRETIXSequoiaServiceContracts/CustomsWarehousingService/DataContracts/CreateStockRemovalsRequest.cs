/*
 * Request message for creating several removals in one call. Shared values such as the customer,
 * destination country, CPC code, dates, references and warehouse value sit once on the request,
 * and RemovalsToCreate lists each removal. Protobuf-net tags run from 10 to 120 in steps of 10,
 * which leaves room for new fields in between.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System;
  using System.Collections.Generic;
  using System.Runtime.Serialization;

  using ProtoBuf;

  using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
  using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
  using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

  [DataContract]
  [ProtoContract]
  public class CreateStockRemovalsRequest
  {
    /// <summary>
    /// The list starts empty so callers can add removals straight away; DataContractSerializer does
    /// not run constructors, so a list missing from its input stays null.
    /// </summary>
    public CreateStockRemovalsRequest()
    {
      RemovalsToCreate = new List<CreateRemovalDto>();
    }

    [DataMember]
    [ProtoMember(10)]
    public EntityIdentifierDto Customer { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public CountryLookupDto DestinationCountry { get; set; }

    [DataMember]
    [ProtoMember(30)]
    public string RemovalCpcCode { get; set; }

    [DataMember]
    [ProtoMember(40)]
    public DateTime RemovalDate { get; set; }

    [DataMember]
    [ProtoMember(50)]
    public string RemovalReference { get; set; }

    [DataMember]
    [ProtoMember(60)]
    public CurrencyLookupDto WarehouseValueCurrency { get; set; }

    /// <summary>
    /// Nullable, so an absent warehouse value stays distinct from a value of zero.
    /// </summary>
    [DataMember]
    [ProtoMember(70)]
    public decimal? WarehouseValue { get; set; }

    [DataMember]
    [ProtoMember(80)]
    public string Epu { get; set; }

    [DataMember]
    [ProtoMember(90)]
    public string EntryNumber { get; set; }

    [DataMember]
    [ProtoMember(100)]
    public DateTime? EntryDate { get; set; }

    [DataMember]
    [ProtoMember(110)]
    public string MovementReferenceNumber { get; set; }

    [DataMember]
    [ProtoMember(120)]
    public IList<CreateRemovalDto> RemovalsToCreate { get; set; }
  }
}
