/*
 * Builds a new safety and security declaration from related entity identifiers and returns the
 * build result.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.SafetyAndSecurityDeclaration
{
    public interface ISafetyAndSecurityDeclarationProvider
    {
        BuildNewCdsDeclarationResult BuildNewSafetyAndSecurityDeclaration(IList<IEntityIdentifier> relatedIdentifiers);
    }
}
