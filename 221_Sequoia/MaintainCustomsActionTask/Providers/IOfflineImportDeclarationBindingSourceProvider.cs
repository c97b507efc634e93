/*
 * Defines a provider that returns a BindingSource for a given offline import Declaration.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Job.MaintainCustomsActionTask.Providers
{
    public interface IOfflineImportDeclarationBindingSourceProvider
    {
        BindingSource GetBindingSource(Declaration declaration);
    }
}
