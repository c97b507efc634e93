/*
 * Sends report data to a remote print service. The constructors only choose how the base service
 * client finds its endpoint: an explicit binding and address, a configuration name, or a
 * configuration name plus a credential. Each one logs that choice. Print then opens a disposable
 * proxy, maps the report data to its transfer form, and sends it as one request.
 */
using System.ServiceModel.Channels;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.ServiceContracts;

namespace CYRETIX.Sequoia.Server.Client.PrintClientService
{
    using System.Reflection;

    public class PrintClientServiceClient : ServiceClient<IPrintClientService>, IPrintClientServiceClient
    {
        #region static

        /// <summary>
        /// The logger is keyed by the declaring type, found through reflection on the static
        /// initializer, so log entries carry this class's name.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        #region Constructors

        public PrintClientServiceClient(Binding binding, System.ServiceModel.EndpointAddress endpointAddress) : base(binding, endpointAddress)
        {
            Logger.DebugFormat("Creating a new Print Client Service using custom endpoint details");
        }

        public PrintClientServiceClient(string configurationEndPointName) : base(configurationEndPointName)
        {
            Logger.DebugFormat("Creating a new Print Client Service using endpoint name:[{0}]", configurationEndPointName);
        }

        public PrintClientServiceClient(string configurationEndPointName, ICredential credential): base(configurationEndPointName, credential)
        {
            Logger.DebugFormat("Creating a new Print Client Service using endpoint name:[{0}]", configurationEndPointName);
        }


        #endregion Constructors

        #region Public methods

        public void Print(IReportData reportData)
        {
            // The using block disposes the proxy wrapper even when mapping or the remote call
            // throws, so each Print call gets a fresh proxy and releases it.
            using (ServiceClientWrapper<IPrintClientService> serviceClientWrapper = GetDisposableProxy())
            {
                // There is no retry or catch here; any mapping or channel exception goes straight
                // to the caller.
                serviceClientWrapper.Channel.Print(new PrintRequest
                {
                    ReportData = ReportDataDtoMapper.ToDto(reportData)
                });
            }
        }

        #endregion Public methods
    }
}
