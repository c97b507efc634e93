namespace CYRETIX.Common.Licensing
{
    #region using...

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using System.Xml;
    using System.Xml.Serialization;
    using CYRETIX.Common.IO;
    using CYRETIX.Common.IO.Zip;
    using CYRETIX.Common.Logging;
    using Ionic.Zip;

    #endregion

    /// <summary>
    /// Reads of the license from the license archive file.
    /// </summary>
    public class LicenseReader
    {
        #region Constants and Fields

        /// <summary>
        /// The logger instance
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Fields

        /// <summary>
        /// The m_ license archive file.
        /// </summary>
        private FileInfo m_LicenseArchiveFile;

        /// <summary>
        /// The m_ file system watcher.
        /// </summary>
        private FileSystemWatcher m_FileSystemWatcher;

        /// <summary>
        /// The requests
        /// </summary>
        private readonly NotifiableQueue<FileSystemEventArgs> m_LicenceFileChangeRequests;

        /// <summary>
        /// The m_ synch root
        /// </summary>
        private readonly object m_SynchRoot = new object();

        /// <summary>
        /// The m_ sequoia license
        /// </summary>
        private SequoiaLicense m_SequoiaLicense;

        /// <summary>
        /// Indicates whether a license file change is being processed
        /// </summary>
        private bool m_IsQueued;

        /// <summary>
        /// Indicates whether the license is valid
        /// </summary>
        private bool m_IsValid;

        /// <summary>
        /// Lock object when evaluating license state
        /// </summary>
        private readonly object m_SyncObject = new object();

        #endregion

        #region Events

        /// <summary>
        /// Events that occurs when license valid state changes
        /// </summary>
        public event EventHandler LicenseValidStateChanged;

        /// <summary>
        /// Events that occurs when a new license is received
        /// </summary>
        public event EventHandler NewLicenseReceived;

        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating whether this instance is valid.
        /// </summary>
        /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
        public bool IsValid
        {
            get
            {
                return m_IsValid;
            }

            set
            {
                bool oldValue = m_IsValid;
                
                m_IsValid = value;

                if (oldValue != m_IsValid)
                {
                    OnLicenseValidationStateChanged();
                }

                OnNewLicenseReceived();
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
                lock (m_SynchRoot)
                {
                    return m_SequoiaLicense;
                }
            }

            private set 
            {
                m_SequoiaLicense = value;
            }
        }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initialises an instance of a <see cref="LicenseReader"/> class
        /// </summary>
        public LicenseReader()
            : this(Licensing.LicenseArchivePath, Licensing.LicenseArchiveFileName)
        {
        }

        /// <summary>
        /// Initialises an instance of a <see cref="LicenseReader"/> class
        /// </summary>
        /// <param name="licenseArchivePath"></param>
        /// <param name="licenseArchiveFileName"></param>
        public LicenseReader(string licenseArchivePath, string licenseArchiveFileName)
        {
            InitialiseLicenseReader(licenseArchivePath, licenseArchiveFileName);

            m_LicenceFileChangeRequests = new NotifiableQueue<FileSystemEventArgs>();
            m_LicenceFileChangeRequests.Enqueued += LicenceFileChangeRequestsOnEnqueued;

            InitialiseLicenseFileMonitor(licenseArchivePath, licenseArchiveFileName);  
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Determins whether the current license has a specific module
        /// </summary>
        /// <param name="moduleName"></param>
        /// <returns></returns>
        public bool IsLicensedForModule(string moduleName)
        {
            return SequoiaLicense
                .ModuleNames
                .Any(x => x.Equals(moduleName, StringComparison.InvariantCultureIgnoreCase));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Queue license file changed event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void LicenceFileChangeRequestsOnEnqueued(object sender, EventArgs eventArgs)
        {
            ThreadPool.QueueUserWorkItem(OnLicenceFileChangeRequestsOnEnqueued);
        }

        /// <summary>
        /// Raised everytime a new license file is received but will only evaluate when evaulation is expected
        /// This is due to fact that the license file is copied to the license directory in several chunks hence
        /// this event is trigger several times over a short period
        /// </summary>
        /// <param name="state"></param>
        private void OnLicenceFileChangeRequestsOnEnqueued(object state)
        {
            lock (m_SyncObject)
            {
                if (m_IsQueued) 
                {
                    return;
                }

                m_IsQueued = true;
            }

            //Give it some time
            Thread.Sleep(500);

            //Get rid of multiple copy requests for the same file name
            while (m_LicenceFileChangeRequests.Count > 0)
            {
                m_LicenceFileChangeRequests.Dequeue();
            }
            
            //Live to fight another day
            OnLicenseFileChanged();

            m_IsQueued = false;
        }

        /// <summary>
        /// Initialisises this instance
        /// </summary>
        /// <param name="licenseArchivePath"></param>
        /// <param name="licenseArchiveFileName"></param>
        private void InitialiseLicenseReader(string licenseArchivePath, string licenseArchiveFileName)
        {
            lock (m_SynchRoot)
            {
                m_LicenseArchiveFile =
                    new FileInfo(Path.Combine(PathHelper.ResolvePath(licenseArchivePath),
                                              licenseArchiveFileName));

                if (!m_LicenseArchiveFile.Exists)
                {
                    Logger.Warn(x => x.Message("Could not find Sequoia License file: [{0}]", m_LicenseArchiveFile));

                    IsValid = false;
                    return;
                }

                var licenseCopier = new LicenseCopierFactory().GetLicenseCopier(10, m_LicenseArchiveFile.FullName);

                if (!licenseCopier.CopyFile())
                {
                    Logger.Fatal("Could not shadow copy the license file. for evaluation. Please restart the service.");
                    return;
                }

                if (ValidateSignature(licenseCopier.FileName))
                {
                    SequoiaLicense = SetLicense(licenseCopier.FileName);
                    IsValid = EvaluateLicense();
                }
                else
                {
                    Logger.Fatal("License signature validation failed");
                }

                //Get rid of the copy
                licenseCopier.DeleteShadowCopy();
            }
        }

        /// <summary>
        /// Validates license signature
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool ValidateSignature(string fileName)
        {
            IPackageSigner signer = new ZipPackageSigner();

            const string certificateSerialNumber = Licensing.CertificateSerialNumber;

            var signaturesAndCertValid =
                signer.VerifyPackageSignaturesAndCertificate(fileName,
                    System.Security.Cryptography.X509Certificates.StoreLocation.LocalMachine,
                                                             System.Security.Cryptography.X509Certificates.StoreName
                                                                   .TrustedPublisher,
                                                             certificateSerialNumber);

            return signaturesAndCertValid;
        }

         /// <summary>
        /// Evaluates the license
        /// </summary>
        private bool EvaluateLicense()
        {
            if (SequoiaLicense == null) return false;

            //Stop service if the licence has expired
            if (SequoiaLicense.ExpiryDate < DateTime.Now)
            {
                Logger.Warn(x => x.Message("The current license expired on:[{0}]", new Exception("License Expired"), SequoiaLicense.ExpiryDate));
                return false;
            }

             //Is this running in the right place?
            Version executingVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

            string versionString = string.Format("{0}.{1}.{2}.{3}", executingVersion.Major, executingVersion.Minor, 
                executingVersion.Build, executingVersion.Revision);

            Logger.DebugFormat("Current version is: [{0}]", versionString);

           
             //Get organisation ID

            if (GetOrganisationIdentifier() == Guid.Empty)
            {
                return false;
            }
                
            //Validate organisation with the system question mark!
            if (!ComputeHash(GetOrganisationIdentifier(), new SHA256CryptoServiceProvider()).Equals(SequoiaLicense.Organisation))
            {
                Logger.Fatal("The current license is not intended for this organisation");
                return false;
            }

            Logger.InfoFormat("Found a valid license. Valid until:[{0}]",SequoiaLicense.ExpiryDate);

            return true;
        }

        /// <summary>
        /// Reads the <see cref="Guid"/> organisation identifier registry value
        /// </summary>
        /// <returns><see cref="Guid.Empty"/> if the key does not exist or the value could not be read</returns>
        private Guid GetOrganisationIdentifier()
        {
            var organisationIdentifier = ReadOrganisationIdentifier();

            if(organisationIdentifier == Guid.Empty)
            {
                Logger.Error("No Organisation Identifier set for this service. Please run installer to set this value.");
                return Guid.Empty;
            }

            return organisationIdentifier;
        }

        /// <summary>
        /// Reads <see cref="Guid"/> organisation identifier value from the specified key
        /// </summary>
        /// <returns></returns>
        private static Guid ReadOrganisationIdentifierForKey(string keyName)
        {
            using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyName))
            {
                if(key == null)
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
                    return new Guid((string) value);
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
        private static Guid ReadOrganisationIdentifier()
        {
            var organisationIdentifier = ReadOrganisationIdentifierForKey(Licensing.KeyName);

            if (organisationIdentifier == Guid.Empty)
            {
                organisationIdentifier = ReadOrganisationIdentifierForKey(Licensing.KeyName2);
            }

            return organisationIdentifier;
        }

        /// <summary>
        /// Hashes <see cref="Guid"/>
        /// </summary>
        /// <param name="input"></param>
        /// <param name="algorithm"></param>
        /// <returns></returns>
        private string ComputeHash(Guid input, HashAlgorithm algorithm)
        {
            Byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(input.ToString());
            Byte[] hash = algorithm.ComputeHash(inputBytes);
           
            return Convert.ToBase64String(hash);
        }

        /// <summary>
        /// Reads the license xml file in the file
        /// </summary>
        private SequoiaLicense SetLicense(string fileName)
        {
            try
            {
                var serialiser = new XmlSerializer(typeof(SequoiaLicense));

                using (var zip = ZipFile.Read(fileName))
                {
                    List<ZipEntry> sequoiaZipEntries =
                        zip.Entries.Where(entry => entry.FileName == Licensing.LicenseFileName).ToList();

                    if (sequoiaZipEntries.Count == 0)
                    {
                        Logger.Fatal("Could not find the license detail file in the archive");
                        return null;
                    }

                    using (var memoryStream = new MemoryStream())
                    {
                        sequoiaZipEntries.First().Extract(memoryStream);

                        //Reset position to the start 
                        memoryStream.Position = 0;

                        var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };

                        using (var xmlReader = XmlReader.Create(memoryStream, readerSettings))
                        {
                            var deserialisedObject = serialiser.Deserialize(xmlReader);

                            return (SequoiaLicense)deserialisedObject;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Error while reading the license detail from from the archive", ex);
            }

            return null;
        }

        /// <summary>
        /// Initialises license file monitor
        /// </summary>
        /// <param name="licenseArchivePath"></param>
        /// <param name="licenseArchiveFileName"></param>
        private void InitialiseLicenseFileMonitor(string licenseArchivePath, string licenseArchiveFileName)
        {
            if(m_FileSystemWatcher != null) return;

            try
            {
                
                m_FileSystemWatcher = new FileSystemWatcher(licenseArchivePath, licenseArchiveFileName);
                m_FileSystemWatcher.Changed += QueueOnLicenseFileChanged;
                m_FileSystemWatcher.Created += QueueOnLicenseFileChanged;
                m_FileSystemWatcher.Renamed += QueueOnLicenseFileChanged;
                m_FileSystemWatcher.EnableRaisingEvents = true;
                
            }
            catch (Exception ex)
            {
                Logger.Error("An unexpected error occured when trying to watch the license file for changes", ex);
            }
        }

        /// <summary>
        /// Queues license file change to be processed at a later stage
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QueueOnLicenseFileChanged(object sender, FileSystemEventArgs e)
        {
            m_LicenceFileChangeRequests.Enqueue(e);
        }

        /// <summary>
        /// Called when a new license file is copied to the license file path
        /// </summary>
        private void OnLicenseFileChanged()
        {
            m_FileSystemWatcher.EnableRaisingEvents = false;
            Logger.Info("A new license file has been deployed. Reinitialising license...");

            InitialiseLicenseReader(Licensing.LicenseArchivePath, Licensing.LicenseArchiveFileName);

            m_FileSystemWatcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Raises the <see cref="LicenseValidStateChanged"/> event
        /// </summary>
        private void OnLicenseValidationStateChanged()
        {
            if(LicenseValidStateChanged != null)
            {
                Logger.Info(x => x.Message("License valid state changed to [{0}]. Raising LicenseValidStateChanged event", m_IsValid));
                LicenseValidStateChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised when a new license goes live
        /// </summary>
        private void OnNewLicenseReceived()
        {
            if(NewLicenseReceived != null)
            {
                Logger.Info(x => x.Message("A new License received. Raising NewLicenseReceived event"));
                NewLicenseReceived(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
