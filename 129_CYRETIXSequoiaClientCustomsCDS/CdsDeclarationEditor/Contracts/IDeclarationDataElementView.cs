namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using CYRETIX.Sequoia.Client.Interface.Views;

    /// <summary>
    /// Provides the contract implemented by the Declaration Data Element view.
    /// </summary>
    public interface IDeclarationDataElementView : IBaseAsynchronousDataView, IViewInfoProvider
    {
        /// <summary>
        /// Sets the grid view hosted within the view.
        /// </summary>
        /// <param name="gridToHost"></param>
        void SetGrid(object gridToHost);
    }
}
