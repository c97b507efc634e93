/*
 * The presenter surface the view uses: the accept command behind OK, and close handling.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.AdditionalListControl
{
    public interface IShowAdditionalListDialogHostPresenter
    {
        ICommand AcceptChangesCommand
        {
            get;
        }
        /// <summary>
        /// Setting cancel to true keeps the host window open.
        /// </summary>
        void HostClosing(ref bool cancel);
    }
}
