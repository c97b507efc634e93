/*
 * Request carrying one goods location DTO under protobuf tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class SaveGoodsLocationRequest
    {
        /// <summary>
        /// Note the casing "CdsGoodsLocation" here versus "CdsGoodslocation" in
        /// GetGoodsLocationResponse; the two element names differ.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public CdsGoodsLocationDto CdsGoodsLocation { get; set; }
    }
}
