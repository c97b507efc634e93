/*
 * The presenter members a view needs: the accept command for its OK action and the close check.
 */
#region

using CYRETIX.Sequoia.Composite.WinForms.Events;

#endregion

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.AdditionalListControl
{
    public interface IShowAdditionalListDialogHostPresenter
    {
        ICommand AcceptChangesCommand { get; }
        void HostClosing(ref bool cancel);
    }
}
