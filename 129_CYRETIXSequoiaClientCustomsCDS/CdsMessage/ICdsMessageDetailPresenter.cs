namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    public interface ICdsMessageDetailPresenter
    {
        /// <summary>
        /// Gets a reference to the detail view.
        /// </summary>
        ICdsMessageDetailView View { get; }

        void SetMessage(ICdsMessage message);

        void TearDown();
    }
}
