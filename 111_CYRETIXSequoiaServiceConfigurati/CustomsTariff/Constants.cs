/*
 * Holds the GUIDs and display texts for the Customs Tariff snap-in. They are const strings because
 * the snap-in's attributes need compile-time values.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.CustomsTariff
{
    public class Constants
    {
        public const string SequoiaRootNodeId = @"{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";
        /// <summary>
        /// The snap-in's own registration ID, which is separate from the node type it publishes.
        /// </summary>
        public const string CustomsTariffServiceRootNodeId = @"{B2358319-FD1D-4BCA-8B1C-DA2CA8961B95}";
        public const string CustomsTariffServiceRootNodeDisplayName = @"Customs Tariff Service Configuration";
        public const string CustomsTariffServiceRootNodeDisplayDescription = @"Configure the Sequoia Customs Tariff Service.";
        /// <summary>
        /// Must equal the NodeType literal on CustomsTariffServiceConfigurationNode.
        /// </summary>
        public const string CustomsTariffServiceConfigurationNodeId = @"{9D99454B-D264-4321-86B0-CAEE5EF06082}";
        public const string ServiceConfigurationNodeId = @"{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
