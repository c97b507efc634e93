/*
 * Builds the house bill of lading print job for one shipment-house ocean document.
 * GetReportDataSource takes the identifier DTO from the reference data, puts the user's credential
 * on a lazily created transportation client, and hands off to SetReportDataSource. That method
 * fetches the site's ocean documentation configuration and the document, and maps them into one
 * HouseBillOfLadingDataSource that replaces the DTO as the main report source. It also records the
 * key and report information that the overridden properties publish. When a configuration exists,
 * it appends child reports: trading conditions pages and, for non-express bills, extra originals
 * and copies, each numbered in sequence.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService;
using CYRETIX.Sequoia.Reporting.Reports.OceanDocuments;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Reporting.Reports.OceanDocuments
{
    /// <summary>
    /// Instance state, the cached client and m_ReportInformation, is filled in during
    /// GetReportDataSource and read back through the overridden properties.
    /// </summary>
    [Serializable]
    public class HouseBillOfLadingReportPrinter : XtraReportPrintingBase
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private ITransportationServiceClient m_TransportationServiceClient;
        /// <summary>
        /// Embedded template resource names are built from namespace, folder and file;
        /// nameof(OceanDocuments) yields "OceanDocuments", so this reads
        /// "CYRETIX.Sequoia.Reporting.Reports.OceanDocuments.OceanDocumentTradingConditions.repx".
        /// </summary>
        private string m_TradingConditionsChildTemplatePath = string.Format("{0}.{1}.{2}", "CYRETIX.Sequoia.Reporting.Reports", nameof(OceanDocuments), "OceanDocumentTradingConditions.repx");
        /// <summary>
        /// Template given to each extra original and copy child report added in SetChildReports.
        /// </summary>
        private string m_ChildTemplatePath = string.Format("{0}.{1}.{2}", "CYRETIX.Sequoia.Reporting.Reports", nameof(OceanDocuments), "HouseBillOfLading.repx");
        /// <summary>
        /// Base name of the trading conditions child reports; AddChildReport appends "_" and the
        /// page number.
        /// </summary>
        private string m_TradingConditionsReportName = "OceanDocumentTradingConditionsReport";

        /// <summary>
        /// One static logger for the class, keyed by the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set by SetReportDataSource and returned by ReportInformationToPublish, so it is null
        /// until GetReportDataSource has run.
        /// </summary>
        private ReportInformation m_ReportInformation;

        public HouseBillOfLadingReportPrinter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public override bool DeleteOldRecords
        {
            get { return true; }
        }

        public override string LinkUri { get; set; }

        /// <summary>
        /// Created from the factory on first use and then cached, so the credential set in
        /// SetServiceClientCredential stays on the same client instance that the later calls use.
        /// </summary>
        public ITransportationServiceClient TransportationServiceClient => m_TransportationServiceClient ??
                                                                           (m_TransportationServiceClient = m_ServiceClientFactory.GetServiceClient<ITransportationServiceClient>());

        public override bool ShouldRaiseReportReceivedEvent
        {
            get { return true; }
        }

        public override string EventName
        {
            get { return "houseBillOfLadingReportGenerated"; }
        }

        /// <summary>
        /// Carries the id and names recorded in SetReportDataSource, so it holds data only after
        /// GetReportDataSource.
        /// </summary>
        public override ReportInformation ReportInformationToPublish
        {
            get { return m_ReportInformation; }
        }

        /// <summary>
        /// On entry ReferenceData.ReportDataSource holds the request's OceanDocumentIdentifierDto;
        /// SetReportDataSource replaces it with the mapped list.
        /// </summary>
        protected override void GetReportDataSource()
        {
            // The as-cast yields null for any other source type. The checks below cover that and a
            // missing Parent, whose Id later becomes the report key.
            var oceanDocumentIdentifierDto = ReferenceData.ReportDataSource as OceanDocumentIdentifierDto;

            Check.ObjectNotNull(oceanDocumentIdentifierDto, nameof(oceanDocumentIdentifierDto));
            Check.ObjectNotNull(oceanDocumentIdentifierDto.Parent, nameof(oceanDocumentIdentifierDto) + "Parent");

            // The credential is set before the DTO is converted and before any service call, so
            // all later transportation calls carry this user id.
            SetServiceClientCredential(oceanDocumentIdentifierDto.UserId);

            var oceanDocumentIdentifier = oceanDocumentIdentifierDto.ToDomain(m_DomainEntitiesProvider);

            SetReportDataSource(oceanDocumentIdentifier);
        }

        /// <summary>
        /// Builds a fresh credential entity holding only the user id and assigns it to the
        /// transportation client.
        /// </summary>
        private void SetServiceClientCredential(Guid userId)
        {
            var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
            credential.UserId = userId;

            TransportationServiceClient.Credential = credential;
        }

        private void SetReportDataSource(IOceanDocumentIdentifier oceanDocumentIdentifier)
        {
            // The configuration is looked up by the request's site id and may be null; both the
            // mapping and the child creation check for that.
            var oceanDocumentationConfiguration =
                TransportationServiceClient.GetOceanDocumentationConfiguration(m_DomainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>(ReferenceData.SiteId));

            var oceanDocument = GetOceanDocument(oceanDocumentIdentifier);
            // The main report counts as the first original, so the print type here is Original.
            var houseBillOfLadingDataSource = GetMappedHouseBillOfLadingDataSource(oceanDocumentationConfiguration, oceanDocument, ReportPrintType.Original);

            // The single mapped record replaces the identifier DTO as the main report's source.
            ReferenceData.ReportDataSource = new List<HouseBillOfLadingDataSource> { houseBillOfLadingDataSource };

            // Set here rather than at construction, so LinkUri stays null until the data source
            // has been built.
            LinkUri = OceanDocumentsConstants.LinkHouseBillOfLadingUri;

            // The parent id keys both the report and its published information.
            Key = oceanDocumentIdentifier.Parent.Id;

            m_ReportInformation = new ReportInformation
            {
                Id = Key,
                ReportName = ReferenceData.ReportName,
                ReportTitle = ReferenceData.ReportName
            };

            // Without configuration the main report is still built, with no watermark or logos,
            // but no child reports are appended.
            if (oceanDocumentationConfiguration == null)
            {
                Logger.Debug("Ocean documentation configuration is missing. No child reports can be added");
                return;
            }

            // One trading conditions source is built here and shared by every trading conditions
            // child below.
            var tradingConditionsDataSource = new TradingConditionsDataSource { TradingConditions = oceanDocumentationConfiguration.TradingConditions };

            // An express bill gets only the trading conditions page (when the configuration
            // enables it), numbered 2, and no extra originals or copies.
            if (oceanDocument.IsExpressBillOfLading)
            {
                Logger.Debug(x => x.Message("No child reports required for an express bill of lading"));
                AddTradingConditionsReport(oceanDocumentationConfiguration, tradingConditionsDataSource, 2);
                return;
            }

            // Trading conditions follow the main report as page 2; in that case SetChildReports
            // continues numbering from 3.
            AddTradingConditionsReport(oceanDocumentationConfiguration, tradingConditionsDataSource, 2);

            SetChildReports(oceanDocumentationConfiguration, oceanDocument, tradingConditionsDataSource);
        }

        /// <summary>
        /// Only shipment-house documents are fetched; for any other document type this returns
        /// null.
        /// </summary>
        private IOceanDocument GetOceanDocument(IOceanDocumentIdentifier oceanDocumentIdentifier)
        {
            if (oceanDocumentIdentifier.DocumentType == OceanDocumentType.ShipmentHouse)
            {
                return TransportationServiceClient.GetShipmentHouseOceanDocument(m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipment>(oceanDocumentIdentifier.Parent.Id));
            }

            return null;
        }

        /// <summary>
        /// Called once for the main report and again for each extra original and copy; each call
        /// creates a new source and new bitmaps.
        /// </summary>
        private HouseBillOfLadingDataSource GetMappedHouseBillOfLadingDataSource(IOceanDocumentationConfiguration oceanDocumentationConfiguration, IOceanDocument oceanDocument, ReportPrintType reportPrintType)
        {
            var dataSource = new HouseBillOfLadingDataSource();
            // ValueInjecter copies the document's properties with matching names and types; the
            // fields set below override or add to that copy.
            dataSource.InjectFrom(oceanDocument);
            
            // The three insurance cases map onto two check-box flags; any other value keeps
            // whatever the injection left.
            if (oceanDocument.CargoInsurance == CargoInsuranceType.CoveredAtSenderName)
            {
                dataSource.CargoInsuranceCovered = true;
                dataSource.CargoInsuranceNotCovered = false;
            }

            if (oceanDocument.CargoInsurance == CargoInsuranceType.NotCoveredAtSenderName)
            {
                dataSource.CargoInsuranceCovered = false;
                dataSource.CargoInsuranceNotCovered = true;
            }

            if (oceanDocument.CargoInsurance == CargoInsuranceType.NotToBeCovered)
            {
                dataSource.CargoInsuranceCovered = false;
                dataSource.CargoInsuranceNotCovered = false;
            }

            // Express bills show no count of originals. Other bills take the count from the
            // document itself, not from the configuration.
            if (oceanDocument.IsExpressBillOfLading)
            {
                dataSource.ReportName = "EXPRESS HOUSE BILL OF LADING";
                dataSource.NumberOfOriginalBillsOfLading = null;
            }
            else
            {
                dataSource.ReportName = "HOUSE BILL OF LADING";
                dataSource.NumberOfOriginalBillsOfLading = oceanDocument.NumberOfOriginalBillsOfLading;
            }
            
            // Without configuration the watermark and both logos stay unset.
            if (oceanDocumentationConfiguration == null)
            {
                return dataSource;
            }

            if (oceanDocumentationConfiguration.PrintHouseBillOfLadingWatermark)
            {
                // The watermark is printed only when the site configuration asks for it.
                dataSource.HouseBillOfLadingWatermark = GetWaterMarkText(oceanDocument, reportPrintType);
            }

            // Missing or empty logo bytes give null, so no image is supplied for that logo.
            dataSource.MainHouseBillOfLadingLogo = GetBitmapFromBytes(oceanDocumentationConfiguration.MainHouseBillOfLadingLogo);
            dataSource.AdditionalHouseBillOfLadingLogo = GetBitmapFromBytes(oceanDocumentationConfiguration.AdditionalHouseBillOfLadingLogo);

            return dataSource;
        }

        /// <summary>
        /// Express takes precedence over print type, so an express bill reads "EXPRESS BILL OF
        /// LADING" even when printed as Original. Otherwise Original gives "ORIGINAL" and Copy
        /// gives "COPY - NON NEGOTIABLE".
        /// </summary>
        private string GetWaterMarkText(IOceanDocument oceanDocument, ReportPrintType reportPrintType)
        {
            if (oceanDocument.IsExpressBillOfLading)
            {
                return "EXPRESS BILL OF LADING";
            }
            
            if (reportPrintType == ReportPrintType.Original)
            {
                return "ORIGINAL";
            }

            return "COPY - NON NEGOTIABLE";
        }

        /// <summary>
        /// Returns null for null or zero-length input; otherwise it decodes the bytes as an image.
        /// </summary>
        private Bitmap GetBitmapFromBytes(byte[] image)
        {
            if (image == null || image.Length == 0)
            {
                return null;
            }

            using (var ms = new MemoryStream(image))
            {
                // GDI+ needs the source stream for the lifetime of a Bitmap built from it, and
                // this stream is disposed when the using block ends. The image is therefore copied
                // into a second Bitmap that does not depend on the stream.
                var i = new Bitmap(ms);
                return new Bitmap(i);
            }
        }

        /// <summary>
        /// The main report is page 1 and trading conditions, when printed, page 2, so numbering
        /// starts at 3; otherwise it starts at 2. Example with trading conditions on, three
        /// originals and one copy configured: report_3, TC_4, report_5, TC_6, copy report_7, TC_8.
        /// </summary>
        private void SetChildReports(IOceanDocumentationConfiguration oceanDocumentationConfiguration, IOceanDocument oceanDocument,
            TradingConditionsDataSource tradingConditionsDataSource)
        {
            if (oceanDocumentationConfiguration == null)
            {
                return;
            }

            var reportNo = 2;
            if (oceanDocumentationConfiguration.PrintTradingConditions)
            {
                reportNo = 3;
            }

            // Starting at 1 skips the original already produced by the main report, so a
            // configured count of N adds N-1 originals; a count of 0 or 1 adds none.
            for (var i = 1; i < oceanDocumentationConfiguration.NumberOfOriginalBillsOfLading; i++)
            {
                var dataSource = GetMappedHouseBillOfLadingDataSource(oceanDocumentationConfiguration, oceanDocument, ReportPrintType.Original);
                AddChildReport(dataSource, ReferenceData.ReportName, reportNo, m_ChildTemplatePath);
                reportNo++;
                // With trading conditions off nothing is added here, yet reportNo still advances,
                // so the bill pages are then numbered 2, 4, 6 and so on.
                AddTradingConditionsReport(oceanDocumentationConfiguration, tradingConditionsDataSource, reportNo);
                reportNo++;
            }

            // Copies start from 0, so each configured copy adds one page, plus its trading
            // conditions page when enabled.
            for (var i = 0; i < oceanDocumentationConfiguration.NumberOfCopyHouseBillsOfLading; i++)
            {
                var dataSource = GetMappedHouseBillOfLadingDataSource(oceanDocumentationConfiguration, oceanDocument, ReportPrintType.Copy);
                AddChildReport(dataSource, ReferenceData.ReportName, reportNo, m_ChildTemplatePath);
                reportNo++;
                AddTradingConditionsReport(oceanDocumentationConfiguration, tradingConditionsDataSource, reportNo);
                reportNo++;
            }
        }

        /// <summary>
        /// Adds nothing when the configuration turns trading conditions off; every caller passes a
        /// non-null configuration.
        /// </summary>
        private void AddTradingConditionsReport(IOceanDocumentationConfiguration oceanDocumentationConfiguration, TradingConditionsDataSource tradingConditionsDataSource, int reportNo)
        {
            if (!oceanDocumentationConfiguration.PrintTradingConditions)
            {
                return;
            }

            AddChildReport(tradingConditionsDataSource, m_TradingConditionsReportName, reportNo, m_TradingConditionsChildTemplatePath);
        }

        /// <summary>
        /// Wraps one data source in a single-item list under a child reference named
        /// "&lt;reportName&gt;_&lt;reportNo&gt;", with the parent's reference number and the given
        /// template path. The result is appended to the parent's child list, and the cast requires
        /// ReferenceData to be a ReportReferenceData.
        /// </summary>
        private void AddChildReport<T>(T dataSource, string reportName, int reportNo, string childTemplatePath)
        {
            IReportReferenceData reportReferenceData = new ReportReferenceData();

            reportReferenceData.ReportName = $"{reportName}_{reportNo}";
            reportReferenceData.ReportDataSource = new List<T> { dataSource };
            reportReferenceData.ReferenceNumber = ReferenceData.ReferenceNumber;
            reportReferenceData.ChildTemplatePath = childTemplatePath;

            ((ReportReferenceData) ReferenceData).ChildReportReferenceData.Add(reportReferenceData);
        }
    }
}
