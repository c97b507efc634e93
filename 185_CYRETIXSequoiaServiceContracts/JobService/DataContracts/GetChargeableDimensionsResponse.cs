/*
 * Response holding a list of chargeable dimension entries, which the constructor starts empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetChargeableDimensionsResponse
    {
        [DataMember, ProtoMember(10)]
        public IList<ChargeableDimensionDto> ChargeableDimensions { get; set; }

        /// <summary>
        /// The data contract serializer skips constructors, so after deserialization this list may
        /// still be null.
        /// </summary>
        public GetChargeableDimensionsResponse()
        {
            ChargeableDimensions = new List<ChargeableDimensionDto>();
        }
    }
}
