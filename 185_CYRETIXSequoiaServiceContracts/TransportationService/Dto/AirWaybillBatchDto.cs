/*
 * Describes a batch of air waybills tied to one carrier lookup, bounded by a first and a last
 * waybill number, with an optional count.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class AirWaybillBatchDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid AirWaybillBatchId
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(20)]
        public AirCarrierLookupDto Carrier
        {
            get;
            set;
        }

        /// <summary>
        /// Waybill numbers are strings, so nothing here orders the first and last values or checks
        /// them against each other.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string FirstAirWaybillNumber
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(40)]
        public string LastAirWaybillNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so an unknown count is left out of the serialized data instead of reading as
        /// zero.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public int? NumberOfAirWaybills
        {
            get;
            set;
        }
    }
}
