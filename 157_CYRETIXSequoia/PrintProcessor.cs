/*
 * Turns a print request into a generated report, writes it to each registered document store,
 * sends it to a print client over MSMQ and multicasts events about it. ProcessPrint first makes
 * sure the two Unity containers are loaded, then maps the request to a domain object and picks a
 * provider by report name, checking the Helios provider registrations before the plain ones. Both
 * generation paths build a transport object, generate the report, update the stores, may publish a
 * report-received event and dispose the report. Unless printing is suppressed, the report is then
 * sent and a report-generated event is published. The containers and the last recorded document
 * store identifier are kept on the instance between calls.
 */
namespace CYRETIX.Sequoia.Reporting.ReportGenerator
{
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.Reporting.Common;
    using CYRETIX.Sequoia.Reporting.ReportEngine;
    using CYRETIX.Sequoia.Reporting.ReportEngine.ReportProviders;
    using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.PrintClientService.ServiceContracts;
    using CYRETIX.Sequoia.Server.Client.PrintClientService;
    using Microsoft.Practices.Unity;
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    /// <summary>
    /// This class is our endpoint for message consumption.
    /// </summary>
    public class PrintProcessor
    {
        /// <summary>
        /// The logger
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The documents store container
        /// </summary>
        private IUnityContainer m_DocumentsStoreContainer;

        /// <summary>
        /// The reports container
        /// </summary>
        private IUnityContainer m_ReportsContainer;

        /// <summary>
        /// The domain entities provider
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The document store identifier
        /// </summary>
        private string m_DocumentStoreIdentifier;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PrintProcessor"/> class.
        /// </summary>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public PrintProcessor(IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Only the entity provider is set here; the containers stay null until
            // PopulateUnityContainers runs, so ProcessPrintRequest must not be reached by any
            // other route.
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Processes the print.
        /// </summary>
        /// <param name="reportReferenceDataDto">The report reference data dto.</param>
        public void ProcessPrint(ReportReferenceDataDto reportReferenceDataDto)
        {
            // The timing covers container loading as well as generation. The elapsed time is
            // logged only when ProcessPrintRequest returns normally; the null check, the mapping
            // and the provider lookups sit outside its try block, so their exceptions reach the
            // caller and skip the final log.
            var sw = new Stopwatch();
            sw.Start();
            
            Logger.Debug("Starting to process print");
            
            // Must run before ProcessPrintRequest, which reads m_ReportsContainer straight away.
            // It only fetches a container that is still null, so later calls on the same instance
            // reuse the first ones.
            PopulateUnityContainers();

            Logger.Debug("Finished populating containers");

            ProcessPrintRequest(reportReferenceDataDto);
            sw.Stop();

            Logger.Debug(_ => _.Message("Processed print (finished) in {0}ms", sw.ElapsedMilliseconds));
        }

