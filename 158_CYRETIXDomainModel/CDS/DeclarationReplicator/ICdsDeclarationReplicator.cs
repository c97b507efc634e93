using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.DeclarationReplicator
{
    public interface ICdsDeclarationReplicator
    {
        /// <summary>
        /// Create a copy of the cdsDeclaration and saves it
        /// </summary>
        /// <param name="cdsDeclaration">Declaration to replicate</param>
        /// <returns>Cds Declaration replicated such as the source</returns>
        ICdsDeclaration ReplicateDeclaration(ICdsDeclaration cdsDeclaration);

        /// <summary>
        /// Gets the values of the ICdsDeclaration and stores them in a new ICdsDeclarationTemplate
        /// </summary>
        /// <param name="declarationToCopy">ICdsDeclaration to copy</param>
        /// <returns>ICdsDeclarationTemplate copied</returns>
        ICdsDeclarationTemplate CopyDeclarationToTemplate(ICdsDeclaration declarationToCopy);
    }
}
