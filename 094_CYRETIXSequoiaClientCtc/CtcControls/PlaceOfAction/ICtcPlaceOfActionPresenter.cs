namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.PlaceOfAction
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    
    /// <summary>
    /// Place Of Action Presenter Interface
    /// </summary>
    public interface ICtcPlaceOfActionPresenter
    {
        /// <summary>
        /// Sets the view object.
        /// </summary>
        /// <param name="viewObject">The view object.</param>
        /// <param name="placeOfActionCaption">Data Element Name.</param>
        void SetViewObject(CtcPlaceOfActionViewObject viewObject, string placeOfActionCaption);

        /// <summary>
        /// Gets the lookup goods location command.
        /// </summary>
        ICommand LookupGoodsLocationCommand { get; }
        
        /// <summary>
        /// Gets the lookup country command.
        /// </summary>
        ICommand LookupCountryCommand { get; }

        /// <summary>
        /// Gets the lookup UN location command.
        /// </summary>
        ICommand LookupUnLocationCommand { get; }

        /// <summary>
        /// Gets the view.
        /// </summary>
        ICtcPlaceOfActionView View { get; }

        /// <summary>
        /// Performs any required actions when host closed
        /// </summary>
        void HostClosed();
    }
}
