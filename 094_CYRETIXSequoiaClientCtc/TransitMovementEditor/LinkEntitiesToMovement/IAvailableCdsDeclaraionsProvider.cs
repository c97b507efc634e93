/*
 * Provider contract that returns CDS declarations for a CTC movement, with SetRecordsToIgnore
 * taking the identifiers of declarations to ignore.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.LinkEntitiesToMovement
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Server.Client.CdsService;

    public interface IAvailableCdsDeclaraionsProvider
    {
        IList<CdsDeclartionForCtcMovement> GetDeclarations();

        void SetRecordsToIgnore(IEnumerable<IEntityIdentifier> declarationIdentifiersToIgnore);
    }
}
