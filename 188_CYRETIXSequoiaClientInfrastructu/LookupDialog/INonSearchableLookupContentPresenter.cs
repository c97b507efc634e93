using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.LookupDialog
{
    /// <summary>
    /// <see cref="ILookupContentPresenter"/> for a non-searchable lookup dialog which 
    /// contains a <see cref="INonSearchableLookupContentView"/>.
    /// </summary>
    /// <example>
    /// Non-searchable dialogs contain a fixed list of data that cannot be changed. This means that the lookup dialog can use
    /// synchronous data sources.
    /// </example>
    public interface INonSearchableLookupContentPresenter : ILookupContentPresenter
    {
        /// <summary>
        /// Gets the <see cref="ICommand"/> that fires when the accept button on the lookup is clicked.
        /// </summary>
        ICommand AcceptButtonClickedCommand { get; }
        /// <summary>
        /// Gets the <see cref="ICommand"/> that fires when the dialog's results view needs 
        /// to retrieve data from a data source.
        /// </summary>
        ICommand RetryCommand { get; }
    }
}
