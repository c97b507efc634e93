/*
 * Searches CDS declarations by movement reference number. For each match it may add two rows: a
 * job row when the entity-linking service reports a job linked to that declaration, then a
 * declaration row. The CDS, entity-linking and job service clients are each created lazily from
 * the factory and cached in fields. The domain entities provider builds the typed identifiers the
 * linking and job services expect. Any failure while building the rows for one declaration is
 * logged and rethrown, so the caller receives no partial list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Text.RegularExpressions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GlobalSearchProviders
{
    public class CdsDeclarationMrnSearchProvider : IReferenceSearchProvider
    {
        /// <summary>
        /// A single logger shared by all instances, named after this class through reflection on
        /// the current method.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Each of these three clients stays null until its property first reads it, and is then
        /// reused.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private IJobServiceClient m_JobServiceClient;

        public CdsDeclarationMrnSearchProvider(IServiceClientFactory serviceClientFactory, IUnityContainer unityContainer, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_UnityContainer = unityContainer;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
        }

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
        }

        private IJobServiceClient JobServiceClient
        {
            get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>()); }
        }

        public bool CanSearchString(string searchString)
        {
            // Uses the same 1 to 22 uppercase-letter-or-digit pattern as the LRN provider, so any
            // string accepted by one provider is also accepted by the other.
            return Regex.IsMatch(searchString, @"^[A-Z0-9]{1,22}$");
        }

        public IEnumerable<ISearchProviderResult> Search(string searchString)
        {
            var results = new List<ISearchProviderResult>();

            // Exact match on MovementReferenceNumber, with the search text wrapped in single
            // quotes.
            var declarationInformationCollection = CdsDeclarationServiceClient.GetCdsDeclarationInformation(new SequoiaQuery(string.Format("MovementReferenceNumber = '{0}'", searchString)));
            foreach (var declarationInformation in declarationInformationCollection)
            {
                try
                {
                    // The linking service takes a typed entity identifier rather than the raw
                    // declaration Guid, so one is built here.
                    var cdsDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Cds.ICdsDeclaration>(declarationInformation.CdsDeclarationId);

                    var jobIdentifier = EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(cdsDeclarationIdentifier);

                    // When no job is linked, the job row is skipped and only the declaration row
                    // is added.
                    if (jobIdentifier != null)
                    {
                        // The job header is loaded only to show its JobReference. Setting
                        // JobIdentifier is what makes OpenResult on this row open the job instead
                        // of a declaration.
                        var jobHeader = JobServiceClient.GetJob(jobIdentifier.Id, m_DomainEntitiesProvider);
                        var job = m_UnityContainer.Resolve<CdsDeclarationSearchProviderResult>();
                        job.Reference = jobHeader.JobReference;
                        job.Description = "Job";
                        job.Comments = string.Empty;
                        job.JobIdentifier = jobIdentifier;

                        results.Add(job);
                    }

                    // The declaration row is added for every record, after its job row if one
                    // exists. For one linked declaration the list holds a Job row and then a CDS
                    // row.
                    var cdsResult = m_UnityContainer.Resolve<CdsDeclarationSearchProviderResult>();
                    cdsResult.DeclarationId = declarationInformation.CdsDeclarationId;
                    // Unlike the other declaration providers, this row shows the local reference
                    // number rather than the UCR.
                    cdsResult.Reference = declarationInformation.LocalReferenceNumber;
                    cdsResult.InternalDeclarationType = declarationInformation.InternalDeclarationType;
                    cdsResult.Description = string.Format("CDS {0}", declarationInformation.InternalDeclarationType.Description);
                    cdsResult.Comments = declarationInformation.DeclarationStatus.Description;

                    results.Add(cdsResult);
                }
                catch (Exception e)
                {
                    // The error is logged with the declaration id and then rethrown. As a result,
                    // one failing record ends the whole search and discards the rows already
                    // collected.
                    Logger.Error(x => x.Message("Unexpected error occurred while fetching search results for CDS declaration {0}. See error logs", declarationInformation.CdsDeclarationId).Exception(e));
                    throw;
                }
            }
            return results;
        }
    }
}
