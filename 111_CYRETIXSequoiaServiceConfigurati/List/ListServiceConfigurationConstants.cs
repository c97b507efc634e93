/*
 * Supplies the list service node's GUIDs and display strings. ListServiceRootNodeId repeats the
 * GUID in the snap-in's SnapInSettings, ListServiceConfigurationNodeId is the child node type, and
 * ServiceConfigurationNodeId is the parent node type the snap-in extends.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.List
{
    public class Constants
    {
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        public const string ListServiceRootNodeId = "{F8116ED0-AF7E-4E96-8A45-624F442BBF81}";
        public const string ListServiceRootNodeDisplayName = "List Service Configuration";
        public const string ListServiceRootNodeDisplayDescription = "Configure the Sequoia List Service.";
        public const string ListServiceConfigurationNodeId = "{A28E36BE-2FBF-43D9-9693-88BDF4CDDCE0}";
                
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
