/*
 * Factory contract returning an offline export message information provider for a message type
 * string.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsOfflineExportMessage
{
    public interface ICdsOfflineExportMessageInformationProviderFactory
    {
        ICdsOfflineExportMessageInformationProvider GetMessageInformationProvider(string messageType);
    }
}
