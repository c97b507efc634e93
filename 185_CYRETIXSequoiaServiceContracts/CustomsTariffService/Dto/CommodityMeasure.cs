using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;
using System;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto
{
    /// <summary>
    /// Represents the Dto to detail a measure against a commodity code
    /// </summary>
    [DataContract]
    [ProtoContract]
    [Obsolete("Has been replaced by CommodityDetailV2Dto")]
    public class CommodityMeasureDto
    {
        /// <summary>
        /// Creates an instance of <see cref="CommodityMeasureDto"/>
        /// </summary>
        public CommodityMeasureDto()
        {
            RelatedCountries = new List<CommodityMeasureCountryDto>();
        }

        /// <summary>
        /// Gets the description of the measure that applies
        /// </summary>
        /// <value>The description.</value>
        [DataMember]
        [ProtoMember(10)]
        public string Description { get; set; }
        /// <summary>
        /// Gets the participation associated with this measure
        /// </summary>
        /// <value>The participant.</value>
        [DataMember]
        [ProtoMember(20)]
        public string Participant { get; set; }
        /// <summary>
        /// Gets the type of tax that is collected by this measure i.e. Duty, CoudVat, CongestionC, ICT
        /// </summary>
        /// <value>The type of the tax.</value>
        [DataMember]
        [ProtoMember(30)]
        public string TaxType { get; set; }
        /// <summary>
        /// Gets the duty rate
        /// </summary>
        /// <value>The duty.</value>
        [DataMember]
        [ProtoMember(40)]
        public string Duty { get; set; }
        /// <summary>
        /// Gets a value for the Quota if any
        /// </summary>
        /// <value>The quota.</value>
        [DataMember]
        [ProtoMember(50)]
        public string Quota { get; set; }
        /// <summary>
        /// Gets any applicable condition notes that apply to this measure
        /// </summary>
        /// <value>The notes.</value>
        [DataMember]
        [ProtoMember(60)]
        public string Notes { get; set; }
        /// <summary>
        /// Gets the countries related to this measure
        /// </summary>
        /// <value>The related countries.</value>
        [DataMember]
        [ProtoMember(70)]
        public IList<CommodityMeasureCountryDto> RelatedCountries { get; set; }
        /// <summary>
        /// Gets the measure group code
        /// </summary>
        /// <value>The measure group code.</value>
        [DataMember]
        [ProtoMember(80)]
        public string MeasureGroupCode { get; set; }
        /// <summary>
        /// Gets the measure type code
        /// </summary>
        /// <value>The type of the measure.</value>
        [DataMember]
        [ProtoMember(90)]
        public string MeasureTypeCode { get; set; }
        /// <summary>
        /// Gets the duty type code
        /// </summary>
        /// <value>The type of the duty.</value>
        [DataMember]
        [ProtoMember(100)]
        public string DutyTypeCode { get; set; }
    }
}
