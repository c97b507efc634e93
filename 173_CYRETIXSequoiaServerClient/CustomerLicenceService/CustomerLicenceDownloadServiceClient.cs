/*
 * Forwards customer licence download calls to a remote service contract, with or without extra
 * metrics text. Each method gets a disposable proxy from the ServiceClient base and wraps its
 * arguments in a request data contract. It then returns the Stream that the channel gives back.
 * The endpoint is chosen by its configuration name when the client is built.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Service.Contracts.CustomerLicence.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomerLicence.ServiceContracts;

namespace CYRETIX.Sequoia.Server.Client.CustomerLicenceService
{
    public class CustomerLicenceDownloadServiceClient : ServiceClient<ICustomerLicenceDownloadService>, ICustomerLicenceDownloadServiceClient
    {
        /// <summary>
        /// One logger shared by all instances, tied to this class by reflection on the static
        /// initializer's declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public CustomerLicenceDownloadServiceClient(string configurationEndPointName) : base(configurationEndPointName)
        {
            Logger.DebugFormat("Creating a new CustomerLicenceDownloadServiceClient using endpoint name:[{0}]",
                    configurationEndPointName);
        }

        public Stream DownloadCustomerLicence(Guid customerId)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.DownloadCustomerLicence(new DownloadCustomerLicenceRequest {Identifier = customerId});
            }
        }

        /// <summary>
        /// No argument checks are made here, so metricsData goes into the request as given; the
        /// attribute silences the code-analysis rule that would ask for a check.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "This is already defined in the data contract and is thus unnecessary defensive code")]
        public Stream DownloadCustomerLicenceWithMetrics(Guid customerId, string metricsData)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.DownloadCustomerLicenceWithMetrics(new DownloadCustomerLicenceWithMetricsRequest { Identifier = customerId, MetricsData = metricsData });
            }
        }
    }
}
