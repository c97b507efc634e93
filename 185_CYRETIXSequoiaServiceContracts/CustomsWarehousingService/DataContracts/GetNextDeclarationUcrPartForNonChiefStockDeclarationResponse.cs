/*
 * Response contract returning one string, the next UCR part, under protobuf tag 10; the string is
 * null when unset.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetNextDeclarationUcrPartForNonChiefStockDeclarationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public string NextOutOfWarehouseDeclarationUcrPart { get; set; }
    }
}
