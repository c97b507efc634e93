/*
 * Turns one IcsDeclaration into a WinForms BindingSource, the parameter type
 * IJobBuilder.GetJobPages takes.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job
{
    public interface IIcsDeclarationJobBindingSourceProvider
    {
        BindingSource GetBindingSource(IcsDeclaration icsDeclaration);
    }
}
