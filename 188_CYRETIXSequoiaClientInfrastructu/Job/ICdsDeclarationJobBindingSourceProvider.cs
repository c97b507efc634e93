/*
 * Turns one CdsDeclaration into a WinForms BindingSource, the kind of source
 * IJobBuilder.GetJobPages takes.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job
{
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;

    public interface ICdsDeclarationJobBindingSourceProvider
    {
        BindingSource GetBindingSource(CdsDeclaration cdsDeclaration);
    }
}
