namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor.Controls
{
    using Composite.WinForms.Events;

    /// <summary>
    /// Base functionality for a lookup dialog editor.
    /// </summary>
    public interface ILookupDialogEditorPresenter
    {
        /// <summary>
        /// Gets the <see cref="ICommand"/> that works with the <see cref="ILookupDialogService"/> for use with
        /// a lookup dialog's data entities.
        /// </summary>
        ICommand LookupEntityCommand { get; }
    }
}
