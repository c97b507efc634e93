/*
 * Bundles a full stock record with a declaration type string, so both travel together as one WCF
 * or protobuf-net message.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract, ProtoContract]
    public class StockRemovalDeclarationBuilderDataDto
    {
        [DataMember, ProtoMember(10)]
        public StockRecordDto StockHeader { get; set; }

        [DataMember, ProtoMember(20)]
        public string DeclarationType { get; set; }
    }
}
