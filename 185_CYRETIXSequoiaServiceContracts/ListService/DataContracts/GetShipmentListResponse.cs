/*
 * Page of shipment items with IsLastPage and CurrentPageNumber, as protobuf fields 1 to 3.
 * Protobuf-net writes nothing for an empty list, so receivers may find null there.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ListService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetShipmentListResponse
    {
        [DataMember]
        [ProtoMember(1)]
        public IList<ShipmentListItemDto> ShipmentList { get; set; }
        [DataMember]
        [ProtoMember(2)]
        public bool IsLastPage { get; set; }
        [DataMember]
        [ProtoMember(3)]
        public int CurrentPageNumber { get; set; }
    }
}
