/*
 * A step that fills part of a safety and security declaration, given related identifiers and a
 * provider that resolves them to job, declaration, shipment and inventory entities; each step
 * reports an integer Priority.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.SafetyAndSecurityDeclaration
{
    public interface ISafetyAndSecurityDeclarationPopulator
    {
        int Priority { get; }

        void PopulateDeclaration(ISafetyAndSecurityDeclaration declaration,
            IList<IEntityIdentifier> relatedIdentifiers, ISafetyAndSecurityDeclarationRelatedEntitiesProvider relatedEntitiesProvider);
    }
}
