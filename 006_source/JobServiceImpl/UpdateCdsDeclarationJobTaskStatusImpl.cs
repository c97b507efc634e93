/*
 * Sets the job task status record tied to a CDS declaration to complete or not complete and saves
 * it, stamping the acting user and the local time. If no record is tied to the declaration, it
 * logs and returns without writing anything.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.JobService.Proxies;

namespace CYRETIX.Sequoia.JobService.JobServiceImpl
{
    public class UpdateCdsDeclarationJobTaskStatusImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IJobAssociationDataProvider m_DataProvider;
        private readonly IPublisherServiceProxy m_PublisherServiceProxy;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public UpdateCdsDeclarationJobTaskStatusImpl(IJobAssociationDataProvider dataProvider, IPublisherServiceProxy publisherServiceProxy,
                                                     IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DataProvider = dataProvider;
            m_PublisherServiceProxy = publisherServiceProxy;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// cdsDeclarationIdentifier and userCredential must be non-null, since both are
        /// dereferenced. The credential is only read once a record has been found.
        /// </summary>
        internal void UpdateJobTaskStatus(IEntityIdentifier cdsDeclarationIdentifier, bool isTaskComplete, ICredential userCredential)
        {
            Logger.Debug(m => m.Message(string.Format("Requesting the Job Task Status record for CDS declaration ID [{0}]", cdsDeclarationIdentifier.Id)));
            var jobTaskStatus = m_DataProvider.GetJobTaskStatusForCdsDeclaration(cdsDeclarationIdentifier.Id);
            if (jobTaskStatus == null)
            {
                Logger.Debug(m => m.Message("No Job Task Status found relating to CDS declaraion ID: [{0}]", cdsDeclarationIdentifier.Id));
                return;
            }
            // The modified stamp is written in both cases. The completion stamp is set only when
            // completing, and cleared to null when the task is reopened, so completing it again
            // records a fresh CompletedBy and CompletedOn.
            jobTaskStatus.IsCompleted = isTaskComplete;
            // DateTime.Now is read separately here and for CompletedOn, so the two local
            // timestamps can differ slightly.
            jobTaskStatus.ModifiedOn = DateTime.Now;
            jobTaskStatus.ModifiedBy = userCredential.UserId;
            if (isTaskComplete)
            {
                jobTaskStatus.CompletedBy = userCredential.UserId;
                jobTaskStatus.CompletedOn = DateTime.Now;
            }
            else
            {
                jobTaskStatus.CompletedBy = null;
                jobTaskStatus.CompletedOn = null;
            }
            Logger.Debug(m => m.Message(string.Format("Updating Job Task Status with ID [{0}]", jobTaskStatus.JobTaskStatusId)));
            // The save happens only after every field above has been set, so the stored record
            // carries the matching completion and modified values.
            m_DataProvider.UpdateJobTaskStatus(jobTaskStatus);
        }
    }
}
