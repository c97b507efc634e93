/*
 * Request carrying a complete arrival DTO to be saved, serialized under tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class SaveCtcArrivalRequest
    {
        [DataMember, ProtoMember(10)]
        public CtcArrivalDto CtcArrival { get; set; }
    }
}
