/*
 * Holds identifiers and display strings for the licence service node. LicenceServiceRootNodeId
 * matches the GUID the snap-in gives SnapInSettings, and LicenceServiceConfigurationNodeId is the
 * type of the child node the snap-in publishes and creates.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Licence
{
    public class Constants
    {
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        public const string LicenceServiceRootNodeId = "{C0A7B469-809E-4BB2-8597-25266F260DF3}";
        public const string LicenceServiceRootNodeDisplayName = "Licence Service Configuration";
        public const string LicenceServiceRootNodeDisplayDescription = "Configure the Sequoia Licence Service.";
        public const string LicenceServiceConfigurationNodeId = "{A3DA11F2-0AF4-41F7-8BB7-9CF580BA71D4}";
                
        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }
}
