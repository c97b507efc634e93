/*
 * Carries a built safety and security declaration together with the identifiers of the CDS
 * declaration and job it is associated with; any of the three may be null.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Server.Client.CdsDeclarationBuilderService
{
    public class BuildSafetyAndSecurityDeclarationResult
    {
        public ISafetyAndSecurityDeclaration SafetyAndSecurityDeclaration { get; set; }

        public IEntityIdentifier AssociatedCdsDeclarationIdentifier { get; set; }

        public IEntityIdentifier AssociatedJobIdentifier { get; set; }

    }
}
