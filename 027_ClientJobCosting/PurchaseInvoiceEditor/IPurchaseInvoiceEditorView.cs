namespace CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceEditor
{
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.JobCosting.Enums;
    using CYRETIX.Sequoia.Composite.WinForms.Views;

    /// <summary>
    /// Every view that wants to act as a purchase invoice editor must implement this interface.
    /// </summary>
    public interface IPurchaseInvoiceEditorView : ISequoiaView, IViewInfoProvider, INotifyWindowClosing, INotifyWindowClosed, ISynchronizeInvoke, IBaseAsynchronousDataView
    {
        /// <summary>
        /// Validates that there are no dirty controls
        /// </summary>
        /// <returns>True if no dirty controls, otherwise false</returns>
        bool Validate();

        /// <summary>
        /// Gets or sets a reference to the presenter to be hooked into this view.
        /// </summary>
        IPurchaseInvoiceEditorPresenter Presenter { get; set; }

        /// <summary>
        /// This allows or stops the reconciliation
        /// </summary>
        /// <param name="isAllowed">true to allow reconciliation, false to not allow it</param>
        void ToggleReconciliationAbility(bool isAllowed);

        /// <summary>
        /// This takes the view object and binds the view controls to it
        /// </summary>
        /// <param name="viewObject">The view object that contains the values to be bound to the screen</param>
        void SetBindingSource(PurchaseInvoiceViewObject viewObject);

        /// <summary>
        /// This will set the screen into the read only state given
        /// </summary>
        /// <param name="readOnlyState">The state to toggle readability into</param>
        void ToggleEditability(ReadOnlyState readOnlyState);
    }
}
