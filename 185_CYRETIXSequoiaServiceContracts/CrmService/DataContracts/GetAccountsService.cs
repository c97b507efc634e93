/*
 * Request and response pair for fetching accounts: a SequoiaQueryDto carries the search criteria
 * in, and a list of AccountDto comes back, with both classes tagged for data-contract and protobuf
 * serialization.
 */
using System.Collections.Generic;


namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Runtime.Serialization;
    using CommonDto.Dto;
    using Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetAccountsRequest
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
    public class GetAccountsResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<AccountDto> Accounts { get; set; }

        /// <summary>
        /// A new response holds an empty list, so callers can add or iterate without a null check.
        /// </summary>
        public GetAccountsResponse()
        {
            Accounts = new List<AccountDto>();
        }
    }
}
