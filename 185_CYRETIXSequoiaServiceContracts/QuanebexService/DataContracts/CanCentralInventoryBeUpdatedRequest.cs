/*
 * Request that carries one Guid inventory id, which protobuf-net writes under tag 10; that tag
 * must stay fixed for existing clients.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class CanCentralInventoryBeUpdatedRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid QuanebexInventoryId { get; set; }
    }
}
