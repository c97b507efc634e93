namespace CYRETIX.Sequoia.Client.Interface.Constants
{
    public class RegionNames
    {
        /// <summary>
        /// Being const, these values are compiled into referencing code, so changing one means
        /// rebuilding that code.
        /// </summary>
        public const string MainPanelRegion = "region://mainPanel";
        public const string NavigationPanelRegion = "region://navigationPanel";
        public const string NavigationBarsRegion = "region://navigationOptions";
        public const string ChildFormsRegion = "region://childForms";
        public const string SettingsPagesRegion = "region://settingsPages";
        public const string ToastNotificationsMainRegion = "region://toastNotificationsMain";
        public const string ToastNotificationsRegion = "region://toastNotifications";
    }
}
