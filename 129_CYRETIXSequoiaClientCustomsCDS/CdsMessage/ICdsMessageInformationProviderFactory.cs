/*
 * Factory contract returning an information provider for a message type given as a string.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage
{
    public interface ICdsMessageInformationProviderFactory
    {
        ICdsMessageInformationProvider GetMessageInformationProvider(string messageType);
    }
}
