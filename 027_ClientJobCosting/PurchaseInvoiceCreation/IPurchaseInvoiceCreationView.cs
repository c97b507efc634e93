namespace CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceCreation
{
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Views;

    /// <summary>
    /// All views that want to act as the purchase invoice creation form must implement this interface.
    /// </summary>
    public interface IPurchaseInvoiceCreationView : IViewInfoProvider, INotifyWindowClosed, ISynchronizeInvoke
    {
        /// <summary>
        /// Gets or sets a reference to the presenter controlling this view.
        /// </summary>
        IPurchaseInvoiceCreationPresenter Presenter { get; set; }
    }
}
