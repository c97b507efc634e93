/*
 * Response carrying dispatch country lookup results in one list.
 */
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetDispatchCountryLookupsResponse
    {
        /// <summary>
        /// Null until assigned, and an empty list sent over protobuf also arrives as null, so
        /// readers should check for it.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<DispatchCountryLookupDto> DispatchCountryLookups { get; set; }
    }
}
