namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    /// <summary>
    /// Enumerates the states that the update process can be in.
    /// </summary>
    public enum UpdateState
    {
        /// <summary>
        /// The update process has yet to start.
        /// </summary>
        UpdateAboutToBegin = 0,

        /// <summary>
        /// The update process has completed.
        /// </summary>
        UpdatedCompleted
    }
}
