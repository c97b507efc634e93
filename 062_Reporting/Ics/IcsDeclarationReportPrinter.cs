/*
 * Builds the ICS2 ENS declaration report for the current reference number by fetching it from the
 * Helios gateway client and copying it into an in-memory stream. It then sets the report name, key
 * and publish information on the inherited members. The constructor resolves the gateway client
 * once, and GetReport reads ReferenceData, so that must be populated before GetReport runs. The
 * fixed overrides turn on deleting old records and raising a report-received event under the given
 * event name, and mark the report as non-CDS. Failures are logged rather than thrown.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;

namespace CYRETIX.Sequoia.Reporting.Reports.Ics
{
    public class IcsDeclarationReportPrinter : HeliosReportPrintingBase
    {
        public override bool DeleteOldRecords => true;
        public override bool IsCds => false;
        public override bool ShouldRaiseReportReceivedEvent => true;

        public override string EventName => "IcsDeclarationReportGenerated";
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);


        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IHeliosGatewayServiceClient m_HeliosGatewayServiceClient;

        /// <summary>
        /// Stays null until the try block in GetReport completes, so ReportInformationToPublish
        /// returns null after a failed run.
        /// </summary>
        private ReportInformation m_ReportInformation;
        public override ReportInformation ReportInformationToPublish => m_ReportInformation;
        public override string LinkUri { get; set; }

        public IcsDeclarationReportPrinter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_HeliosGatewayServiceClient = serviceClientFactory.GetServiceClient<IHeliosGatewayServiceClient>();
        }

        protected override void GetReport()
        {
            var localReferenceNumber = ReferenceData.ReferenceNumber;
            try
            {
                using (var reportStreamData = m_HeliosGatewayServiceClient.GenerateIcsDeclarationReport(localReferenceNumber))
                {
                    // A new stream is created even when the gateway returns null, which leaves an
                    // empty but non-null stream.
                    MemoryReportStream = new System.IO.MemoryStream();
                    if (reportStreamData != null)
                    {
                        reportStreamData.CopyTo(MemoryReportStream);
                        // Rewinds after CopyTo so later readers start at the first byte instead of
                        // the end.
                        MemoryReportStream.Position = 0;
                    }
                }

                ReferenceData.ReportName = "ICS2 ENS Declaration Report " + localReferenceNumber;


                Key = ReferenceData.EntityId;

                m_ReportInformation = new ReportInformation
                {
                    Id = ReferenceData.EntityId,
                    ReportName = ReferenceData.ReportName,
                    ReportTitle = ReferenceData.ReportName
                };
            }
            catch (Exception ex)
            {
                Logger.Error(c => c.Message("Unexpected error occurred IcsDeclarationReportPrinter GetReport for Local Reference Number [{0}]", localReferenceNumber ?? string.Empty).Exception(ex));
            }
        }
    }
}
