/*
 * Provider contract that returns job headers for a CTC movement and accepts the identifiers of
 * records to ignore.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.LinkEntitiesToMovement
{
    using System.Collections.Generic;

    using Common.Domain.Events;
    using Server.Client.JobService;

    public interface IAvailableJobHeadersProvider
    {
        IList<JobHeaderForCtcMovement> GetJobHeaders();

        void SetRecordsToIgnore(IEnumerable<IEntityIdentifier> jobHeaderIdentifiersToIgnore);
    }
}
