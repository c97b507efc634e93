namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using System.ComponentModel;

    using Composite.WinForms.Views;

    using Interface.Views;


    /// <summary>
    /// Provides the contract or view for CrmAdditionalInformationSelectionView.
    /// </summary>
    public interface ICrmAdditionalInformationSelectionView : IBaseAsynchronousDataView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, ISequoiaView, ISynchronizeInvoke
    {
        /// <summary>
        /// Provides a hook to set a reference to the views presenter.
        /// </summary>
        /// <param name="presenter"></param>
        void SetPresenter(ICrmAdditionalInformationSelectionPresenter presenter);

        void SetGrid(object controlToHost);
    }
}
