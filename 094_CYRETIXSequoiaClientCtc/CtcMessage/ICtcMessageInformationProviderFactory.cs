namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage
{
    /// <summary>
    /// Defines how to get an ICtcMessageInformationProvider from a message type string.
    /// </summary>
    internal interface ICtcMessageInformationProviderFactory
    {
        ICtcMessageInformationProvider GetMessageInformationProvider(string messageType);
    }
}
