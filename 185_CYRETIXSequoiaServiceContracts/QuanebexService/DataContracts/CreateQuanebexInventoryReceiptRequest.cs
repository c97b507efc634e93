/*
 * Receipt request that names an entity by EntityIdentifierDto and gives a piece count. It gives
 * the warehouse location twice: as a plain reference string and as a QuanebexWarehouseLocationDto.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class CreateQuanebexInventoryReceiptRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto EtsIdentifier { get; set; }

        /// <summary>
        /// This is a non-nullable int, so an unset count arrives as 0 and cannot be told apart from
        /// an absent one.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public int NumberOfPiecesReceived { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string WarehouseLocationReference { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public QuanebexWarehouseLocationDto QuanebexWareousQuanebexWarehouseLocation { get; set; }
    }
}
