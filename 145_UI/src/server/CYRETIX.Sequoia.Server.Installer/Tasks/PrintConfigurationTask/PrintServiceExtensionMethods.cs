/*
 * Copies each key/value pair into the dictionary through Add. A duplicate or null key throws, and
 * the pairs already added stay in the dictionary.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask
{
    public static class PrintServiceExtensionMethods
    {
        public static void AddFromEnumeration(this Dictionary<string, PrinterSetting> dictionary, IEnumerable<KeyValuePair<string, PrinterSetting>> valuesToAdd)
        {
            foreach (KeyValuePair<string, PrinterSetting> item in valuesToAdd)
            {
                dictionary.Add(item.Key, item.Value);
            }
        }
    }
}
