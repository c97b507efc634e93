/*
 * Holds one sensitive-goods entry: an integer code and a quantity, with a Guid identity.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class NctsSensitiveGoodsDto
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public Guid NctsSensitiveGoodsId { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public int Code { get; set; }

        /// <summary>
        /// Quantity is a double, unlike the decimal masses and amounts in the other NCTS contracts.
        /// </summary>
        [DataMember(Order = 30)]
        [ProtoMember(30)]
        public double Quantity { get; set; }
    }
}
