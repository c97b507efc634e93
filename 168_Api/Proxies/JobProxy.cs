/*
 * Fetches a single job header from the job service by id and converts the returned data contract
 * into a domain entity. The injected domain entities provider is used twice: it is handed to the
 * service client and then to the mapper that builds the domain object. A missing response or
 * missing header yields null instead of an exception, and any failure is logged with the requested
 * id and rethrown.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Contracts.JobService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using System;
using System.Reflection;

namespace CYRETIX.Sequoia.Api.Proxies
{
    public class JobProxy : IJobProxy
    {
        protected CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider DomainEntitiesProvider { get; private set; }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);


        public JobProxy(IDomainEntitiesProvider domainEntitiesProvider)
        {
            DomainEntitiesProvider = domainEntitiesProvider;
        }
        public IJobHeader GetJobHeader(Guid jobHeaderId)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking IJobService to get Job with ID [{0}]", jobHeaderId));
                //Get the job
                GetJobResponse getJobResponse;

                // A new client is built for each lookup on the named net.tcp endpoint
                // configuration, using the same provider later passed to the mapper.
                IJobServiceClient proxy = new JobServiceClient("endPointJobServiceNetTcp", DomainEntitiesProvider);
                getJobResponse = proxy.GetJob(
                    new GetJobRequest
                    {
                        Id = jobHeaderId
                    });
                // Both a null response and a response without a header are treated as "not found",
                // so callers must handle a null return.
                if (getJobResponse == null || getJobResponse.JobHeader == null)
                {
                    Logger.Debug(x => x.Message("No Job record found"));
                    return null;

                }
                return JobHeaderDtoMapper.ToDomain(getJobResponse.JobHeader, DomainEntitiesProvider);

            }

            catch (Exception ex)
            {
                // The id is included so that a failed lookup can be traced to a specific job. The
                // bare throw keeps the original stack trace.
                Logger.Error(x => x.Message("An unexpected exception occurred when requesting Job record with ID [{0}]",
                                     jobHeaderId).Exception(ex));
                throw;
            }
        }
    }
}
