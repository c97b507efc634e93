namespace CYRETIX.Sequoia.Gateways.Ncts.Common.Constants
{
    #region Using Directives
    #endregion

    /// <summary>
    /// Contains constant values related to the gateway's SnapIn.
    /// </summary>
    public static class SnapInConstants
    {
        #region Public Constants
        /// <summary>
        /// The NCTS gateway configuration SnapIn id.
        /// </summary>
        public const string NctsGatewayConfigurationSnapInId
            = "{f064ed9e-ede0-4483-a4e6-9f9000f43616}";

        /// <summary>
        /// The NCTS gateway configuration SnapIn display name.
        /// </summary>
        public const string NctsGatewayConfigurationSnapInDisplayName =
            "CYRETIX NCTS Gateway Configuration Snap In";

        /// <summary>
        /// The NCTS gateway configuration SnapIn description.
        /// </summary>
        public const string NctsGatewayConfigurationSnapInDescription =
            "CYRETIX Sequoia NCTS Gateway configuration for the Sequoia Management Console";
        #endregion Public Constants
    }
}
