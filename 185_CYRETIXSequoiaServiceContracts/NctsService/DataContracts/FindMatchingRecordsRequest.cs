/*
 * Request contract that combines a generic query object with a movement identifier.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using CommonDto.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class FindMatchingRecordsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public SequoiaQueryDto Query { get; set; }

        /// <summary>
        /// Guid is a value type, so this field always holds a value and is never null.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Guid NctsMovementId { get; set; }
    }
}
