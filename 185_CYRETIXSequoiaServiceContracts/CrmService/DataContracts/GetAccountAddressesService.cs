/*
 * Request and response pair for fetching account addresses. The request wraps a SequoiaQueryDto
 * with the search criteria, and the response returns the matching AccountAddressDto items; both
 * are serializable through data contracts and protobuf-net.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using ProtoBuf;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetAccountAddressesRequest
    {
        /// <summary>
        /// Sequoia query that contains all search criteria.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public SequoiaQueryDto SequoiaQuery { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetAccountAddressesResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<AccountAddressDto> AccountAddresses { get; set; }

        /// <summary>
        /// Starts with an empty list, so a newly built response with no matches holds zero
        /// addresses rather than null.
        /// </summary>
        public GetAccountAddressesResponse()
        {
            AccountAddresses = new List<AccountAddressDto>();
        }
    }
}
