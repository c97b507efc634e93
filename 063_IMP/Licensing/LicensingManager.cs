namespace CYRETIX.Common.Licensing
{
    #region using...

    using System;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using CYRETIX.Common.Logging;

    #endregion

    /// <summary>
    /// Responsible for managing license state changes
    /// </summary>
    public class LicensingManager
    {
        #region Constants and Fields

        /// <summary>
        /// Logger instance
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly Action m_OnStopMethod;

        /// <summary>
        /// License reader used to evaluate license state
        /// </summary>
        private LicenseReader m_LicenseReader;

        /// <summary>
        /// The m_ file system watcher.
        /// </summary>
        private FileSystemWatcher m_FileSystemWatcher;

        /// <summary>
        /// Responsible for expiring the service when license expires
        /// </summary>
        private Timer m_ExpiryTimer;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether this instance is valid.
        /// </summary>
        /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
        public bool IsValid
        {
            get 
            {
                return m_LicenseReader.IsValid;
            }
        }

        /// <summary>
        /// Gets the sequoia license.
        /// </summary>
        /// <value>The sequoia license.</value>
        public SequoiaLicense SequoiaLicense
        {
            get 
            {
                return m_LicenseReader.SequoiaLicense; 
            }
        }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initialises an instance of a license manager class
        /// </summary>
        public LicensingManager(Action onStopMethod)
        {
            m_OnStopMethod = onStopMethod;

            m_LicenseReader = new LicenseReader(Licensing.LicenseArchivePath, Licensing.LicenseArchiveFileName);

            if (m_LicenseReader.IsValid)
            {
                InitialiseLicenseFileMonitor();

                InitialiseLicenseExpiryMonitor();
            }
        } 

        #endregion

        /// <summary>
        /// Initialises license expiry date monitoring
        /// </summary>
        private void InitialiseLicenseExpiryMonitor()
        {
            m_ExpiryTimer = new Timer(EvaluteLicenseExpiry, null, TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(1));
        }

        /// <summary>
        /// Evaluates license expiry date
        /// </summary>
        /// <param name="state"></param>
        private void EvaluteLicenseExpiry(object state)
        {
            if (SequoiaLicense.ExpiryDate < DateTime.Now)
            {
                ForceStop("Licence has expired");
            }
        }
        #region Methods

        /// <summary>
        /// Attaches to this folder:
        /// </summary>
        /// <exception cref="FileNotFoundException">Could not file the license folder path</exception>
        private void InitialiseLicenseFileMonitor()
        {
            string licenceDirectory = PathHelper.ResolvePath(Licensing.LicenseArchivePath);

            if (!Directory.Exists(licenceDirectory))
            {
                throw new FileNotFoundException(
                    string.Format(
                        "The Sequoia license path does not exist. The service will not start without a valid license: [{0}]",
                        licenceDirectory));
            }

            m_FileSystemWatcher = new FileSystemWatcher(licenceDirectory, Licensing.LicenseArchiveFileName);
            m_FileSystemWatcher.Changed += (sender, args) =>
            {
                m_FileSystemWatcher.EnableRaisingEvents = false;

                Logger.Info("A new license file has been deployed. Validating license...");

                m_LicenseReader = new LicenseReader(Licensing.LicenseArchivePath, Licensing.LicenseArchiveFileName);

                if (!m_LicenseReader.IsValid)
                {
                    ForceStop("Licence is not valid");
                }

                m_FileSystemWatcher.EnableRaisingEvents = true;
            };
            
            m_FileSystemWatcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Forces the service to stop
        /// </summary>
        /// <param name="stopReason"></param>
        private void ForceStop(string stopReason)
        {
            Logger.Fatal(x => x.Message("Service is being stopped due to a licensing error: {0}", stopReason));

            //Kill timer
            if (m_ExpiryTimer != null)
            {
                m_ExpiryTimer.Dispose();
                m_ExpiryTimer = null;
            }

            //Exit
            m_OnStopMethod.Invoke();
            Environment.Exit(100);
        } 

        #endregion
    }
}
