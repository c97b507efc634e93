using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CTC.DeclarationReplicator
{
    public interface ICtcDeclarationReplicator
    {
        /// <summary>
        /// Copies the new ICtcDeclarationTemplate but does not save it
        /// </summary>
        /// <param name="declarationToReplicate">ICtcDeclaration to replicate</param>
        /// <returns>ICtcDeclarationTemplate copied</returns>
        ICtcDeclarationTemplate CopyDeclarationToTemplate(ICtcDeclaration declarationToReplicate);
    }
}
