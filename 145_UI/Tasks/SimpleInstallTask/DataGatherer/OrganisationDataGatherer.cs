/*
 * Fills the organisation details of the installation metadata held in the shared state bag, but
 * only for upgrades. GatherData reads the "InstallType" entry that InstallationTypeDataGatherer
 * adds, and a fresh or unreadable type is reported as an Organisation problem straight away. For
 * an upgrade, PopulateOrganisationData copies the details from existing installation metadata when
 * the bag has it. Otherwise it finds a connection string, either from old-version configuration
 * files or from a ConnectionStrings.config, and reads the organisation and its address from the
 * database. Every failure collapses into a single Organisation problem, while success returns an
 * empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Configuration;
using CYRETIX.Sequoia.Common.ConnectionStringManager;
using CYRETIX.Sequoia.Server.Installer.Models;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.DataGatherer
{
    public class OrganisationDataGatherer : IDataGatherer
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod()
                .DeclaringType);

        private readonly IFileSystemFactory m_FileSystemFactory;

        public OrganisationDataGatherer(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;
        }

        /// <summary>
        /// This value is higher than the 20 used by InstallationTypeDataGatherer, whose
        /// "InstallType" entry this gatherer depends on.
        /// </summary>
        public int Priority => 40;

        public IList<DataGathererProblems> GatherData(IDictionary<string, object> stateBag)
        {
            IList<DataGathererProblems> dataGathererProblemses = new List<DataGathererProblems>();

            InstallType installType;
            try
            {
                // The bag value is unboxed straight to InstallType. If it is null or of another
                // type the cast throws, and the catch reports an Organisation problem instead of
                // letting the exception escape.
                installType = (InstallType) stateBag.SafeGetValue("InstallType");
            }
            catch (Exception)
            {
                Logger.Debug(x => x.Message("Unable to determine installation type"));
                dataGathererProblemses.Add(DataGathererProblems.Organisation);
                return dataGathererProblemses;
            }

            // A fresh install has no earlier data to read the organisation from, so it is always
            // reported as a problem.
            if (installType == InstallType.Fresh)
            {
                dataGathererProblemses.Add(DataGathererProblems.Organisation);
                return dataGathererProblemses;
            }

            DataGathererProblems dataGathererProblems = PopulateOrganisationData(stateBag);
            if (dataGathererProblems != DataGathererProblems.None)
            {
                dataGathererProblemses.Add(dataGathererProblems);
            }

            return dataGathererProblemses;
        }

        /// <summary>
        /// Tries the sources in order: existing metadata in the bag, then the database of an
        /// old-version layout, then the database named in a ConnectionStrings.config under the
        /// server directory. Values are written into the metadata object held under
        /// "InstallationMetaDataKey". Any exception, including a failed XML load or database call
        /// inside the helpers, is caught below and reported as an Organisation problem.
        /// </summary>
        private DataGathererProblems PopulateOrganisationData(IDictionary<string, object> stateBag)
        {
            try
            {
                object serverDirectoryUntyped = stateBag.SafeGetValue("ServerDirectory");
                if (serverDirectoryUntyped == null)
                {
                    Logger.Debug(x => x.Message("Sequoia Server directory not retrieved from dictionary"));
                    return DataGathererProblems.Organisation;
                }

                // This is the object that gets filled in, separate from the existing metadata read
                // under Constants.ExistingInstallationMetaData in the helper below.
                IInstallationMetaData existingInstallationMetaData =
                    stateBag.SafeGetValue("InstallationMetaDataKey") as IInstallationMetaData;
                if (existingInstallationMetaData == null)
                {
                    Logger.Debug(x => x.Message("Could not get meta data"));
                    return DataGathererProblems.Organisation;
                }

                if (HasMappedOrganisationDetailsFromExistingInstallationMetaData(stateBag,
                    existingInstallationMetaData))
                {
                    return DataGathererProblems.None;
                }

                // For an old-version layout, LoadConfigurationFiles must run before
                // PetaPocoSequoiaDatabaseInfo is read, and the provider name is fixed to
                // System.Data.SqlClient.
                IOldVersionCompatibleConnectionStringManager oldVersionCompatibleConnectionStringManager =
                    new OldVersionCompatibleConnectionStringManager(m_FileSystemFactory);

                if (oldVersionCompatibleConnectionStringManager.IsOldVersion(serverDirectoryUntyped.ToString()))
                {
                    oldVersionCompatibleConnectionStringManager.LoadConfigurationFiles(serverDirectoryUntyped
                        .ToString());
                    IDatabaseInfo ormDatabaseInfo =
                        oldVersionCompatibleConnectionStringManager.PetaPocoSequoiaDatabaseInfo;
                    return GetDataGathererProblems(existingInstallationMetaData, ormDatabaseInfo.ConnectionString,
                        "System.Data.SqlClient");
                }

                // Searches every subfolder of the server directory and takes the first
                // ConnectionStrings.config the wrapper returns; with no match the result is null.
                IFileWrapper configurationFile = m_FileSystemFactory.GetDirectoryWrapper(serverDirectoryUntyped
                    .ToString()).GetFiles("ConnectionStrings.config", SearchOption.AllDirectories).DefaultIfEmpty()
                    .FirstOrDefault();

                if (configurationFile == null)
                {
                    Logger.Debug(x => x.Message("Could not determine database connection string"));
                    return DataGathererProblems.Organisation;
                }

                return PopulateMetaData(existingInstallationMetaData, configurationFile.FullName);
            }
            catch (Exception ex)
            {
                Logger.Info(log => log.Message("An unexpected exception occured gathering Organisation data")
                    .Exception(ex));
                return DataGathererProblems.Organisation;
            }
        }

        /// <summary>
        /// Copies the nine organisation fields from the existing metadata into the target. When the
        /// bag has no existing metadata it returns false and leaves the target untouched, so the
        /// caller falls back to the database.
        /// </summary>
        private bool HasMappedOrganisationDetailsFromExistingInstallationMetaData(
            IDictionary<string, object> stateBag, IInstallationMetaData installationMetaData)
        {
            IInstallationMetaData existingInstallationMetaData =
                stateBag.SafeGetValue<string, object, IInstallationMetaData>(Constants.ExistingInstallationMetaData);
            if (existingInstallationMetaData == null)
            {
                return false;
            }

            installationMetaData.OrganisationName = existingInstallationMetaData.OrganisationName;
            installationMetaData.OrganisationEori = existingInstallationMetaData.OrganisationEori;
            installationMetaData.OrganisationStreet1 = existingInstallationMetaData.OrganisationStreet1;
            installationMetaData.OrganisationStreet2 = existingInstallationMetaData.OrganisationStreet2;
            installationMetaData.OrganisationCity = existingInstallationMetaData.OrganisationCity;
            installationMetaData.OrganisationCounty = existingInstallationMetaData.OrganisationCounty;
            installationMetaData.OrganisationPostCode = existingInstallationMetaData.OrganisationPostCode;
            installationMetaData.OrganisationPhone = existingInstallationMetaData.OrganisationPhone;
            installationMetaData.OrganisationFax = existingInstallationMetaData.OrganisationFax;
            return true;
        }

        private DataGathererProblems PopulateMetaData(IInstallationMetaData metaData,
            string configurationFilePath)
        {
            // Takes the first add element under any connectionStrings element whose name attribute
            // equals PetaPocoSequoiaDatabase, such as <add name="PetaPocoSequoiaDatabase"
            // connectionString="..." providerName="..." />. Other entries are ignored, and the
            // result is null when none matches.
            XElement connectionStringElement = XDocument.Load(configurationFilePath)
                .Descendants("connectionStrings")
                .SelectMany(element => element.Descendants("add"),
                    (element, addElement) => new {element, addElement})
                .SelectMany(a => a.addElement.Attributes(), (a, attrib) => new {a, attrib})
                .Where(a => a.attrib.Name.LocalName.Equals("name") && a.attrib.Value.Equals("PetaPocoSequoiaDatabase"))
                .Select(a => a.a.addElement).DefaultIfEmpty().FirstOrDefault();

            if (connectionStringElement == null)
            {
                Logger.Debug(x => x.Message("Could not determine database connection string"));
                return DataGathererProblems.Organisation;
            }

            // If either attribute is absent, Attribute returns null and reading Value throws,
            // which the catch in PopulateOrganisationData turns into an Organisation problem.
            // Attributes that are present but empty are caught by the check below.
            string connectionString = connectionStringElement.Attribute("connectionString").Value;
            string providerName = connectionStringElement.Attribute("providerName").Value;
            if (string.IsNullOrEmpty(connectionString) || string.IsNullOrEmpty(providerName))
            {
                Logger.Debug(
                    x => x.Message("Failed to resolve ConnectionString or Provider for database connection"));
                return DataGathererProblems.Organisation;
            }

            return GetDataGathererProblems(metaData, connectionString, providerName);
        }

        private DataGathererProblems GetDataGathererProblems(IInstallationMetaData metaData,
            string connectionString, string providerName)
        {
            OrganisationPoco organisation;
            // The connection is disposed once the rows are fetched; the mapping after the block
            // works on the in-memory object.
            using (CYRETIX.Sequoia.Common.PetaPoco.Database database =
                new CYRETIX.Sequoia.Common.PetaPoco.Database(connectionString, providerName))
            {
                // Each result row is split into an OrganisationPoco and an AddressPoco, and the
                // callback attaches the address to the organisation. Because of the left outer
                // join, organisations with no matching address are still returned. Only the first
                // row is used.
                organisation = database
                    .Fetch<OrganisationPoco, AddressPoco, OrganisationPoco>(
                        (o, a) =>
                        {
                            o.Address = a;
                            return o;
                        },
                        "Select [Organisation].*, [Address].* from [System].[Organisation] " +
                        "left outer join [System].[Address] on [Organisation].[AddressID] = [Address].[AddressID]")
                    .FirstOrDefault();
            }

            // An empty Organisation table leaves the metadata unchanged and is reported as a
            // problem.
            if (organisation == null)
            {
                Logger.Debug(x => x.Message("No Organisation data stored in database"));
                return DataGathererProblems.Organisation;
            }

            metaData.OrganisationName = organisation.OrganisationName;
            metaData.OrganisationEori = organisation.Eori;
            metaData.OrganisationStreet1 = organisation.Address.Street1;
            metaData.OrganisationStreet2 = organisation.Address.Street2;
            metaData.OrganisationCity = organisation.Address.City;
            // The metadata's county is taken from the address's State column.
            metaData.OrganisationCounty = organisation.Address.State;
            metaData.OrganisationPostCode = organisation.Address.PostCode;
            metaData.OrganisationPhone = organisation.Phone;
            metaData.OrganisationFax = organisation.Fax;
            return DataGathererProblems.None;
        }
    }
}
