namespace CYRETIX.Sequoia.DeclarationService
{
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Server.Client.JobService;

    /// <summary>
    /// Entry point to the Declaration Service.
    /// </summary>
    public partial class DeclarationService
    {
        #region Methods

        /// <summary>
        /// Link timeline with job.
        /// </summary>
        /// <param name="declarationToUpdate">Declaration corresponding to the timeline to be updated.</param>
        /// <param name="userCredential">Credential for job service client.</param>
        private void ProcessJobAssociationRequirements(
            IOfflineImportDeclaration declarationToUpdate, 
            ICredential userCredential)
        {
            // Link timeline with appropriate job
            IJobServiceClient jobServiceClient = new JobServiceClient(
                Properties.Settings.Default.JobServiceEndpointName, 
                userCredential, 
                this.DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Invoking Job Service to get current Job associated with Declaration ID [{0}]", declarationToUpdate.Id));
            IJobHeader jobToWhichCurrentDeclarationIsLinkedTo = jobServiceClient.GetJobLinkedWithDeclaration(
                declarationToUpdate.Id, this.DomainEntitiesProvider);

            if ((jobToWhichCurrentDeclarationIsLinkedTo == null && !declarationToUpdate.JobHeaderId.HasValue)
                || (jobToWhichCurrentDeclarationIsLinkedTo != null && declarationToUpdate.JobHeaderId.HasValue
                    && jobToWhichCurrentDeclarationIsLinkedTo.Id.Equals(declarationToUpdate.JobHeaderId.Value)))
            {
                // Declaration is not linked with a job and no job id is specified, or it is already linked with the specified job -> Nothing to do
                Logger.Trace(x => x.Message("No job processing required"));
                return;
            }

            if (jobToWhichCurrentDeclarationIsLinkedTo == null)
            {
                // Declaration being updated was not yet linked to any job but the updated declaration has a job id specified -> Link current declaration with the new job
                Logger.Debug(x => x.Message("Invoking Job Service to link Declaration ID [{0}] with Job ID [{1}]", declarationToUpdate.Id, declarationToUpdate.JobHeaderId.Value));
                jobServiceClient.LinkDeclaration(declarationToUpdate.JobHeaderId.Value, declarationToUpdate.Id);
            }
            else
            {
                // Current declaration was already linked to some job
                Logger.Debug(x => x.Message("Invoking Job Service to unlink Declaration ID [{0}] from Job ID [{1}]", declarationToUpdate.Id, jobToWhichCurrentDeclarationIsLinkedTo.Id));
                jobServiceClient.UnlinkDeclaration(declarationToUpdate.Id);

                // After the above declaration, proceed to link with new job
                if (declarationToUpdate.JobHeaderId.HasValue)
                {
                    Logger.Debug(x => x.Message("Invoking Job Service to link Declaration ID [{0}] with new Job ID [{1}]", declarationToUpdate.Id, declarationToUpdate.JobHeaderId.Value));
                    jobServiceClient.LinkDeclaration(declarationToUpdate.JobHeaderId.Value, declarationToUpdate.Id);
                }
            }
        }

        #endregion
    }
}
