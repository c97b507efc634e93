/*
 * Request wrapping the consolidation DTO to create, sent under data member order 10 and protobuf
 * tag 10, which must stay fixed for compatibility.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class CreateConsolidationRequest
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public ConsolidationDto ConsolidationToCreate { get; set; }
    }
}
