/*
 * Response contract holding a list of audit report row DTOs.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetAuditReportResponse
    {
        /// <summary>
        /// protobuf-net runs this constructor when deserializing, so a missing list arrives empty.
        /// DataContractSerializer skips constructors and can leave the list null.
        /// </summary>
        public GetAuditReportResponse()
        {
            AuditReportRows = new List<AuditReportRowDto>();
        }

        [DataMember]
        [ProtoMember(10)]
        public IList<AuditReportRowDto> AuditReportRows { get; set; }
    }
}
