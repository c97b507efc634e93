namespace CYRETIX.Sequoia.Mpe.Cds.Contracts
{
    /// <summary>
    /// Used for Helios request error handler lookup.
    /// </summary>
    public interface IHeliosRequestErrorFactory
    {
        /// <summary>
        /// Gets the response handler for the message action.
        /// </summary>
        /// <param name="messageAction">The message action.</param>
        /// <returns></returns>
        IHeliosRequestErrorHandler GetResponseHandler(string messageAction);
    }
}
