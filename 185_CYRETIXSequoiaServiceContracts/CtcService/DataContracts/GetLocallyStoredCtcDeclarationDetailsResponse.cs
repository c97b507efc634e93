/*
 * Response with a stored declaration's local reference number and trader reference, both as plain
 * strings.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetLocallyStoredCtcDeclarationDetailsResponse
    {
        [DataMember, ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }

        [DataMember, ProtoMember(20)]
        public string TraderReference { get; set; }
    }
}
