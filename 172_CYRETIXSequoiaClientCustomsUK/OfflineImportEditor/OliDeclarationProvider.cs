/*
 * Creates and reopens offline import declarations, fills the list of declaration sub types the
 * editor may offer, and records which declaration types a linked job already holds. Create makes a
 * new entity with a comb guid, links it to a job if one is among the passed objects, and then
 * loads sub types. Open refetches the declaration by Id, reloads its job through a short-lived
 * persistence controller, and loads sub types from the fixed code list. Both paths pass job data
 * through SetupFromJob, which writes into provider fields, so each call on one instance appends to
 * the same lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor
{
    public partial class OliDeclarationProvider : IOliDeclarationProvider
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        private readonly IDeclarationServiceClient m_DeclarationServiceClient;
        private readonly IPersistenceControllerService m_PersistenceControllerService;
        public IList<IDeclarationTypeLookup> AllowedDeclarationSubTypes { get; private set; }
        /// <summary>
        /// Open turns these codes into one OR filter, e.g. "[Code] = 'IFD' OR [Code] = 'ICR' OR …"
        /// covering all six.
        /// </summary>
        private readonly List<String> m_SubTypes = new List<string> { "IFD", "ICR", "SFD", "ISD", "ISW", "IFW" };
        /// <summary>
        /// SetupFromJob adds to this list and nothing here clears it, so entries from every setup
        /// on this instance remain.
        /// </summary>
        private readonly List<String> m_DeclarationTypesAlreadyAssociatedToJob = new List<string>();
        /// <summary>
        /// True when the last job set up has a non-null agent inventory.
        /// </summary>
        private bool m_IsInventoryLinked;

        public OliDeclarationProvider(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService sequoiaEntityLookupService, IDeclarationServiceClient declarationServiceClient, IPersistenceControllerService persistenceControllerService)
        {
            AllowedDeclarationSubTypes = new List<IDeclarationTypeLookup>();
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
            m_DeclarationServiceClient = declarationServiceClient;
            m_PersistenceControllerService = persistenceControllerService;
        }

        public IOfflineImportDeclaration Create(IEnumerable<object> objectsToCreateFrom)
        {
            var declaration = m_DomainEntitiesProvider.CreateSequoiaEntity<IOfflineImportDeclaration>();
            declaration.Id = GuidComb.NewComb();

            // A null source list only skips job linking, and sub types are still loaded.
            if(objectsToCreateFrom != null)
            {
                CheckObjectsToCreateFrom(objectsToCreateFrom.ToList(), declaration);
            }

            SetupDeclarationSubTypes(GetSubTypeQueryClause());

            return declaration;
        }

        public IOfflineImportDeclaration Open(IOfflineImportDeclaration declarationToOpen)
        {
            // Only the Id of the caller's instance is used, and the freshly fetched declaration is
            // what gets returned.
            var modeDeclaration = RefetchDeclaration(declarationToOpen.Id);

            CheckForAssociatedJob(modeDeclaration);

            SetupDeclarationSubTypes(String.Join(" OR ", m_SubTypes.Select(x => String.Format("[Code] = '{0}'", x))));

            return modeDeclaration;
        }

        private void CheckForAssociatedJob(IOfflineImportDeclaration declaration)
        {
            // A declaration with no job id leaves the job-derived fields unchanged.
            if(!declaration.JobHeaderId.HasValue)
                return;

            var persistenceController = m_PersistenceControllerService.CreatePersistenceController();
            var jobHeader = persistenceController.FetchEntities<JobHeader>(JobHeaderQueries.GetJobHeaderById(declaration.JobHeaderId.Value)).FirstOrDefault();

            // Both exits dispose the controller, and on the normal path this happens after
            // SetupFromJob has read the job's Declarations.
            if (jobHeader.IsBusinessObjectNull())
            {
                persistenceController.Dispose();
                return;
            }

            SetupFromJob(jobHeader, declaration);

            persistenceController.Dispose();
        }

        private IOfflineImportDeclaration RefetchDeclaration(Guid primaryKey)
        {
            return m_DeclarationServiceClient.GetOfflineImportDeclaration(primaryKey, m_DomainEntitiesProvider);
        }

        private void SetupDeclarationSubTypes(string queryClause)
        {
            var query = new SequoiaQuery(queryClause);

            // Results are sorted by Code and appended to any entries already in the list.
            m_SequoiaEntityLookupService.Lookup(typeof(IDeclarationTypeLookup), query).Cast<IDeclarationTypeLookup>().OrderBy(x => x.Code).ToList().ForEach(x => AllowedDeclarationSubTypes.Add(x));
        }

        private void CheckObjectsToCreateFrom(IList<object> objectsToCreateFrom, IOfflineImportDeclaration declaration)
        {
            // Only the first JobHeader in the list is used, and all other objects are ignored.
            var job = objectsToCreateFrom.FirstOrDefault(x => x is JobHeader);

            if (job == null)
                return;

            SetupFromJob(job as JobHeader, declaration);
        }

        private void SetupFromJob(JobHeader jobHeader, IOfflineImportDeclaration declaration)
        {
            declaration.JobHeaderId = jobHeader.JobHeaderID;

            // These are the codes of the declarations attached directly to the job, with
            // duplicates removed.
            var types = jobHeader.Declarations.Select(x => x.DeclarationType.Code).Distinct().ToList();

            m_IsInventoryLinked = !jobHeader.AgentInventory.IsBusinessObjectNull();

            // Offline import declarations on the job are fetched again so that their sub type
            // codes count too. For example, a job with one OLI declaration whose sub type is ISD
            // yields OLI and ISD.
            var oliDeclarationIds = jobHeader.Declarations.Where(x => x.DeclarationType.Code == "OLI").Select(x => x.DeclarationID).ToList();

            var otherPossibleTypes = new List<string>();

            foreach (var id in oliDeclarationIds)
            {
                var oliDeclaration = m_DeclarationServiceClient.GetOfflineImportDeclaration(id, m_DomainEntitiesProvider);

                var typeLookup = m_SequoiaEntityLookupService.Lookup(typeof (IDeclarationTypeLookup), new SequoiaQuery(String.Format("[Id] = '{0}'", oliDeclaration.DeclarationSubTypeId))).Cast<IDeclarationTypeLookup>().FirstOrDefault();

                // A sub type id with no matching lookup adds nothing.
                if(typeLookup != null)
                    otherPossibleTypes.Add(typeLookup.Code);
            }

            types.AddRange(otherPossibleTypes);

            // The second Distinct drops repeats that the sub type codes bring in, so ["OLI","ISD"]
            // plus ["ISD"] is stored as ["OLI","ISD"].
            m_DeclarationTypesAlreadyAssociatedToJob.AddRange(types.Distinct());
        }
    }
}
