/*
 * Pairs a product code with its description as a small value that WCF and protobuf-net can both
 * serialise.
 */
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract]
    [ProtoContract]
    public class StockItemProductCodeDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string Code { get; set; }
        [DataMember]
        [ProtoMember(20)]
        public string Description { get; set; }
    }
}
