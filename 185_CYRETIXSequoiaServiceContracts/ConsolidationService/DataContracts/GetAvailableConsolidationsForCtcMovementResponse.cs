/*
 * Returns one page of consolidations for a CTC movement, together with an IsLastPage flag that
 * stays false unless set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetAvailableConsolidationsForCtcMovementResponse
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public bool IsLastPage { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public IList<ConsolidationForCtcMovementDto> UnassignedConsolidations { get; set; }

        /// <summary>
        /// Starts the list empty so callers can add results directly, and a locally built response
        /// never holds null.
        /// </summary>
        public GetAvailableConsolidationsForCtcMovementResponse()
        {
            UnassignedConsolidations = new List<ConsolidationForCtcMovementDto>();
        }
    }
}
