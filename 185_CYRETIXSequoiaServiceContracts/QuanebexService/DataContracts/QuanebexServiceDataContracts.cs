/*
 * Request and response messages for the Quanebex inventory service, each a plain protobuf and data
 * contract class. A read names the inventory by Guid and can ask for a lock through ShouldLock.
 * The response returns a LockTokenDto alongside the inventory. The update and unlock requests each
 * have a LockTokenDto field, where a token obtained on read can be passed back. Other messages
 * maintain splits, or create a release note from an inventory.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Entities.Error;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using CYRETIX.Sequoia.Service.Contracts.Error.Dto;
using CYRETIX.Sequoia.Service.Contracts.Error.Mappers;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class MaintainSplitsRequest
    {
        [DataMember(Order = 10), ProtoMember(10)] public QuanebexInventoryDto QuanebexInventoryToMaintain { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class MaintainSplitsResponse
    {
    }

    [ProtoContract]
    [DataContract]
    public class GetInventoryRequest
    {
        [DataMember(Order = 10), ProtoMember(10)] public Guid Id { get; set; }
        [DataMember(Order = 20), ProtoMember(20)] public bool ShouldLock { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class GetInventoryResponse
    {
        [DataMember(Order = 10), ProtoMember(10)] public QuanebexInventoryDto QuanebexInventory { get; set; }
        [DataMember(Order = 20), ProtoMember(20)] public LockTokenDto LockToken { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class UnlockInventoryRequest
    {
        [DataMember(Order = 10), ProtoMember(10)] public LockTokenDto LockToken { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class UnlockInventoryResponse
    {
        /// <summary>
        /// UnlockStatus is a plain bool, so a false sent by the service and a value missing from
        /// the payload read the same way.
        /// </summary>
        [DataMember(Order = 10), ProtoMember(10)] public bool UnlockStatus { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class CreateReleaseNoteRequest
    {
        [DataMember(Order = 10), ProtoMember(10)] public QuanebexInventoryDto QuanebexInventory { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class CreateReleaseNoteResponse
    {
        [DataMember(Order = 10), ProtoMember(10)] public QuanebexReleaseNoteDto QuanebexReleaseNote { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class UpdateInventoryRequest
    {
        [DataMember(Order = 10), ProtoMember(10)] public QuanebexInventoryDto QuanebexInventory { get; set; }
        [DataMember(Order = 20), ProtoMember(20)] public LockTokenDto LockToken { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class UpdateInventoryResponse
    {
        [DataMember(Order = 10), ProtoMember(10)] public bool Saved { get; set; }
        /// <summary>
        /// SaveErrors has no constructor default, so it is null unless the service sets it. Callers
        /// should check it before enumerating it, even when Saved is false.
        /// </summary>
        [DataMember(Order = 20), ProtoMember(20)] public IList<String> SaveErrors { get; set; }
    }
}
