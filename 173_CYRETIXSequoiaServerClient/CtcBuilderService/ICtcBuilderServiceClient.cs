/*
 * Declares a client that builds CTC documents: a declaration from a movement, its associated
 * entities and a named template, an arrival from a movement and template, and unloading remarks
 * from trader and movement references, each with its own result type.
 */
#region Using Directives

using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

#endregion

namespace CYRETIX.Sequoia.Server.Client.CtcBuilderService
{
    public interface ICtcBuilderServiceClient : IServiceClient
    {
        BuildCtcDeclarationResult BuildNewCtcDeclaration(ICtcMovement ctcMovement, IList<ICtcMovementAssociatedEntity> associatedEntities, string templateName);

        BuildCtcArrivalResult BuildCtcArrival(ICtcMovement associatedMovement, string templateName);

        BuildNewCtcUnloadingRemarksResult BuildNewCtcUnloadingRemarks(string traderReference, string movementReferenceNumber);
    }
}
