/*
 * Keeps an OLE DB connection string and exposes its server, database, credentials and
 * integrated-security flag as properties backed by one OleDbConnectionStringBuilder. Every
 * property setter writes to the builder and then copies the builder's ConnectionString back into
 * m_ConnectionString, which keeps the two in step. The ConnectionString setter runs the other way:
 * it stores the raw value first and then parses it into the builder. The class also rewrites named
 * SQL parameters into the positional "?" placeholders that OLE DB binds by position, and exposes
 * the DbProviderFactory for the OleDb invariant name.
 */
using System;
using System.Data.OleDb;
using System.Text.RegularExpressions;

namespace CYRETIX.Common.DataConfiguration
{
    public class OleDbConnectionStringProvider : IConnectionStringProvider
    {
        private const string InitalCatalogKeyName = "Initial Catalog";
        private const string IntegratedSecurityKeyName = "Integrated Security";
        private const string UsernameKeyName = "User ID";
        private const string PasswordKeyName = "Password";

        /// <summary>
        /// Integrated security reads as on only when the stored value equals this text exactly; a
        /// stored "true" reads as false.
        /// </summary>
        private const string IntegratedSecurityValue = "SSPI";

        private const string OleDbProviderName = "System.Data.OleDb";
        /// <summary>
        /// This Provider keyword is forced onto the builder in the constructor and after each
        /// successful ConnectionString assignment. It replaces whatever provider the caller's
        /// string named.
        /// </summary>
        private const string OleDbProviderKey = "SQLOLEDB.1";

        /// <summary>
        /// After an invalid assignment this still holds the rejected value. After a valid one it is
        /// the caller's text as given, so the Provider value forced afterwards only appears here
        /// once another setter rebuilds the string.
        /// </summary>
        private string m_ConnectionString;
        private readonly OleDbConnectionStringBuilder m_ConnectionStringBuilder;

        public string Server
        {
            get { return m_ConnectionStringBuilder.DataSource; }
            set
            {
                m_ConnectionStringBuilder.DataSource = value;
                m_ConnectionString = m_ConnectionStringBuilder.ConnectionString;
            }
        }

        public string DatabaseName
        {
            get { return SafeGetValueFromConnectionStringBuilder(InitalCatalogKeyName); }
            set
            {
                m_ConnectionStringBuilder[InitalCatalogKeyName] = value;
                m_ConnectionString = m_ConnectionStringBuilder.ConnectionString;
            }
        }

        public string ConnectionString
        {
            get { return m_ConnectionString; }
            set
            {
                try
                {
                    m_ConnectionString = value;
                    // Parsing happens here. If it throws, the catch marks the string invalid
                    // instead of letting the error propagate, and the valid flag set on the next
                    // line is skipped.
                    m_ConnectionStringBuilder.ConnectionString = m_ConnectionString;
                    IsConnectionStringValid = true;
                    m_ConnectionStringBuilder.Provider = OleDbProviderKey;
                }
                catch (Exception)
                {
                    IsConnectionStringValid = false;
                }
            }
        }

        public bool IntegratedSecurity
        {
            get { return SafeGetValueFromConnectionStringBuilder(IntegratedSecurityKeyName) == IntegratedSecurityValue; }
            set
            {
                if (value)
                {
                    // If the key already exists, its value is left untouched whatever it is. The
                    // getter still reports true only for SSPI.
                    if (!m_ConnectionStringBuilder.ContainsKey(IntegratedSecurityKeyName))
                    {
                        m_ConnectionStringBuilder.Add(IntegratedSecurityKeyName, IntegratedSecurityValue);
                    }
                }
                else if (m_ConnectionStringBuilder.ContainsKey(IntegratedSecurityKeyName))
                {
                    m_ConnectionStringBuilder.Remove(IntegratedSecurityKeyName);
                }

                m_ConnectionString = m_ConnectionStringBuilder.ConnectionString;
            }
        }

        public string UserId
        {
            get { return SafeGetValueFromConnectionStringBuilder(UsernameKeyName); }
            set
            {
                m_ConnectionStringBuilder[UsernameKeyName] = value;
                m_ConnectionString = m_ConnectionStringBuilder.ConnectionString;
            }
        }

        public string Password
        {
            get { return SafeGetValueFromConnectionStringBuilder(PasswordKeyName); }
            set
            {
                m_ConnectionStringBuilder[PasswordKeyName] = value;
                m_ConnectionString = m_ConnectionStringBuilder.ConnectionString;
            }
        }
        public System.Data.Common.DbProviderFactory ProviderFactory { get; private set; }

        /// <summary>
        /// Starts false and stays false until a ConnectionString assignment parses successfully.
        /// </summary>
        public bool IsConnectionStringValid { get; private set; }

        public OleDbConnectionStringProvider()
        {
            // Looks up the factory by invariant name; GetFactory throws if no factory is
            // registered under that name.
            ProviderFactory = System.Data.Common.DbProviderFactories.GetFactory(OleDbProviderName);
            m_ConnectionStringBuilder = new OleDbConnectionStringBuilder();
            m_ConnectionStringBuilder.Provider = OleDbProviderKey;
        }

        public string GetConnectionStringWithoutDatabaseName()
        {
            // Works on a separate builder made from the current string, so removing Initial
            // Catalog leaves this provider's own builder unchanged. Remove does nothing when the
            // key is absent.
            var returnValue = new OleDbConnectionStringBuilder { ConnectionString = ConnectionString };

            returnValue.Remove(InitalCatalogKeyName);

            return returnValue.ConnectionString;
        }

        public void SanitiseSqlCommandParameters(System.Data.Common.DbCommand sqlCommand)
        {
            // Every '@' followed by word characters becomes '?'. For example, "WHERE Id = @Id AND
            // Name = @Name" becomes "WHERE Id = ? AND Name = ?", so parameters must be added in
            // the order they appear in the text. A lone '@', and '@' inside string literals, are
            // also replaced.
            sqlCommand.CommandText = Regex.Replace(sqlCommand.CommandText, @"\@\w*", "?");
        }

        public string SanitiseParameterName(string parameterName)
        {
            // Returns "?" for any name, matching the placeholders written into command text above.
            return "?";
        }

        private string SafeGetValueFromConnectionStringBuilder(string keyName)
        {
            // Returns null for an absent key, so the property getters do not throw on missing
            // keys. The cast expects the stored value to be a string.
            if (m_ConnectionStringBuilder.ContainsKey(keyName))
            {
                return (string)m_ConnectionStringBuilder[keyName];
            }

            return null;
        }
    }
}
