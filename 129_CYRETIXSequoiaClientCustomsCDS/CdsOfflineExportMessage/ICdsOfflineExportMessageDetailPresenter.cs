namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsOfflineExportMessage
{
    using Common.Domain.Entities.Cds;

    public interface ICdsOfflineExportMessageDetailPresenter
    {
        /// <summary>
        /// Gets a reference to the detail view.
        /// </summary>
        ICdsOfflineExportMessageDetailView View { get; }

        void SetMessage(ICdsOfflineExportMessage message);

        void TearDown();
    }
}
