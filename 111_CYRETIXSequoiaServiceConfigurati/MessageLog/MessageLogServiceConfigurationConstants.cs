/*
 * Defines the message log service node's GUIDs and display strings. MessageLogServiceRootNodeId
 * equals the GUID in the snap-in's SnapInSettings, MessageLogServiceConfigurationNodeId is the
 * published child type, and ServiceConfigurationNodeId is the parent type the snap-in extends.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.MessageLog
{
    public class Constants
    {
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        public const string MessageLogServiceRootNodeId = "{0A1294DF-C785-42BA-A61F-C1BFC94B09DE}";
        public const string MessageLogServiceRootNodeDisplayName = "Message Log Service Configuration";
        public const string MessageLogServiceRootNodeDisplayDescription = "Configure the Sequoia Message Log Service.";
        public const string MessageLogServiceConfigurationNodeId = "{8B3029A5-050B-4023-AD6D-580D709CCC03}";
                
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
