/*
 * Builds collection and delivery note reports, writes each one as a PDF under the temp directory
 * and then either opens it or hands it to the email provider. Each public method first generates
 * the report. It then turns the note's reference into a file name and passes both to ShowReport or
 * EmailReport. Generation maps the note into a single binding source. When trading conditions are
 * requested and configured, both documents are rendered and the trading conditions pages are
 * appended. Errors from PDF export, opening or emailing are logged and shown to the user through
 * the message box service instead of being rethrown.
 */
namespace CYRETIX.Sequoia.Client.Transportation
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using CYRETIX.Common.FileSystem;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement;
    using CYRETIX.Sequoia.Client.Transportation.Properties;
    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Server.Client.TransportationService;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Transportation.Reports.CollectionNote;
    using CYRETIX.Sequoia.Client.Transportation.Reports.DeliveryNote;
    using CYRETIX.Sequoia.Client.Transportation.Reports.TradingConditions;

    using DevExpress.XtraReports.UI;

    public class CollectionDeliveryNoteReportManager : ICollectionDeliveryNoteReportManager
    {
        /// <summary>
        /// One logger is shared by every instance and is keyed to this class's type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ICollectionDeliveryNoteReportDataSourceMapper m_ReportDataSourceMapper;

        private readonly ITransportationServiceClient m_TransportationServiceClient;

        private readonly IMessageBoxService m_MessageBoxService;

        private readonly IEmailProvider m_EmailProvider;

        public CollectionDeliveryNoteReportManager(
            ICollectionDeliveryNoteReportDataSourceMapper reportDataSourceMapper,
            ITransportationServiceClient transportationServiceClient,
            IMessageBoxService messageBoxService,
            IEmailProvider emailProvider)
        {
            m_ReportDataSourceMapper = reportDataSourceMapper;
            m_TransportationServiceClient = transportationServiceClient;
            m_MessageBoxService = messageBoxService;
            m_EmailProvider = emailProvider;
        }

        public void DisplayCollectionNote(ICollectionNote collectionNote)
        {
            var report = GenerateCollectionNoteReport(collectionNote);

            // The sanitised reference becomes the PDF file name. The report type string picks the
            // temp subfolder and is also the alert caption.
            ShowReport(report, SanitiseReference(collectionNote.Reference), "Collection Note");
        }

        public void DisplayDeliveryNote(IDeliveryNote deliveryNote)
        {
            var report = GenerateDeliveryNoteReport(deliveryNote);

            ShowReport(report, SanitiseReference(deliveryNote.Reference), "Delivery Note");
        }

        public void EmailCollectionNote(ICollectionNote collectionNote)
        {
            var report = GenerateCollectionNoteReport(collectionNote);

            EmailReport(report, SanitiseReference(collectionNote.Reference), "Collection Note");
        }

        public void EmailDeliveryNote(IDeliveryNote deliveryNote)
        {
            var report = GenerateDeliveryNoteReport(deliveryNote);

            EmailReport(report, SanitiseReference(deliveryNote.Reference), "Delivery Note");
        }

        private CollectionNoteReport GenerateCollectionNoteReport(ICollectionNote collectionNote)
        {
            // The mapper flattens the note into one binding source. Wrapping it in a one-element
            // list makes the report bind to a single record.
            var reportBindingSource = m_ReportDataSourceMapper.GetPopulatedCollectionNoteBindingSource(collectionNote);

            var report = new CollectionNoteReport
                {
                    DataSource = new List<CollectionNoteBindingSource> { reportBindingSource }
                };

            var tradingConditionsReport = GetTradingConditionsReport(TradingConditionsType.CollectionNote, collectionNote.IncludeTradingConditions);
            if (tradingConditionsReport != null)
            {
                // Both reports must be rendered before their pages exist to be merged. Without
                // trading conditions the report is returned unrendered.
                report.CreateDocument();
                tradingConditionsReport.CreateDocument();

                // The trading conditions pages follow the note's own pages, so they export as one
                // PDF.
                report.Pages.AddRange(tradingConditionsReport.Pages);
            }

            return report;
        }

        private DeliveryNoteReport GenerateDeliveryNoteReport(IDeliveryNote deliveryNote)
        {
            var reportBindingSource = m_ReportDataSourceMapper.GetPopulatedDeliveryNoteBindingSource(deliveryNote);

            var report = new DeliveryNoteReport
                {
                    DataSource = new List<DeliveryNoteBindingSource> { reportBindingSource }
                };

            var tradingConditionsReport = GetTradingConditionsReport(TradingConditionsType.DeliveryNote, deliveryNote.IncludeTradingConditions);
            if (tradingConditionsReport != null)
            {
                report.CreateDocument();
                tradingConditionsReport.CreateDocument();

                report.Pages.AddRange(tradingConditionsReport.Pages);
            }

            return report;
        }

        private void EmailReport(XtraReport report, string reportReference, string reportType)
        {
            // The file name is built outside the try, so a failure while creating the folder
            // reaches the caller instead of an alert.
            var fileName = GenerateFilename(reportReference, reportType);

            try
            {
                GeneratePdf(report, fileName);
                // The PDF is fully written before its path is passed as the only attachment.
                m_EmailProvider.CreateEmailWithAttachments(new[] { fileName });
            }
            catch (IOException ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occurred attempting to email a report with filename [{0}]", fileName).Exception(ex));

                // An IOException, for example from deleting or writing the PDF, gets the "in use"
                // alert naming the file path. Any other exception gets the generic alert below.
                m_MessageBoxService.Alert(reportType, Resources.EmailReportInUseMessage, string.Format(Resources.EmailReportXInUseExplanation, fileName));
            }
            catch (System.Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occurred attempting to email a report with filename [{0}]", fileName).Exception(ex));

                m_MessageBoxService.Alert(reportType, Resources.UnableToEmailReportMessage, Resources.UnableToEmailReportExplanation);
            }
        }

        private void ShowReport(XtraReport report, string reportReference, string reportType)
        {
            var fileName = GenerateFilename(reportReference, reportType);

            try
            {
                GeneratePdf(report, fileName);

                // Starting a process on a file path relies on the shell to open the PDF with its
                // associated viewer.
                Process.Start(fileName);
            }
            catch (IOException ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occurred attempting to display a report with filename [{0}]", fileName).Exception(ex));

                // Unlike the email path, the "in use" explanation here does not include the file
                // name.
                m_MessageBoxService.Alert(reportType, Resources.ReportToDisplayInUseMessage, Resources.ReportToDisplayInUseExplanation);
            }
            catch (System.Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occurred attempting to display a report with filename [{0}]", fileName).Exception(ex));

                m_MessageBoxService.Alert(reportType, Resources.UnableToDisplayReportMessage, Resources.UnableToDisplayReportExplanation);
            }
        }

        private string GenerateFilename(string reportReference, string reportType)
        {
            // For example, reportType "Delivery Note" and reference "DN-123" give the folder
            // "CYRETIX Sequoia Delivery Note Reports" in the temp path and the file DN-123.pdf
            // inside it. The same reference always maps to the same file.
            var generatedDocumentsFolder = PathWrapper.Combine(
                PathWrapper.GetTempPath(),
                string.Format("CYRETIX Sequoia {0} Reports", reportType));

            var folder = new DirectoryWrapper(generatedDocumentsFolder);

            // The folder is created on first use so the export has somewhere to write.
            if (!folder.Exists)
            {
                folder.Create();
            }

            var file = PathWrapper.Combine(generatedDocumentsFolder, PathWrapper.ChangeExtension(reportReference, ".pdf"));

            return file;
        }

        private void GeneratePdf(XtraReport report, string fileName)
        {
            var file = new FileWrapper(fileName);

            // A stale PDF from an earlier run with the same reference is deleted first. If it
            // cannot be deleted, the exception propagates to ShowReport or EmailReport, which show
            // an alert.
            if (file.Exists)
            {
                file.Delete();
            }

            report.ExportToPdf(fileName);
        }

        private TradingConditionsReport GetTradingConditionsReport(TradingConditionsType tradingConditionsType, bool includeTradingConditions)
        {
            // The service is only called when the note asks for trading conditions.
            if (!includeTradingConditions)
            {
                return null;
            }
            
            var tradingConditions = m_TransportationServiceClient.GetConfiguredTradingConditions(tradingConditionsType);

            // Null or empty configured text also yields null, so the caller attaches no pages.
            if (string.IsNullOrEmpty(tradingConditions))
            {
                return null;
            }

            var tradingConditionsReport = new TradingConditionsReport();
            tradingConditionsReport.SetTradingConditions(new TradingConditionsBindingSource { TradingConditions = tradingConditions });

            return tradingConditionsReport;
        }

        private string SanitiseReference(string reference)
        {
            // A '/' would act as a directory separator in the file path, so it becomes '-'.
            // Trimming runs after the replace, so " CN/0042 " gives "CN-0042". The reference must
            // be non-null.
            return reference.Replace('/', '-').Trim();
        }
    }
}
