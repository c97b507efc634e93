/*
 * Provider contract that returns consolidations for a CTC movement, with SetRecordsToIgnore taking
 * the identifiers of consolidations to ignore.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.LinkEntitiesToMovement
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Server.Client.ConsolidationService;

    public interface IAvailableConsolidationProvider
    {
        void SetRecordsToIgnore(IEnumerable<IEntityIdentifier> consolidationIdentifiersToIgnore);

        IList<ConsolidationForCtcMovement> GetConsolidations();
    }
}
