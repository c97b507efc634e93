/*
 * Request message that lists the Guids of the stock items to report on; the constructor starts the
 * list empty so ids can be added directly.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System;
  using System.Collections.Generic;
  using System.Runtime.Serialization;

  using ProtoBuf;

  [DataContract]
  [ProtoContract]
  public class GetDutyVatLiabilityReportRequest
  {
    public GetDutyVatLiabilityReportRequest()
    {
      StockItemIds = new List<Guid>();
    }

    [DataMember]
    [ProtoMember(10)]
    public IList<Guid> StockItemIds { get; set; }
  }
}
