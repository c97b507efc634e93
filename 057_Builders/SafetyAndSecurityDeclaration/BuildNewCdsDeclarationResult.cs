/*
 * Holds what building a new safety and security declaration returns: the declaration plus
 * identifiers of its source CDS declaration and job.
 */
namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.SafetyAndSecurityDeclaration
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Common.Domain.Events;

    public class BuildNewCdsDeclarationResult
    {
        public ISafetyAndSecurityDeclaration SafetyAndSecurityDeclaration { get; set; }

        /// <summary>
        /// Left null by the provider when no associated CDS declaration is found; AssociatedJob
        /// follows the same rule.
        /// </summary>
        public IEntityIdentifier AssociatedCdsDeclaration { get; set; }

        public IEntityIdentifier AssociatedJob { get; set; }
    }
}
