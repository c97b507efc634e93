/*
 * Response holding FSD declaration report rows in a concrete List rather than IList, initialised
 * empty in the constructor so rows can be added without a null check.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetFsdDeclarationReportResponse
    {
        public GetFsdDeclarationReportResponse()
        {
            ReportRows = new List<FsdDeclarationReportRowDto>();
        }

        [DataMember, ProtoMember(10)]
        public List<FsdDeclarationReportRowDto> ReportRows { get; set; }
    }
}
