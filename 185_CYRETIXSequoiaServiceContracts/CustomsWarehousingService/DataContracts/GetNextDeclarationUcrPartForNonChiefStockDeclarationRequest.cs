/*
 * Request contract carrying a declaration UCR string, under protobuf tag 10, from which the next
 * part is requested.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetNextDeclarationUcrPartForNonChiefStockDeclarationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string DeclarationUcr { get; set; }
    }
}
