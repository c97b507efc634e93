/*
 * Holds the GUIDs and display strings for the job costing snap-in and the shared node it extends.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.JobCosting
{
    public class Constants
    {
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        public const string JobCostingServiceRootNodeId = "{CF43124E-D508-4134-A10E-9C41E8D2DB08}";
        public const string JobCostingServiceRootNodeDisplayName = "Job Costing Service Configuration";
        public const string JobCostingServiceRootNodeDisplayDescription = "Configure the Job Costing Service.";

        public const string JobCostingServiceConfigurationNodeId = "{12EB41F3-BD72-43D9-BE3D-8122CD75238E}";

        /// <summary>
        /// Shared parent node GUID; OnInitialize adds the job costing node only beneath a node of
        /// this type.
        /// </summary>
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
