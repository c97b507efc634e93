/*
 * Returns report details for one or more declarations as a concrete List that the constructor
 * creates empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCdsDeclarationReportDetailsResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public List<CdsDeclarationReportDetailsDto> DeclarationReportDetails { get; set; }

        public GetCdsDeclarationReportDetailsResponse()
        {
            // Created empty so a response with no matching declarations serializes an empty list
            // when built through this constructor.
            DeclarationReportDetails = new List<CdsDeclarationReportDetailsDto>();
        }
    }
}
