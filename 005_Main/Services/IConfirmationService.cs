namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// A repository of actions that can be coinfirmed by a user before completion.
    /// </summary>
    /// <remarks>Opposite to the IContextualUIInformationMetadataRepository.</remarks>
    public interface IConfirmationService
    {
        /// <summary>
        /// Determines whether the specified action should be confirmed.
        /// </summary>
        /// <param name="uri">The action.</param>
        /// <param name="parameter">The arguments that are being supplied to the action.</param>
        /// <returns>True if the action should be confirmed, else false.</returns>
        bool Confirm(string uri, object parameter);
    }
}
