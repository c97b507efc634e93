/*
 * Request naming a GB declaration by DUCR and DUCR part strings, sent as protobuf fields 10 and
 * 20.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetGbDeclarationRequest
    {
        [DataMember, ProtoMember(10)]
        public string Ducr { get; set; }

        [DataMember, ProtoMember(20)]
        public string DucrPart { get; set; }
    }
}
