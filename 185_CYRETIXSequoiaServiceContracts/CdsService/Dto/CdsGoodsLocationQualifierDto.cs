/*
 * Holds one goods-location qualifier code with its description and an IsActive flag, serialised by
 * DataContract and protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract, ProtoContract]
    public class CdsGoodsLocationQualifierDto
    {
        [DataMember, ProtoMember(10)]
        public Guid CdsGoodsLocationQualifierId { get; set; }

        [DataMember, ProtoMember(20)]
        public string Code { get; set; }

        [DataMember, ProtoMember(30)]
        public string Description { get; set; }

        /// <summary>
        /// IsActive reads as false when the field is absent.
        /// </summary>
        [DataMember, ProtoMember(40)]
        public bool IsActive { get; set; }
    }
}
