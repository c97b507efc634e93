/*
 * Turns a SafetyAndSecurityDeclaration into a WinForms BindingSource, but unlike the other
 * declaration providers it also receives an entity lookup service.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job
{
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

    public interface ISafetyAndSecurityDeclarationJobBindingSourceProvider
    {
        BindingSource GetBindingSource(SafetyAndSecurityDeclaration safetyAndSecurityDeclaration, ISequoiaEntityLookupService sequoiaEntityLookupService);
    }
}
