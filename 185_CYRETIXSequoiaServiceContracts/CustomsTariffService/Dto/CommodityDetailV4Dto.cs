/*
 * Serializable detail for one commodity code with V4 measures, plus footnote and additional-code
 * strings and supplementary units, keeping the same 10 to 50 member numbering.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CommodityDetailV4Dto
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public string CommodityCode { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public IList<CommodityMeasureV4Dto> Measures { get; set; }

        [DataMember(Order = 30)]
        [ProtoMember(30)]
        public IList<string> FootNotes { get; set; }

        [DataMember(Order = 40)]
        [ProtoMember(40)]
        public IList<string> AdditionalCodes { get; set; }

        [DataMember(Order = 50)]
        [ProtoMember(50)]
        public CommoditySupplementaryUnitsDto CommoditySupplementaryUnits { get; set; }

        /// <summary>
        /// Only the three collections get defaults here, so they are empty rather than null, while
        /// the supplementary units reference starts out null.
        /// </summary>
        public CommodityDetailV4Dto()
        {
            Measures = new List<CommodityMeasureV4Dto>();
            FootNotes = new List<string>();
            AdditionalCodes = new List<string>();
        }
    }
}
