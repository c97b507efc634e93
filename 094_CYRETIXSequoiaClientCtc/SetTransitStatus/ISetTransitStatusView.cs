namespace CYRETIX.Sequoia.Client.Ctc.SetTransitStatus
{
    public interface ISetTransitStatusView
    {
        /// <summary>
        /// Validate the input and displays any warnings.
        /// </summary>
        /// <returns>
        /// True if validation succeeds, false if not.
        /// </returns>
        bool Validate();

        /// <summary>
        /// Sets the presenter of the view.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        void SetPresenter(ISetTransitStatusPresenter presenter);

        void SetViewObject(SetTransitStatusViewObject viewObject);
    }
}
