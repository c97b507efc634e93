/*
 * Response that lists the Guids of the records it returns. The list has no initialiser, so an
 * empty result may arrive as null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class UpdatePrefixOfLegacyQuanebexConsignmentsResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<Guid> InventoryIds { get; set; }
    }
}
