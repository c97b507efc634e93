using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Gateways.Mcp.Mmc.MmcGatewaySnapIn.BadgeSettings
{
    /// <summary>
    /// User badge settings user control
    /// </summary>
    public interface IBadgeSettingsUserControl : IPropertiesUserControl
    {
        /// <summary>
        /// Sets the password verification field on the gui
        /// </summary>
        /// <param name="password">Password to display</param>
        void SetPasswordVerification(string password);

        /// <summary>
        /// Sets whether the badge fields are enabled or not
        /// </summary>
        /// <param name="enabled">True to enable, false to disable</param>
        void SetBadgeFieldsEnabled(bool enabled);
    }
}
