/*
 * Delete request that pairs the target's Guid with a LockTokenDto, sent as data members and as
 * protobuf fields 10 and 20.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class DeleteInventoryRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public LockTokenDto LockToken { get; set; }
    }
}
