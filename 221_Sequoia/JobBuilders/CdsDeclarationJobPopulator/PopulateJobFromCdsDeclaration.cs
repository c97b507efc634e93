/*
 * Attaches a stored customs declaration to a job header and copies data from it onto the job.
 * BuildJob loads the persisted CdsDeclaration row matching the given declaration's Id through the
 * caller's persistence controller. It links that row to the job, either as its direct owner or as
 * an extra association, and copies the package count and goods description. It then asks the
 * declaration service for job association data and passes it to DeclarationJobPartyPopulator to
 * fill the consignor and consignee. No save call is made here.
 */
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Job.JobBuilders.DomainObjectJobPopulator;
using CYRETIX.Sequoia.Client.Job.JobBuilders.PartyPopulator;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.CdsService;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Client.Job.JobBuilders.CdsDeclarationJobPopulator
{
    public class PopulateJobFromCdsDeclaration : DomainObjectJobPopulator.IJobPopulator<ICdsDeclaration>
    {
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        protected ISequoiaEntityLookupService LookupService { get; private set; }

        public PopulateJobFromCdsDeclaration(ICdsDeclarationServiceClient cdsDeclarationService,
            ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_CdsDeclarationService = cdsDeclarationService;
            LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void BuildJob(JobHeader jobHeader, ICdsDeclaration cdsDeclaration, IPersistenceController persistenceController)
        {
            if (cdsDeclaration == null)
            {
                return;
            }

            // Matches on DeclarationID equal to the incoming Id; if no row exists, the method
            // stops before touching the job.
            var cdsDeclarationBO = persistenceController.FetchEntities<CdsDeclaration>
                (new RdbQuery(typeof(CdsDeclaration), EntityPropertyDescriptors.CdsDeclaration.DeclarationID.Name, FensaFen.Persistence.EntityQueryOp.EQ,
                cdsDeclaration.Id)).FirstOrDefault();

            if (cdsDeclarationBO == null)
            {
                return;
            }

            // A job with no declarations, and no declaration linked through its task statuses,
            // becomes this declaration's direct owner; in every other case the declaration is
            // added through AddAssociationToCdsDeclaration.
            if (!jobHeader.Declarations.Any() && !IsJobAssociatedToCdsDeclaration(jobHeader))
            {
                cdsDeclarationBO.JobHeader = jobHeader;
            }
            else
            {
                jobHeader.AddAssociationToCdsDeclaration(cdsDeclarationBO);
            }
            // The package count is copied from the declaration only when no agent inventory is
            // linked to the job.
            if (jobHeader.AgentInventory.IsBusinessObjectNull())
            {
                jobHeader.Packages = cdsDeclaration.TotalPackages;
            }
            // The goods description comes from the first declaration item only; with no items, the
            // job keeps its current value.
            if (cdsDeclaration.DeclarationItems.Any())
            {
                jobHeader.GoodsDescription = cdsDeclaration.DeclarationItems[0].GoodsDescription;
            }
            var identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(cdsDeclaration.Id);
            var jobAssociation = m_CdsDeclarationService.GetJobAssociationInformation(identifier);
            // With no association data, the linking and header fields set above remain in place,
            // but parties are not populated.
            if (jobAssociation == null)
            {
                return;
            }
            var partyPopulator = new DeclarationJobPartyPopulator();
            partyPopulator.PopulateParties(jobHeader, jobAssociation, persistenceController);
        }

        /// <summary>
        /// True when any task status holds at least one link to a declaration that is not
        /// business-object-null; SelectMany flattens the links across all statuses.
        /// </summary>
        private bool IsJobAssociatedToCdsDeclaration(JobHeader jobHeader)
        {
            return jobHeader.JobTaskStatuses.SelectMany(x => x.JobTaskStatusCdsDeclarations.Where(y => !y.CdsDeclaration.IsBusinessObjectNull())
                                                                    .Select(y => y.CdsDeclaration)).Any();
        }
    }
}
