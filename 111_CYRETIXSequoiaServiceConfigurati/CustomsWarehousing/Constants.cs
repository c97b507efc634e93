/*
 * Holds the GUIDs and texts for the Customs Warehousing snap-in and node. They are declared const
 * so that attributes can use them as arguments.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.CustomsWarehousing
{
    public class Constants
    {
        public const string SequoiaRootNodeId = @"{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";
        /// <summary>
        /// The registration ID given to SnapInSettings; it is not the node type.
        /// </summary>
        public const string CustomsWarehousingServiceRootNodeId = @"{43A26ADD-0E9B-4763-BA5D-C076FE4B393F}";
        public const string CustomsWarehousingServiceRootNodeDisplayName = @"Customs Warehousing Service Configuration";
        public const string CustomsWarehousingServiceRootNodeDisplayDescription = @"Configure the Sequoia Customs Warehousing Service.";
        /// <summary>
        /// Must equal the NodeType literal on CustomsWarehousingServiceConfigurationNode.
        /// </summary>
        public const string CustomsWarehousingServiceConfigurationNodeId = @"{9D2362A8-A80B-41C3-B2ED-EE7010918AE5}";
        /// <summary>
        /// The parent node type, identical in each Constants class and checked by OnInitialize.
        /// </summary>
        public const string ServiceConfigurationNodeId = @"{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
