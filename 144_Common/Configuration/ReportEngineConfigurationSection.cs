/*
 * Configuration section whose optional pageSettings collection holds page settings keyed by report
 * name; both page settings factories read it under the name reportEngine.
 */
using System;
using System.Configuration;

namespace CYRETIX.Sequoia.Reporting.Common.Configuration
{
    /// <summary>
    /// Encapsulates the Page Settings of a report
    /// </summary>
    [Serializable]
    public class ReportEngineConfigurationSection : ConfigurationSection
    {
        [ConfigurationProperty("pageSettings", IsRequired = false, IsDefaultCollection = false)]
        public PageSettingsElementCollection ReportPageSizes {
            get
            {
                return (PageSettingsElementCollection)this["pageSettings"];
            }
        }
    }
}
