/*
 * Describes one other-charge line of an FWB message, a charge code, an entitlement code and an
 * amount, held in the item list of FwbOtherChargeDto.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class FwbOtherChargeItemDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid FwbOtherChargeItemId
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(20)]
        public string OtherChargeCode
        {
            get; set;
        }

        [DataMember]
        [ProtoMember(30)]
        public string EntitlementCode
        {
            get; set;
        }

        /// <summary>
        /// Non-nullable decimal, so a missing amount reads as 0.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public decimal ChargeAmount
        {
            get; set;
        }
    }
}
