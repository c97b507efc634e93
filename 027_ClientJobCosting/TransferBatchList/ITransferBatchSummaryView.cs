namespace CYRETIX.Sequoia.Client.JobCosting.TransferBatchList
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using CYRETIX.Sequoia.Client.Interface.Views;
    
    /// <summary>
    /// Public interface of the View of Transfer Batch Summary component of the View
    /// </summary>
    public interface ITransferBatchSummaryView
    {
        ITransferBatchSummaryPresenter Presenter { get; set; }

        int Height { get; set; }
        
        IBindingList DataSource { get; set; }
    }
}
