namespace CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceList
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Interface.Views;
    
    /// <summary>
    /// Public interface of the View of Purchase Invoice Summary component of the View
    /// </summary>
    public interface IPurchaseInvoiceSummaryView
    {
        IPurchaseInvoiceSummaryPresenter Presenter { get; set; }

        int Height { get; set; }
        
        IBindingList DataSource { get; set; }
    }
}
