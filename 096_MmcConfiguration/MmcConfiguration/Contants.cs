namespace CYRETIX.Sequoia.Reporting.ReportEngine.Mmc.MmcConfiguration
{
    public static class Constants
    {
        /// <summary>
        /// The root node of the Sequoia MMC.
        /// </summary>
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        /// <summary>
        /// The root node for the Report Engine section.
        /// </summary>
        public const string ReportEngineRootNodeId = "{0724185B-5B71-453E-9984-D9AE5DC3C7F4}";

        /// <summary>
        /// The root node's display name.
        /// </summary>
        public const string ReportEngineRootNodeDisplayName = "Report Engine Configuration";

        /// <summary>
        /// The root node's description.
        /// </summary>
        public const string ReportEngineRootNodeDisplayDescription = "Configure the Sequoia Report Engine.";

        /// <summary>
        /// The node for Report Engine Configuration.
        /// </summary>
        public const string ReportEngineConfigurationNodeId = "{0B3C3414-C803-4899-9C0D-5BCC32A8A947}";

        /// <summary>
        /// The Service Configuration node that this snap-in extends.
        /// </summary>
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
