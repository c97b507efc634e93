using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;
    /// <summary>
    /// Response to a GetCtcMovement request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCtcMovementResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetCtcMovementResponse"/> class.
        /// </summary>
        public GetCtcMovementResponse()
        {
            CtcDeclarationSummaries = new List<CtcDeclarationSummaryDto>();
            AssociatedEntities = new List<CtcMovementAssociatedEntityDto>();
            CtcArrivalSummaries = new List<CtcArrivalSummaryDto>();
            CtcUnloadingRemarksSummaries = new List<Dto.UnloadingRemarks.CtcUnloadingRemarksSummaryDto>();
        }

        /// <summary>
        /// Gets or sets the returned ctcMovement
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public CtcMovementDto CtcMovement { get; set; }

        /// <summary>
        /// Gets or sets a list of CTCDeclarationSummarys
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public IList<CtcDeclarationSummaryDto> CtcDeclarationSummaries { get; set; }

        /// <summary>
        /// Gets or sets a list of entities associated with the movement
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public IList<CtcMovementAssociatedEntityDto> AssociatedEntities { get; set; }

        /// <summary>
        /// Gets or sets a list of CTCArrivalSummarys
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public IList<CtcArrivalSummaryDto> CtcArrivalSummaries { get; set; }

        /// <summary>
        /// Gets or sets a list of CTCUnloadingRemarksSummaryDto
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public IList<Dto.UnloadingRemarks.CtcUnloadingRemarksSummaryDto> CtcUnloadingRemarksSummaries { get; set; }
    }
}
