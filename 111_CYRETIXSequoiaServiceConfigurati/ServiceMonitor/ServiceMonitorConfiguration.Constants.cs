/*
 * Holds the GUIDs and display strings for the service monitor snap-in and the shared node it
 * extends.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.ServiceMonitor
{
    public class Constants
    {
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        public const string ServiceMonitorServiceRootNodeId = "{EF29053B-4F7A-4C47-A86F-3B17BBFEAD4B}";
        public const string ServiceMonitorServiceRootNodeDisplayName = "Service Monitor Configuration";
        public const string ServiceMonitorServiceRootNodeDisplayDescription = "Configure the Sequoia Service Monitor.";

        /// <summary>
        /// Published type of the service monitor node; the node class writes the same GUID as a
        /// literal.
        /// </summary>
        public const string ServiceMonitorServiceConfigurationNodeId = "{C3D42D44-9900-4A2D-9FF4-003B1AB67D72}";

        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
