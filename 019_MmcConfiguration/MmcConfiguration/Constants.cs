/*
 * Identifier strings and display text for the MMC snap-in and its scope node; the snap-in parses
 * SequoiaRootNodeId with new Guid, so that string must stay a well-formed GUID.
 */
using System;

namespace CYRETIX.Sequoia.Reporting.PrintService.Configuration.MmcConfiguration
{
    public class Constants
    {
        public const String SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";
        public const String PrintServiceRootNodeId = "{6B606830-616B-4642-A521-A885E8A91C15}";
        public const String PrintServiceRootNodeDisplayName = "Sequoia Print Client Configuration";
        public const String PrintServiceRootNodeDisplayDescription = "Configure the Sequoia Print Client.";
        public const String PrintServiceConfigurationNodeId = "{6D138E76-82E7-4743-A838-7AAC62C062FF}";
    }
}
