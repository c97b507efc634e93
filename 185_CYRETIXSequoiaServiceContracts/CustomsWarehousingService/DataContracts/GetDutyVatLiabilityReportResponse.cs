/*
 * Response message that carries the rows of a duty and VAT liability report.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Collections.Generic;
  using System.Runtime.Serialization;

  using ProtoBuf;

  using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;

  [ProtoContract]
  [DataContract]
  public class GetDutyVatLiabilityReportResponse
  {
    /// <summary>
    /// The rows start as an empty list; an instance read back by DataContractSerializer skips this
    /// constructor, so its list can be null.
    /// </summary>
    public GetDutyVatLiabilityReportResponse()
    {
      ReportRows = new List<DutyVatLiabilityReportRowDto>();
    }

    [DataMember]
    [ProtoMember(10)]
    public IList<DutyVatLiabilityReportRowDto> ReportRows { get; set; }
  }
}
