namespace CYRETIX.Sequoia.Client.Crm
{
    /// <summary>
    /// Class for storing Crm resource Uri's.
    /// </summary>
    internal class ResourceNames
    {
        #region ActionInformation Uri's

        /// <summary>
        /// Image resource for add command
        /// </summary>
        internal const string ResourceAddImageUri = "res://crmAddImage";

        /// <summary>
        /// Image resource for edit command
        /// </summary>
        internal const string ResourceEditImageUri = "res://crmEditImage";

        /// <summary>
        /// Image resource for delete command
        /// </summary>
        internal const string ResourceDeleteImageUri = "res://crmDeleteImage";

        /// <summary>
        /// Find Image resource
        /// </summary>
        internal const string ResourceFindImageUri = "res://crmFindImage";

        /// <summary>
        /// Image resource for deactivate command
        /// </summary>
        internal const string ResourceDeactivateImageUri = "res://crmDeactivateImage";

        /// <summary>
        /// Image resource for activate command
        /// </summary>
        internal const string ResourceActivateImageUri = "res://crmActivateImage";

        /// <summary>
        /// Image resource for print data
        /// </summary>
        internal const string ResourcePrintImageUri = "res://crmPrintImage";

        #endregion
    }
}
