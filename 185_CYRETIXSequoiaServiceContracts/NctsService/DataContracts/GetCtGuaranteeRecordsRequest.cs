/*
 * Request contract that combines a generic query with an optional creation timestamp.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using CommonDto.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetCtGuaranteeRecordsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public SequoiaQueryDto SequoiaQuery { get; set; } 

        /// <summary>
        /// Nullable, so a request can leave the timestamp unset instead of sending a placeholder
        /// date.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public DateTime? LatestCreatedOn { get; set; }
    }
}
