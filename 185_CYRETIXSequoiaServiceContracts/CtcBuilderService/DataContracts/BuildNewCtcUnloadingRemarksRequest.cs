/*
 * Request to build unloading remarks, identifying the movement by its trader reference and its
 * movement reference number.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcBuilderService.DataContracts
{
    [DataContract, ProtoContract]
    public class BuildNewCtcUnloadingRemarksRequest
    {
        [DataMember, ProtoMember(10)]
        public string TraderReference { get; set; }

        [DataMember, ProtoMember(20)]
        public string MovementReferenceNumber { get; set; }
    }
}
