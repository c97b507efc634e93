/*
 * Builds a CSV of guarantee report data for one report id and writes it to a file named after that
 * id. GenerateCsv pages through a remote gateway service and writes one row per item, joining each
 * item with its parent movement and declaration. Columns come from a header-to-value map built in
 * the constructor. When stored duty, VAT or total values are missing, they are filled in from a
 * local calculator, unless the item went into transit after a cut-off date that is read once from
 * the data provider at construction. Each page download is tried up to three times before an
 * exception is thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CtcService.CtGuaranteeReport.Contracts;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CTC.PotentialDutyAndVat;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.SequoiaContracts;

namespace CYRETIX.Sequoia.CtcService.CtGuaranteeReport
{
    public class CtGuaranteeReportWriter : ICtGuaranteeReportWriter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ICtcDataProvider m_DataProvider;
        private readonly IPotentialDutyAndVatCalculator m_PotentialDutyAndVatCalculator;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IEnvironmentWrapper m_EnvironmentWrapper;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Cut-off for backfilling duty and VAT. Items with a later into-transit date use only
        /// their stored values. When this is null, or the item's date is null, the calculator is
        /// used for every item with missing values.
        /// </summary>
        private readonly DateTime? m_ReportBackfillEndDate;

        private IHeliosGatewayServiceClient m_HeliosGatewayServiceClient;

        /// <summary>
        /// The client is created on first use and cached, so later pages and retries reuse the same
        /// instance.
        /// </summary>
        private IHeliosGatewayServiceClient HeliosGatewayService =>
            m_HeliosGatewayServiceClient ?? (m_HeliosGatewayServiceClient = m_ServiceClientFactory.GetServiceClient<IHeliosGatewayServiceClient>());

        /// <summary>
        /// Maps each column header to a function that builds the cell text for one item. A null
        /// result becomes an empty cell, because string.Join treats null elements as empty strings.
        /// </summary>
        private readonly IDictionary<string, Func<CtGuaranteeReportMovementData, CtGuaranteeReportDeclarationData, CtGuaranteeReportItemData, string>> 
            m_ReportMappings = new Dictionary<string, Func<CtGuaranteeReportMovementData, CtGuaranteeReportDeclarationData, CtGuaranteeReportItemData, string>>();

        public CtGuaranteeReportWriter(ICtcDataProvider dataProvider, IPotentialDutyAndVatCalculator potentialDutyAndVatCalculator, IServiceClientFactory serviceClientFactory,
            IFileSystemFactory fileSystemFactory, IEnvironmentWrapper environmentWrapper)
        {
            m_DataProvider = dataProvider;
            m_PotentialDutyAndVatCalculator = potentialDutyAndVatCalculator;
            m_ServiceClientFactory = serviceClientFactory;
            m_FileSystemFactory = fileSystemFactory;
            m_EnvironmentWrapper = environmentWrapper;
            // Construction queries the data provider, so a failure in that call is thrown from the
            // constructor.
            m_ReportBackfillEndDate = GetCtGuaranteeReportBackfillDate();

            // Dictionary.Add throws on a duplicate key, so each header must appear only once in
            // InitialiseReportMappings.
            InitialiseReportMappings();
        }

        private void InitialiseReportMappings()
        {
            // Dates use the current culture's short date pattern ("d"). A missing date gives an
            // empty cell.
            m_ReportMappings.Add(
                "Into Transit Date",
                (movement, declaration, item) => movement.IntoTransitDate?.ToString("d"));
            m_ReportMappings.Add(
                "Write Off Date",
                (movement, declaration, item) => movement.WriteOffDate?.ToString("d"));
            // Text fields go through SanitiseString to be trimmed and quoted. Numeric and date
            // fields are written unquoted.
            m_ReportMappings.Add(
                "Guarantee Reference",
                (movement, declaration, item) => SanitiseString(declaration.GuaranteeReference));
            m_ReportMappings.Add(
                "MRN",
                (movement, declaration, item) => SanitiseString(movement.MovementReferenceNumber));
            m_ReportMappings.Add(
                "LRN",
                (movement, declaration, item) => SanitiseString(movement.LocalReferenceNumber));
            m_ReportMappings.Add(
                "Commodity Code",
                (movement, declaration, item) => SanitiseString(item.CommodityCode));
            m_ReportMappings.Add(
                "Goods Description",
                (movement, declaration, item) => SanitiseString(item.GoodsDescription));
            m_ReportMappings.Add(
                "Value of Goods",
                (movement, declaration, item) => item.ValueOfGoods?.ToString());
            m_ReportMappings.Add(
                "Potential Duty",
                (movement, declaration, item) =>
                {
                    // A stored duty is written as is without rounding. Only a missing value goes
                    // to the calculator path, which rounds its result.
                    if (item.PotentialDuty == null)
                    {
                        return CalculatePotentialDuty(movement.IntoTransitDate, item);
                    }

                    return item.PotentialDuty.ToString();
                });
            m_ReportMappings.Add(
                "Potential VAT",
                (movement, declaration, item) =>
                {
                    if (item.PotentialVat == null)
                    {
                        return CalculatePotentialVat(movement.IntoTransitDate, item);
                    }

                    // A stored VAT is rounded to two places with ties away from zero, so 12.345
                    // becomes 12.35, where the default banker's rounding would give 12.34.
                    return Math.Round(item.PotentialVat.Value, 2, MidpointRounding.AwayFromZero).ToString();
                });
            m_ReportMappings.Add(
                "Potential Other",
                (movement, declaration, item) =>
                {
                    // Other has no calculator fallback, so a missing value stays an empty cell.
                    if (item.PotentialOther == null) return null;

                    return Math.Round(item.PotentialOther.Value, 2, MidpointRounding.AwayFromZero).ToString();
                });
            m_ReportMappings.Add(
                "Total Potential Liability",
                (movement, declaration, item) => CalculateTotalPotentialLiability(movement.IntoTransitDate, item));
            // Status depends only on whether ValueOfGoods is present, not on whether duty or VAT
            // could be found.
            m_ReportMappings.Add(
                "Status",
                (movement, declaration, item) => item.ValueOfGoods == null ? SanitiseString("Not calculated") : SanitiseString("Calculated"));
            m_ReportMappings.Add(
                "Gross Mass",
                (movement, declaration, item) => item.GrossMass?.ToString());
        }

        /// <summary>
        /// For items after the cut-off, the rounded stored guarantee amount is used. Otherwise, if
        /// both duty and VAT are missing, the calculator's total plus Other is used unrounded. In
        /// all other cases the stored parts are summed and rounded.
        /// </summary>
        private string CalculateTotalPotentialLiability(DateTime? intoTransitDate, CtGuaranteeReportItemData item)
        {
            if (m_ReportBackfillEndDate != null)
            {
                // A null into-transit date fails this test and falls through to the backfill paths
                // below.
                if (intoTransitDate != null && intoTransitDate > m_ReportBackfillEndDate)
                {
                    if (item.PotentialGuaranteeAmount == null) return null;
                    return Math.Round(item.PotentialGuaranteeAmount.Value, 2, MidpointRounding.AwayFromZero).ToString();
                }
            }
            
            if (item.PotentialDuty == null && item.PotentialVat == null)
            {
                var potentialDutyAndVat =
                    m_PotentialDutyAndVatCalculator.CalculatePotentialDutyAndVatForCommodity(item.CommodityCode,
                        item.ValueOfGoods);

                // If the calculator gives no total, the cell is empty even when Other has a value.
                if (potentialDutyAndVat == null || potentialDutyAndVat.Total == null) return null;

                var total = potentialDutyAndVat.Total + (item.PotentialOther ?? 0);
                return total.ToString();
            }

            // If only one of duty or VAT is stored, the other counts as zero rather than being
            // calculated. For example, duty 10.004, no VAT and Other 2.5 sum to 12.504, which is
            // then rounded to two places.
            return Math.Round(((item.PotentialDuty ?? 0) + (item.PotentialVat ?? 0) + (item.PotentialOther ?? 0)), 2, MidpointRounding.AwayFromZero).ToString();
        }

        /// <summary>
        /// Called only when the item has no stored duty. It returns the calculator's duty rounded
        /// to two places, or null.
        /// </summary>
        private string CalculatePotentialDuty(DateTime? intoTransitDate, CtGuaranteeReportItemData item)
        {
            if (m_ReportBackfillEndDate != null)
            {
                if (intoTransitDate != null && intoTransitDate > m_ReportBackfillEndDate)
                {
                    return null;
                }
            }

            Logger.Debug(x => x.Message("Duty/VAT Backfill required - Invoking potential duty and VAT calculator to calculate potential duty for commodity [{0}]", item.CommodityCode));
            // Duty, VAT and total each call the calculator separately, so an item missing both
            // duty and VAT can cause three calculator calls.
            DutyVatCalculation potentialDutyAndVat =
                m_PotentialDutyAndVatCalculator.CalculatePotentialDutyAndVatForCommodity(item.CommodityCode,
                    item.ValueOfGoods);

            if (potentialDutyAndVat == null || potentialDutyAndVat.Duty == null)
            {
                return null;
            }

            return Math.Round(potentialDutyAndVat.Duty.Value, 2, MidpointRounding.AwayFromZero).ToString();
        }

        /// <summary>
        /// Mirrors CalculatePotentialDuty but takes the VAT part of the calculator result.
        /// </summary>
        private string CalculatePotentialVat(DateTime? intoTransitDate, CtGuaranteeReportItemData item)
        {
            if (m_ReportBackfillEndDate != null)
            {
                if (intoTransitDate != null && intoTransitDate > m_ReportBackfillEndDate)
                {
                    return null;
                }
            }

            Logger.Debug(x => x.Message("Duty/VAT Backfill required - Invoking potential duty and VAT calculator to calculate potential VAT for commodity [{0}]", item.CommodityCode));
            DutyVatCalculation potentialDutyAndVat =
                m_PotentialDutyAndVatCalculator.CalculatePotentialDutyAndVatForCommodity(item.CommodityCode,
                    item.ValueOfGoods);

            if (potentialDutyAndVat == null || potentialDutyAndVat.Vat == null)
            {
                return null;
            }

            return Math.Round(potentialDutyAndVat.Vat.Value, 2, MidpointRounding.AwayFromZero).ToString();
        }

        /// <summary>
        /// Every row is buffered in memory before the file is touched. The header row and every
        /// data row enumerate the same key array, so the columns stay aligned.
        /// </summary>
        public IFileWrapper GenerateCsv(Guid reportId)
        {
            var csvColumnNames = m_ReportMappings.Select(x => x.Key).ToArray();
            // Header names are also passed through SanitiseString, so each one is quoted.
            var csv = new StringBuilder(string.Join(",", csvColumnNames.Select(SanitiseString)));
            csv.AppendLine();

            var lastPage = false;
            // The first request sends no token. Each later request sends the token returned by the
            // previous page.
            Guid? nextPageToken = null;

            while (!lastPage)
            {
                var result = DownloadReportPage(reportId, nextPageToken);

                // A page with no movements ends paging even if it is not marked as the last page.
                // Rows from earlier pages are still written.
                if (result.Movements == null)
                {
                    break;
                }

                // Movements without declarations and declarations without items are skipped and
                // add no rows.
                foreach (var movement in result.Movements.Where(x => x.Declarations != null))
                {
                    foreach (var declaration in movement.Declarations.Where(x => x.Items != null))
                    {
                        foreach (var item in declaration.Items)
                        {
                            var newCsvRow = string.Join(",",
                                csvColumnNames.Select(
                                    csvColumnName => m_ReportMappings[csvColumnName](movement, declaration, item)));

                            csv.AppendLine(newCsvRow);
                        }
                    }
                }

                lastPage = result.IsLastPage;
                nextPageToken = result.NextPageToken;
            }
            
            // The file is prepared only after all pages have downloaded. If a download throws, no
            // file is created and any existing file for this id is left in place.
            var fileWrapper = GenerateCsvFile(reportId);
            var csvContent = csv.ToString();
            Logger.Debug(x => x.Message("Invoking file wrapper to create csv file with csv content. Enable TRACE logging for file content output"));
            // The full CSV content is logged at trace level.
            Logger.Trace(x => x.Message(csvContent));
            fileWrapper.WriteAllText(csvContent);
            return fileWrapper;
        }

        /// <summary>
        /// Called once from the constructor. The returned date is fixed for the lifetime of the
        /// writer.
        /// </summary>
        private DateTime? GetCtGuaranteeReportBackfillDate()
        {
            Logger.Debug(x => x.Message("Invoking data provider to get the date of the oldest CT guarantee report. This will be used to determine the date that we back fill Duty and VAT up until"));
            var reportBackfillEndDate = m_DataProvider.GetDateOfOldestCtGuaranteeReport();
            return reportBackfillEndDate;
        }

        /// <summary>
        /// Null or empty input returns null, which gives an empty, unquoted cell. Otherwise the
        /// value is trimmed, inner quotes are doubled and the result is wrapped in quotes, so ` a
        /// "b" ` becomes `"a ""b"""`. Whitespace-only input becomes `""`.
        /// </summary>
        private string SanitiseString(string valueToSanitise)
        {
            if (string.IsNullOrEmpty(valueToSanitise)) return null;

            var sanitisedString = valueToSanitise.Trim().Replace("\"", "\"\"");
            return $"\"{sanitisedString}\"";
        }

        private IFileWrapper GenerateCsvFile(Guid reportId)
        {
            string commonApplicationDataDirectoryName = m_EnvironmentWrapper.GetCommonApplicationDataDirectoryName();
            // Reports are stored under a fixed subfolder of the common application data directory,
            // which is created if it is missing.
            var ctGuaranteeReportDirectoryWrapper = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(commonApplicationDataDirectoryName, @"CYRETIX\Sequoia\CtGuaranteeReports"));

            if (!ctGuaranteeReportDirectoryWrapper.Exists)
            {
                ctGuaranteeReportDirectoryWrapper.Create();
            }

            Logger.Debug(x => x.Message("Invoking file system factory to generate a file wrapper with a random filename that does not already exist in directory: [{0}]", ctGuaranteeReportDirectoryWrapper.FullName));
 
            // Create file wrapper
            var newFileWrapper = m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(ctGuaranteeReportDirectoryWrapper.FullName, string.Format("{0}.csv", reportId.ToString())));

            // If the file we have generated already exists - delete it so it can be replaced
            if (newFileWrapper.Exists)
            {
                Logger.Warn(x => x.Message("File with name [{0}] already exists. Deleting file in order to replace it with new generated content", newFileWrapper.FullName));
                newFileWrapper.Delete();
            }

            Logger.Debug(x => x.Message("File wrapper created with name: [{0}]", newFileWrapper.FullName));

            return newFileWrapper;
        }

        /// <summary>
        /// Makes up to three attempts with no delay between them. Both a non-empty error list and a
        /// thrown exception count as a failed attempt. After the third failure it throws
        /// InvalidOperationException, which GenerateCsv does not catch.
        /// </summary>
        private GetCtGuaranteeReportPageResult DownloadReportPage(Guid reportId, Guid? pageToken)
        {
            Logger.Debug(x => x.Message("Invoking Helios to download CT guarantee report page for ReportID: [{0}], page token: [{1}]", reportId, pageToken));

            const int maxAttempts = 3;
            int attempts = 0;
            // The post-increment compares before incrementing, so the loop body sees attempts as
            // 1, 2 and 3, and the warning reports a one-based attempt number.
            while (attempts++ < maxAttempts)
            {
                try
                {
                    var heliosResult = HeliosGatewayService.GetCtGuaranteeReportPage(reportId, pageToken);

                    // A null or empty error list counts as success, and the page result is
                    // returned.
                    if (heliosResult.Errors == null || !heliosResult.Errors.Any())
                    {
                        return heliosResult.Result;
                    }

                    Logger.Warn(x => x.Message("Failed to get CT guarantee report from Helios on attempt {0} for the following reason(s) {1}", attempts, string.Join(",", heliosResult.Errors)));
                }
                catch (Exception ex)
                {
                    Logger.Warn(x => x.Message("An exception occurred while getting CT guarantee report page from helios").Exception(ex));
                }
            }

            Logger.Error(x => x.Message("Failed to get CT guarantee report from Helios"));
            throw new InvalidOperationException("Failed to get CT guarantee report from Helios");
        }
    }
}
