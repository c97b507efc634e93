/*
 * Writes the organisation details entered in the installer to the configuration database,
 * inserting them if there is no organisation yet and updating them otherwise.
 * UpsertOrganisationData takes the installation metadata from the state bag and opens a database
 * whose connection string has its provider element removed. It then reads the first organisation
 * with its address. MapMetadataToPocos copies the metadata onto both objects for the insert and
 * the update paths alike. Failures are logged and rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.OrganisationTask
{
    public class OrganisationDatabaseAccess : IOrganisationDatabaseAccess
    {
        /// <summary>
        /// Supplies the PetaPoco database for each upsert; a new database is opened and disposed on
        /// every call.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        public OrganisationDatabaseAccess(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public void UpsertOrganisationData(IDictionary<string, object> stateBag)
        {
            try
            {
                // The state bag must hold the metadata under this key; a missing key throws
                // KeyNotFoundException, which the catch below logs and rethrows.
                var installationMetaData = (IInstallationMetaData)stateBag["InstallationMetaDataKey"];

                using (var database = m_DatabaseProvider.GetDatabase(SanitiseConnectionString(installationMetaData.SequoiaDbConfigurationConnectionString), "System.Data.SqlClient"))
                {
                    // The read and the writes that follow all run inside the scope returned by
                    // Enlist and disposed at the end of this block.
                    using (database.Enlist())
                    {
                        // Multi-poco fetch: each row is split into an organisation and an address,
                        // and the callback attaches the address to its organisation; only the
                        // first row is kept, so a table with several organisations updates just
                        // the first one returned.
                        var organisation = database.Fetch<OrganisationPoco, AddressPoco, OrganisationPoco>(
                            (o, a) =>
                                {
                                    o.Address = a;
                                    return o;
                                },
                            @"Select [Organisation].*, [Address].* from [System].[Organisation] left outer join [System].[Address] on [Organisation].[AddressID] = [Address].[AddressID]").FirstOrDefault();

                        if (organisation == null)
                        {
                            InsertOrganisation(installationMetaData, database);
                        }
                        else
                        {
                            UpdateOrganisation(installationMetaData, organisation, database);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured").Exception(ex));
                // A bare throw rethrows the same exception with its stack trace intact.
                throw;
            }
        }

        /// <summary>
        /// Drops every element whose text starts with "provider" in any letter case and rejoins the
        /// rest with ';'. For example, "Provider=SQLOLEDB;Data Source=x;Initial Catalog=y" becomes
        /// "Data Source=x;Initial Catalog=y". An empty element, such as the one after a trailing
        /// ';', is kept, so "a=1;" comes back as "a=1;".
        /// </summary>
        private string SanitiseConnectionString(string connectionString)
        {
            var connectionStringElements = connectionString.Split(new[] { ';' });

            Logger.Debug(x => x.Message("There are {0} elements in the connection string", connectionStringElements.Length));
            StringBuilder sb = new StringBuilder();
            foreach(var connectionStringElement in connectionStringElements)
            {
                // Only the part before '=' is logged, so element values do not reach the debug
                // log.
                Logger.Debug(x => x.Message("Processing element '{0}'", connectionStringElement.Split('=')[0]));
                if (!connectionStringElement.ToLower().StartsWith("provider"))
                {
                    // Adds a separator before every kept element except the first, so a removed
                    // leading element leaves no stray ';'.
                    if (sb.Length > 0)
                    {
                        sb.Append(";");
                    }
                    sb.Append(connectionStringElement);
                }
            }
            return sb.ToString();
        }

        private void UpdateOrganisation(IInstallationMetaData metaData, OrganisationPoco organisation, IDatabase database)
        {
            MapMetadataToPocos(metaData, organisation, DateTime.Now);

            // The address row is written before the organisation row that refers to it.
            database.Update(organisation.Address);
            database.Update(organisation);
        }

        private void InsertOrganisation(IInstallationMetaData metaData, IDatabase database)
        {
            var dateTime = DateTime.Now;
            // The same id is set as the organisation's AddressId and the address's own key, so the
            // two rows are linked before either one is inserted.
            var addressGuid = GuidComb.NewComb();
            var organisation = new OrganisationPoco
            {
                OrganisationId = GuidComb.NewComb(),
                AddressId = addressGuid,
                CreatedOn = dateTime,
                CreatedBy = Environment.UserName,
                Address = new AddressPoco
                {
                    AddressId = addressGuid,
                    CreatedOn = dateTime
                },
                AirExportFallbackAgentType = 1
            };
            // Receives the same timestamp as CreatedOn, so a new row starts with equal created and
            // modified times.
            MapMetadataToPocos(metaData, organisation, dateTime);

            database.Insert(organisation.Address);
            database.Insert(organisation);
        }

        private void MapMetadataToPocos(IInstallationMetaData metaData, OrganisationPoco organisation, DateTime dateTime)
        {
            organisation.OrganisationName = metaData.OrganisationName;
            organisation.Eori = metaData.OrganisationEori;
            organisation.ModifiedOn = dateTime;
            organisation.ModifiedBy = Environment.UserName;
            organisation.Phone = metaData.OrganisationPhone;
            organisation.Fax = metaData.OrganisationFax;
            organisation.Address.Street1 = metaData.OrganisationStreet1;
            organisation.Address.Street2 = metaData.OrganisationStreet2;
            organisation.Address.City = metaData.OrganisationCity;
            organisation.Address.State = metaData.OrganisationCounty;
            organisation.Address.PostCode = metaData.OrganisationPostCode;
            organisation.Address.Telephone = metaData.OrganisationPhone;
            organisation.Address.Fax = metaData.OrganisationFax;
            organisation.Address.IsActive = true;
            // A fixed country id, written on every insert and update regardless of the metadata.
            organisation.Address.CountryId = new Guid("FC2FC923-F511-4FF6-A0A9-934539322749");
            organisation.Address.ModifiedOn = dateTime;
        }
    }

}
