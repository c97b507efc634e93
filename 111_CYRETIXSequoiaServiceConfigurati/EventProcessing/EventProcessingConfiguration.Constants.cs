/*
 * Holds the GUID strings and display text that the event processing snap-in uses in its attributes
 * and node-type checks.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.EventProcessing
{
    public class Constants
    {
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        /// <summary>
        /// Identifies the snap-in itself; the SnapInSettings attribute on the snap-in repeats this
        /// GUID as a literal.
        /// </summary>
        public const string EventProcessingServiceRootNodeId = "{E4C8295F-1DBC-47CA-B340-2E01464C36A7}";
        public const string EventProcessingServiceRootNodeDisplayName = "Event Processing Service Configuration";
        public const string EventProcessingServiceRootNodeDisplayDescription = "Configure the Sequoia Event Processing Service.";

        public const string EventProcessingServiceConfigurationNodeId = "{D2CB881D-9758-4A02-A312-CCE5A9379439}";

        /// <summary>
        /// Type of the shared host node being extended; OnInitialize adds its child only beneath a
        /// node of this type.
        /// </summary>
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
