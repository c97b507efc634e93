namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Startable module information
    /// </summary>
    public interface IStartableModuleInfo
    {
        #region Properties

        /// <summary>
        /// Gets the name of the nav bar, this is used as a key.
        /// </summary>
        /// <value>The name of the nav bar.</value>
        string NavBarName { get; }

        /// <summary>
        /// Gets the display text.
        /// </summary>
        /// <value>The display text.</value>
        string DisplayText { get; }
        #endregion



    }
}
