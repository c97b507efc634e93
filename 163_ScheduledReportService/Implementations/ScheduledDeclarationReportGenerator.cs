/*
 * Builds a CSV declaration report for a scheduled report request and saves it as a .csv file or as
 * a zip archive holding one .csv entry. GenerateReport first sets the requesting user's credential
 * on the CDS declaration service client and writes a header row from the report's selected
 * columns. It then pages through FindDeclarations, fetches the full report details for each page's
 * declaration identifiers, and appends one row per declaration item. Each cell comes from a
 * retriever lambda looked up by column name in a dictionary that the constructor fills once, so
 * selected column names must match its keys exactly. HandleCsvFileProcess then writes the
 * accumulated text under the configured base path, using a timestamp-prefixed file name.
 */
namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.Implementations
{
    using System;
    using System.Collections.Generic;
    using System.IO;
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
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Reporting.ScheduledReportService.Contracts;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CdsService;

    using Common.Domain.Factories;

    /// <summary>
    /// Holds one service client and one retriever map per instance, and these are reused by every
    /// GenerateReport call on that instance. The credential set on the client in one call stays in
    /// place for the service calls that follow it.
    /// </summary>
    public class ScheduledDeclarationReportGenerator : IScheduledReportGenerator
    {
        /// <summary>
        /// One logger is shared by all instances. It is created from the declaring type, which is
        /// found by reflection, so log entries carry this class's type.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Maps a column display name to a function that takes the declaration header and one of
        /// its items and returns the cell text, or null for an empty cell. The default string
        /// comparer is ordinal and case-sensitive, so "LRN" and "lrn" are different keys. Add
        /// throws on a duplicate name.
        /// </summary>
        private readonly Dictionary<string, Func<CdsDeclarationReportDetails, CdsDeclarationItemReportDetails, string>>
            m_ScheduledReportColumnValueRetrievers =
                new Dictionary<
                    string,
                    Func<CdsDeclarationReportDetails, CdsDeclarationItemReportDetails, string>>();

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly IFileSystemFactory m_FileSystemFactory;

        /// <summary>
        /// This field is not readonly because GenerateReport assigns a new Credential to the client
        /// on each call. Every FindDeclarations and GetCdsDeclarationReports call made during that
        /// run then uses that user's identity.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        public ScheduledDeclarationReportGenerator(
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider,
            IFileSystemFactory fileSystemFactory)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_FileSystemFactory = fileSystemFactory;

            m_CdsDeclarationServiceClient =
                serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();

            // The map is filled here, before any report can be generated, so the lookups in
            // MapCdsDeclarationItemReportsDetails never see a half-built dictionary. If a column
            // name were added twice, Dictionary.Add would throw ArgumentException and construction
            // would fail.
            PopulateScheduledReportColumnValueRetrievers();
        }

        /// <summary>
        /// Returns the written file, or null if a page lookup yields null. Throws if the request is
        /// incomplete or if any service call or column lookup fails. No file is written until every
        /// page has been mapped into the in-memory text.
        /// </summary>
        public IFileWrapper GenerateReport(IScheduledReport scheduledReport, ISequoiaQuery sequoiaQuery)
        {
            Logger.Debug(
                x => x.Message(
                    "Received request to generate Declaration Report for file name: [{0}] and used ID: [{1}]",
                    scheduledReport.Filename,
                    scheduledReport.UserId));

            // Three cases share one exception and one message: a null query, a null report, and a
            // report whose UserId is Guid.Empty. Checking scheduledReport for null first keeps the
            // UserId access from being reached on a null report.
            if (sequoiaQuery == null || scheduledReport == null || scheduledReport.UserId == Guid.Empty)
            {
                throw new InvalidOperationException(
                    "Request to generate Scheduled Declaration Report is missing UserId details");
            }

            // The credential is a fresh domain entity with only UserId filled in. It is assigned
            // to the shared client before any service call, so every call in this run is made for
            // that user.
            var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
            credential.UserId = scheduledReport.UserId;
            m_CdsDeclarationServiceClient.Credential = credential;

            // This seed page is never filled by the service. IsLastPage is set to false only so
            // that the while loop runs at least once. Its NextPageToken keeps the new object's
            // default value, and that default is what the first FindDeclarations call receives.
            var searchResult = new FindCdsDeclarationsPage { IsLastPage = false };

            // The header row is added before any data, so it is always the first line. The same
            // StringBuilder then collects every item row, which means the whole report stays in
            // memory until HandleCsvFileProcess writes it.
            var sb = PopulateCsvColumnHeadersFromReportRequestedColumns(scheduledReport);

            // The condition is tested only after a page has been processed, so the page that
            // reports IsLastPage true still has its results mapped before the loop ends.
            while (!searchResult.IsLastPage)
            {
                Logger.Debug(
                    x => x.Message(
                        "Calling CDS declaration service FindDeclarations for Sequoia Query: [{0}]",
                        sequoiaQuery.ToString()));

                // Each page replaces the previous one, and its NextPageToken feeds the next
                // request. For example, if the first page returns token T1 with IsLastPage false,
                // the second call passes T1. If that second page returns IsLastPage true, its rows
                // are mapped and the loop stops.
                searchResult = GetRelatedCdsDeclarationsId(sequoiaQuery, searchResult);

                // A null page ends the run at once. Rows already gathered from earlier pages are
                // dropped, no file is created, and the caller receives null instead of a file
                // wrapper.
                if (searchResult == null)
                {
                    Logger.Warn(
                        x => x.Message(
                            "Calling CDS declaration service GetCdsDeclarationReports returned null"));

                    return null;
                }

                // A new identifier list is built for each page, with one identifier per search
                // result in result order. A page with no results produces an empty list, which is
                // still sent to GetCdsDeclarationReports.
                IList<IEntityIdentifier> cdsDeclarationIdentifiers = new List<IEntityIdentifier>();

                foreach (var declarationSearchResult in searchResult.Results)
                {
                    cdsDeclarationIdentifiers.Add(
                        m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(declarationSearchResult.Id));
                }

                Logger.Debug(
                    x => x.Message(
                        "Calling CDS declaration service GetCdsDeclarationReports"));

                // Report details are fetched in one batched call per page rather than one call per
                // declaration.
                var declarationsToMap = GetCdsDeclarationReports(sequoiaQuery, cdsDeclarationIdentifiers);

                // A declaration can add any number of rows, including none, depending on how many
                // items it carries.
                foreach (var cdsDeclarationReport in declarationsToMap)
                {
                    MapCdsDeclarationReports(scheduledReport, cdsDeclarationReport, sb);
                }
            }

            // This line is reached only after the last page has been mapped; the null-page exit
            // returns earlier.
            return HandleCsvFileProcess(scheduledReport, sb);
        }

        /// <summary>
        /// Writes one CSV row per item. A declaration with no items therefore contributes nothing,
        /// even though it matched the query. Header-level values are repeated on every row: a
        /// declaration with three items yields three rows carrying the same LRN and Job reference,
        /// each with its own Item no.
        /// </summary>
        private void MapCdsDeclarationReports(
            IScheduledReport scheduledReport,
            CdsDeclarationReportDetails header,
            StringBuilder sb)
        {
            foreach (var item in header.ItemsDetails)
            {
                Logger.Debug(
                    x => x.Message(
                        "Mapping CDS declaration LRN: [{0}] item number : [{1}] details",
                        header.LocalReferenceNumber,
                        item.ItemNumber));

                var csvColumnMappedValues = MapCdsDeclarationItemReportsDetails(scheduledReport, header, item);

                // string.Join writes a null element as an empty string, so a missing value becomes
                // an empty cell. For example, the values "A" (quoted), null and 5 produce the row
                // "A",,5, which keeps later columns in their positions.
                sb.AppendLine(string.Join(",", csvColumnMappedValues));
            }
        }

        /// <summary>
        /// Returns the cells for one item row, in the same column order as the header row built by
        /// PopulateCsvColumnHeadersFromReportRequestedColumns.
        /// </summary>
        private IList<string> MapCdsDeclarationItemReportsDetails(
            IScheduledReport scheduledReport,
            CdsDeclarationReportDetails header,
            CdsDeclarationItemReportDetails item)
        {
            IList<string> scheduledReportRequestedColumnsValues = new List<string>();

            // This uses the same Order key as the header row so that each cell sits under its
            // column title. OrderBy is a stable sort, so columns with equal Order keep their
            // SelectedColumns sequence in both places.
            foreach (var scheduledReportColumn in scheduledReport.SelectedColumns.OrderBy(x => x.Order))
            {
                try
                {
                    // The indexer throws KeyNotFoundException when a selected column name has no
                    // retriever. Names must match the keys exactly, including bracketed suffixes
                    // such as " [44]".
                    var value = m_ScheduledReportColumnValueRetrievers[scheduledReportColumn.Name].Invoke(
                        header,
                        item);

                    scheduledReportRequestedColumnsValues.Add(value);
                }
                catch (Exception)
                {
                    // Any exception from the lookup or from inside a retriever reaches this block.
                    // It is logged with the column name and then rethrown unchanged. As a result,
                    // a single bad column aborts the whole report and no file is produced.
                    Logger.Error(x => x.Message("Missing Key (column) : {0}", scheduledReportColumn.Name));
                    throw;
                }
            }

            return scheduledReportRequestedColumnsValues;
        }

        /// <summary>
        /// Wraps the batched details call. Failures are logged and rethrown with a bare throw,
        /// which keeps the original stack trace for GenerateReport's caller.
        /// </summary>
        private IList<CdsDeclarationReportDetails> GetCdsDeclarationReports(
            ISequoiaQuery sequoiaQuery,
            IList<IEntityIdentifier> cdsDeclarationIdentifiers)
        {
            try
            {
                var cdsDeclarationReports =
                    m_CdsDeclarationServiceClient.GetCdsDeclarationReports(cdsDeclarationIdentifiers);
                return cdsDeclarationReports;
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x => x.Message("An unexpected exception occured whilst calling CDS Declaration Service GetCdsDeclarationReports.")
                        .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Fetches the next page using the previous page's continuation token. On failure it logs
        /// the query text and rethrows, so a failed page never returns the old page object.
        /// </summary>
        private FindCdsDeclarationsPage GetRelatedCdsDeclarationsId(
            ISequoiaQuery sequoiaQuery,
            FindCdsDeclarationsPage searchResult)
        {
            try
            {
                // The parameter is reused to hold the new page, and that new page is what gets
                // returned.
                searchResult = m_CdsDeclarationServiceClient.FindDeclarations(sequoiaQuery, searchResult.NextPageToken);
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x => x.Message(
                        "An unexpected exception occured whilst calling CDS Declaration Service FindDeclarations for Sequoia Query: [{0}].",
                        sequoiaQuery.ToString())
                        .Exception(ex));
                throw;
            }

            return searchResult;
        }

        /// <summary>
        /// Builds the header row from the selected column names, sorted by Order and quoted by
        /// SanitiseString. For example, a column named GWt (kg) becomes "GWt (kg)" with its quotes.
        /// Quoting protects names that contain commas or quotes from being split into extra cells.
        /// </summary>
        private StringBuilder PopulateCsvColumnHeadersFromReportRequestedColumns(IScheduledReport scheduledReport)
        {
            var sequoiaReportColumnsHeaders = scheduledReport.SelectedColumns.OrderBy(x => x.Order).Select(x => SanitiseString(x.Name)).ToArray();

            var sb = new StringBuilder();

            sb.AppendLine(string.Join(",", sequoiaReportColumnsHeaders));

            return sb;
        }

        private IFileWrapper HandleCsvFileProcess(IScheduledReport scheduledReport, StringBuilder sb)
        {
            Logger.Debug(x => x.Message("Creating CSV file: [{0}]", scheduledReport.Filename));

            // Every declaration report is written to the DeclarationReport subfolder of the base
            // path taken from application settings.
            var scheduledReportDeclarationFilesFolder = PathWrapper.Combine(
                Properties.Settings.Default.ScheduledReportBaseFilePath,
                "DeclarationReport");

            var di = m_FileSystemFactory.GetDirectoryWrapper(scheduledReportDeclarationFilesFolder);

            // The folder is created when missing, so both the zip save and the CSV write below
            // have an existing target directory.
            if (!di.Exists)
            {
                di.Create();
            }

            // The file name is the value of DateTime.Now.ToEpochString() followed by " - " and the
            // report's Filename. For example, a report named Weekly becomes "<timestamp> -
            // Weekly". An extension is appended in the branch below.
            var scheduledReportCsvFile = string.Format("{0} - {1}", DateTime.Now.ToEpochString(), scheduledReport.Filename);

            var filePath = PathWrapper.Combine(scheduledReportDeclarationFilesFolder, scheduledReportCsvFile);

            // In the compressed branch, the archive path carries the timestamp and ends in .zip.
            // The single entry inside is named only after the report, for example Weekly.csv. Its
            // content is the same text as the uncompressed branch would write.
            if (scheduledReport.CompressFile)
            {
                IZipFileWrapper zipFile = new ZipFileWrapper();
                var reportContent = sb.ToString();

                zipFile.AddEntry(string.Format("{0}.csv", scheduledReport.Filename), reportContent);

                var filePathZip = filePath + ".zip";

                zipFile.Save(filePathZip);

                return m_FileSystemFactory.GetFileWrapper(filePathZip);
            }

            // The uncompressed branch writes to the same base path with .csv appended.
            var filePathCsv = filePath + ".csv";

            var file = m_FileSystemFactory.GetFileWrapper(filePathCsv);

            // A file already at this path is deleted after a warning, so the write below always
            // starts from an empty file rather than adding to old content.
            if (file.Exists)
            {
                Logger.Warn(
                    x => x.Message(
                        "File with filename: [{0}] already exists. This file will be overwritten. This should be investigated",
                        filePathCsv));

                file.Delete();
            }

            Logger.Debug(x => x.Message("Writing Declaration Report results into file: [{0}]", scheduledReport.Filename));

            // The whole report, header row included, is written in a single call.
            file.WriteAllText(sb.ToString());

            // A new wrapper for the same path is obtained after writing and returned, instead of
            // the one used for deleting and writing.
            file = m_FileSystemFactory.GetFileWrapper(filePathCsv);

            return file;
        }

        /// <summary>
        /// Registers one retriever per supported column. The order of Add calls has no effect on
        /// the output, because row order follows each column's Order value. Text fields go through
        /// SanitiseString and come out quoted. Nullable numbers and dates return null when they
        /// have no value; otherwise they are formatted with the current culture and left unquoted.
        /// </summary>
        private void PopulateScheduledReportColumnValueRetrievers()
        {
             // Header-level text columns all follow this form: they read from the declaration
             // header, ignore the item argument, and return a quoted value, or null when the text
             // is null or empty.
             m_ScheduledReportColumnValueRetrievers.Add(
                 "Job reference",
                 (header, item) =>
                 {
                     return SanitiseString(header.JobReference);
                 });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Type",
                 (header, item) =>
                 {
                     return SanitiseString(header.JobType);
                 });

             m_ScheduledReportColumnValueRetrievers.Add(
                     "Created",
                     (header, item) =>
                         {
                             // Nullable dates return null so that the cell is empty. When a value
                             // is present, "g" is the general short date and short time pattern of
                             // the current culture, and the result is not quoted.
                             if(!header.JobCreatedOn.HasValue)
                             {
                                 return (string)null;
                             }
                             return header.JobCreatedOn.Value.ToString("g");
                         });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Origin",
                 (header, item) =>
                     {
                         return SanitiseString(header.JobOrigin);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Mode",
                 (header, item) =>
                     {
                         return SanitiseString(header.JobMode);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Dest",
                 (header, item) =>
                     {
                         return SanitiseString(header.JobDestination);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Pkgs",
                 (header, item) =>
                     {
                         // Nullable numeric columns follow this form: null gives an empty cell,
                         // and a value is formatted with parameterless ToString under the current
                         // culture, without quotes.
                         if (!header.JobPackages.HasValue)
                         {
                             return (string)null;
                         }
                         return header.JobPackages.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "GWt (kg)",
                 (header, item) =>
                     {
                         if (!header.JobGrossWeight.HasValue)
                         {
                             return (string)null;
                         }
                         return header.JobGrossWeight.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Shipper",
                 (header, item) =>
                     {
                         return SanitiseString(header.JobShipper);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Consignee",
                 (header, item) =>
                     {
                         return SanitiseString(header.JobConsignee);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Master",
                 (header, item) =>
                     {
                         return SanitiseString(header.Master);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "House",
                 (header, item) =>
                     {
                         return SanitiseString(header.House);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "SRF",
                 (header, item) =>
                     {
                         return SanitiseString(header.SplitReferenceNumber);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Entry type",
                 (header, item) =>
                     {
                         return SanitiseString(header.EntryType);
                     });

             // Values such as LRN are repeated on each item row of a declaration, which lets a
             // single item row be traced back to its declaration.
             m_ScheduledReportColumnValueRetrievers.Add(
                 "LRN",
                 (header, item) =>
                     {
                         return SanitiseString(header.LocalReferenceNumber);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "MRN",
                 (header, item) =>
                     {
                         return SanitiseString(header.MovementReferenceNumber);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Acceptance dtm",
                 (header, item) =>
                     {
                         if(!header.DeclarationAcceptanceDate.HasValue)
                         {
                             return (string)null;
                         }
                         return header.DeclarationAcceptanceDate.Value.ToString("g");
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Taxpoint Date",
                 (header, item) =>
                     {
                         if (!header.TaxPointDate.HasValue)
                         {
                             return (string)null;
                         }
                         return header.TaxPointDate.Value.ToString("g");
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Decln type [01]",
                 (header, item) =>
                     {
                         return SanitiseString(header.DeclarationType);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Shipper shortcode",
                 (header, item) =>
                     {
                         return SanitiseString(header.JobShipperShortCode);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Consignee shortcode",
                 (header, item) =>
                     {
                         return SanitiseString(header.JobConsigneeShortCode);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Declarant name [14]",
                 (header, item) =>
                     {
                         return SanitiseString(header.DeclarantName);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Declarant EORI [14]",
                 (header, item) =>
                     {
                         return SanitiseString(header.DeclarantEori);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Declarant shortcode [14]",
                 (header, item) =>
                     {
                         return SanitiseString(header.DeclarantShortCode);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Declt repr [14]",
                 (header, item) =>
                     {
                         return SanitiseString(header.DeclarationRepresentation);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Representative",
                 (header, item) =>
                     {
                         return SanitiseString(header.RepresentativeName);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Representative shortcode",
                 (header, item) =>
                     {
                         return SanitiseString(header.RepresentativeShortCode);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Disp Cntry [15a]",
                 (header, item) =>
                     {
                         return SanitiseString(header.DispatchCountry);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Dest Cntry [17a]",
                 (header, item) =>
                     {
                         return SanitiseString(header.DestinationCountry);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Inv curr [22]",
                 (header, item) =>
                     {
                         return SanitiseString(header.InvoiceCurrency);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Inv exch rate",
                 (header, item) =>
                     {
                         if (!header.InvoiceExchangeRate.HasValue)
                         {
                             return (string)null;
                         }
                         return header.InvoiceExchangeRate.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Inv total [22]",
                 (header, item) =>
                     {
                         if (!header.InvoiceTotal.HasValue)
                         {
                             return (string)null;
                         }
                         return header.InvoiceTotal.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Trpt mode [25]",
                 (header, item) =>
                     {
                         return SanitiseString(header.TransportMode);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Transport ID [18]",
                 (header, item) =>
                     {
                         return SanitiseString(header.ArrivalTransportIdentity);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Transport Type [18]",
                 (header, item) =>
                     {
                         return SanitiseString(header.ArrivalTransportType);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Inld trpt mode [26]",
                 (header, item) =>
                     {
                         return SanitiseString(header.InlandTransportMode);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Goods location [44]",
                 (header, item) =>
                     {
                         return SanitiseString(header.GoodsLocation);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Exit office [29]",
                 (header, item) =>
                     {
                         return SanitiseString(header.ExitOffice);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "DUCR [44]",
                 (header, item) =>
                     {
                         return SanitiseString(header.DeclarationUcr);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "DUCR part [44]",
                 (header, item) =>
                     {
                         return SanitiseString(header.DeclarationUcrPart);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Master UCR",
                 (header, item) =>
                     {
                         return SanitiseString(header.MasterUcr);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Warehouse ID",
                 (header, item) =>
                     {
                         return SanitiseString(header.WarehouseIdentity);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Delivery terms [20]",
                 (header, item) =>
                     {
                         return SanitiseString(header.DeliveryTerms);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Delivery terms location [20]",
                 (header, item) =>
                 {
                     return SanitiseString(header.DeliveryTermsUnLocation);
                 });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "1st DAN [48]",
                 (header, item) =>
                     {
                         return SanitiseString(header.FirstDeferment);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "2nd DAN [48]",
                 (header, item) =>
                     {
                         return SanitiseString(header.SecondDeferment);
                     });

             // This is the first retriever that reads from the item rather than the header, so its
             // value can differ from one row to the next within the same declaration.
             m_ScheduledReportColumnValueRetrievers.Add(
                 "AI Statements [44]",
                 (header, item) =>
                     {
                         return SanitiseString(item.AdditionalInformation);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Documents [44]",
                 (header, item) =>
                     {
                         return SanitiseString(item.Documents);
                     });

             // The "(item)" column reads the item's FiscalReferences. A separate "(header)"
             // column, registered further down, reads the header's AdditionalFiscalReferences.
             m_ScheduledReportColumnValueRetrievers.Add(
                 "Fiscal references (item) [44]",
                 (header, item) =>
                     {
                         return SanitiseString(item.FiscalReferences);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Loading airport [61]",
                 (header, item) =>
                     {
                         return SanitiseString(header.AirportOfLoading);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Air trpt costs [62]",
                 (header, item) =>
                     {
                         if (!header.AirTransportCosts.HasValue)
                         {
                             return (string)null;
                         }
                         return header.AirTransportCosts.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Frt chgs curr [63]",
                 (header, item) =>
                     {
                         return SanitiseString(header.FreightChargesCurrency);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Frt chgs [63]",
                 (header, item) =>
                     {
                         // Unlike the other numeric columns, this retriever has no HasValue branch
                         // and converts the header's FreightCharges directly with ToString,
                         // unquoted.
                         return header.FreightCharges.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Frt chgs exch rate",
                 (header, item) =>
                     {
                         if (!header.FreightChargesExchangeRate.HasValue)
                         {
                             return (string)null;
                         }
                         return header.FreightChargesExchangeRate.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Frt apportionment [64]",
                 (header, item) =>
                     {
                         return SanitiseString(header.FreightApportionment);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Discount curr [65]",
                 (header, item) =>
                     {
                         return SanitiseString(header.DiscountCurrency);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Discount amt [65]",
                 (header, item) =>
                     {
                         if (!header.DiscountAmount.HasValue)
                         {
                             return (string)null;
                         }
                         return header.DiscountAmount.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Discount exch rate",
                 (header, item) =>
                     {
                         if (!header.DiscountExchangeRate.HasValue)
                         {
                             return (string)null;
                         }
                         return header.DiscountExchangeRate.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Discount percent [65]",
                 (header, item) =>
                     {
                         if (!header.DiscountPercentage.HasValue)
                         {
                             return (string)null;
                         }
                         return header.DiscountPercentage.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Insurance curr [66]",
                 (header, item) =>
                     {
                         return SanitiseString(header.InsuranceCurrency);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Insurance amt [66]",
                 (header, item) =>
                     {
                         if (!header.InsuranceAmount.HasValue)
                         {
                             return (string)null;
                         }
                         return header.InsuranceAmount.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Insurance exch rate",
                 (header, item) =>
                     {
                         if (!header.InsuranceExchangeRate.HasValue)
                         {
                             return (string)null;
                         }
                         return header.InsuranceExchangeRate.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Other curr [67]",
                 (header, item) =>
                     {
                         return SanitiseString(header.OtherCurrency);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Other amt [67]",
                 (header, item) =>
                     {
                         if (!header.OtherAmount.HasValue)
                         {
                             return (string)null;
                         }

                         return header.OtherAmount.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Other exch rate",
                 (header, item) =>
                     {
                         if (!header.OtherExchangeRate.HasValue)
                         {
                             return (string)null;
                         }

                         return header.OtherExchangeRate.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "VAT adjt curr",
                 (header, item) =>
                     {
                         return SanitiseString(header.VatAdjustmentCurrency);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "VAT adjt amt",
                 (header, item) =>
                     {
                         if (!header.VatAdjustmentAmount.HasValue)
                         {
                             return (string)null;
                         }

                         return header.VatAdjustmentAmount.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "VAT adjt exch rate",
                 (header, item) =>
                     {
                         if (!header.VatAdjustmentExchangeRate.HasValue)
                         {
                             return (string)null;
                         }

                         return header.VatAdjustmentExchangeRate.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Tot cstms value",
                 (header, item) =>
                     {
                         if (!header.TotalCustomsValue.HasValue)
                         {
                             return (string)null;
                         }

                         return header.TotalCustomsValue.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Tot VAT value",
                 (header, item) =>
                     {
                         if (!header.TotalVatValue.HasValue)
                         {
                             return (string)null;
                         }

                         return header.TotalVatValue.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Tot duty",
                 (header, item) =>
                     {
                         if (!header.TotalDuty.HasValue)
                         {
                             return (string)null;
                         }

                         return header.TotalDuty.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Tot VAT",
                 (header, item) =>
                     {
                         if (!header.TotalVat.HasValue)
                         {
                             return (string)null;
                         }

                         return header.TotalVat.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Tot VAT Paid",
                 (header, item) =>
                     {
                         if (!header.TotalVatPaid.HasValue)
                         {
                             return (string)null;
                         }

                         return header.TotalVatPaid.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Tot Duty Paid",
                 (header, item) =>
                     {
                         if (!header.TotalDutyPaid.HasValue)
                         {
                             return (string)null;
                         }

                         return header.TotalDutyPaid.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Tot other Paid",
                 (header, item) =>
                     {
                         if (!header.TotalOtherPaid.HasValue)
                         {
                             return (string)null;
                         }

                         return header.TotalOtherPaid.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Tot Other",
                 (header, item) =>
                     {
                         if (!header.TotalOther.HasValue)
                         {
                             return (string)null;
                         }

                         return header.TotalOther.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Other additions/deductions",
                 (header, item) =>
                     {
                         return SanitiseString(header.OtherAdditionsAndDeductions);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Item no",
                 (header, item) =>
                     {
                         // The item number is converted directly with no HasValue branch and is
                         // not quoted. It sits alongside header-level values such as LRN on each
                         // row.
                         return item.ItemNumber.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Trader ref [07]",
                 (header, item) =>
                     {
                         return SanitiseString(header.TraderReference);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Customer shortcode",
                 (header, item) =>
                     {
                         return SanitiseString(header.JobCustomerShortCode);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Exporter EORI [02]",
                 (header, item) =>
                     {
                         return SanitiseString(header.ExporterEori);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Exporter name [02]",
                 (header, item) =>
                     {
                         return SanitiseString(header.ExporterName);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Exporter shortcode [02]",
                 (header, item) =>
                     {
                         return SanitiseString(header.ExporterShortCode);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Importer EORI [08]",
                 (header, item) =>
                     {
                         return SanitiseString(header.ImporterEori);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Importer name [08]",
                 (header, item) =>
                     {
                         return SanitiseString(header.ImporterName);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Importer shortcode [02]",
                 (header, item) =>
                     {
                         return SanitiseString(header.ImporterShortCode);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Seller EORI [02]",
                 (header, item) =>
                     {
                         return SanitiseString(header.SellerEori);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Seller name [02]",
                 (header, item) =>
                     {
                         return SanitiseString(header.SellerName);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Seller shortcode [02]",
                 (header, item) =>
                     {
                         return SanitiseString(header.SellerShortCode);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Buyer EORI [08]",
                 (header, item) =>
                     {
                         return SanitiseString(header.BuyerEori);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Buyer name [08]",
                 (header, item) =>
                     {
                         return SanitiseString(header.BuyerName);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Buyer shortcode [08]",
                 (header, item) =>
                     {
                         return SanitiseString(header.BuyerShortCode);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Comm code [33]",
                 (header, item) =>
                     {
                         return SanitiseString(item.CommodityCode);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Add comm code [33]",
                 (header, item) =>
                     {
                         return SanitiseString(item.AdditionalCommodityCode);
                     });

             // This key differs from "Add comm code [33]" only by a trailing s. Each key reads a
             // different item property (AdditionalCommodityCodes here and AdditionalCommodityCode
             // there), so a selected column must use the exact spelling of the one it wants.
             m_ScheduledReportColumnValueRetrievers.Add(
                 "Add comm codes [33]",
                 (header, item) =>
                     {
                         return SanitiseString(item.AdditionalCommodityCodes);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Description [31]",
                 (header, item) =>
                     {
                         return SanitiseString(item.Description);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Pref [36]",
                 (header, item) =>
                     {
                         return SanitiseString(item.Preference);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Orig cntry [34a]",
                 (header, item) =>
                     {
                         return SanitiseString(item.OriginCountry);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Procedure [37]",
                 (header, item) =>
                     {
                         return SanitiseString(item.Procedure);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Add proc codes [37]",
                 (header, item) =>
                     {
                         return SanitiseString(item.AdditionalProcedureCodes);
                     });

             // Item masses use the same nullable numeric form as the header totals, but are read
             // from each item.
             m_ScheduledReportColumnValueRetrievers.Add(
                 "Net mass [38]",
                 (header, item) =>
                     {
                         if (!item.NetMass.HasValue)
                         {
                             return (string)null;
                         }

                         return item.NetMass.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Gross mass [35]",
                 (header, item) =>
                     {
                         if (!item.GrossMass.HasValue)
                         {
                             return (string)null;
                         }

                         return item.GrossMass.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Packages [31]",
                 (header, item) =>
                     {
                         return SanitiseString(item.Packages);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Quota [39]",
                 (header, item) =>
                     {
                         return SanitiseString(item.Quota);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                         "Item price [42]",
                         (header, item) =>
                             {
                                 // When present, the item price is written as an unquoted number
                                 // under the current culture; when missing, the cell is empty.
                                 if (!item.ItemPrice.HasValue)
                                 {
                                     return (string)null;
                                 }

                                 return item.ItemPrice.Value.ToString();
                             });

            m_ScheduledReportColumnValueRetrievers.Add(
                "Valuation method [43]",
                (header, item) =>
                    {
                        return SanitiseString(item.ValuationMethod);
                    });

            m_ScheduledReportColumnValueRetrievers.Add(
                "Valuation indicators [45]",
                (header, item) =>
                    {
                        return SanitiseString(item.ValuationIndicators);
                    });

            m_ScheduledReportColumnValueRetrievers.Add(
                "Tax lines [47]",
                (header, item) =>
                    {
                        return SanitiseString(item.Taxlines);
                    });

            m_ScheduledReportColumnValueRetrievers.Add(
                "Stat value [46]",
                (header, item) =>
                    {
                        if (!item.StatisticalValue.HasValue)
                        {
                            return (string)null;
                        }

                        return item.StatisticalValue.Value.ToString();
                    });

            m_ScheduledReportColumnValueRetrievers.Add(
                "Previous documents [40]",
                (header, item) =>
                    {
                        return SanitiseString(item.PreviousDocuments);
                    });

            m_ScheduledReportColumnValueRetrievers.Add(
                "Containers [31]",
                (header, item) =>
                    {
                        return SanitiseString(item.Containers);
                    });

            // This column reads the header's AdditionalFiscalReferences, so every item row of a
            // declaration shows the same value. "Fiscal references (item) [44]" gives the per-item
            // value.
            m_ScheduledReportColumnValueRetrievers.Add(
                "Fiscal references (header) [44]",
                (header, item) =>
                    {
                        return SanitiseString(header.AdditionalFiscalReferences);
                    });

            // This column reads the header's PreviousDocuments and repeats it on each row.
            // "Previous documents [40]" reads the item's own PreviousDocuments.
            m_ScheduledReportColumnValueRetrievers.Add(
                "Header Previous documents [40]",
                (header, item) =>
                {
                    return SanitiseString(header.PreviousDocuments);
                });

            // Item-level money and rate columns all use the nullable numeric form, reading from
            // the item rather than from the header totals.
            m_ScheduledReportColumnValueRetrievers.Add(
                "Item customs value",
                (header, item) =>
                    {
                        if (!item.ItemCustomsValue.HasValue)
                        {
                            return (string)null;
                        }

                        return item.ItemCustomsValue.Value.ToString();
                    });

            m_ScheduledReportColumnValueRetrievers.Add(
                "Item Value for VAT",
                (header, item) =>
                    {
                        if (!item.ItemValueForVat.HasValue)
                        {
                            return (string)null;
                        }

                        return item.ItemValueForVat.Value.ToString();
                    });

            m_ScheduledReportColumnValueRetrievers.Add(
                "Item Duty",
                (header, item) =>
                    {
                        if (!item.ItemDuty.HasValue)
                        {
                            return (string)null;
                        }

                        return item.ItemDuty.Value.ToString();
                    });

            m_ScheduledReportColumnValueRetrievers.Add(
                "Item Duty rate",
                (header, item) =>
                    {
                        if (!item.ItemDutyRate.HasValue)
                        {
                            return (string)null;
                        }

                        return item.ItemDutyRate.Value.ToString();
                    });

            m_ScheduledReportColumnValueRetrievers.Add(
                "Item VAT",
                (header, item) =>
                    {
                        if (!item.ItemVat.HasValue)
                        {
                            return (string)null;
                        }

                        return item.ItemVat.Value.ToString();
                    });

            m_ScheduledReportColumnValueRetrievers.Add(
                "Item VAT rate",
                (header, item) =>
                    {
                        if (!item.ItemVatRate.HasValue)
                        {
                            return (string)null;
                        }

                        return item.ItemVatRate.Value.ToString();
                    });

            m_ScheduledReportColumnValueRetrievers.Add(
                "Item Other rev",
                (header, item) =>
                    {
                        if (!item.ItemOtherRevenue.HasValue)
                        {
                            return (string)null;
                        }

                        return item.ItemOtherRevenue.Value.ToString();
                    });

            // These item-level country columns sit alongside the header's "Disp Cntry [15a]" and
            // "Dest Cntry [17a]", which read different properties and stay the same across every
            // item of a declaration.
            m_ScheduledReportColumnValueRetrievers.Add(
                "Item Dispatch Country [15a]",
                (header, item) =>
                    {
                        return SanitiseString(item.ItemDispatchCountry);
                    });

            m_ScheduledReportColumnValueRetrievers.Add(
                "Item Destination Country [17a]",
                (header, item) =>
                    {
                        return SanitiseString(item.ItemDestinationCountry);
                    });

             m_ScheduledReportColumnValueRetrievers.Add(
                     "Cntry of Pref Origin [34b]",
                     (header, item) =>
                         {
                             return SanitiseString(item.PreferentialOriginCountry);
                         });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Supplementary Units [41]",
                 (header, item) =>
                     {
                         // A value with no supplementary units gives an empty cell rather than a
                         // zero.
                         if (!item.SupplementaryUnits.HasValue)
                         {
                             return (string)null;
                         }

                         return item.SupplementaryUnits.Value.ToString();
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Created By",
                 (header, item) =>
                     {
                         return SanitiseString(header.CreatedBy);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Creation Date",
                 (header, item) =>
                     {
                         // Unlike Modified Date, this retriever has no HasValue branch. It formats
                         // the header's CreationDate directly with the current culture's "g"
                         // pattern, unquoted.
                         return header.CreationDate.ToString("g");
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Modified By",
                 (header, item) =>
                     {
                         return SanitiseString(header.ModifiedBy);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Modified Date",
                 (header, item) =>
                     {
                         // Modified Date returns null, giving an empty cell, when the header has
                         // no ModifiedDate.
                         if (!header.ModifiedDate.HasValue)
                         {
                             return (string)null;
                         }

                         return header.ModifiedDate.Value.ToString("g");
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Customer",
                 (header, item) =>
                     {
                         return SanitiseString(header.JobCustomer);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Status",
                 (header, item) =>
                     {
                         return SanitiseString(header.DeclarationStatus);
                     });

             // The item-level party columns from here on read per-item exporter, seller, buyer,
             // consignor and consignee details. Their keys differ from the header-level ones, such
             // as "Exporter EORI [02]", only by the leading "Item ".
             m_ScheduledReportColumnValueRetrievers.Add(
                 "Item Exporter EORI [02]",
                 (header, item) =>
                     {
                         return SanitiseString(item.ItemExporterEori);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Item Exporter name [02]",
                 (header, item) =>
                     {
                         return SanitiseString(item.ItemExporterName);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Item Exporter shortcode [02]",
                 (header, item) =>
                     {
                         return SanitiseString(item.ItemExporterShortCode);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Item Seller EORI [02]",
                 (header, item) =>
                     {
                         return SanitiseString(item.ItemSellerEori);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Item Seller name [02]",
                 (header, item) =>
                     {
                         return SanitiseString(item.ItemSellerName);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Item Seller shortcode [02]",
                 (header, item) =>
                     {
                         return SanitiseString(item.ItemSellerShortCode);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Item Buyer EORI [08]",
                 (header, item) =>
                     {
                         return SanitiseString(item.ItemBuyerEori);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Item Buyer name [08]",
                 (header, item) =>
                     {
                         return SanitiseString(item.ItemBuyerName);
                     });

             m_ScheduledReportColumnValueRetrievers.Add(
                 "Item Buyer shortcode [08]",
                 (header, item) =>
                     {
                         return SanitiseString(item.ItemBuyerShortCode);
                     });

            // Consignor keys carry no bracketed suffix, so a selected column named with a suffix
            // will not match them.
            m_ScheduledReportColumnValueRetrievers.Add(
                "Item Consignor EORI",
                (header, item) =>
                    {
                        return SanitiseString(item.ItemConsignorEori);
                    });

            m_ScheduledReportColumnValueRetrievers.Add(
                "Item Consignor name",
                (header, item) =>
                    {
                        return SanitiseString(item.ItemConsignorName);
                    });

            m_ScheduledReportColumnValueRetrievers.Add(
                "Item Consignor shortcode",
                (header, item) =>
                    {
                        return SanitiseString(item.ItemConsignorShortCode);
                    });

            m_ScheduledReportColumnValueRetrievers.Add(
                "Item Consignee EORI [08]",
                (header, item) =>
                    {
                        return SanitiseString(item.ItemConsigneeEori);
                    });

            m_ScheduledReportColumnValueRetrievers.Add(
                "Item Consignee name [08]",
                (header, item) =>
                    {
                        return SanitiseString(item.ItemConsigneeName);
                    });

            m_ScheduledReportColumnValueRetrievers.Add(
                "Item Consignee shortcode [08]",
                (header, item) =>
                    {
                        // This is the last registration. Any selected column name that was not
                        // registered above fails the lookup in MapCdsDeclarationItemReportsDetails
                        // and aborts the report.
                        return SanitiseString(item.ItemConsigneeShortCode);
                    });
        }

        /// <summary>
        /// Quotes a value for a CSV cell. Null or empty input returns null, which string.Join
        /// writes as an empty cell. Whitespace-only input is different: it trims to an empty string
        /// and is returned as two quote characters. Example: the input  Acme "UK", Ltd  (with outer
        /// spaces) becomes "Acme ""UK"", Ltd".
        /// </summary>
        private string SanitiseString(string valueToSanitise)
        {
            if (string.IsNullOrEmpty(valueToSanitise))
            {
                return null;
            }

            // Outer whitespace is trimmed first, then each double quote is doubled, so quotes
            // inside a value are not read as the end of the cell.
            var saniitisedValue = valueToSanitise.Trim().Replace("\"", "\"\"");

            // Wrapping the value in quotes keeps any commas and line breaks inside it within a
            // single cell instead of starting a new column or row.
            return string.Format("\"{0}\"", saniitisedValue);
        }
    }
}
