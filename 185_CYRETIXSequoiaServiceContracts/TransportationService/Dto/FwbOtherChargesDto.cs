/*
 * Groups the other-charge items of an FWB message with an indicator flag; the type is named
 * FwbOtherChargeDto.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class FwbOtherChargeDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid FwbOtherChargesId
        {
            get; 
            set;
        }

        [DataMember]
        [ProtoMember(20)]
        public bool OtherChargesIndicator
        {
            get; 
            set;
        }

        [DataMember]
        [ProtoMember(30)]
        public IList<FwbOtherChargeItemDto> OtherChargeItems { get; set; }

        /// <summary>
        /// Gives new instances an empty list; DataContractSerializer skips constructors, so its
        /// deserialized instances may hold null instead.
        /// </summary>
        public FwbOtherChargeDto()
        {
            OtherChargeItems = new List<FwbOtherChargeItemDto>();
        }
    }
}
