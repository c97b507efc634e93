/*
 * Adds each pair of an enumeration to the dictionary with Add; a duplicate key throws and leaves
 * the pairs before it already added.
 */
namespace CYRETIX.Sequoia.Common.Configuration.PrintService
{
    using CYRETIX.Sequoia.Common.Configuration;
    using System.Collections.Generic;

    public static class PrintServiceExtensionMethods
    {
        public static void AddFromEnumeration(this Dictionary<string, PrinterSetting> dictionary, IEnumerable<KeyValuePair<string, PrinterSetting>> valuesToAdd)
        {
            foreach (var item in valuesToAdd)
            {
                dictionary.Add(item.Key, item.Value);
            }
        }
    }
}
