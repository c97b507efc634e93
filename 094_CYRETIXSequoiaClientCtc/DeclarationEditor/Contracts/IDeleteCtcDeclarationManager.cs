namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

    /// <summary>
    /// Interface for the Ctc deletion.
    /// </summary>
    public interface IDeleteCtcDeclarationManager
    {
        /// <summary>
        /// Manage ctc declaration deletion.
        /// </summary>
        /// <param name="ctcDeclaration">Ctc declaration.</param>
        /// <returns>Result of deletion.</returns>
        CtcDeclarationDeletionResult ManageCtcDeclarationDeletion(ICtcDeclaration ctcDeclaration);
    }
}
