/*
 * Request naming the declaration to delete by its UCR string and UCR part number, sent as protobuf
 * fields 10 and 20; the two strings together identify it.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract, ProtoContract]
    public class DeleteDeclarationRequest
    {
        [DataMember, ProtoMember(10)]
        public string DeclarationUcr { get; set; }

        [DataMember, ProtoMember(20)]
        public string DeclarationUcrPartNumber { get; set; }
    }
}
