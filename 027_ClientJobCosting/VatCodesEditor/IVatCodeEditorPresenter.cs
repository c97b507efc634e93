namespace CYRETIX.Sequoia.Client.JobCosting.VatCodesEditor
{
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Defines the set of public methods implemented by all editor presenters.
    /// </summary>
    public interface IVatCodeEditorPresenter : IStaticDataEditorPresenter, IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Gets the command to add a new VAT Code.
        /// </summary>
        ICommand NewCommand { get; }

        /// <summary>
        /// Gets the command to save the VAT Code.
        /// </summary>
        ICommand SaveCommand { get; }

        /// <summary>
        /// Co-ordination method to be called when the form is about to close - potentially gives the main presenter to cancel close
        /// </summary>
        /// <param name="cancel">Allows the form to be cancelled if required</param>
        void HostClosing(ref bool cancel);

        /// <summary>
        /// Releases all held resources.
        /// </summary>
        void HostClosed();
    }
}
