/*
 * Describes one rate line of an FWB message: its line number, a rate detail with weights and
 * charges, a description detail and a service code.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class FwbRateDetailLineDataDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid FwbRateDetailLineDataId
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as a string, so any numeric order has to be parsed out by the caller.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string RateLineNumber
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(30)]
        public FwbRateDetailLineRateDetailDto FwbRateDetailLineRateDetail { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public FwbRateDetailLineDescriptionDetailDto FwbRateDetailLineRateDescriptionDetail
        {
            get; 
            set;
        }

        [DataMember]
        [ProtoMember(50)]
        public string ServiceCode
        {
            get;
            set;
        }
    }
}
