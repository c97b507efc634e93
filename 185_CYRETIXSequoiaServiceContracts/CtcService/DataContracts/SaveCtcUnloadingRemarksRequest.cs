/*
 * Request carrying an unloading remarks DTO to be saved, serialized under tag 10 by both
 * serializers.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.UnloadingRemarks;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class SaveCtcUnloadingRemarksRequest
    {
        [DataMember, ProtoMember(10)]
        public CtcUnloadingRemarksDto CtcUnloadingRemarks { get; set; }
    }
}
