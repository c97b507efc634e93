/*
 * Combines the modal-dialog and host presenter contracts with SetupPresenter, which takes the
 * current values and dialog arguments and which the implementation needs before its other members
 * touch the list.
 */
#region

using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

#endregion

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.AdditionalListControl
{
    /// <summary>
    /// Presenter responsible for GenericLists.
    /// </summary>
    public interface IShowAdditionalListDialogPresenter<T> : IModalDialogPresenter, IShowAdditionalListDialogHostPresenter where T : class, new()
    {
        void SetupPresenter(System.Collections.Generic.IList<T> currentListValues,
            AdditionalListDialogArgs additionalListDialogArgs);
    }
}
