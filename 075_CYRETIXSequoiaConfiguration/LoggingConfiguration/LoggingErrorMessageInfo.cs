namespace CYRETIX.Sequoia.Configuration.LoggingConfiguration
{
    /// <summary>
    /// Represents an error message.
    /// </summary>
    public class LoggingErrorMessageInfo
    {
        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        public string Message { get; set; }
    }
}
