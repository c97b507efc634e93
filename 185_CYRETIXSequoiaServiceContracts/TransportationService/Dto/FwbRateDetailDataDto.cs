/*
 * Holds the rate detail section of an FWB message: an ordered list of rate lines plus one extra
 * description detail outside any line.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class FwbRateDetailDataDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid FwbRateDetailDataId
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(20)]
        public IList<FwbRateDetailLineDataDto> RateDetailLines
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(30)]
        public FwbRateDetailLineDescriptionDetailDto AdditionalRateDetailLineDescriptionDetail { get; set; }

        /// <summary>
        /// Empty list on construction so lines can be added at once; DataContractSerializer does
        /// not call this constructor.
        /// </summary>
        public FwbRateDetailDataDto()
        {
            RateDetailLines = new List<FwbRateDetailLineDataDto>();
        }
    }
}
