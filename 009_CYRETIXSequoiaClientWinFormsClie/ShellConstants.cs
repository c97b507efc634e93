namespace CYRETIX.Sequoia.Client.WinFormsClient
{
    /// <summary>
    ///  Only used within this assembly for defining resource and shell view names.
    /// </summary>
    class ShellConstants
    {
        // Resource locations
        internal const string SystemResourceUri = "res://system/";
        internal const string ShellViewTypeName = "viewTypeName://shellView";
        internal const string UserSettingsStream = "stream://userSettings";
        internal const string BarlayoutStream = "stream://barlayout";
    }
}
