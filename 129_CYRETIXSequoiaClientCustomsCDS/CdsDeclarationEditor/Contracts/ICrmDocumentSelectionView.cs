/*
 * View contract combining asynchronous data loading, window closing and closed notification, view
 * info, and ISynchronizeInvoke so that callers can marshal calls onto the view's thread.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using System.ComponentModel;

    using Interface.Views;

    using Composite.WinForms.Views;

    /// <summary>
    /// Provides the contract or view for CrmDocumentSelectionView.
    /// </summary>
    public interface ICrmDocumentSelectionView : IBaseAsynchronousDataView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, ISequoiaView, ISynchronizeInvoke
    {
        void SetPresenter(ICrmDocumentSelectionPresenter presenter);

        /// <summary>
        /// The control to host arrives as an untyped object and is placed as the grid.
        /// </summary>
        void SetGrid(object controlToHost);
    }
}
