/*
 * Holds the GUIDs and display strings for the lookup snap-in and the shared node it extends.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Lookup
{
    public class Constants
    {
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        public const string LookupServiceRootNodeId = "{872CCE21-24BA-4ED3-A793-56BF5E77BBD2}";
        public const string LookupServiceRootNodeDisplayName = "Lookup Service Configuration";
        public const string LookupServiceRootNodeDisplayDescription = "Configure the Sequoia Lookup Service.";

        /// <summary>
        /// Published type of the lookup scope node; the node class repeats this GUID as a literal
        /// in its NodeType attribute.
        /// </summary>
        public const string LookupServiceConfigurationNodeId = "{E187853B-6F9E-4280-9051-B38DDE7BD2D1}";

        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