        /// <summary>
        /// Processes the print request.
        /// </summary>
        /// <param name="reportReferenceDataDto">The report reference data dto.</param>
        private void ProcessPrintRequest(ReportReferenceDataDto reportReferenceDataDto)
        {
            if (reportReferenceDataDto == null)
            {
                throw new ArgumentNullException("reportReferenceData");
            }

            // The domain object built here is what every later step reads; the DTO itself is not
            // used again.
            IReportReferenceData reportReferenceData = ReportReferenceDataDtoMapper.ToDomain(
                reportReferenceDataDto, m_DomainEntitiesProvider);

            // Helios registrations win. A report name registered for both provider interfaces
            // always takes the Helios path.
            if (m_ReportsContainer.IsRegistered<IHeliosReportProvider>(reportReferenceData.ReportName))
            {
                this.ProcessHeliosReport(reportReferenceData);
                return;
            }

            IReportProvider reportProvider = m_ReportsContainer.GetInstance<IReportProvider>(reportReferenceData.ReportName);
            // A null provider is logged and the request is dropped without an exception, so
            // nothing is stored, printed or published.
            if (reportProvider == null)
            {
                Logger.Error("Could not find report named " + reportReferenceData.ReportName);
                return;
            }

            // Any failure during generation, sending or publishing is logged and swallowed here,
            // so ProcessPrint's caller never sees it.
            try
            {
                IReportData reportDataTransport = GenerateReportAndUpdateDocumentStores(reportReferenceData, reportProvider);

                Logger.Debug(_ => _.Message("Report [{0}] has EntityID [{1}]", reportDataTransport.ReportName, reportDataTransport.EntityId));

                // Suppression happens after generation, so a suppressed report is still written to
                // the document stores and may still raise its report-received event; only sending
                // and the generated event are skipped.
                if (reportReferenceData.SuppressPrint)
                {
                    Logger.Debug(_ => _.Message("Suppressing report {0}", reportDataTransport.ReportName));

                    return;
                }

                SendReportToPrintClients(reportReferenceData, reportDataTransport);

                // Runs only after a successful send, because SendReportToPrintClients rethrows and
                // control jumps to the catch.
                this.PublishReportGeneratedEvent(reportReferenceData);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Processes the helios report.
        /// </summary>
        /// <param name="reportReferenceData">The report reference data.</param>
        private void ProcessHeliosReport(IReportReferenceData reportReferenceData)
        {
            // Mirrors the plain path in ProcessPrintRequest, including suppression and error
            // handling, but resolves the Helios provider interface. Changes to one path usually
            // belong in the other too.
            IHeliosReportProvider reportProvider = m_ReportsContainer.GetInstance<IHeliosReportProvider>(reportReferenceData.ReportName);
            if (reportProvider == null)
            {
                Logger.Error($"Could not find report named {reportReferenceData.ReportName}");
                return;
            }

            try
            {
                var reportDataTransport = this.GenerateHeliosReportAndUpdateDocumentStores(reportReferenceData, reportProvider);

                Logger.Debug(_ => _.Message("Report [{0}] has EntityID [{1}]", reportDataTransport.ReportName, reportDataTransport.EntityId));

                if (reportReferenceData.SuppressPrint)
                {
                    Logger.Debug(_ => _.Message("Suppressing report {0}", reportDataTransport.ReportName));

                    return;
                }

                SendReportToPrintClients(reportReferenceData, reportDataTransport);

                this.PublishReportGeneratedEvent(reportReferenceData);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Generates the report and update document stores.
        /// </summary>
        /// <param name="reportReferenceData">The report reference data.</param>
        /// <param name="reportProvider">The report provider.</param>
        /// <returns>A report data transport object.</returns>
        private IReportData GenerateHeliosReportAndUpdateDocumentStores(IReportReferenceData reportReferenceData, IHeliosReportProvider reportProvider)
        {
            // The transport object is filled from the reference data before the report exists;
            // Pdf, Pages and EntityId are overwritten once the report has been generated.
            IReportData reportDataTransport = this.CreateReportDataForTransport(reportReferenceData);
            Logger.Debug(l => l.Message("About to get a report for {0} from report provider", reportReferenceData.ReportName));

            // Obtained outside the try, so if the provider throws there is no report to dispose
            // and the exception goes to ProcessHeliosReport's catch.
            IReport report = reportProvider.GetNewReport(reportReferenceData);

            try
            {
                Logger.Debug(l => l.Message("About to generate {0} report", reportReferenceData.ReportName));

                report.GenerateReport();

                // Only reports that also implement IDocumentStoreData supply a PDF; for others Pdf
                // keeps whatever value the freshly created entity had.
                if (report is IDocumentStoreData store)
                {
                    reportDataTransport.Pdf = store.GetPdf();
                }

                // A failing store does not stop generation because UpdateDocumentStores catches
                // per store, but a missing ReportInformationToPublish in the next step throws and
                // aborts the request after the stores were written.
                this.UpdateDocumentStores(reportReferenceData, report);

                if (report.ShouldRaiseReportReceivedEvent)
                {
                    this.PublishMessageOnReportReceived(report);
                }

                Logger.Debug(l => l.Message("Generating meta data for report of type:[{0}]", report.GetType().Name));
                // Output and entity id are read before the finally block disposes the report. The
                // entity id now comes from the report's own reference data, replacing the one
                // copied at creation.
                reportDataTransport.Pages = report.ReportOutput;
                reportDataTransport.EntityId = report.ReferenceData.EntityId;

                return reportDataTransport;
            }
            finally
            {
                // The null-conditional call avoids a second exception in the finally block if the
                // provider returned null and GenerateReport failed on it.
                report?.Dispose();
            }
        }

        /// <summary>
        /// Publishes the report generated event.
        /// </summary>
        /// <param name="reportReferenceData">The report reference data.</param>
        private void PublishReportGeneratedEvent(IReportReferenceData reportReferenceData)
        {
            // A new client and serializer are created for each event. The payload carries the
            // request's EntityId, not the id the report set on the transport object.
            IReportPublicationClient reportPublicationClient = new ReportPublicationClient();

            XmlSerialization xmlSerialization = new XmlSerialization();
            var reportGeneratedEvent = new ReportInformation
            {
                Id = reportReferenceData.EntityId,
                ReportName = reportReferenceData.ReportName
            };

            reportPublicationClient.PublishMessage(
                "multicast",
                "reportGeneratedEvent",
                xmlSerialization.SerializeObjectToXml(reportGeneratedEvent));
        }

        /// <summary>
        /// Sends the report to new print client.
        /// </summary>
        /// <param name="reportReferenceData">The report reference data.</param>
        /// <param name="reportDataTransport">The report data transport.</param>
        private static void SendReportToPrintClients(IReportReferenceData reportReferenceData, IReportData reportDataTransport)
        {
            try
            {
                var clientName = 
                    reportReferenceData.PrintClientName.ToLowerInvariant() == "local" ||
                    reportReferenceData.PrintClientName.ToLowerInvariant() == "localhost"
                        ? "."
                        : reportReferenceData.PrintClientName;

                Logger.Debug(x => x.Message("Report to be sent to print client name - {0}",
                    clientName == "." ? "localhost" : clientName));

                // Only the binding is taken from the configured "printClientInterceptionEndpoint";
                // its address is replaced by the queue address built below.
                var binding =
                    new ChannelFactory<IPrintClientService>("printClientInterceptionEndpoint")
                        .Endpoint.Binding;

                var msmqToSendTo = string.Format(CultureInfo.InvariantCulture,
                    "net.msmq://{0}/private/sequoiaReportingQueue",
                    clientName);

                Logger.Debug(x => x.Message("Sending print to {0}", msmqToSendTo));
                var endPointAddress =
                    new EndpointAddress(new Uri(msmqToSendTo));

                var printClientService = new PrintClientServiceClient(binding, endPointAddress);

                Logger.Debug(x => x.Message("Submitting report message"));

                // One message is sent to the single client resolved above.
                printClientService.Print(reportDataTransport);
            }
            catch (Exception ex)
            {
                Logger.Error(_ =>
                    _.Message(
                        "An unexpected exception occured attempting to send a message to the print client(s)")
                        .Exception(ex));
                // Rethrows after logging, so the caller's catch logs the same failure again and
                // skips the report-generated event.
                throw;
            }
        }

        /// <summary>
        /// Generates the report and update document stores.
        /// </summary>
        /// <param name="reportReferenceData">The report reference data.</param>
        /// <param name="reportProvider">The report provider.</param>
        /// <returns>
        /// A report data transport object.
        /// </returns>
        private IReportData GenerateReportAndUpdateDocumentStores(IReportReferenceData reportReferenceData, IReportProvider reportProvider)
        {
            // Same sequence as GenerateHeliosReportAndUpdateDocumentStores, differing only in the
            // provider interface; the ordering notes there apply here.
            IReportData reportDataTransport = this.CreateReportDataForTransport(reportReferenceData);
            Logger.Debug(l => l.Message("About to get a report for {0} from report provider", reportReferenceData.ReportName));

            IReport report = reportProvider.GetNewReport(reportReferenceData);

            try
            {
                Logger.Debug(l => l.Message("About to generate {0} report", reportReferenceData.ReportName));

                report.GenerateReport();

                if (report is IDocumentStoreData store)
                {
                    reportDataTransport.Pdf = store.GetPdf();
                }

                this.UpdateDocumentStores(reportReferenceData, report);

                if (report.ShouldRaiseReportReceivedEvent)
                {
                    this.PublishMessageOnReportReceived(report);
                }

                Logger.Debug(l => l.Message("Generating meta data for report of type:[{0}]", report.GetType().Name));
                reportDataTransport.Pages = report.ReportOutput;
                reportDataTransport.EntityId = report.ReferenceData.EntityId;

                return reportDataTransport;
            }
            finally
            {
                report?.Dispose();
            }
        }

        /// <summary>
        /// Creates the report data for transport.
        /// </summary>
        /// <param name="reportReferenceData">The report reference data.</param>
        /// <returns>A report data transport object.</returns>
        private IReportData CreateReportDataForTransport(IReportReferenceData reportReferenceData)
        {
            // Creates a new entity and copies six fields from the request; fields not copied keep
            // the entity's defaults until generation sets them.
            IReportData reportDataTransport = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportData>();

            reportDataTransport.ReportName = reportReferenceData.ReportName;
            reportDataTransport.Author = reportReferenceData.Author;
            reportDataTransport.UserRole = reportReferenceData.UserRole;
            reportDataTransport.BadgeCode = reportReferenceData.BadgeCode;
            reportDataTransport.EntityId = reportReferenceData.EntityId;
            reportDataTransport.PrintLandscape = reportReferenceData.PrintLandscape;

            return reportDataTransport;
        }
        
        /// <summary>
        /// Publishes the message on report received.
        /// </summary>
        /// <param name="report">The report.</param>
        private void PublishMessageOnReportReceived(IReport report)
        {
            // The exception propagates through the generation method's finally, where the report
            // is disposed, into the request's catch, after the document stores have already been
            // updated.
            if (report.ReportInformationToPublish == null)
            {
                throw new InvalidOperationException("Missing report information to publish report received event");
            }

            var eventName = report.EventName;

            // m_DocumentStoreIdentifier is whatever UpdateDocumentStores recorded last, possibly
            // from an earlier request on this instance; it is only logged here.
            Logger.Debug(x => x.Message("Setting ReportInformationToPublish.Id to: {0}", m_DocumentStoreIdentifier ?? "[No Value Set]"));
            var reportInformation = report.ReportInformationToPublish;
            IReportPublicationClient reportPublicationClient = new ReportPublicationClient();
            XmlSerialization serializer = new XmlSerialization();
            // An empty Id means one event per associated id. With AssociatedIds {A, B}, the same
            // object gets Id = A, is serialized and published, then Id = B and is published again,
            // leaving Id = B on the report afterwards. With an empty Id and no associated ids,
            // nothing is published.
            if (reportInformation.Id == Guid.Empty)
            {
                if (reportInformation.AssociatedIds != null && reportInformation.AssociatedIds.Any())
                {
                    foreach (var reportInformationToPublishAssociatedId in reportInformation.AssociatedIds)
                    {
                        reportInformation.Id = reportInformationToPublishAssociatedId;

                        PublishReportInformationEvent(report, reportPublicationClient, eventName, serializer.SerializeObjectToXml(reportInformation));
                    }
                }
            }
            else
            {
                // A report that already has an Id publishes exactly one event under its own event
                // name.
                PublishReportInformationEvent(report, reportPublicationClient, eventName, serializer.SerializeObjectToXml(reportInformation));
            }
        }

        /// <summary>
        /// Publishes the report information event.
        /// </summary>
        /// <param name="report">The report.</param>
        /// <param name="reportPublicationClient">The report publication client.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <param name="content">The content.</param>
        private static void PublishReportInformationEvent(IReport report, IReportPublicationClient reportPublicationClient, string eventName, string content)
        {
            // Reads the Id from the report's own ReportInformationToPublish, which is the object
            // being mutated in the loop, so it logs the associated id currently being published.
            Logger.Debug(x => x.Message("ReportInformationToPublish.Id is: {0}", report.ReportInformationToPublish.Id));
            reportPublicationClient.PublishMessage("multicast", eventName, content);
        }

        /// <summary>
        /// Updates the document stores.
        /// </summary>
        /// <param name="reportReferenceData">The report reference data.</param>
        /// <param name="report">The report.</param>
        private void UpdateDocumentStores(IReportReferenceData reportReferenceData, IReport report)
        {
            Logger.Debug(l => l.Message("Now going to update document stores for {0}", reportReferenceData.ReportName));

            // The resolved stores are materialized once, then each gets the report in the order
            // the container returned them.
            IDocumentStore[] allDocumentStoresToUpdate = m_DocumentsStoreContainer.ResolveAll<IDocumentStore>().ToArray();

            foreach (IDocumentStore documentStoreToUpdate in allDocumentStoresToUpdate)
            {
                try
                {
                    Logger.Debug(l => l.Message("Document store {0} is being updated", documentStoreToUpdate.GetType()));
                    report.UpdateDocumentStore(documentStoreToUpdate);

                    // If more than one store sets this flag, the last one processed wins. The
                    // field is never reset, so a request whose stores set no identifier keeps the
                    // previous value.
                    if (documentStoreToUpdate.UseThisStoreForStoreIdentifier)
                    {
                        Logger.Debug(l => l.Message("Record document store identifier as: {0}", documentStoreToUpdate.DocumentStoreIdentifier ?? "[No value set]"));
                        m_DocumentStoreIdentifier = documentStoreToUpdate.DocumentStoreIdentifier;
                    }

                    Logger.Debug(l => l.Message("Finished updating document store."));
                }
                catch (Exception ex)
                {
                    // Errors are logged per store and the loop continues, so one failing store
                    // cannot block the rest or the print.
                    Logger.Error(l => l.Message("An unexpected error occured with document store {0}", documentStoreToUpdate.GetType()).Exception(ex));

                    Logger.Info("Error logged - continuing...");
                }
            }
        }

        /// <summary>
        /// Populates the unity containers.
        /// </summary>
        private void PopulateUnityContainers()
        {
            // A factory is created on every call, but containers are fetched only while their
            // fields are null. Once set, they are not refreshed for the life of this instance.
            UnityContainerFactory containerFactory = new UnityContainerFactory();
            if (m_DocumentsStoreContainer == null)
            {
                m_DocumentsStoreContainer = containerFactory.GetContainer("ReportDocumentStoreContainer");
            }

            if (m_ReportsContainer == null)
            {
                m_ReportsContainer = containerFactory.GetContainer("ReportContainer");
            }
        }
    }
}
