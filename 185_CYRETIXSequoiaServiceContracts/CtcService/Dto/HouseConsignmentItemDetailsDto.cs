/*
 * One item line within a house consignment: commodity code, description, optional gross mass and
 * two item numbers.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    [DataContract]
    [ProtoContract]
    public class HouseConsignmentItemDetailsDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string CommodityCode { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string GoodsDescription { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public decimal? GrossMass { get; set; }

        /// <summary>
        /// Both item numbers are non-nullable, so an item that never had them set carries 0 for
        /// each.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public int GoodsItemNumber { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public int DeclarationGoodsItemNumber { get; set; }
    }
}
