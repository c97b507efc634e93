/*
 * Bundles a domain CTC movement with summaries of its declarations, arrivals and unloading
 * remarks. The constructor creates all three summary lists empty, so a result with no summaries
 * exposes empty lists rather than null. CtcMovement stays null until it is set.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Server.Client.CtcService;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class GetCtcMovementResult
    {
        public ICtcMovement CtcMovement { get; set; }

        public IList<CtcDeclarationSummary> DeclarationSummaries { get; set; }

        public IList<CtcArrivalSummary> ArrivalSummaries { get; set; }

        public IList<CtcUnloadingRemarksSummary> UnloadingRemarksSummaries { get; set; }

        public GetCtcMovementResult()
        {
            DeclarationSummaries = new List<CtcDeclarationSummary>();
            ArrivalSummaries = new List<CtcArrivalSummary>();
            UnloadingRemarksSummaries = new List<CtcUnloadingRemarksSummary>();
        }
    }
}
