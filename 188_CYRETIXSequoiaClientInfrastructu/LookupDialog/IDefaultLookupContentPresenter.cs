using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.LookupDialog
{
    /// <summary>
    /// <see cref="ILookupContentPresenter"/> for a default lookup dialog which contains a <see cref="IDefaultLookupContentView"/>.
    /// </summary>
    public interface IDefaultLookupContentPresenter : ILookupContentPresenter
    {
        /// <summary>
        /// Gets the <see cref="ICommand"/> that fires when the accept button on the containing lookup dialog is clicked 
        /// and data is represented within the dialog's results view.
        /// </summary>
        ICommand AcceptButtonClickedCommand { get; }

        /// <summary>
        /// Gets the <see cref="ICommand"/> that fires when the dialog's results view needs 
        /// to retrieve data from a data source.
        /// </summary>
        ICommand PerformLookupCommand { get; }

        ICommand RetryCommand { get; }
    }
}
