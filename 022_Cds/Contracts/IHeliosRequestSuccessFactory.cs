namespace CYRETIX.Sequoia.Mpe.Cds.Contracts
{
    /// <summary>
    /// Used for Helios request success handler lookup.
    /// </summary>
    public interface IHeliosRequestSuccessFactory
    {
        /// <summary>
        /// Gets the response handler for the message action.
        /// </summary>
        /// <param name="messageAction">The message action.</param>
        /// <returns></returns>
        IHeliosRequestSuccessHandler GetResponseHandler(string messageAction);
    }
}
