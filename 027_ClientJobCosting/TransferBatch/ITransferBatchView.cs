namespace CYRETIX.Sequoia.Client.JobCosting.TransferBatch
{
    using System.Collections.Generic;
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Views;
    using CYRETIX.Sequoia.Controls.WinForms.PopupNotification;

    /// <summary>
    /// Interface providing contract for the TransferBatch view. This view is responsible for 
    /// showing a transfer batch
    /// </summary>
    public interface ITransferBatchView : IBaseAsynchronousDataView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, ISequoiaView, ISynchronizeInvoke
    {
        /// <summary>
        /// Validates that there are no dirty controls
        /// </summary>
        /// <returns>True if no dirty controls, otherwise false</returns>
        bool Validate();

        /// <summary>
        /// Sets up the presenter to be associated with this view.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        void SetPresenter(ITransferBatchPresenter presenter);

        /// <summary>
        /// This takes the view object and binds the view controls to it
        /// </summary>
        /// <param name="viewObject">The view object that contains the values to be bound to the screen</param>
        void SetDataSource(TransferBatchViewObject viewObject);

        /// <summary>
        /// This sets the grid from TranferBatchPanelGrid user control to to the tab pane.
        /// </summary>
        /// <param name="controlToHost">The grid control which hosts the TransferBatchPanelGrid</param>
        void SetGrid(object controlToHost);

        /// <summary>
        /// This sets validation on the popup notification.
        /// </summary>
        /// <param name="errors">List of errors to be added.</param>
        void SetValidationMessages(List<PopupNotificationMessage> errors);

        /// <summary>
        /// This shows/hides the popup notification on the main form.
        /// </summary>
        /// <param name="show">Flag to tell us whether to hide or show the popup notification.</param>
        void ShowValidationMessages(bool show);

        /// <summary>
        /// Makes the view non editable and hides save and validate buttons
        /// </summary>
        void SetReadOnlyView();
    }
}
