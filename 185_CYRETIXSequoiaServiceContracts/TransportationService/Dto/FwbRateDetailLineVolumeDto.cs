/*
 * Holds a rate line's volume as a unit code plus an amount.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class FwbRateDetailLineVolumeDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid FwbRateDetailLineVolumeId
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(20)]
        public string VolumeCode
        {
            get;
            set;
        }

        /// <summary>
        /// Non-nullable decimal, unlike the nullable weight of the dimension DTO, so an unset
        /// volume reads as 0 and cannot be told from a real zero.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public decimal VolumeAmount
        {
            get;
            set;
        }
    }
}
