/*
 * Holds the GUIDs and display strings for the QUANEBEX snap-in and the shared node it extends.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Quanebex
{
    public class Constants
    {
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        public const string QuanebexServiceRootNodeId = "{60410A53-F0FB-4C97-966B-B04C234D5E1B}";
        public const string QuanebexServiceRootNodeDisplayName = "QUANEBEX Service Configuration";
        public const string QuanebexServiceRootNodeDisplayDescription = "Configure the Sequoia QUANEBEX Service.";

        public const string QuanebexServiceConfigurationNodeId = "{5AB7AFCB-BF04-43FE-BE72-13164711A84B}";

        /// <summary>
        /// Shared parent node GUID; it is identical in every Constants class here, and OnInitialize
        /// checks the primary node against it.
        /// </summary>
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
