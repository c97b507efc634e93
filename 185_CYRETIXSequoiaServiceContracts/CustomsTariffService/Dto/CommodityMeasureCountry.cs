using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto
{
    /// <summary>
    /// Represents an individual country to which a measure applies or a country is excluded from
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CommodityMeasureCountryDto
    {
        /// <summary>
        /// Gets the ISO country code of the relevant country or the individual country excluded from this measure
        /// </summary>
        /// <value>The country code.</value>
        [DataMember]
        [ProtoMember(10)]
        public string IsoCountryCode { get; set; }

        /// <summary>
        /// Gets the name of the country to which the measure applies or excludes
        /// </summary>
        /// <value>The name of the country.</value>
        [DataMember]
        [ProtoMember(20)]
        public string CountryName { get; set; }
    }
}
