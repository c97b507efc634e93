namespace CYRETIX.Common.Licensing
{
    #region using...

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;

    using CYRETIX.Common.IO;
    using CYRETIX.Common.IO.Zip;
    using CYRETIX.Common.Logging;

    using Ionic.Zip; 

    #endregion


    /// <summary>
    /// Class for loading, creating and maintaining a Sequoia license
    /// </summary>
    [Serializable]
    public class SequoiaLicense : IExternalPackageContent
    {
        #region Fields
        /// <summary>        
        /// The logger instance
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// The m deployment path.
        /// </summary>
        private readonly string m_DeploymentPath;

        #endregion

        /// <summary>
        /// Gets or sets the issued date.
        /// </summary>
        /// <value>The issued date.</value>
        public DateTime IssuedDate { get; set; }

        /// <summary>
        /// Gets or sets the issued by.
        /// </summary>
        /// <value>The issued by.</value>
        public string IssuedBy { get; set; }

        /// <summary>
        /// Gets or sets the issued to.
        /// </summary>
        /// <value>The issued to.</value>
        public string IssuedTo { get; set; }

        /// <summary>
        /// Gets or sets the expiry date.
        /// </summary>
        /// <value>The expiry date.</value>
        public DateTime ExpiryDate { get; set; }

        /// <summary>
        /// Gets or sets the organisation.
        /// </summary>
        /// <value>The organisation.</value>
        public string Organisation { get; set; }

        /// <summary>
        /// List of licensed modules
        /// </summary>
        public List<string> ModuleNames { get; set; }

        /// <summary>
        /// Extended values
        /// </summary>
        public List<ExtendedValue> ExtendedValues { get; set; }

        /// <summary>
        /// Gets the maximum concurrent users as specified in the license. 
        /// If not set 1 will be returned
        /// </summary>
        public int? MaximumConcurrentUsers
        {
            get
            {
                return GetMaximumConcurrentUsers();
            }
        }
         
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of a license class.
        /// </summary>
        public SequoiaLicense()
        {
            
        }

        /// <summary>
        /// Initializes a new instance of a license class.
        /// </summary>
        /// <param name="issuedDate">
        /// Date of a license was issued.
        /// </param>
        /// <param name="issuedBy">
        /// Name of an entity (Managed Service Provider etc) that issued a license.
        /// </param>
        /// <param name="issuedTo">
        /// Client name that the license is customised for.
        /// </param>
        /// <param name="expiryDate">
        /// Date that a license will expire.
        /// </param>
        /// <param name="moduleNames">
        /// A licensed modules list.
        /// </param>
        /// <param name="organisation"></param>
        public SequoiaLicense(DateTime issuedDate, string issuedBy, string issuedTo, DateTime expiryDate, List<string> moduleNames, string organisation)
            : this(issuedDate, issuedBy, issuedTo, expiryDate, moduleNames, organisation, null)
        {
            
        }

        /// <summary>
        /// Initializes a new instance of a license class.
        /// </summary>
        /// <param name="issuedDate">
        /// Date of a license was issued.
        /// </param>
        /// <param name="issuedBy">
        /// Name of an entity (Managed Service Provider etc) that issued a license.
        /// </param>
        /// <param name="issuedTo">
        /// Client name that the license is customised for.
        /// </param>
        /// <param name="expiryDate">
        /// Date that a license will expire.
        /// </param>
        /// <param name="moduleNames">
        /// A licensed modules list.
        /// </param>
        /// <param name="organisation"></param>
        /// <param name="deploymentPath">
        /// Indicates a license deployment (or read) directory. If empty the license directory assumed to be same folder as the executing assembly.
        /// </param>
        public SequoiaLicense(
            DateTime issuedDate,
            string issuedBy,
            string issuedTo,
            DateTime expiryDate,
            List<string> moduleNames,
            string organisation,
            string deploymentPath)
        {
            this.m_DeploymentPath = string.IsNullOrEmpty(deploymentPath) ? PathHelper.ResolvePath(@".\") : deploymentPath;
            this.IssuedDate = issuedDate;
            this.IssuedBy = issuedBy;
            this.IssuedTo = issuedTo;
            this.ExpiryDate = expiryDate;
            this.ModuleNames = moduleNames;
            this.Organisation = organisation;
        }
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Deploys a Sequoia license file to the local disk.
        /// </summary>
        public void Deploy()
        {
            var serialiser = new XmlSerializer(typeof(SequoiaLicense));

            using (var file =
                new FileStream(Path.Combine(this.m_DeploymentPath, Licensing.LicenseFileName), FileMode.Create))
            {
                serialiser.Serialize(file, this);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the max concurrent users from the extended values. 
        /// If not set 1 will be returned
        /// </summary>
        /// <returns></returns>
        private int? GetMaximumConcurrentUsers()
        {
            var concurrentUsers = ExtendedValues?
                .FirstOrDefault(x => x.Name.Equals("Concurrent Users", StringComparison.InvariantCultureIgnoreCase))?.Value;

            int value;
            if (!Int32.TryParse(concurrentUsers, out value))
            {
                Logger?.Error("No Concurrent User element found setting concurrent users to 1");
                value = 1;
            }

            Logger?.Debug(string.Format("Concurrent User element found in XML setting concurrent users to {0}", value));

            return value;
        }
        #endregion

        [Serializable]
        public class ExtendedValue
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

    }
}
