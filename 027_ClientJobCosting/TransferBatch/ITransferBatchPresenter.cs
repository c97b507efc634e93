namespace CYRETIX.Sequoia.Client.JobCosting.TransferBatch
{
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// This interface defines the contract to represent a presenter for transfer batch form
    /// </summary>
    public interface ITransferBatchPresenter : IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Gets the instance of the view that this presenter is controlling
        /// </summary>
        ITransferBatchView View { get; }

        /// <summary>
        /// Gets or sets the command to be executed for Transferring a Batch
        /// </summary>
        ICommand TransferData { get; set; }

        /// <summary>
        /// Gets or sets Command to be executed to reverse a transfer batch
        /// </summary>
        ICommand ReverseBatch { get; set; }

        /// <summary>
        /// Gets or sets Command to be executed to reprocess a transfer batch
        /// </summary>
        ICommand ReprocessBatch { get; set; }

        /// <summary>
        /// This method creates a new transfer batch
        /// </summary>
        /// <param name="configuration">Configuration details to be used while creating a transfer batch.</param>
        void CreateBatch(IJobCostingEnterpriseConfiguration configuration);

        /// <summary>
        /// Opens a transfer batch to show its details.
        /// </summary>
        /// <param name="transferBatchIdentifier">The transfer batch to be opened</param>
        void OpenBatch(IEntityIdentifier transferBatchIdentifier);

        /// <summary>
        /// Co-ordination method to be called when the form is about to close - potentially allows the main presenter to cancel close
        /// </summary>
        /// <param name="cancel">Allows the form to be cancelled if required</param>
        void HostClosing(ref bool cancel);

        /// <summary>
        /// Co-ordination method to be called when the hosting form is being closed.
        /// </summary>
        void HostClosed();
    }
}
