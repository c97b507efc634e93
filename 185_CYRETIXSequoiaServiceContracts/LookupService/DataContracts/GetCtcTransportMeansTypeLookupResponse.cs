/*
 * Response carrying CTC transport means type lookup results in one list.
 */
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

using ProtoBuf;

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCtcTransportMeansTypeLookupResponse
    {
        /// <summary>
        /// Null until assigned, and an empty list sent over protobuf also arrives as null, so
        /// readers should check for it.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CtcTransportMeansTypeLookupDto> CtcTransportMeansTypeLookups { get; set; }
    }
}
