/*
 * Fills a job header from a Sequoia entity that is also an IEntityIdentifier, using data from the
 * CDS declaration service. It looks up declaration information whose DeclarationID matches the
 * entity's Id and skips one internal declaration type. It then copies the package count and goods
 * description from the job association data and passes that data to DeclarationJobPartyPopulator
 * for the consignor and consignee.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Job.JobBuilders.PartyPopulator;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client.CdsService;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Job.JobBuilders.DomainObjectJobPopulator
{
    public class PopulateJobFromDomainObject<T> : IJobPopulator<T> where T : ISequoiaEntity
    {
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationService;

        public PopulateJobFromDomainObject(ICdsDeclarationServiceClient cdsDeclarationService)
        {
            m_CdsDeclarationService = cdsDeclarationService;
        }

        public void BuildJob(JobHeader jobHeader, T objectsToCreateJobFrom, IPersistenceController persistenceController)
        {
            if (objectsToCreateJobFrom == null)
            {
                return;
            }
            // An entity that does not implement IEntityIdentifier is ignored without error.
            var entityIdentifier = objectsToCreateJobFrom as IEntityIdentifier;
            if (entityIdentifier == null)
            {
                return;
            }
            // The filter is built as text with the Id in quotes, for example DeclarationID = '42',
            // and only the first result is used.
            CdsDeclarationInformation cdsDeclarationInformation =
                m_CdsDeclarationService.GetCdsDeclarationInformation(new SequoiaQuery(
                    string.Format("DeclarationID = '{0}'", entityIdentifier.Id))).FirstOrDefault();

            // Stops when no declaration information is found or when its internal declaration type
            // has this fixed Id.
            if (cdsDeclarationInformation == null ||
                ( cdsDeclarationInformation.InternalDeclarationType).Id == Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20"))
            {
                return;
            }
            var jobAssociation = m_CdsDeclarationService.GetJobAssociationInformation(entityIdentifier);
            if (jobAssociation == null)
            {
                return;
            }
            // The package count is overwritten without a check, while the goods description is
            // replaced only when the service returns non-empty text.
            jobHeader.Packages = jobAssociation.Packages;
            if (!string.IsNullOrEmpty(jobAssociation.GoodsDescription))
            {
                jobHeader.GoodsDescription = jobAssociation.GoodsDescription;
            }
            var partyPopulator = new DeclarationJobPartyPopulator();
            partyPopulator.PopulateParties(jobHeader, jobAssociation, persistenceController);
        }
    }
}
