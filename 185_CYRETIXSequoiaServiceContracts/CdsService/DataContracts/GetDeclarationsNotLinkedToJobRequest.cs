/*
 * Request combining a list of badge strings, a direction enum and an exclusion flag under protobuf
 * tags 10, 20 and 30.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Enum;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetDeclarationsNotLinkedToJobRequest
    {
        /// <summary>
        /// There is no constructor, so this list is null unless the caller assigns it.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<string> Badges { get; set; }

        /// <summary>
        /// Unset, this holds the enum's zero value.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public CdsDeclarationDirectionEnum Direction { get; set; }

        /// <summary>
        /// Defaults to false when the caller never sets it.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public bool ExcludeDeclarationsLinkedToAgentInventory { get; set; }
    }
}
