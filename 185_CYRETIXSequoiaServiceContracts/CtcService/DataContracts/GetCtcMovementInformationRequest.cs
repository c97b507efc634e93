/*
 * Wraps one SequoiaQueryDto as the movement request, serializable through both DataContract and
 * protobuf.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using CommonDto.Dto;
    using ProtoBuf;

    /// <summary>
    /// Changing Query's protobuf tag 10 would break decoding of already serialized messages.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCtcMovementInformationRequest
    {
        /// <summary>
        /// Gets or sets the query
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public SequoiaQueryDto Query { get; set; }
    }
}
