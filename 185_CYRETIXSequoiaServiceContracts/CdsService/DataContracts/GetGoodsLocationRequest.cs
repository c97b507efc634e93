/*
 * Request that names one goods location by entity identifier, sent as protobuf field 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetGoodsLocationRequest
    {
        /// <summary>
        /// A null value is omitted from the output.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto GoodsLocationIdentifier { get; set; }
    }
}
