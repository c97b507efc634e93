namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.RejMessage
{
    public interface IRejCdsMessageDetailView : ICdsMessageDetailView
    {
        /// <summary>
        /// Sets a reference to the detail presenter.
        /// </summary>
        /// <param name="presenter"></param>
        void SetPresenter(IRejCdsMessageDetailPresenter presenter);
    }
}
