namespace CYRETIX.Sequoia.Client.Navigation.Constants
{
    /// <summary>
    /// Constants used within the module
    /// </summary>
    internal class ModuleConstants
    {
        /// <summary>
        /// Default position used for nav folders
        /// </summary>
        internal const int DefaultNavigationFolderPosition = 1000;

        /// <summary>
        /// Actions available on a NavigationModule
        /// </summary>
        internal const string ActionUriProperties = "action://navigationShowProperties";

        /// <summary>
        /// The ActionUrin New folder.
        /// </summary>
        internal const string ActionUriNewFolder = "action://navigationNewFolder";

        /// <summary>
        /// The ActionUri delete folder.
        /// </summary>
        internal const string ActionUriDeleteFolder = "action://navigationDeleteFolder";
    }
}
