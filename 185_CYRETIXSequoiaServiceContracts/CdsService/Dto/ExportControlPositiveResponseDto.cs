/*
 * Carries a positive control response for an export movement, with the same message code, action
 * code, movement reference and operation type as the negative response but no error list.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract(SkipConstructor = true)]
    public class ExportControlPositiveResponseDto 
    {        
        [DataMember]
        [ProtoMember(100)]
        public string MessageCode { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string ActionCode { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string MovementReference { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string OperationType { get; set; }
    }

}
