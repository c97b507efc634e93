namespace CYRETIX.Sequoia.Client.Interface.Views
{
    /// <summary>
    /// Busy view for a data view modal dialog
    /// </summary>
    public interface IBusyView
    {
        #region Properties


        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        /// <value>The caption.</value>
        string Caption { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        string Message { get; set; }
        #endregion

    }
}
