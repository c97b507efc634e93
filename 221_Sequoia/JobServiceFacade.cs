/*
 * Client-side facade that reads and saves a job's external references through a job service client
 * resolved from the Unity container inside each call. Reading sends the job header id, then maps
 * each returned DTO to a domain entity using the mapper and the domain entities provider. Saving
 * maps domain entities to DTOs, sends them in one request and returns the service's saved flag.
 * Both methods log any exception and rethrow it, so callers still see the failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.Mappers;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job
{
    public class JobServiceFacade : IJobServiceFacade
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Only the container is stored; the service client is resolved inside each method rather
        /// than kept in a field.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;

        public JobServiceFacade(IDomainEntitiesProvider domainEntitiesProvider, IUnityContainer unityContainer)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// Gets the external references given a job header id
        /// </summary>
        /// <param name="jobHeaderId"></param>
        /// <returns></returns>
        public IList<IExternalJobReference> GetExternalJobReferences(Guid jobHeaderId)
        {
            try
            {
                var jobService = m_UnityContainer.Resolve<IJobServiceClient>();
                var response = jobService.GetExternalReferences(new GetJobExternalReferenceRequest { JobHeaderId = jobHeaderId });

                // A null list from the service is passed on as null rather than an empty list, so
                // callers must check for null; an empty list maps to an empty result.
                if (response.JobExternalReferences == null)
                {
                    return null;
                }

                var external = response.JobExternalReferences.Select(jobExternalReferenceDto => JobExternalReferenceDtoMapper.ToDomain(jobExternalReferenceDto, m_DomainEntitiesProvider)).ToList();

                return external;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred while getting external references").Exception(ex));
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// Saves the given external references
        /// </summary>
        /// <param name="jobReferences"></param>
        public bool SaveExternalReferences(IList<IExternalJobReference> jobReferences)
        {
            try
            {
                var jobService = m_UnityContainer.Resolve<IJobServiceClient>();
                // A null argument makes Select throw here, and that exception is logged and
                // rethrown like any service error.
                var dtos = jobReferences.Select(externalJobReference => JobExternalReferenceDtoMapper.ToDto(externalJobReference)).ToList();
                var request = new SaveJobExternalReferenceRequest { JobExternalReferences = dtos };
                var response = jobService.SaveExternalReferences(request);
                // A false Saved flag is returned as-is and does not raise an exception.
                return response.Saved;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred while saving external references").Exception(ex));
                throw;
            }
        }
    }
}
