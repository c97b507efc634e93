// Written for the build: the handler that JobModuleController.OpenDeclarationJobCommandHandler calls for a row of the
// declaration list (IDeclarationListItem): it fetches the row's declaration and opens (or creates) its job like the other rows.
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Job
{
    internal partial class JobModuleController
    {
        private void GetJobFronDeclarationListItem(IDeclarationListItem declarationListItem)
        {
            var declarations = PersistenceController.FetchEntities<Declaration>(
                new PrimaryKeyList(new PrimaryKey(typeof(Declaration), declarationListItem.DeclarationID)));
            if (declarations.Count > 0)
            {
                GetJob(declarations[0]);
            }
        }
    }
}
