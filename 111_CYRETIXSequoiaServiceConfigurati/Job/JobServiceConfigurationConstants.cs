/*
 * Holds the node type identifiers and display strings for the job service configuration node.
 * ServiceConfigurationNodeId has the same GUID as the constant of that name in each other service
 * folder, and that GUID is the node type their snap-ins extend.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Job
{
    public class Constants
    {
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        public const string JobServiceRootNodeId = "{A712676A-110B-42DF-BCA8-0BB30D9B42E4}";
        public const string JobServiceRootNodeDisplayName = "Job Service Configuration";
        public const string JobServiceRootNodeDisplayDescription = "Configure the Sequoia Job Service.";
        public const string JobServiceConfigurationNodeId = "{B6C7C1CE-0EE1-401F-9E5C-4688C7644BE0}";
                
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
