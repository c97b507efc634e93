namespace CYRETIX.Common.Licensing
{
    using System;
    using CYRETIX.Common.Logging;
    using Microsoft.Win32;

    /// <summary>
    /// Reads the Sequoia organisation identifier from the Windows registry
    /// </summary>
    public class OrganisationIdentifierReader
    {
        /// <summary>
        /// The logger instance
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The m_organisation identifier
        /// </summary>
        private readonly Guid m_OrganisationIdentifier = Guid.Empty;

        /// <summary>
        /// Gets the organisation identifier.
        /// </summary>
        /// <value>The organisation identifier.</value>
        public Guid OrganisationIdentifier
        {
            get
            {
                return m_OrganisationIdentifier;
            }
        }

        /// <summary>
        /// Initialises an instance of a <see cref="OrganisationIdentifierReader"/> class
        /// </summary>
        public OrganisationIdentifierReader()
        {
            m_OrganisationIdentifier = ReadOrganisationIdentifier();

            if (m_OrganisationIdentifier == Guid.Empty)
            {
                Logger.Error("No Organisation Identifier set for this service. Please run installer to set this value.");
            }
        }

        /// <summary>
        /// Reads <see cref="Guid"/> organisation identifier value from the specified key
        /// </summary>
        /// <returns></returns>
        private Guid ReadOrganisationIdentifierForKey(string keyName)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(keyName))
            {
                if (key == null)
                {
                    return Guid.Empty;
                }

                var value = key.GetValue(Licensing.KeyValueName);

                if (value == null)
                {
                    return Guid.Empty;
                }

                try
                {
                    return new Guid((string)value);
                }
                catch (Exception ex)
                {
                    Logger.FatalFormat("Unable to determine the Organisation Identifier", ex);
                    return Guid.Empty;
                }
            }
        }

        /// <summary>
        /// Reads CYRETIX Sequoia organisation identifier
        /// </summary>
        /// <returns></returns>
        private Guid ReadOrganisationIdentifier()
        {
            var organisationIdentifier = ReadOrganisationIdentifierForKey(Licensing.KeyName);

            if (organisationIdentifier == Guid.Empty)
            {
                organisationIdentifier = ReadOrganisationIdentifierForKey(Licensing.KeyName2);
            }

            return organisationIdentifier;
        }
    }
}
