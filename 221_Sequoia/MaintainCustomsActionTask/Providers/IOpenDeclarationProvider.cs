/*
 * Defines a provider that opens a given Declaration.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Job.MaintainCustomsActionTask.Providers
{
    public interface IOpenDeclarationProvider
    {
        void OpenDeclaration(Declaration declaration);
    }
}
