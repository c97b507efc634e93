/*
 * Bundles one movement with its related records: declaration summaries, associated entities,
 * arrival summaries and unloading remarks summaries.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

namespace CYRETIX.Sequoia.Server.Client.CtcService
{
    public class CtcMovementInformation
    {
        public ICtcMovement CtcMovement { get; set; }
        /// <summary>
        /// None of these lists is initialised here, so each one stays null until it is assigned,
        /// and readers must handle that case.
        /// </summary>
        public IList<CtcDeclarationSummary> CtcDeclarationSummaries { get; set; }
        public IList<ICtcMovementAssociatedEntity> AssociatedEntities { get; set; }
        public IList<CtcArrivalSummary> CtcArrivalSummaries { get; set; }
        public IList<CtcUnloadingRemarksSummary> CtcUnloadingRemarksSummaries { get; set; }
    }
}
