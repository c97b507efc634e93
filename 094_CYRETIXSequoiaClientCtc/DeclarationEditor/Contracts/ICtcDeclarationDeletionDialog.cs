namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts
{
    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Interface.Views;

    using System.ComponentModel;

    /// <summary>
    /// Interface for ctc deletion dialog view.
    /// </summary>
    public interface ICtcDeclarationDeletionDialog : IViewInfoProvider, ISynchronizeInvoke
    {
        /// <summary>
        /// Set binding source.
        /// </summary>
        /// <param name="viewObject">Binding source.</param>
        void SetBindingSource(CtcDeclarationDeletionViewObject viewObject);

        /// <summary>
        /// Set presenter.
        /// </summary>
        /// <param name="presenter">Dialog's presenter.</param>
        void SetPresenter(ICtcDeclarationDeletionPresenter presenter);
    }
}
