/*
 * Response carrying the transitional period end date as a single DateTime under tag 10.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetTransitionalPeriodEndDateResponse
    {
        [DataMember, ProtoMember(10)]
        public DateTime TransitionalPeriodEndDate { get; set; }
    }
}
