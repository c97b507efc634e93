/*
 * Response whose only field is the Guid of the saved arrival.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class SaveCtcArrivalResponse
    {
        [DataMember, ProtoMember(10)]
        public Guid ArrivalId { get; set; }
    }
}
