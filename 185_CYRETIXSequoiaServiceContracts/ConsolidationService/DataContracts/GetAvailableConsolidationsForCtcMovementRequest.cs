/*
 * Paged request pairing a query with the page wanted next. The matching response's IsLastPage flag
 * tells whether more pages remain.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetAvailableConsolidationsForCtcMovementRequest
    {
        [ProtoMember(10)]
        [DataMember]
        public SequoiaQueryDto SequoiaQuery { get; set; }

        /// <summary>
        /// Defaults to 0 when the sender leaves it unset.
        /// </summary>
        [ProtoMember(20)]
        [DataMember]
        public int NextPage { get; set; }
    }
}
