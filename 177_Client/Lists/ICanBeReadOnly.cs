namespace CYRETIX.Sequoia.Client.Infrastructure.Lists
{
    /// <summary>
    /// Defines a class that can provide information related to being read only
    /// </summary>
    public interface ICanBeReadOnly
    {
        /// <summary>
        /// Gets a value indicating whether is read only.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is read only; otherwise, <c>false</c>.
        /// </value>
        bool IsReadOnly { get; }

        /// <summary>
        /// Gets the read only message.
        /// </summary>
        /// <value>
        /// The read only message.
        /// </value>
        string ReadOnlyMessage { get; }

        /// <summary>
        /// Gets the read only explanation.
        /// </summary>
        /// <value>
        /// The read only explanation.
        /// </value>
        string ReadOnlyExplanation { get; }
    }
}
