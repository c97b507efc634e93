using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.DeleteController
{
    /// <summary>
    /// Interface for controllers that handle delete requests from the
    /// UI for <see cref="NctsDeclaration"/>
    /// </summary>
    public interface INctsDeclarationDeleteController
    {
        /// <summary>
        /// Called when the UI handles a delete when the user clicks the
        /// Delete button
        /// </summary>
        /// <param name="declarationToDelete"><see cref="NctsDeclaration"/> the user requests to delete</param>
        /// <param name="parentPersistenceController"><see cref="IPersistenceController"/> Persistence controller in use by the UI</param>
        /// <returns>True if deletion succeeded</returns>
        bool DeleteNctsDeclaration(NctsDeclaration declarationToDelete, IPersistenceController parentPersistenceController);
    }
}
