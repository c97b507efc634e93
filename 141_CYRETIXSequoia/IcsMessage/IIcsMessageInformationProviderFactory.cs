/*
 * Declares an internal factory that picks a message information provider from a message type
 * string.
 */
namespace CYRETIX.Sequoia.Client.Ics.IcsMessage
{
    internal interface IIcsMessageInformationProviderFactory
    {
        IIcsMessageInformationProvider GetMessageInformationProvider(string messageType);
    }
}
