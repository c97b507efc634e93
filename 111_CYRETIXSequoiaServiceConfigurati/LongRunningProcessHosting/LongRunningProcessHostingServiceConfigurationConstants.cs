/*
 * Supplies GUIDs and display strings for the long running process hosting service node. These
 * include the child node type the snap-in publishes and the shared parent node type it extends.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.LongRunningProcessHosting
{
    public class Constants
    {
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        public const string LongRunningProcessHostingServiceRootNodeId = "{1DE5AD64-8E25-4A52-9171-13E07D9CCA28}";
        public const string LongRunningProcessHostingServiceRootNodeDisplayName = "Long Running Process Hosting Service Configuration";
        public const string LongRunningProcessHostingServiceRootNodeDisplayDescription = "Configure the Sequoia Long Running Process Hosting Service.";
        public const string LongRunningProcessHostingServiceConfigurationNodeId = "{7CF14825-C2EA-4E24-A034-1799AD906A65}";
                
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";

        /// <summary>
        /// This is the event operation placed in the multicast message that the standing-data
        /// download presenter publishes.
        /// </summary>
        public const string DownloadStandingDataEventName = "downloadStandingData";
    }
}
