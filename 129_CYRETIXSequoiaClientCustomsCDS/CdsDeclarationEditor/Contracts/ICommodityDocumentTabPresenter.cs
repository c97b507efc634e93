namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using ViewObjects;

    using Composite.WinForms.Events;

    /// <summary>
    /// Provides the contract that the commodity measures documents tab presenter (controller) uses.
    /// </summary>
    public interface ICommodityDocumentTabPresenter
    {
        /// <summary>
        /// Gets a reference to the command that is used to lookup status during validation
        /// </summary>
        ICommand LookupStatusCommand { get; }

        /// <summary>
        /// Gets a reference to the documents tab control.
        /// </summary>
        ICommodityDocumentTabControl Control { get; }

        /// <summary>
        /// Initialises the presented (controller) for use within the host/ parent presenter/controller.
        /// </summary>
        /// <param name="documentViewObject">The data that will be used by the presenter to set up its logic.</param>
        void Setup(CommodityMeasureDocumentViewObject documentViewObject);
    }
}
