/*
 * Response listing nature-of-transaction DTOs; with no constructor, the list is null until it is
 * assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetNatureOfTransactionsResponse
    {
        /// <summary>
        /// Readers should guard against null, since nothing initialises this list.
        /// </summary>
        [ProtoMember(10)]
        [DataMember]
        public IList<CdsNatureOfTransactionDto> NatureOfTransactions { get; set; }
    }
}
