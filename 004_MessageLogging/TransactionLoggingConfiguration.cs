/*
 * Configuration section whose required enabled attribute, defaulting to false, switches logging
 * on. The connection string comes from the PetaPocoSequoiaDatabase entry in the connection strings
 * section. It is read on first use and then cached.
 */
using System.Configuration;

namespace CYRETIX.Sequoia.Api.MessageLogging
{
    public class TransactionLoggingConfiguration : ConfigurationSection, ITransactionLoggingConfiguration
    {
        private string m_ConnectionString;

        [ConfigurationProperty("enabled", IsRequired = true, DefaultValue = false)]
        public bool Enabled
        {
            get { return (bool)this["enabled"]; }
        }

        public string ConnectionString
        {
            get
            {
                // An empty value is read again on each call. If the named entry is missing, the
                // indexer returns null and reading ConnectionString throws.
                if (string.IsNullOrEmpty(m_ConnectionString))
                {
                    m_ConnectionString = ConfigurationManager.ConnectionStrings["PetaPocoSequoiaDatabase"].ConnectionString;
                }

                return m_ConnectionString;
            }
        }
    }
}
