namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.PlaceOfAction
{
    /// <summary>
    /// Place Of Action View Interface
    /// </summary>
    public interface ICtcPlaceOfActionView
    {
        /// <summary>
        /// Sets the binding source.
        /// </summary>
        /// <param name="viewObject">The view object.</param>
        /// <param name="placeOfActionCaption">Data Element Name.</param>
        void SetBindingSource(CtcPlaceOfActionViewObject viewObject, string placeOfActionCaption);

        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <param name="ctcPlaceOfActionPresenter">The presenter.</param>
        void SetPresenter(ICtcPlaceOfActionPresenter ctcPlaceOfActionPresenter);

        /// <summary>
        /// Toggles the UI controls dependent on the read-only state.
        /// </summary>
        /// <param name="isReadOnly">
        /// if set to <c>true</c> UI controls are to be readonly.
        /// </param>
        void ToggleReadOnlyControls(bool isReadOnly);

        /// <summary>
        /// Performs any required actions when host closed
        /// </summary>
        void HostClosed();
    }
}
