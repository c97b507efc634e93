namespace CYRETIX.Sequoia.Client.Erts.DuplicateAwb
{
    /// <summary>
    /// View for the Duplicate Airwaybill prefix behaviour
    /// </summary>
    public interface IDuplicateAirWaybillView
    {
        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        IDuplicateAirWaybillPresenter Presenter { get; set; }
    }
}
