/*
 * Contract for an account page presenter that also exposes the NCTS defaults editor view it
 * drives.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Ncts.CrmNctsDefaultEditor
{
    public interface IAccountSpecificNctsDefaultEditorPresenter : IAccountPagePresenter
    {
        IAccountSpecificNctsDefaultEditorView EditorView { get; }
    }
}
