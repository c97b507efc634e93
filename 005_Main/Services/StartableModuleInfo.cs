namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Provides information about a module that can be started by a service.
    /// </summary>
    public class StartableModuleInfo : IStartableModuleInfo
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="navBarName">The navbar name of the module.</param>
        /// <param name="displayText">The text that should be displayed to the user for this module.</param>
        public StartableModuleInfo(string navBarName, string displayText)
        {
            this.NavBarName = navBarName;
            this.DisplayText = displayText;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the name of navbar item that can be used to start this module.
        /// </summary>
        public string NavBarName { get; private set; }

        /// <summary>
        /// Gets the text display in the user interface to identify this module.
        /// </summary>
        public string DisplayText { get; private set; }

        #endregion
    }
}
