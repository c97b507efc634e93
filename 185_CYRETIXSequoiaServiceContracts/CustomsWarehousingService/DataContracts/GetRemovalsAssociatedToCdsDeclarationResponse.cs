/*
 * Response contract returning a single stock record DTO under protobuf tag 10; the record is null
 * when the sender leaves it unset.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetRemovalsAssociatedToCdsDeclarationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public StockRecordDto StockRecord { get; set; }
    }
}
