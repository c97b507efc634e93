/*
 * Contract for the account-specific NCTS defaults view, which gets its presenter through a
 * property, its data as a binding source, and a notice when its host closes.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;

namespace CYRETIX.Sequoia.Client.Ncts.CrmNctsDefaultEditor
{
    public interface IAccountSpecificNctsDefaultEditorView 
    {
        IAccountSpecificNctsDefaultEditorPresenter Presenter { get; set; }
        void SetBindingSource(BindingSource source);
        void HostClosed();
    }
}
