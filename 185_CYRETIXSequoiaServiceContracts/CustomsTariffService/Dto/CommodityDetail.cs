using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto
{
    /// <summary>
    /// Represents a Dto for any commodity
    /// </summary>
    [DataContract]
    [ProtoContract]
    [Obsolete("Has been replaced by CommodityDetailV2Dto")]
    public class CommodityDetailDto
    {
        /// <summary>
        /// Creates an instance of <see cref="CommodityDetailDto"/>
        /// </summary>
        public CommodityDetailDto()
        {
            Measures = new List<CommodityMeasureDto>();
            FootNotes = new List<string>();
            AdditionalCodes = new List<string>();
        }

        /// <summary>
        /// Gets the ten-digit commodity code
        /// </summary>
        /// <value>The commodity code.</value>
        [DataMember]
        [ProtoMember(10)]
        public string CommodityCode { get; set; }

        /// <summary>
        /// Gets the measures relevant to this commodity code
        /// </summary>
        /// <value>The measures.</value>
        [DataMember]
        [ProtoMember(20)]
        public IList<CommodityMeasureDto> Measures { get; set; }

        /// <summary>
        /// Gets the foot note numbers 
        /// </summary>
        /// <value>The foot notes.</value>
        [DataMember]
        [ProtoMember(30)]
        public IList<string> FootNotes { get; set; }

        /// <summary>
        /// Gets the additional code relation codes
        /// </summary>
        /// <value>The additional codes.</value>
        [DataMember]
        [ProtoMember(40)]
        public IList<string> AdditionalCodes { get; set; }

        /// <summary>
        /// Gets the commodity supplementary units record
        /// </summary>
        /// <value>The commodity supplementary units.</value>
        [DataMember]
        [ProtoMember(50)]
        public CommoditySupplementaryUnitsDto CommoditySupplementaryUnits { get; set; }
    }
}
