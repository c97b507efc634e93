/*
 * Response contract returning worksheet report rows for a declaration. Unlike the worksheet-header
 * report response, it exposes them as an IList, but the constructor still fills it with an empty
 * List.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetWorksheetReportForCdsDeclarationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsWorksheetReportRowDto> CdsWorksheetReportRows { get; set; }
        public GetWorksheetReportForCdsDeclarationResponse()
        {
            CdsWorksheetReportRows = new List<CdsWorksheetReportRowDto>();
        }
    }
}
