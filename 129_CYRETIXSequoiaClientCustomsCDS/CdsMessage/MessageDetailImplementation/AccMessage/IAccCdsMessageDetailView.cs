namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.AccMessage
{
    public interface IAccCdsMessageDetailView : ICdsMessageDetailView
    {
        /// <summary>
        /// Sets a reference to the detail presenter.
        /// </summary>
        /// <param name="presenter"></param>
        void SetPresenter(IAccCdsMessageDetailPresenter presenter);

        /// <summary>
        /// Shows or hides the error button.
        /// </summary>
        /// <param name="showButton">True to show the button and false to hide the button</param>
        void ShowErrorButton(bool showButton);
    }
}
