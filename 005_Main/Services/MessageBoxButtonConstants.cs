namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Set of constants for the various types of buttons that may be displayed
    /// in messageboxes.
    /// </summary>
    internal class MessageBoxButtonConstants
    {
        /// <summary>
        /// Indicates the Save button should be displayed in the message box.
        /// </summary>
        public const int SaveButtonID = 900;

        /// <summary>
        /// Indicates the Don't Save button should be displayed in the message box.
        /// </summary>
        public const int DontSaveButtonID = 901;

        /// <summary>
        /// Indicates the cancel button should be displayed in the message box.
        /// </summary>
        public const int CancelButtonID = 902;

        /// <summary>
        /// Indicates the yes button should be displayed in the message box.
        /// </summary>
        public const int YesButtonID = 903;

        /// <summary>
        /// Indicates the No button should be displayed in the message box.
        /// </summary>
        public const int NoButtonID = 904;

        /// <summary>
        /// Indicates the Delete button should be displayed in the message box.
        /// </summary>
        public const int DeleteID = 905;

        /// <summary>
        /// Indicates the Don't Delete button should be displayed in the message box.
        /// </summary>
        public const int DontDeleteID = 906;
    }
}
