/*
 * Contract that holds an offline export message set through SetMessage and exposed as Message,
 * supplies its detail view, and has a TearDown.
 */
namespace  CYRETIX.Sequoia.Client.Customs.CDS.CdsOfflineExportMessage
{
    using Common.Domain.Entities.Cds; 

    public interface ICdsOfflineExportMessageInformationProvider
    {
        ICdsOfflineExportMessage Message { get; }

        void SetMessage(ICdsOfflineExportMessage message);

        ICdsOfflineExportMessageDetailView GetMessageDetailView();

        void TearDown();
    }
}
