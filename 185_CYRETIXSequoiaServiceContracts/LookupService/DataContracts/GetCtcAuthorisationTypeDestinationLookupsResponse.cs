/*
 * Response carrying CTC destination authorisation type lookup results as one list under protobuf
 * tag 10.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCtcAuthorisationTypeDestinationLookupsResponse
    {
        /// <summary>
        /// Null unless assigned, because no constructor sets it, and protobuf turns an empty list
        /// sent by the other side into null.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CtcAuthorisationTypeDestinationLookupDto> CtcAuthorisationTypeDestinationLookups { get; set; }
    }
}
