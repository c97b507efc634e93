namespace CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceEditor
{
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.JobCosting.Enums;
    using CYRETIX.Sequoia.Composite.WinForms.Views;

    /// <summary>
    /// Every view that wants to act as a Sales Invoice Editor must implement this interface.
    /// </summary>
    public interface ISalesInvoiceEditorView : INotifyWindowClosing, INotifyWindowClosed, ISequoiaView, ISynchronizeInvoke, IBaseAsynchronousDataView
    {
        /// <summary>
        /// Sets up the presenter to be associated with this view.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        void SetupPresenter(ISalesInvoiceEditorPresenter presenter);

        /// <summary>
        /// This takes the view object and binds the view controls to it.
        /// </summary>
        /// <param name="viewObject">The view object that contains the values to be bound to the screen.</param>
        void SetDataSource(SalesInvoiceViewObject viewObject);

        /// <summary>
        /// Sets the grid of charges on the tabbed pane.
        /// </summary>
        /// <param name="controlToHost">The control that contains the grid.</param>
        void SetGrid(object controlToHost);

        /// <summary>
        /// Validates that the view is valid
        /// </summary>
        /// <returns>True if no dirty controls, otherwise false</returns>
        bool Validate();

        /// <summary>
        /// This will set the screen into the read only state given.
        /// </summary>
        /// <param name="readOnlyState">The state to toggle read only into.</param>
        void ToggleReadOnly(ReadOnlyState readOnlyState);

        /// <summary>
        /// Allows the view to remove any remaining cyclic references.
        /// </summary>
        void Teardown();
    }
}
