/*
 * Response contract that returns the report rows for one worksheet header. The constructor creates
 * the list, so a newly built response holds an empty list rather than null, and rows can be added
 * straight away.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class CdsWorksheetReportForWorksheetHeaderResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public List<CdsWorksheetReportRowDto> CdsWorksheetReportRows { get; set; }

        public CdsWorksheetReportForWorksheetHeaderResponse()
        {
            CdsWorksheetReportRows = new List<CdsWorksheetReportRowDto>();
        }
    }
}
