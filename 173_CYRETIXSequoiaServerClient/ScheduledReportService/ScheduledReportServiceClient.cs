/*
 * Calls the remote scheduled report service through a proxy from the ServiceClient base class and
 * converts between transfer objects and domain entities. Each public method opens a proxy in a
 * using block, builds a request, calls the channel and maps the result with the static mapper
 * classes. The stored domain entities provider is handed to every mapping into domain objects. A
 * null response or null collection gives an empty list, while null items inside a collection stay
 * null in the returned list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.DataContacts;
using CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.ServiceContracts;

namespace CYRETIX.Sequoia.Server.Client.ScheduledReportService
{
    public class ScheduledReportServiceClient: ServiceClient<IScheduledReportService>, IScheduledReportServiceClient
    {
        /// <summary>
        /// One logger shared by all instances, keyed by the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Handed to each mapper that builds domain objects; it is left null when a constructor
        /// without a provider is used.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
      
        /// <summary>
        /// The four constructors differ only in whether a credential is passed to the base class
        /// and whether a provider is stored.
        /// </summary>
        public ScheduledReportServiceClient(string configurationEndPointName)
            : base(configurationEndPointName)
        {
            Logger.DebugFormat("Creating a new ScheduledReportService using endpoint name:[{0}]", configurationEndPointName);
        }

        public ScheduledReportServiceClient(string configurationEndPointName, ICredential credential)
            : base(configurationEndPointName, credential)
        {
            Logger.DebugFormat("Creating a new ScheduledReportService using endpoint name:[{0}]", configurationEndPointName);
        }

        public ScheduledReportServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.DebugFormat("Creating a new ScheduledReportService using endpoint name:[{0}]", configurationEndPointName);
        }

        public ScheduledReportServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName, credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.DebugFormat("Creating a new ScheduledReportService using endpoint name:[{0}]", configurationEndPointName);
        }

        ISavedSearchCriteria ToDomain(SavedSearchCriteriaDto dto)
        {
            if (dto == null)
            {
                return null;
            }
            return SavedSearchCriteriaDtoMapper.ToDomain(dto, m_DomainEntitiesProvider);
        }

        IScheduledReport ToDomain(ScheduledReportDto dto)
        {
            if(dto == null)
            {
                return null;
            }
            return ScheduledReportDtoMapper.ToDomain(dto, m_DomainEntitiesProvider);
        }

        IScheduledReportHistory ToDomain(ScheduledReportHistoryDto dto)
        {
            if (dto == null)
            {
                return null;
            }
            return ScheduledReportHistoryDtoMapper.ToDomain(dto, m_DomainEntitiesProvider);
        }

        #region Implementation of IScheduledReportServiceClient

        public IList<ISavedSearchCriteria> GetAllSavedSearchCriteria()
        {
            // The proxy is created per call and disposed when the using block ends, so no channel
            // is kept between calls.
            using (ServiceClientWrapper<IScheduledReportService> channel = GetDisposableProxy())
            {
                var response = channel.Channel.GetAllSavedSearchCriteria(new GetAllSavedSearchCriteriaRequest());
                // Both the response and its collection are null-checked; a response whose
                // AllSavedSearchCriteria is null yields a new empty list.
                return response?.AllSavedSearchCriteria?.Select(dto => ToDomain(dto)).ToList() ?? new List<ISavedSearchCriteria>();
            }
        }

        public IList<IScheduledReportColumn> GetScheduledReportColumns(string scheduledReportType)
        {
            using (ServiceClientWrapper<IScheduledReportService> channel = GetDisposableProxy())
            {
                var request = new GetScheduledReportColumnsRequest()
                    {
                        ScheduledReportType = scheduledReportType
                    };
                var response = channel.Channel.GetScheduledReportColumns(request);
                // Only the column collection is checked with the null-conditional operator below;
                // the response itself is read directly.
                var scheduledReportColumnDtos = response.ScheduledReportColumns;

                return scheduledReportColumnDtos?.Select(dto => dto == null ? null : ScheduledReportColumnDtoMapper.ToDomain(dto, m_DomainEntitiesProvider)).ToList() ?? new List<IScheduledReportColumn>();
            }
        }

        public void SaveScheduledReports(IList<IScheduledReport> scheduledReports)
        {
            using (ServiceClientWrapper<IScheduledReportService> channel = GetDisposableProxy())
            {
                // Select is applied to scheduledReports directly, so the list passed in must not
                // be null; each item goes to ToDto, which takes no provider.
                var request = new SaveScheduledReportsRequest()
                {
                    ScheduledReports = (scheduledReports.Select(domain => ScheduledReportDtoMapper.ToDto(domain))).ToList()
                };
                channel.Channel.SaveScheduledReports(request);
            }
        }

        public IList<IScheduledReport> GetScheduledReports(string scheduledReportType)
        {
            using (ServiceClientWrapper<IScheduledReportService> channel = GetDisposableProxy())
            {
                // The report type string is passed through unchanged as the server-side filter.
                var response = channel.Channel.GetScheduledReports(new GetScheduledReportsRequest {ScheduledReportType =  scheduledReportType});
                return response?.ScheduledReports?.Select(dto => ToDomain(dto)).ToList() ?? new List<IScheduledReport>();
            }
        }

        public IList<IScheduledReportHistory> GetScheduledReportHistory()
        {
            using (ServiceClientWrapper<IScheduledReportService> channel = GetDisposableProxy())
            {
                var response = channel.Channel.GetScheduledReportHistory(new GetScheduledReportHistoryRequest());
                // The history response carries its items in a property named ScheduledReports,
                // which holds history transfer objects.
                return response?.ScheduledReports?.Select(dto => ToDomain(dto)).ToList() ?? new List<IScheduledReportHistory>();
            }
        }

        public Stream DownloadScheduledReport(string filepath)
        {
            using (ServiceClientWrapper<IScheduledReportService> channel = GetDisposableProxy())
            {
                var request = new DownloadScheduledReportRequest {FilePath = filepath};

                // The stream is returned from inside the using block, so the proxy's Dispose runs
                // as the method exits, before the caller reads the stream.
                return channel.Channel.DownloadScheduledReport(request);
            }
        }
        #endregion

    }
}
