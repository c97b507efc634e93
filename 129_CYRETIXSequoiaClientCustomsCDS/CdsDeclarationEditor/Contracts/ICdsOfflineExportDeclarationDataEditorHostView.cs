namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using System.ComponentModel;

    using Interface.Views;

    using ViewObjects;

    /// <summary>
    /// Provides the contract for the OfflineExportDeclarationHostEditor view.
    /// </summary>
    public interface ICdsOfflineExportDeclarationDataEditorHostView : ISynchronizeInvoke, ISequoiaView, IBaseAsynchronousDataView
    {
        void SetHeaderPage(object controlToDisplay);

        void SetItemPage(object controlToDisplay);

        /// <summary>
        /// Sets a reference to the offline export <see cref="ICdsOfflineExportDeclarationDataEditorHostPresenter"/>.
        /// </summary>
        /// <param name="hostPresenter">The offline export <see cref="ICdsOfflineExportDeclarationDataEditorHostPresenter"/>.</param>
        void SetPresenter(ICdsOfflineExportDeclarationDataEditorHostPresenter hostPresenter);

        /// <summary>
        /// Sets the binding source that the offline export declaration host container will use for data binding.
        /// </summary>
        /// <param name="viewObject">The <see cref="CdsDeclarationViewObject"/> that will be used a secondary binding source further down the view hierarchy.</param>
        void SetBindingSource(CdsDeclarationViewObject viewObject);

        void ShowWorksheetOptionsControl();

        bool Validate();
    }
}
