/*
 * Builds a CSV report of declaration search results for a scheduled report and saves it either as
 * a plain CSV file or as a CSV inside a zip archive. GenerateReport puts a credential holding the
 * report's user on the declaration service client. It then pages through FindDeclarations, passing
 * each page's token into the next call until a page says it is the last. A header row and one row
 * per result go into a single StringBuilder. Columns follow each selected column's Order, and cell
 * text comes from a name-keyed table of retriever functions filled in the constructor.
 * HandleCsvFileProcess then writes that buffer under a timestamped name and returns a wrapper for
 * the saved file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.IO.Zip;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Reporting.ScheduledReportService.Contracts;
using CYRETIX.Sequoia.Reporting.ScheduledReportService.Properties;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.Implementations
{
    public class ScheduledDeclarationSearchReportGenerator : IScheduledReportGenerator
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Not readonly: the client is fetched once in the constructor, and GenerateReport replaces
        /// its Credential on every call, so the client carries the user of the most recently
        /// started report.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly IFileSystemFactory m_FileSystemFactory;
        /// <summary>
        /// Shared by all instances; the logger's type comes from reflection on the static
        /// initializer's declaring type, which is this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Maps a selected column's Name to the function that renders its cell text. Lookups use
        /// the default comparer, so a report's column names must match these keys exactly,
        /// including case and spacing.
        /// </summary>
        private readonly Dictionary<string, Func<ICdsDeclarationSearch, string>> m_ScheduledReportColumnValueRetrievers =
            new Dictionary<string, Func<ICdsDeclarationSearch, string>>();

        #region Constructors

        /// <summary>
        /// The retriever table is filled here, once per instance. Filling it again would make
        /// Dictionary.Add throw on the first duplicate key.
        /// </summary>
        public ScheduledDeclarationSearchReportGenerator(IServiceClientFactory serviceClientFactory,
                                                         IDomainEntitiesProvider domainEntitiesProvider,
                                                         IFileSystemFactory fileSystemFactory)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
            PopulateScheduledReportColumnValueRetrievers();
            m_FileSystemFactory = fileSystemFactory;
        }

        #endregion

        #region IScheduledReportGenerator implementation

        /// <summary>
        /// Returns null, and writes no file, if the service returns a null page. An exception from
        /// the service is logged and rethrown, so a failed call also produces no file. A selected
        /// column name that has no retriever makes the row step throw KeyNotFoundException.
        /// </summary>
        public IFileWrapper GenerateReport(IScheduledReport scheduledReport, ISequoiaQuery sequoiaQuery)
        {
            Logger.Debug(x =>
                       x.Message("Received request to generate Declaration Search report for file name: [{0}] and used ID: [{1}]",
                        scheduledReport.Filename, scheduledReport.UserId));
            // A null query, a null report or an empty UserId all stop the request before any
            // service call is made.
            if (sequoiaQuery == null || scheduledReport == null || scheduledReport.UserId == Guid.Empty)
            {
                throw new InvalidOperationException("Request to generate Scheduled Declaration Search Report is missing UserId details");
            }
            // The credential only gets its UserId set, and it is assigned to the shared client
            // before paging starts, so every FindDeclarations call in the loop runs as the
            // report's user.
            var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
            credential.UserId = scheduledReport.UserId;
            m_CdsDeclarationServiceClient.Credential = credential;
            // The seed page has IsLastPage false, so the loop runs at least once. The first call
            // passes the seed's NextPageToken, which is never set.
            var result = new FindCdsDeclarationsPage {IsLastPage = false};
            // The header row goes into the buffer before any data row, so the buffer always starts
            // with exactly one header line.
            var sb = PopulateCsvColumnHeadersFromReportRequestedColumns(scheduledReport);
            // Example: if the first page returns token T1 and IsLastPage false, the second call
            // sends T1. If that page then says IsLastPage true, its rows are added and the loop
            // ends after two calls.
            while (!result.IsLastPage)
            {
                Logger.Debug(x => x.Message("Calling CDS declaration service FindDeclarations for Sequoia Query: [{0}]", sequoiaQuery));
                try
                {
                    result = m_CdsDeclarationServiceClient.FindDeclarations(sequoiaQuery, result.NextPageToken);
                    // A null page abandons every row collected so far, including earlier pages,
                    // rather than writing a partial file.
                    if (result == null)
                        return null; 
                }
                catch (Exception ex)
                {
                    // The bare throw keeps the original stack trace; the query is logged to help
                    // match the failure to its request.
                    Logger.Error(x => x.Message("An unexpected exception occured whilst calling CDS Declaration Service FindDeclarations for Sequoia Query: [{0}].", sequoiaQuery).Exception(ex));
                    throw;
                }
                // Rows are appended in the order the service returns them within each page, and
                // pages in the order they are fetched; no sorting or de-duplication happens here.
                foreach (var declarationSearchResult in result.Results)
                {
                    PopulateCsvContentFromDeclarationSearchResultForSelctedColumns(scheduledReport, declarationSearchResult, sb);
                }
            }
            return HandleCsvFileProcess(scheduledReport, sb);
        }

        #region Private members
        /// <summary>
        /// Writes one CSV line for a single search result. Cell order follows the columns' Order
        /// values, the same ordering the header uses, so each cell lines up with its header.
        /// </summary>
        private void PopulateCsvContentFromDeclarationSearchResultForSelctedColumns(IScheduledReport scheduledReport, ICdsDeclarationSearch cdsDeclarationSearch, StringBuilder sb)
        {
            // Example: if the selected columns are MRN with Order 2 and Badge Code with Order 1,
            // the cells come out as Badge Code then MRN. A retriever that returns null gives an
            // empty cell between the commas.
            var csvStrings =
                scheduledReport.SelectedColumns.OrderBy(x => x.Order).Select(x => m_ScheduledReportColumnValueRetrievers[x.Name].Invoke(cdsDeclarationSearch))
                               .ToArray();
            sb.AppendLine(string.Join(",", csvStrings));
        }

        /// <summary>
        /// Creates the buffer and writes the header line. Each column name goes through
        /// SanitiseString, so Badge Code becomes "Badge Code" in quotes, while a null or empty name
        /// leaves an empty header cell.
        /// </summary>
        private StringBuilder PopulateCsvColumnHeadersFromReportRequestedColumns(IScheduledReport scheduledReport)
        {
            var csvHeaders =
                scheduledReport.SelectedColumns.OrderBy(x => x.Order).Select(x => SanitiseString(x.Name)).ToArray();
            var sb = new StringBuilder();
            // AppendLine ends each row with Environment.NewLine, and data rows use the same call,
            // so every line has the same terminator.
            sb.AppendLine(string.Join(",", csvHeaders));
            return sb;
        }

        /// <summary>
        /// Saves the buffer under the DeclarationSearchReport folder beneath the configured base
        /// path. When CompressFile is set it writes a zip, otherwise a CSV, and it returns a
        /// wrapper for whichever file was saved.
        /// </summary>
        private IFileWrapper HandleCsvFileProcess(IScheduledReport scheduledReport, StringBuilder sb)
        {
            Logger.Debug(x => x.Message("Creating CSV file: [{0}]", scheduledReport.Filename));
            var scheduledReportDirectory = PathWrapper.Combine(Settings.Default.ScheduledReportBaseFilePath, "DeclarationSearchReport");
            var csvDirectory = m_FileSystemFactory.GetDirectoryWrapper(scheduledReportDirectory);
            // The folder is created on first use, so the base path setting can point to a folder
            // that has no report subfolder yet.
            if (!csvDirectory.Exists)
            {
                csvDirectory.Create();
            }
            // The stored name is the epoch string of local DateTime.Now, then " - ", then the
            // report's Filename, with the extension added later. Example: Filename Weekly gives
            // "<epoch> - Weekly.csv" or "<epoch> - Weekly.zip".
            var filenameWithFilePath = PathWrapper.Combine(scheduledReportDirectory,
                                                           string.Format("{0} - {1}",DateTimeExtensions.ToEpochString(DateTime.Now), scheduledReport.Filename));
            // The whole buffer is turned into one string either way, so memory use grows with the
            // number of rows.
            if (scheduledReport.CompressFile)
            {
                var zipFileWrapper = new ZipFileWrapper();
                var filestring = sb.ToString();
                // The entry inside the archive is named from Filename alone, without the timestamp
                // prefix, so two archives from the same report hold entries with the same name.
                zipFileWrapper.AddEntry(string.Format("{0}.csv", scheduledReport.Filename), filestring);

                var zipFile = $"{filenameWithFilePath}.zip";
                // This branch does not check for or delete an existing zip of the same name before
                // saving.
                zipFileWrapper.Save(zipFile);

                return m_FileSystemFactory.GetFileWrapper(zipFile);
            }

            var csvFile = $"{filenameWithFilePath}.csv";
            var csvFileWrapper = m_FileSystemFactory.GetFileWrapper(csvFile);
            // Because the name includes a timestamp, a clash means two runs of the same Filename
            // got the same epoch string. The older file is deleted before the new text is written.
            if (csvFileWrapper.Exists)
            {
                Logger.Warn(x => x.Message("File with filename: [{0}] already exists. This file will be overwritten. This should be investigated", csvFile));
                csvFileWrapper.Delete();
            }

#pragma warning disable S2681
            Logger.Debug(x => x.Message("Writing Declaration Report results into file: [{0}]", scheduledReport.Filename));
#pragma warning restore S2681
            // Writes the complete CSV text in a single call, after every page has been collected.
            csvFileWrapper.WriteAllText(sb.ToString());
            // A new wrapper is fetched for the same path rather than returning the one used for
            // writing.
            var returnedCsvFileWrapper = m_FileSystemFactory.GetFileWrapper(csvFile);
            return returnedCsvFileWrapper;
        }


        /// <summary>
        /// Fills the column table. Text fields go through SanitiseString and are quoted. Dates use
        /// the "g" general format of the current culture, and numbers use their default ToString;
        /// both are written unquoted.
        /// </summary>
        private void PopulateScheduledReportColumnValueRetrievers()
        {
            m_ScheduledReportColumnValueRetrievers.Add("Declaration Type",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.DeclarationType));
            m_ScheduledReportColumnValueRetrievers.Add("Declaration UCR",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.DeclarationUcr));
            m_ScheduledReportColumnValueRetrievers.Add("Badge Code",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.BadgeCode));
            m_ScheduledReportColumnValueRetrievers.Add("Consignee Name",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.ConsigneeName));
            m_ScheduledReportColumnValueRetrievers.Add("Consignor Name",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.ConsignorName));
            m_ScheduledReportColumnValueRetrievers.Add("Importer Name",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.ImporterName));
            m_ScheduledReportColumnValueRetrievers.Add("Exporter Name",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.ExporterName));
            m_ScheduledReportColumnValueRetrievers.Add("Seller Name",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.SellerName));
            m_ScheduledReportColumnValueRetrievers.Add("Buyer Name",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.BuyerName));
            m_ScheduledReportColumnValueRetrievers.Add("Representative Name",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.RepresentativeName));
            m_ScheduledReportColumnValueRetrievers.Add("Job Reference",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.JobReference));
            m_ScheduledReportColumnValueRetrievers.Add("Trader Reference",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.TraderReference));
            m_ScheduledReportColumnValueRetrievers.Add("Master",
                                                       cdsDeclarationSearch => SanitiseString(cdsDeclarationSearch.Master));
            m_ScheduledReportColumnValueRetrievers.Add("House",
                                                       cdsDeclarationSearch => SanitiseString(cdsDeclarationSearch.House));
            m_ScheduledReportColumnValueRetrievers.Add("SRF",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.SplitReferenceNumber));
            m_ScheduledReportColumnValueRetrievers.Add("Entry Number",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.EntryNumber));
            m_ScheduledReportColumnValueRetrievers.Add("MRN",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.MovementReferenceNumber));
            // The null-conditional turns a missing time into a null cell, which string.Join writes
            // as an empty field.
            m_ScheduledReportColumnValueRetrievers.Add("Entry Acceptance Time",
                                                       cdsDeclarationSearch =>
                                                       cdsDeclarationSearch.EntryAcceptanceTime?.ToString("g"));
            m_ScheduledReportColumnValueRetrievers.Add("Taxpoint Date",
                                                       cdsDeclarationSearch =>
                                                       cdsDeclarationSearch.TaxPointDate?.ToString("g"));
            m_ScheduledReportColumnValueRetrievers.Add("Route",
                                                       cdsDeclarationSearch => SanitiseString(cdsDeclarationSearch.Route));
            m_ScheduledReportColumnValueRetrievers.Add("SOE",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.StatusOfExportEntry));
            // The amount is written with its default ToString, so the decimal separator follows
            // the current culture.
            m_ScheduledReportColumnValueRetrievers.Add("Total Duty",
                                                       cdsDeclarationSearch => cdsDeclarationSearch.TotalDuty?.ToString());
            m_ScheduledReportColumnValueRetrievers.Add("Duty Paid",
                                                       cdsDeclarationSearch => cdsDeclarationSearch.DutyPaid?.ToString());
            m_ScheduledReportColumnValueRetrievers.Add("Total VAT",
                                                       cdsDeclarationSearch => cdsDeclarationSearch.TotalVat?.ToString());
            m_ScheduledReportColumnValueRetrievers.Add("Vat Paid",
                                                       cdsDeclarationSearch => cdsDeclarationSearch.VatPaid?.ToString());
            m_ScheduledReportColumnValueRetrievers.Add("Total Other",
                                                       cdsDeclarationSearch =>
                                                       cdsDeclarationSearch.TotalOther?.ToString());
            m_ScheduledReportColumnValueRetrievers.Add("Other Paid",
                                                       cdsDeclarationSearch => cdsDeclarationSearch.OtherPaid?.ToString());
            m_ScheduledReportColumnValueRetrievers.Add("Total Revenue",
                                                       cdsDeclarationSearch =>
                                                       cdsDeclarationSearch.TotalRevenue?.ToString());
            m_ScheduledReportColumnValueRetrievers.Add("Total Paid",
                                                       cdsDeclarationSearch => cdsDeclarationSearch.TotalPaid?.ToString());
            m_ScheduledReportColumnValueRetrievers.Add("Customs Status",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.CustomsStatus));
            m_ScheduledReportColumnValueRetrievers.Add("Master UCR",
                                                       cdsDeclarationSearch => SanitiseString(cdsDeclarationSearch.MasterUcr));
            m_ScheduledReportColumnValueRetrievers.Add("Warehouse ID",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.WarehouseId));
            m_ScheduledReportColumnValueRetrievers.Add("Airport of Loading",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.AirportOfLoading));
            m_ScheduledReportColumnValueRetrievers.Add("Goods Location",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.GoodsLocation));
            m_ScheduledReportColumnValueRetrievers.Add("Representation",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.Representation));
            m_ScheduledReportColumnValueRetrievers.Add("Created By",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.CreatedBy));
            m_ScheduledReportColumnValueRetrievers.Add("Modified By",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.ModifiedBy));
            // CreatedDate is read without a null check, unlike the other dates, so this cell
            // always holds a value.
            m_ScheduledReportColumnValueRetrievers.Add("Creation Date",
                                                       cdsDeclarationSearch => cdsDeclarationSearch.CreatedDate.ToString("g"));
            m_ScheduledReportColumnValueRetrievers.Add("Modified Date",
                                                       cdsDeclarationSearch =>
                                                       cdsDeclarationSearch.ModifiedOn?.ToString("g"));
            m_ScheduledReportColumnValueRetrievers.Add("Border Transport Mode",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.BorderTransportMode));
            m_ScheduledReportColumnValueRetrievers.Add("Local Reference Number (LRN)",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.LocalReferenceNumber));
            // The flag always renders as Yes or No, quoted like other text cells.
            m_ScheduledReportColumnValueRetrievers.Add("Test Declaration",
                                                       cdsDeclarationSearch =>
                                                       SanitiseString(cdsDeclarationSearch.TestDeclaration ? "Yes" : "No"));
            // The count is written unquoted, and an empty cell appears when no value is present.
            m_ScheduledReportColumnValueRetrievers.Add("Number of Items",
                                                       cdsDeclarationSearch => cdsDeclarationSearch.NumberOfItems?.ToString());
        }

        /// <summary>
        /// A null or empty input gives null, which becomes an empty CSV cell. Otherwise the text is
        /// trimmed, each double quote is doubled and the result is wrapped in quotes. Example: `
        /// Smith "Jr" ` becomes `"Smith ""Jr"""`. A whitespace-only input trims to nothing and
        /// comes out as two quote marks, an empty quoted cell.
        /// </summary>
        private string SanitiseString(string valueToSanitise)
        {
            if(string.IsNullOrEmpty(valueToSanitise))
                return null;

            var santitisedString = valueToSanitise.Trim().Replace("\"", "\"\"");
            return $"\"{santitisedString}\"";
        }
        #endregion
        #endregion
    }
}
