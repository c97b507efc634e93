/*
 * Transfers a warehouse premises identifier and code, serializable through both DataContract and
 * protobuf-net under wire tags 5 and 10.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class WarehousePremisesDto
    {
        [DataMember]
        [ProtoMember(5)]
        public Guid WarehousePremisesId { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public String PremisesCode { get; set; }
    }
}
