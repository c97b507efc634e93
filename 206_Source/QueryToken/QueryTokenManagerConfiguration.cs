/*
 * Reads the QueryTokenManager configuration section: a required type string, plus page size and
 * time to live, which each default to 5.
 */
using System.Configuration;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Common.QueryToken
{
    public class QueryTokenManagerConfiguration : ConfigurationSection
    {
        [ConfigurationProperty("queryTokenManagerType", IsRequired = true)]
        public string QueryTokenManagerType
        {
            get { return (string) this["queryTokenManagerType"]; }
        }

        [ConfigurationProperty("pageSize", IsRequired = false, DefaultValue = 5)]
        public int PageSize
        {
            get { return (int) this["pageSize"]; }
        }

        [ConfigurationProperty("timeToLiveMinutes", IsRequired = false, DefaultValue = 5)]
        public int TimeToLive
        {
            get { return (int) this["timeToLiveMinutes"]; }
        }

        /// <summary>
        /// Takes the text after the last comma, so for "Ns.Manager, MyAssembly" this gives
        /// "MyAssembly" and TypeName gives "Ns.Manager". With no comma, both return the whole
        /// string.
        /// </summary>
        public string AssemblyName
        {
            get { return QueryTokenManagerType.Split(',').ToList().Last().Trim(); }
        }

        public string TypeName
        {
            get { return QueryTokenManagerType.Split(',').ToList().First().Trim(); }
        }
    }
}
