/*
 * A paged query request: the query object is protobuf field 10 and the page number is field 20.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetAvailableShipmentsForCtcMovementRequest
    {
        [ProtoMember(10)]
        [DataMember]
        public SequoiaQueryDto SequoiaQuery { get; set; }


        /// <summary>
        /// This is a plain int, so a page number the sender never set arrives as 0.
        /// </summary>
        [ProtoMember(20)]
        [DataMember]
        public int NextPage { get; set; }
    }
}
