/*
 * Contract for turning an ICdsDeclarationState and a local reference number into a
 * latestDeclarationState result.
 */
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Service.Common.Api.CdsDeclaration.DeclarationStateMapper
{
    public interface ICdsDeclarationStateMapper
    {
        latestDeclarationState MapDeclarationState(ICdsDeclarationState declarationStateToMap, string localReferenceNumber);
    }
}
