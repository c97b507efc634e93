namespace CYRETIX.Common.Licensing
{
    #region using...

    using System;
    using System.IO;

    using CYRETIX.Common.Logging;

    #endregion

    /// <summary>
    /// Licensing constants
    /// </summary>
    public static class Licensing
    {
        #region Constants and Fields

        /// <summary>
        /// The logger instance
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns the directory that the license file is deployed to
        /// </summary>
        private static string LicenceFilePath;

        /// <summary>
        /// 64 bit platform windows registry key name
        /// </summary>
        public const string KeyName = @"SOFTWARE\Wow6432Node\CYRETIX\Sequoia\";
        /// <summary>
        /// 32 bit platform windows registry key name
        /// </summary>
        public const string KeyName2 = @"SOFTWARE\CYRETIX\Sequoia\";

        /// <summary>
        /// Name of the subkey in the Windows registry for the Organisation Identifier
        /// </summary>
        public const string KeyValueName = "OrganisationIdentifier";

        /// <summary>
        /// Name of the license XML file in the license archive
        /// </summary>
        public const string LicenseFileName = "SequoiaLicense.xml";

        /// <summary>
        /// The serial-number of the certificate the license archive is signed with
        /// </summary>
        public const string CertificateSerialNumber = "9bec484e3a477fbc40aba2efc577e245";

        /// <summary>
        /// The name of the license file which contains License details and signed by the license generator
        /// </summary>
        public const string LicenseArchiveFileName = "SequoiaLicense.zip";

        /// <summary>
        /// The license archive file sub directory
        /// </summary>
        private const string DefaultLicenseSubDirectory = @"CYRETIX\SequoiaLicense";

        /// <summary>
        /// Metadata file name in CYRETIX Helios zip file
        /// </summary>
        public const string HeliosFileName = "Meta.txt";

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets license archive path from user / local machine settings
        /// </summary>
        public static string LicenseArchivePath
        {
            get
            {
                if (string.IsNullOrEmpty(LicenceFilePath))
                {
                    if (!string.IsNullOrEmpty(Properties.Settings.Default.LicenceFilePath))
                    {
                        LicenceFilePath = Properties.Settings.Default.LicenceFilePath;
                    }
                    else
                    {
                        LicenceFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), DefaultLicenseSubDirectory);
                    }

                    Logger.Debug(x => x.Message("Licence file path is {0}", LicenceFilePath));

                    try
                    {
                        if (!Directory.Exists(LicenceFilePath))
                        {
                            Directory.CreateDirectory(LicenceFilePath);
                        }
                    }
                    catch (Exception)
                    {
                        Logger.Fatal(x => x.Message("Licence file path [{0}] is invalid.", LicenceFilePath));
                        throw;
                    }
                }

                return LicenceFilePath;
            }
        }

        #endregion
    }
}
