/*
 * Reads and writes job costing configuration through PetaPoco: a single enterprise configuration
 * row, per-site configuration rows with their footer logo child rows, and the list of accounting
 * systems. Each data-access method gets a fresh IDatabase from the injected provider and disposes
 * it when it returns. Methods that write more than one statement run inside the scope returned by
 * database.Enlist(). Rows are loaded into POCO models and copied into the private data classes
 * either by ValueInjecter's InjectFrom, which matches properties by name and type, or by the
 * ToPoco and ToData extension calls. The two increment methods change counters in the enterprise
 * row directly in SQL instead of loading it first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Configuration.DataProviders;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;
using CYRETIX.Sequoia.Configuration.JobCosting.DataProvider.PetaPoco.Models;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.Configuration.JobCosting.DataProvider.PetaPoco
{
    /// <summary>
    /// Holds no state of its own besides the database provider, so one instance can serve any
    /// number of calls.
    /// </summary>
    public class DataProvider : IJobCostingConfigurationDataProvider
    {
        /// <summary>
        /// Hands out a new IDatabase for every call. Only the databases it returns are disposed
        /// here, never the provider itself.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// Shared by all instances. The logger category is the declaring type, found by reflection
        /// when the class is first used.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public DataProvider(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Returns null when the table has no row. PetaPoco's SingleOrDefault throws if the query
        /// returns more than one row, so the table is expected to hold at most one.
        /// </summary>
        public IEnterpriseJobCostingConfigurationData GetEnterpriseJobCostingConfiguration()
        {
            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("Getting Enterprise Job Costing Configuration"));

                JobCostingEnterpriseConfigurationPoco configurationPoco = database
                    .SingleOrDefault<JobCostingEnterpriseConfigurationPoco>(@"SELECT * FROM [JobCosting].[EnterpriseConfiguration]");

                if (configurationPoco == null)
                {
                    Logger.Debug(x => x.Message("Enterprise Job Costing Configuration was not found. Returning NULL"));
                    return null;
                }

                Logger.Debug(x => x.Message("Enterprise Job Costing Configuration was found. Returning mapped IEnterpriseJobCostingConfigurationData"));
                var enterpriseJobCostingConfigurationData = new EnterpriseJobCostingConfigurationData();
                // InjectFrom copies only properties whose names and types match. A POCO property
                // with no counterpart here is dropped, and a property here with no source keeps
                // its default value.
                enterpriseJobCostingConfigurationData.InjectFrom(configurationPoco);
                return enterpriseJobCostingConfigurationData;
            }
        }

        /// <summary>
        /// Private result type. It is filled only through InjectFrom, so each property must share
        /// its name and type with the POCO property it is meant to receive.
        /// </summary>
        private class EnterpriseJobCostingConfigurationData : IEnterpriseJobCostingConfigurationData
        {
            public Guid EnterpriseConfigurationId { get; set; }
            public DateTime? JobCostingStartDate { get; set; }
            public bool AddJobCostingTaskToJobs { get; set; }
            public int NextSalesInvoiceNumberToUse { get; set; }
            public int NextCreditNoteNumberToUse { get; set; }
            public bool CreateDutyVatChargeLines { get; set; }
            public string DutyChargeCode { get; set; }
            public string VatChargeCode { get; set; }
            public string DefermentAdvancementChargeCode { get; set; }
            public string SupplierForCustomsRevenue { get; set; }
            public string SupplierForCassInvoices { get; set; }
            public bool TransferPurchaseInvoiceDataToAccountingSystem { get; set; }
            public bool TransferSalesInvoiceDataToAccountingSystem { get; set; }
            public string DefaultPathForBatchTransferFiles { get; set; }
            public bool SalesInvoiceNumberAllocated { get; set; }
            public bool CreditNoteNumberAllocated { get; set; }
            public int SalesInvoiceNumberLength { get; set; }
            public int CreditNoteNumberLength { get; set; }
            public string DefermentNumber { get; set; }
            public Guid? AccountingSystemId { get; set; }
            public bool UseNextInvoiceNumberForCreditNote { get; set; }
            public bool IsInvoiceNumberForCreditNoteUpdatedByUser { get; set; }
            public bool RollUpCostsByNominalCode { get; set; }
            public bool RollUpSalesByNominalCode { get; set; }
            public bool DefaultSalesValuesToAccruals { get; set; }
            public string ConsolidatedInvoicePrefix { get; set; }
        }

        /// <summary>
        /// Inserts or updates the single enterprise row. The incoming EnterpriseConfigurationId is
        /// not used to find the row; whichever row the unfiltered SELECT returns is the one
        /// overwritten. Returns the caller's own object, with an ID written into it when an insert
        /// had to generate one.
        /// </summary>
        public IEnterpriseJobCostingConfigurationData SaveEnterpriseConfiguration(IEnterpriseJobCostingConfigurationData jobCostingEnterpriseConfigurationData, IList<string> columnsToIgnoreDuringUpdate)
        {
            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                JobCostingEnterpriseConfigurationPoco configurationPoco = database
                    .SingleOrDefault<JobCostingEnterpriseConfigurationPoco>(@"SELECT * FROM [JobCosting].[EnterpriseConfiguration]");

                if (configurationPoco != null)
                {
                    // Lays the caller's values over the loaded row, so any column without a
                    // matching property keeps its stored value.
                    configurationPoco.InjectFrom(jobCostingEnterpriseConfigurationData);

                    Logger.Debug(x => x.Message("Updating JobCostingEnterpriseConfiguration with ID [{0}]", jobCostingEnterpriseConfigurationData.EnterpriseConfigurationId));

                    // A null list and an empty list both mean that every column is written.
                    if (columnsToIgnoreDuringUpdate == null || !columnsToIgnoreDuringUpdate.Any())
                    {
                        database.Update(configurationPoco);
                    }
                    else
                    {
                        // Passes an explicit column list. For example, ignoring ["DutyChargeCode"]
                        // writes every other POCO property and leaves the stored DutyChargeCode
                        // unchanged.
                        database.Update(configurationPoco, GetColumnsWithIgnoreColumnsExcluded(configurationPoco, columnsToIgnoreDuringUpdate));
                    }

                }
                else
                {
                    configurationPoco = new JobCostingEnterpriseConfigurationPoco();
                    configurationPoco.InjectFrom(jobCostingEnterpriseConfigurationData);

                    // Guid.Empty is taken to mean that no ID was supplied. The generated comb GUID
                    // is copied back into the caller's object so the returned data carries the key
                    // that was stored.
                    if (configurationPoco.EnterpriseConfigurationId == Guid.Empty)
                    {
                        configurationPoco.EnterpriseConfigurationId = GuidComb.NewComb();
                        jobCostingEnterpriseConfigurationData.EnterpriseConfigurationId = configurationPoco.EnterpriseConfigurationId;
                    }

                    Logger.Debug(x => x.Message("Inserting JobCostingEnterpriseConfiguration with ID [{0}]", jobCostingEnterpriseConfigurationData.EnterpriseConfigurationId));

                    database.Insert(configurationPoco);
                }

                return jobCostingEnterpriseConfigurationData;
            }
        }

        /// <summary>
        /// Walks every property TypeDescriptor reports for the POCO and keeps the names not found
        /// in the ignore list. The entries are matched against property names through
        /// IList.Contains, which is an exact, case-sensitive match when the list is a
        /// List&lt;string&gt;. They must therefore be spelled as the POCO's property names.
        /// </summary>
        private IList<string> GetColumnsWithIgnoreColumnsExcluded(JobCostingEnterpriseConfigurationPoco poco, IList<string> columnsToIgnoreDuringUpdate)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(poco);
            IList<string> columns = new List<string>();
            for (int index = 0; index < properties.Count; index++)
            {
                PropertyDescriptor property = properties[index];
                if (columnsToIgnoreDuringUpdate.Contains(property.Name) == false)
                {
                    columns.Add(property.Name);
                }
            }

            return columns;
        }

        /// <summary>
        /// Creates the configuration for a site and throws InvalidOperationException if that site
        /// already has one. Returns data built from the inserted row, carrying the new
        /// SiteConfigurationId and the caller's footer logo list.
        /// </summary>
        public IJobCostingSiteConfigurationData AddSiteConfiguration(IJobCostingSiteConfigurationData siteConfiguration)
        {
            Logger.Debug(x => x.Message("Adding JobCosting Site Configuration for Site ID [{0}]", siteConfiguration.SiteId));

            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                Sql query = Sql.Builder
                               .Select("*")
                               .From("[JobCosting].[SiteConfiguration]")
                               .Where("[SiteId] = @0", siteConfiguration.SiteId);

                var existingSiteConfiguration = database.SingleOrDefault<JobCostingSiteConfigurationPoco>(query);

                if (existingSiteConfiguration != null)
                {
                    throw new InvalidOperationException(String.Format("JobCosting site configuration for Site ID [{0}] already exists", siteConfiguration.SiteId));
                }

                JobCostingSiteConfigurationPoco jobCostingSiteConfigurationPoco = new JobCostingSiteConfigurationPoco();
                jobCostingSiteConfigurationPoco = siteConfiguration.ToPoco();
                // A new comb GUID is always assigned here, replacing any SiteConfigurationId the
                // caller supplied.
                jobCostingSiteConfigurationPoco.SiteConfigurationId = GuidComb.NewComb();

                // The null checks read the caller's object, and an empty array is stored in place
                // of a missing image. The same substitution is made in UpdateSiteConfiguration.
                if (siteConfiguration.SalesInvoiceHeaderLogo == null)
                {
                    jobCostingSiteConfigurationPoco.SalesInvoiceHeaderLogo = new byte[] { };
                }

                if (siteConfiguration.SalesInvoiceMidPanel == null)
                {
                    jobCostingSiteConfigurationPoco.SalesInvoiceMidPanel = new byte[] { };
                }

                database.Insert(jobCostingSiteConfigurationPoco);

                // Footers are inserted after the parent row so that they reference the
                // SiteConfigurationId it was just given. They use the same database and Enlist
                // scope.
                InsertJobCostingSiteConfigurationFooter(siteConfiguration, jobCostingSiteConfigurationPoco, database);

                IJobCostingSiteConfigurationData newSiteConfiguration = new JobCostingSiteConfigurationData();
                newSiteConfiguration = jobCostingSiteConfigurationPoco.ToData();
                // The footer list on the result is the caller's own list, assigned as is.
                newSiteConfiguration.SalesInvoiceFooterLogos = siteConfiguration.SalesInvoiceFooterLogos;

                return newSiteConfiguration;
            }
        }

        /// <summary>
        /// Inserts one footer row per entry, each with a new comb GUID and linked to
        /// poco.SiteConfigurationId. A null FooterLogo is stored as an empty array.
        /// SalesInvoiceFooterLogos must not be null, or the foreach throws NullReferenceException;
        /// an empty list inserts nothing.
        /// </summary>
        private static void InsertJobCostingSiteConfigurationFooter(IJobCostingSiteConfigurationData siteConfiguration, JobCostingSiteConfigurationPoco poco, IDatabase database)
        {
            Logger.Debug(x => x.Message("Adding Site Configuration footer logos for SiteConfigurationId ID [{0}]", siteConfiguration.SiteConfigurationId));

            foreach (ISiteConfigurationFooterData siteConfigurationFooterData in siteConfiguration.SalesInvoiceFooterLogos)
            {
                var siteConfigurationFooter = new JobCostingSiteConfigurationFooterPoco();
                siteConfigurationFooter.SiteConfigurationFooterId = GuidComb.NewComb();
                siteConfigurationFooter.SiteConfigurationId = poco.SiteConfigurationId;
                siteConfigurationFooter.CurrencyCode = siteConfigurationFooterData.CurrencyCode;
                siteConfigurationFooter.IsDefault = siteConfigurationFooterData.IsDefault;
                siteConfigurationFooter.FooterLogo = siteConfigurationFooterData.FooterLogo ?? new byte[] {};
                database.Insert(siteConfigurationFooter);
            }
        }

        /// <summary>
        /// Removes every footer row whose SiteConfigurationId equals the one on the caller's data,
        /// however many there are.
        /// </summary>
        private static void DeleteJobCostingSiteConfigurationFooter(IJobCostingSiteConfigurationData siteConfiguration, IDatabase database)
        {
            Logger.Debug(x => x.Message("Deleting Site Configuration footer logos for SiteConfigurationId ID [{0}]", siteConfiguration.SiteConfigurationId));

            database.Delete<JobCostingSiteConfigurationFooterPoco>("WHERE [SiteConfigurationId] = @0", siteConfiguration.SiteConfigurationId);
        }

        /// <summary>
        /// Returns null rather than an empty list when the table has no rows, so callers must check
        /// for null before iterating.
        /// </summary>
        public IList<IJobCostingAccountingSystemsData> GetAccountingSystems()
        {
            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("Getting Accounting Systems from Configuration"));

                List<JobCostingAccountingSystemPoco> jobCostingAccountingSystemPocos = database
                    .Fetch<JobCostingAccountingSystemPoco>(@"SELECT * FROM [JobCosting].[AccountingSystem]");

                if (jobCostingAccountingSystemPocos.Count == 0)
                {
                    Logger.Debug(x => x.Message("No Accounting Systems. Returning NULL"));
                    return null;
                }

                Logger.Debug(x => x.Message("Found Accounting Systems. Returning mapped list of IJobCostingAccountingSystems"));
                IList<IJobCostingAccountingSystemsData> jobCostingAccountingSystemsDatas = new List<IJobCostingAccountingSystemsData>();
                foreach (JobCostingAccountingSystemPoco systemPoco in jobCostingAccountingSystemPocos)
                {
                    IJobCostingAccountingSystemsData jobCostingAccountingSystemsData = new JobCostingAccountingSystemsData();
                    jobCostingAccountingSystemsData.InjectFrom(systemPoco);
                    jobCostingAccountingSystemsDatas.Add(jobCostingAccountingSystemsData);
                }

                return jobCostingAccountingSystemsDatas;
            }
        }

        /// <summary>
        /// The SQL has only a WHERE clause, so PetaPoco builds the SELECT from the POCO's table
        /// mapping. Returns null when no row matches accountingSystemId.
        /// </summary>
        public IJobCostingAccountingSystemsData GetAccountingSystemsById(Guid accountingSystemId)
        {
            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("Getting Enterprise Job Costing Configuration"));

                JobCostingAccountingSystemPoco jobCostingAccountingSystemPoco = database
                    .SingleOrDefault<JobCostingAccountingSystemPoco>(@"WHERE [AccountingSystemID] = @0", accountingSystemId);

                if (jobCostingAccountingSystemPoco == null)
                {
                    Logger.Debug(x => x.Message("Enterprise Job Costing Configuration was not found. Returning NULL"));
                    return null;
                }

                Logger.Debug(x => x.Message("Enterprise Job Costing Configuration was found. Returning mapped IEnterpriseJobCostingConfigurationData"));
                var jobCostingAccountingSystemsData = new JobCostingAccountingSystemsData();
                jobCostingAccountingSystemsData.InjectFrom(jobCostingAccountingSystemPoco);
                return jobCostingAccountingSystemsData;
            }
        }

        /// <summary>
        /// Private result type filled by InjectFrom from JobCostingAccountingSystemPoco.
        /// </summary>
        private class JobCostingAccountingSystemsData : IJobCostingAccountingSystemsData
        {
            public Guid AccountingSystemId { get; set; }
            public string Code { get; set; }
            public string Description { get; set; }
        }

        /// <summary>
        /// Throws InvalidOperationException when the site has no configuration. The loaded row
        /// serves only that existence check: it is then replaced by ToPoco of the caller's data, so
        /// every value written, the key included, comes from the caller's object.
        /// </summary>
        public void UpdateSiteConfiguration(IJobCostingSiteConfigurationData siteConfiguration)
        {
            Logger.Debug(x => x.Message("Updating JobCosting site configuration for Site ID [{0}]", siteConfiguration.SiteId));

            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                Sql query = Sql.Builder
                               .Select("*")
                               .From("[JobCosting].[SiteConfiguration]")
                               .Where("[SiteId] = @0", siteConfiguration.SiteId);

                var jobCostingSiteConfigurationPoco = database.SingleOrDefault<JobCostingSiteConfigurationPoco>(query);

                if (jobCostingSiteConfigurationPoco == null)
                {
                    throw new InvalidOperationException(String.Format("JobCosting site configuration for Site ID [{0}] does not exist", siteConfiguration.SiteId));
                }

                jobCostingSiteConfigurationPoco = siteConfiguration.ToPoco();

                if (siteConfiguration.SalesInvoiceHeaderLogo == null)
                {
                    jobCostingSiteConfigurationPoco.SalesInvoiceHeaderLogo = new byte[] { };
                }

                if (siteConfiguration.SalesInvoiceMidPanel == null)
                {
                    jobCostingSiteConfigurationPoco.SalesInvoiceMidPanel = new byte[] { };
                }

                database.Update(jobCostingSiteConfigurationPoco);

                // Footers are replaced wholesale. The delete must run before the insert; in the
                // reverse order the newly inserted rows would be deleted too.
                DeleteJobCostingSiteConfigurationFooter(siteConfiguration, database);

                InsertJobCostingSiteConfigurationFooter(siteConfiguration, jobCostingSiteConfigurationPoco, database);
            }
        }

        /// <summary>
        /// Loads a site's configuration and its footers in one left-joined query and returns null
        /// when the site has none. PetaPoco's multi-POCO Fetch calls the callback once per joined
        /// row, and the result is built up in the captured variable rather than taken from Fetch's
        /// return value.
        /// </summary>
        public IJobCostingSiteConfigurationData GetSiteConfiguration(Guid siteId)
        {
            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                Sql query = Sql.Builder
                               .Select("[SC].*, [SCF].*")
                               .From("[JobCosting].[SiteConfiguration] [SC]")
                               .LeftJoin("[JobCosting].[SiteConfigurationFooter] [SCF]")
                               .On("[SCF].[SiteConfigurationID] = [SC].[SiteConfigurationID]")
                               .Where("[SC].[SiteId] = @0", siteId);

                IJobCostingSiteConfigurationData jobCostingSiteConfigurationData = null;

                database
                    .Fetch<JobCostingSiteConfigurationPoco, JobCostingSiteConfigurationFooterPoco, JobCostingSiteConfigurationPoco>(
                        (siteConfigPoco, siteConfigFooterPoco) =>
                            {
                                // Skips any row whose site configuration part is null or has an
                                // empty ID, so nothing is built from it.
                                if (siteConfigPoco == null || siteConfigPoco.SiteConfigurationId == Guid.Empty)
                                {
                                    return siteConfigPoco;
                                }

                                // Only the first valid row creates the result and its empty footer
                                // list. Later rows for the same site only add footers.
                                if (jobCostingSiteConfigurationData == null)
                                {
                                    jobCostingSiteConfigurationData = new JobCostingSiteConfigurationData();
                                    jobCostingSiteConfigurationData.InjectFrom(siteConfigPoco);
                                    jobCostingSiteConfigurationData.SalesInvoiceFooterLogos = new List<ISiteConfigurationFooterData>();
                                }

                                // A left join with no matching footer yields a footer part that is
                                // null or has an empty ID. Such a row adds no footer, so a site
                                // without footers returns an empty list. For example, a site with
                                // two footers gives two rows and one result holding two logos.
                                if (siteConfigFooterPoco != null && siteConfigFooterPoco.SiteConfigurationFooterId != Guid.Empty)
                                {
                                    ISiteConfigurationFooterData siteConfigurationFooterData = new SiteConfigurationFooterData();
                                    siteConfigurationFooterData.InjectFrom(siteConfigFooterPoco);
                                    jobCostingSiteConfigurationData.SalesInvoiceFooterLogos.Add(siteConfigurationFooterData);
                                }
                                return siteConfigPoco;

                            }, query);

                return jobCostingSiteConfigurationData;
            }
        }

        private class JobCostingSiteConfigurationData : IJobCostingSiteConfigurationData
        {
            public Guid SiteConfigurationId { get; set; }

            public Guid SiteId { get; set; }

            public byte[] SalesInvoiceHeaderLogo { get; set; }

            public byte[] SalesInvoiceMidPanel { get; set; }

            public List<ISiteConfigurationFooterData> SalesInvoiceFooterLogos { get; set; }
        }

        private class SiteConfigurationFooterData : ISiteConfigurationFooterData
        {
            public string CurrencyCode { get; set; }
            public bool IsDefault { get; set; }
            public byte[] FooterLogo { get; set; }
        }

        /// <summary>
        /// Increments in SQL, so the number is read and written in a single statement. There is no
        /// WHERE clause, so every row in the table is updated, and SalesInvoiceNumberAllocated is
        /// set to 1 each time.
        /// </summary>
        public void IncrementSalesInvoiceNumber()
        {
            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("About to increment sales invoice number"));
                database.Execute(@"UPDATE [JobCosting].[EnterpriseConfiguration] SET NextSalesInvoiceNumberToUse = NextSalesInvoiceNumberToUse + 1, SalesInvoiceNumberAllocated = 1");
            }
        }

        /// <summary>
        /// Does the same for the credit note counter, setting CreditNoteNumberAllocated to 1 on
        /// every row in the table.
        /// </summary>
        public void IncrementCreditNoteNumber()
        {
            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("About to increment credit note number"));
                database.Execute(@"UPDATE [JobCosting].[EnterpriseConfiguration] SET NextCreditNoteNumberToUse = NextCreditNoteNumberToUse + 1, CreditNoteNumberAllocated = 1");
            }
        }
    }
}
