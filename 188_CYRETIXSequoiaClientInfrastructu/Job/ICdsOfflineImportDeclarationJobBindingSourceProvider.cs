/*
 * Turns one CdsOfflineImportDeclaration into a WinForms BindingSource, matching the parameter type
 * of IJobBuilder.GetJobPages.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job
{
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;

    public interface ICdsOfflineImportDeclarationJobBindingSourceProvider
    {
        BindingSource GetBindingSource(CdsOfflineImportDeclaration cdsDeclaration);
    }
}
