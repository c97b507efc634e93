/*
 * Publishes a job update as the job's reference. The base class deserialises the entity identifier
 * into an IJobHeader, and this mapper fetches the current job header by its Id through the job
 * proxy and returns the trimmed reference.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Proxies;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class JobUpdatedEntityIdentifierMapper : SequoiaEntityPublicationServiceEventToApiEventMapperBase<
        IJobHeader>
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            MethodBase.GetCurrentMethod().DeclaringType);

        public JobUpdatedEntityIdentifierMapper(IDomainEntitiesProvider domainEntitiesProvider,
                                                IJobProxy jobServiceFacade) : base(domainEntitiesProvider)
        {
            JobServiceFacade = jobServiceFacade;
        }

        protected IJobProxy JobServiceFacade { get; private set; }

        #region Overrides of SequoiaEntityPublicationServiceEventToApiEventMapperBase<IJobHeader>

        protected override string GenerateResponseContentFromSequoiaEntity(IJobHeader sequoiaEntity)
        {
            try
            {
                Logger.Debug(
                    x =>
                    x.Message("Getting response content for JobHeader ID [{0}]", sequoiaEntity.Id));
                var jobHeader = JobServiceFacade.GetJobHeader(sequoiaEntity.Id);

                if (jobHeader == null)
                {
                    // A missing job yields null, as a failed lookup does below, and the base class
                    // then publishes no message.
                    return null;
                }

                // For example, "  JOB42 " becomes "JOB42". An all-space reference trims to empty,
                // which the base class also treats as nothing to publish.
                return string.IsNullOrEmpty(jobHeader.JobReference) ? string.Empty : jobHeader.JobReference.Trim();
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message("Unexpected exception occurred while looking up Job by ID [{0}]", sequoiaEntity.Id).
                        Exception(ex));
            }

            return null;
        }

        #endregion
    }
}
