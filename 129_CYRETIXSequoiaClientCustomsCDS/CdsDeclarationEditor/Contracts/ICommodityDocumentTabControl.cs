namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using ViewObjects;

    /// <summary>
    /// Provides the contract implemented by the commodity documents offline export declaration control.
    /// </summary>
    public interface ICommodityDocumentTabControl
    {
        /// <summary>
        /// Sets the commodity documents control's presenter.
        /// </summary>
        /// <param name="presenter">The documents view's presenter or controller.</param>
        void SetPresenter(ICommodityDocumentTabPresenter presenter);

        /// <summary>
        /// This method sets the binding source for the control that will be used during data binding operations.
        /// </summary>
        /// <param name="viewObject">The data that the control will hold.</param>
        void SetBindingSource(CommodityMeasureDocumentViewObject viewObject);

        /// <summary>
        /// Gets the document detail for the control
        /// </summary>
        CommodityMeasureDocumentViewObject ViewObject { get; }

        void HostClosed();
    }
}
