/*
 * Requests removal of a quantity from one stock item, identified by its integer number, in a form
 * WCF and protobuf-net can both serialise.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CreateRemovalDto
    {
        [DataMember]
        [ProtoMember(10)]
        public int StockItemNumber { get; set; }
        [DataMember]
        [ProtoMember(20)]
        public decimal QuantityToRemove { get; set; }
    }
}
