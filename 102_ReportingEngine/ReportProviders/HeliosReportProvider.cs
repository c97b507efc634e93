using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Reporting.Common;
using CYRETIX.Sequoia.Server.Client;

namespace CYRETIX.Sequoia.Reporting.ReportEngine.ReportProviders
{
    /// <summary>
    /// The helios report provider.
    /// </summary>
    /// <typeparam name="TReportType">The type of report that needs to be created
    /// </typeparam>
    public class HeliosReportProvider<TReportType> : IHeliosReportProvider
        where TReportType : IReport
    {
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(typeof(HeliosReportProvider<TReportType>));

        /// <summary>
        /// Initializes a new instance of the <see cref="HeliosReportProvider{TReportType}"/> class.
        /// </summary>
        public HeliosReportProvider()
        {
            
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HeliosReportProvider{TReportType}"/> class.
        /// </summary>
        /// <param name="serviceClientFactory">The service client factory.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public HeliosReportProvider(IServiceClientFactory serviceClientFactory, 
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            ServiceClientFactory = serviceClientFactory;
            DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Gets or sets a value indicating whether ShouldRaiseReportReceivedEvent.
        /// </summary>
        public virtual bool ShouldRaiseReportReceivedEvent { get; private set; }

        /// <summary>
        /// Gets the service client factory.
        /// </summary>
        public IServiceClientFactory ServiceClientFactory { get; private set; }

        /// <summary>
        /// Gets the domain entities provider.
        /// </summary>
        public IDomainEntitiesProvider DomainEntitiesProvider { get; private set; }

        /// <summary>
        /// Gets a new report.
        /// </summary>
        /// <param name="referenceData">The reference data.</param>
        /// <returns>Returns a new report.</returns>
        public IReport GetNewReport(IReportReferenceData referenceData)
        {
            m_Logger.DebugFormat("About to activate report for {0} in report provider", referenceData.ReportName);
            IReport report;
            if (typeof(TReportType).GetConstructors().Any(x =>
            {
                var paramerters = x.GetParameters().Select(y => y.Name).ToList();
                return paramerters.Contains("serviceClientFactory") && paramerters.Contains("domainEntitiesProvider");
            }))
            {
                report = (TReportType)Activator.CreateInstance(typeof(TReportType), ServiceClientFactory, DomainEntitiesProvider);
            }
            else
            {
                report = (IReport)Activator.CreateInstance<TReportType>();
            }

            report.ReferenceData = referenceData;
            ShouldRaiseReportReceivedEvent = report.ShouldRaiseReportReceivedEvent;

            return report;
        }
    }
}
