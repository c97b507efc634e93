/*
 * Builds ICS declarations out of whichever linked record is supplied: a consolidation, a shipment,
 * a CDS declaration or a job. It can start either from a replicated named template or from a
 * freshly instantiated hierarchy. Both public entry points pick one source by a fixed priority and
 * fill the header through the header populator. They then set the declaration's Parent and create
 * house consignments from shipments or from CDS declarations through the house populator. Remote
 * data comes through service clients that are created once, on first read, and reused for the
 * instance's lifetime. Each pass through GetCdsDeclarations resets and refills
 * AssociatedCdsDeclarationIdentifiers, so callers read that list after a build call returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Ics.DeclarationReplicator;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.Shipment;

namespace CYRETIX.Sequoia.IcsDeclarationBuilderService.Impl
{
    /// <summary>
    /// Instances hold state that build calls overwrite, namely the cached clients and
    /// AssociatedCdsDeclarationIdentifiers, so after several builds the public list reflects only
    /// the latest CDS loading pass.
    /// </summary>
    public class BuildIcsDeclarationImpl
    {
        /// <summary>
        /// The logger is static and keyed by the declaring class found through reflection, so every
        /// instance writes through one shared logging service.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Each of these client fields is reached through the matching private property. On first
        /// read the property asks m_ServiceClientFactory for the client, stores it, and returns the
        /// same instance on every later read.
        /// </summary>
        private IEntityLinkingServiceClient m_EntityLinkingServiceClientDoNotUserDirectly;
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClientDoNotUserDirectly;
        private IShipmentServiceClient m_ShipmentServiceClientDoNotUserDirectly;
        private IConsolidationServiceClient m_ConsolidationServiceClientDoNotUserDirectly;
        private ICrmServiceClient m_CrmServiceClientDoNotUserDirectly;
        private IJobServiceClient m_JobServiceClientDoNotUserDirectly;
        private IIcsDeclarationServiceClient m_IcsDeclarationServiceClientDoNotUserDirectly;
        private readonly IIcsDeclarationReplicator m_DeclarationReplicator;
        private readonly IcsHeaderPopulator m_HeaderPopulator;
        private readonly IcsHousePopulator m_HousePopulator;
        /// <summary>
        /// Passed unchanged as the person-type argument to every header and house populator call.
        /// The declarant conversion in GetPrimaryDeclarantIcsParty passes null instead.
        /// </summary>
        private readonly int m_LegalPersonType = 2;

        /// <summary>
        /// Holds the identifiers of the CDS declarations that passed every filter in the most
        /// recent GetCdsDeclarations call, in the same order as the declarations it returned.
        /// GetCdsDeclarationsForShipments never touches it.
        /// </summary>
        public IList<IEntityIdentifier> AssociatedCdsDeclarationIdentifiers { get; private set; }

        private IJobServiceClient JobServiceClient
        {
            get
            {
                // A null field means the client has not been requested yet; only then is the
                // factory called, so one instance serves all job lookups.
                if (m_JobServiceClientDoNotUserDirectly == null)
                {
                    m_JobServiceClientDoNotUserDirectly = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                }
                return m_JobServiceClientDoNotUserDirectly;
            }
        }

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                if (m_EntityLinkingServiceClientDoNotUserDirectly == null)
                {
                    m_EntityLinkingServiceClientDoNotUserDirectly =
                        m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                }
                return m_EntityLinkingServiceClientDoNotUserDirectly;
            }
        }

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                if (m_CdsDeclarationServiceClientDoNotUserDirectly == null)
                {
                    m_CdsDeclarationServiceClientDoNotUserDirectly =
                        m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
                }
                return m_CdsDeclarationServiceClientDoNotUserDirectly;
            }
        }

        private IIcsDeclarationServiceClient IcsDeclarationServiceClient
        {
            get
            {
                if (m_IcsDeclarationServiceClientDoNotUserDirectly == null)
                {
                    m_IcsDeclarationServiceClientDoNotUserDirectly =
                        m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>();
                }
                return m_IcsDeclarationServiceClientDoNotUserDirectly;
            }
        }

        private ICrmServiceClient CrmServiceClient
        {
            get
            {
                if (m_CrmServiceClientDoNotUserDirectly == null)
                {
                    m_CrmServiceClientDoNotUserDirectly = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>();
                }
                return m_CrmServiceClientDoNotUserDirectly;
            }
        }

        private IShipmentServiceClient ShipmentServiceClient
        {
            get
            {
                if (m_ShipmentServiceClientDoNotUserDirectly == null)
                {
                    m_ShipmentServiceClientDoNotUserDirectly = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();
                }
                return m_ShipmentServiceClientDoNotUserDirectly;
            }
        }

        private IConsolidationServiceClient ConsolidationServiceClient
        {
            get
            {
                if (m_ConsolidationServiceClientDoNotUserDirectly == null)
                {
                    m_ConsolidationServiceClientDoNotUserDirectly =
                        m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>();
                }
                return m_ConsolidationServiceClientDoNotUserDirectly;
            }
        }

        public BuildIcsDeclarationImpl(IDomainEntitiesProvider domainEntitiesProvider,
                                       ISequoiaEntityLookupService lookupService,
                                       IServiceClientFactory serviceClientFactory,
                                       IIcsDeclarationReplicator declarationReplicator)
        {
            // The factory must be stored before the populators are built below, because reading
            // the client properties calls the factory immediately.
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_ServiceClientFactory = serviceClientFactory;
            m_DeclarationReplicator = declarationReplicator;
            // Reading CrmServiceClient here already creates the CRM client. The populators receive
            // the same instances this class later uses, so the CRM, linking, shipment and CDS
            // clients exist from construction. The job, consolidation and ICS clients stay lazy
            // until first use.
            m_HeaderPopulator = new IcsHeaderPopulator(CrmServiceClient, m_LookupService, m_DomainEntitiesProvider);
            m_HousePopulator = new IcsHousePopulator(CrmServiceClient, m_LookupService, m_DomainEntitiesProvider,
                                                     EntityLinkingServiceClient, ShipmentServiceClient,
                                                     CdsDeclarationServiceClient);
            // Starts as an empty list rather than null, so callers can enumerate it even when no
            // CDS pass has run.
            AssociatedCdsDeclarationIdentifiers = new List<IEntityIdentifier>();
        }

        public IIcsDeclaration BuildIcsDeclarationFromTemplate(IList<IEntityIdentifier> associatedIdentifiers,
                                                               string localReferenceNumber, string templateName, IcsHouseConsignmentCreationEnum icsHouseConsignmentCreationEnum)
        {
            // Lookup failures are logged and rethrown by GetIcsDeclarationTemplate, so a failing
            // template service aborts the whole build.
            IIcsDeclarationTemplate icsDeclarationTemplate = GetIcsDeclarationTemplate(templateName);
            // From here on only the replicated copy is changed, never the stored template. That
            // includes any house consignments the template already holds, which the later steps
            // reuse by position.
            IIcsDeclaration icsDeclaration = m_DeclarationReplicator.ReplicateDeclaration(icsDeclarationTemplate.Declaration);

            // A declarant counts as set when any identifying field has a value (see IsPartySet).
            // Only a null or wholly blank declarant is replaced, either by the primary CDS
            // declarant account or by an empty party when no such account exists.
            if (!IsPartySet(icsDeclaration.Declarant))
            {
                icsDeclaration.Declarant = GetPrimaryDeclarantIcsParty();
            }
            icsDeclaration.LocalReferenceNumber = localReferenceNumber;
            // Assigned after replication, so this hard-coded indicator always overrides whatever
            // value the template carried.
            icsDeclaration.SpecificCircumstanceIndicator = "F50";

            // With no identifiers the declaration is returned with the template's houses as they
            // are. Unlike BuildIcsDeclaration, no default house is added here.
            if (associatedIdentifiers == null || !associatedIdentifiers.Any())
            {
                Logger.Debug(x => x.Message(
                    "No shipment or consolidation is associated to the ICS declaration being built. The declaration will be returned for LRN: [{0}]",
                    localReferenceNumber));
                return icsDeclaration;
            }

            // Sources are checked in a fixed priority: consolidation, then shipment, then CDS
            // declaration, then job. Only the first identifier of the winning type is used, and
            // all others are ignored. For example, a list holding a job and a shipment builds from
            // the shipment alone.
            if (associatedIdentifiers.Any(x => x.EntityType == "IConsolidation"))
            {
                IEntityIdentifier consolidationIdentifier =
                    associatedIdentifiers.First(x => x.EntityType == "IConsolidation");

                Logger.Debug(x => x.Message(
                    "Populating ICS declaration with LRN: [{0}] from consolidation with ID: [{1}]", localReferenceNumber,
                    consolidationIdentifier.Id));

                return BuildIcsDeclarationFromConsolidationUsingTemplate(consolidationIdentifier, icsDeclaration, icsHouseConsignmentCreationEnum);
            }

            if (associatedIdentifiers.Any(x => x.EntityType == "IShipment"))
            {
                IEntityIdentifier shipmentIdentifier =
                    associatedIdentifiers.First(x => x.EntityType == "IShipment");

                Logger.Debug(x => x.Message(
                    "Populating ICS declaration with LRN: [{0}] from shipment with ID: [{1}]", localReferenceNumber,
                    shipmentIdentifier.Id));

                // A shipment that belongs to a consolidation is built from the whole consolidation
                // instead, so the houses cover every shipment in that consolidation.
                IEntityIdentifier consolidationIdentifier = GetConsolidationAssociatedWithShipment(shipmentIdentifier);

                return consolidationIdentifier != null
                           ? BuildIcsDeclarationFromConsolidationUsingTemplate(consolidationIdentifier, icsDeclaration, icsHouseConsignmentCreationEnum)
                           : BuildIcsDeclarationFromShipmentUsingTemplate(shipmentIdentifier, icsDeclaration, icsHouseConsignmentCreationEnum);
            }

            if (associatedIdentifiers.Any(x => x.EntityType == "ICdsDeclaration"))
            {
                IEntityIdentifier cdsDeclarationIdentifier =
                    associatedIdentifiers.First(x => x.EntityType == "ICdsDeclaration");

                Logger.Debug(x => x.Message(
                    "Populating ICS declaration with LRN: [{0}] from cds Declaration with ID: [{1}]",
                    localReferenceNumber, cdsDeclarationIdentifier.Id));

                return BuildIcsDeclarationFromCdsDeclarationUsingTemplate(cdsDeclarationIdentifier, icsDeclaration);
            }

            if (associatedIdentifiers.Any(x => x.EntityType == "IJobHeader"))
            {
                IEntityIdentifier jobIdentifier =
                    associatedIdentifiers.First(x => x.EntityType == "IJobHeader");

                Logger.Debug(x => x.Message("Populating ICS declaration with LRN: [{0}] from job with ID: [{1}]",
                                            localReferenceNumber, jobIdentifier.Id));

                return BuildIcsDeclarationFromJobUsingTemplate(jobIdentifier, icsDeclaration);
            }
            // Reached only when the list is non-empty but no identifier carries one of the four
            // entity type strings checked above.
            throw new InvalidOperationException(
                "Unexpected entity type provided in associated identifiers. Unable to build ICS declaration");
        }

        private IIcsDeclaration BuildIcsDeclarationFromJobUsingTemplate(IEntityIdentifier jobIdentifier,
                                                                        IIcsDeclaration icsDeclaration)
        {
            IJobHeader job = JobServiceClient.GetJob(jobIdentifier.Id, m_DomainEntitiesProvider);

            // A missing job leaves the declaration exactly as replicated, with no Parent assigned
            // and no job data in the header.
            if (job == null)
            {
                return icsDeclaration;
            }
            icsDeclaration.Parent = jobIdentifier;
          
            m_HeaderPopulator.PopulateFromJobAndTemplate(icsDeclaration, job, m_LegalPersonType);

            IList<IEntityIdentifier> cdsDeclarationIdentifiers =
                EntityLinkingServiceClient.GetCdsDeclarationsLinkedToJob(jobIdentifier);

            // No linked CDS declarations means no house changes and no routing countries, so the
            // template's houses stay as they were.
            if (cdsDeclarationIdentifiers == null || !cdsDeclarationIdentifiers.Any())
            {
                return icsDeclaration;
            }

            IList<ICdsDeclaration> cdsDeclarations = GetCdsDeclarations(cdsDeclarationIdentifiers);

            // Every linked declaration may be dropped by the status and border-transport-mode
            // filters in GetCdsDeclarations, which leads to the same early return.
            if (cdsDeclarations == null || !cdsDeclarations.Any())
            {
                return icsDeclaration;
            }

            // Houses are filled before the routing countries are computed, because
            // AddRoutingCountriesToHeader derives them from the populated declaration.
            CreateHousesFromCdsDeclarationsForTemplate(icsDeclaration, cdsDeclarations);
            AddRoutingCountriesToHeader(icsDeclaration);
            return icsDeclaration;
        }

        private IIcsDeclaration BuildIcsDeclarationFromCdsDeclarationUsingTemplate(IEntityIdentifier cdsDeclarationIdentifier,
                                                                                   IIcsDeclaration icsDeclaration)
        {
            IJobHeader job = GetJobLinkedToCdsDeclaration(cdsDeclarationIdentifier);

            // Only a linked job with this one job type id becomes Parent and fills the header. Any
            // other job, or no job at all, leaves Parent and the header as the template had them,
            // while houses are still built from the CDS declaration.
            if (job != null && job.JobTypeId == Guid.Parse("F99CE6B5-70BB-45A3-B909-04B782CA7331"))
            {
                icsDeclaration.Parent = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(job.Id);
                m_HeaderPopulator.PopulateFromJobAndTemplate(icsDeclaration, job, m_LegalPersonType);
            }

            // The single identifier is wrapped in a list so it goes through the same filters as
            // the job path. It also replaces AssociatedCdsDeclarationIdentifiers with at most this
            // one id.
            IList<ICdsDeclaration> cdsDeclarations =
                GetCdsDeclarations(new List<IEntityIdentifier>() { cdsDeclarationIdentifier });

            if (cdsDeclarations == null || !cdsDeclarations.Any())
            {
                return icsDeclaration;
            }

            CreateHousesFromCdsDeclarationsForTemplate(icsDeclaration, cdsDeclarations);
            AddRoutingCountriesToHeader(icsDeclaration);
            return icsDeclaration;
        }

        private IIcsDeclaration BuildIcsDeclarationFromConsolidationUsingTemplate(IEntityIdentifier consolidationIdentifier, IIcsDeclaration icsDeclaration,
                                                                                  IcsHouseConsignmentCreationEnum icsHouseConsignmentCreationEnum)
        {
            IConsolidation consolidation = GetConsolidation(consolidationIdentifier);

            m_HeaderPopulator.PopulateFromConsolidationAndTemplate(icsDeclaration, consolidation, m_LegalPersonType);
            icsDeclaration.Parent = consolidationIdentifier;

            // GetShipmentsLinkedToConsolidation turns a null result into an empty list, so the
            // check below mainly catches a consolidation with no shipments.
            IList<IEntityIdentifier> shipmentIdentifiers = GetShipmentsLinkedToConsolidation(consolidationIdentifier);

            // A consolidation without shipments keeps the template's houses untouched, and no
            // default house is added.
            if (shipmentIdentifiers == null || !shipmentIdentifiers.Any())
            {
                return icsDeclaration;
            }

            CreateHousesForTemplateDeclaration(icsDeclaration, shipmentIdentifiers, icsHouseConsignmentCreationEnum);
           
            return icsDeclaration;
        }

        private IIcsDeclaration BuildIcsDeclarationFromShipmentUsingTemplate(IEntityIdentifier shipmentIdentifier,
                                                                             IIcsDeclaration icsDeclaration,
                                                                             IcsHouseConsignmentCreationEnum icsHouseConsignmentCreationEnum)
        {
            IShipment shipment = GetShipmentByShipmentId(shipmentIdentifier);

            m_HeaderPopulator.PopulateFromShipmentAndTemplate(icsDeclaration, shipment, m_LegalPersonType);
            icsDeclaration.Parent = shipmentIdentifier;

            // This asks the linking service for a consolidation a second time. When reached from
            // BuildIcsDeclarationFromTemplate, the first lookup found none, so this normally
            // yields just the one shipment.
            IList<IEntityIdentifier> shipmentIdentifiers =
                GetShipmentIdentifiersToPopulateDeclarationHouseConsignments(shipmentIdentifier);

            if (shipmentIdentifiers == null || !shipmentIdentifiers.Any())
            {
                return icsDeclaration;
            }

            CreateHousesForTemplateDeclaration(icsDeclaration, shipmentIdentifiers, icsHouseConsignmentCreationEnum);

            return icsDeclaration;
        }

        private void CreateHousesForTemplateDeclaration(IIcsDeclaration icsDeclaration, IList<IEntityIdentifier> shipmentIdentifiers,
                                                        IcsHouseConsignmentCreationEnum icsHouseConsignmentCreationEnum)
        {
            // Only the Shipment value selects shipment-based houses. Every other enum value takes
            // the CDS route below.
            if (icsHouseConsignmentCreationEnum == IcsHouseConsignmentCreationEnum.Shipment)
            {
                CreateHousesFromShipmentsForTemplateDeclaration(icsDeclaration, shipmentIdentifiers);
                return;
            }

            // These CDS declarations are found through each shipment's linked jobs and filtered on
            // status only. They do not update AssociatedCdsDeclarationIdentifiers.
            var cdsDeclarations = GetCdsDeclarationsLinkedToShipments(shipmentIdentifiers);
            CreateHousesFromCdsDeclarationsForTemplate(icsDeclaration, cdsDeclarations);
        }

        private void CreateHousesFromShipmentsForTemplateDeclaration(IIcsDeclaration icsDeclaration, IList<IEntityIdentifier> shipmentIdentifiers)
        {
            // Numbering for new houses starts at 1 when the template has no houses.
            int houseNumber = 1;

            if (icsDeclaration.Consignment.HouseConsignments.Any())
            {
                // Gives the number for the first new house. With template houses numbered 1, 2 and
                // 5, Max is 5, so new houses start at 6. If every HouseNumber is null, Max yields
                // null, null + 1 stays null, and the current Count is used, for example 2 for two
                // unnumbered houses.
                houseNumber = icsDeclaration.Consignment.HouseConsignments.Max(h => h.HouseNumber) + 1 ??
                                          icsDeclaration.Consignment.HouseConsignments.Count;
            }

            int i = 0;

            foreach (var shipmentIdentifier in shipmentIdentifiers)
            {
                IIcsHouseConsignment icsHouseConsignment;

                // Template houses are reused by position: shipment i refills house i through the
                // template-aware populator. With 2 template houses and 3 shipments, houses 1 and 2
                // are refilled and one new house numbered 3 is added. With 3 template houses and 1
                // shipment, houses 2 and 3 stay as the template had them.
                if (i < icsDeclaration.Consignment.HouseConsignments.Count)
                {
                    icsHouseConsignment = icsDeclaration.Consignment.HouseConsignments[i];
                    m_HousePopulator.PopulateFromShipmentForTemplateDeclaration(icsHouseConsignment, shipmentIdentifier, m_LegalPersonType);
                }
                else
                {
                    // The post-increment hands out the current number and then advances it, so
                    // successive new houses get consecutive numbers.
                    icsHouseConsignment = IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationHouseHierarchy(m_DomainEntitiesProvider, houseNumber++);
                    icsDeclaration.Consignment.HouseConsignments.Add(icsHouseConsignment);
                    m_HousePopulator.PopulateFromShipment(icsHouseConsignment, shipmentIdentifier, m_LegalPersonType);
                }
                ++i;
            }
        }

        public IIcsDeclaration BuildIcsDeclaration(IList<IEntityIdentifier> associatedIdentifiers,
                                                   string localReferenceNumber,
                                                   IcsHouseConsignmentCreationEnum icsHouseConsignmentCreationEnum)
        {
            // Unlike the template path, this starts from an empty instantiated hierarchy. The
            // declarant is not defaulted, and no specific circumstance indicator is set.
            IIcsDeclaration icsDeclaration = IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationHierarchy(m_DomainEntitiesProvider);
            icsDeclaration.LocalReferenceNumber = localReferenceNumber;

            // With no source at all, one house with one item is added, so the caller still gets a
            // starting house to edit.
            if (associatedIdentifiers == null || !associatedIdentifiers.Any())
            {
                Logger.Debug(x => x.Message(
                    "No shipment or consolidation is associated to the ICS declaration being built. An empty declaration will be returned for LRN: [{0}]",
                    localReferenceNumber));
                InitialiseSingleHouseWithSingleItem(icsDeclaration);
                return icsDeclaration;
            }

            // Uses the same priority as the template path: consolidation, shipment, CDS
            // declaration, job. Again, only the first identifier of the winning type is used.
            if (associatedIdentifiers.Any(x => x.EntityType == "IConsolidation"))
            {
                IEntityIdentifier consolidationIdentifier =
                    associatedIdentifiers.First(x => x.EntityType == "IConsolidation");

                Logger.Debug(x => x.Message(
                    "Populating ICS declaration with LRN: [{0}] from consolidation with ID: [{1}]", localReferenceNumber,
                    consolidationIdentifier.Id));

                return BuildIcsDeclarationFromConsolidation(consolidationIdentifier, icsDeclaration, icsHouseConsignmentCreationEnum);
            }

            if (associatedIdentifiers.Any(x => x.EntityType == "IShipment"))
            {
                IEntityIdentifier shipmentIdentifier =
                    associatedIdentifiers.First(x => x.EntityType == "IShipment");

                Logger.Debug(x => x.Message(
                    "Populating ICS declaration with LRN: [{0}] from shipment with ID: [{1}]", localReferenceNumber,
                    shipmentIdentifier.Id));

                // As in the template path, a shipment inside a consolidation is built from the
                // whole consolidation.
                IEntityIdentifier consolidationIdentifier = GetConsolidationAssociatedWithShipment(shipmentIdentifier);

                return consolidationIdentifier != null
                           ? BuildIcsDeclarationFromConsolidation(consolidationIdentifier, icsDeclaration, icsHouseConsignmentCreationEnum)
                           : BuildIcsDeclarationFromShipment(shipmentIdentifier, icsDeclaration, icsHouseConsignmentCreationEnum);
            }

            if (associatedIdentifiers.Any(x => x.EntityType == "ICdsDeclaration"))
            {
                IEntityIdentifier cdsDeclarationIdentifier =
                    associatedIdentifiers.First(x => x.EntityType == "ICdsDeclaration");

                Logger.Debug(x => x.Message(
                    "Populating ICS declaration with LRN: [{0}] from cds Declaration with ID: [{1}]",
                    localReferenceNumber, cdsDeclarationIdentifier.Id));

                return BuildIcsDeclarationFromCdsDeclaration(cdsDeclarationIdentifier, icsDeclaration);
            }

            if (associatedIdentifiers.Any(x => x.EntityType == "IJobHeader"))
            {
                IEntityIdentifier jobIdentifier =
                    associatedIdentifiers.First(x => x.EntityType == "IJobHeader");

                Logger.Debug(x => x.Message("Populating ICS declaration with LRN: [{0}] from job with ID: [{1}]",
                                            localReferenceNumber, jobIdentifier.Id));

                return BuildIcsDeclarationFromJob(jobIdentifier, icsDeclaration);
            }

            throw new InvalidOperationException(
                "Unexpected entity type provided in associated identifiers. Unable to build ICS declaration");
        }

        /// <summary>
        /// Adds to the existing house list, while CreateSingleHouseConsignment replaces the list
        /// with a new one. Both create house number 1 holding item number 1.
        /// </summary>
        private void InitialiseSingleHouseWithSingleItem(IIcsDeclaration icsDeclaration)
        {
            var icsHouseConsignment = IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationHouseHierarchy(m_DomainEntitiesProvider, 1);
            icsHouseConsignment.Items.Add(IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationHouseItemHierarchy(m_DomainEntitiesProvider, 1));
            icsDeclaration.Consignment.HouseConsignments.Add(icsHouseConsignment);
        }

        private IIcsDeclaration BuildIcsDeclarationFromCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier,
                                                                      IIcsDeclaration icsDeclaration)
        {
            // Parent starts as the CDS declaration itself. It is replaced by the linked job when
            // one exists, whatever its job type, unlike the template path, which only accepts one
            // job type.
            icsDeclaration.Parent = cdsDeclarationIdentifier;

            IJobHeader job = GetJobLinkedToCdsDeclaration(cdsDeclarationIdentifier);

            if (job != null)
            {
                icsDeclaration.Parent = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(job.Id);
                m_HeaderPopulator.PopulateFromJob(icsDeclaration, job, m_LegalPersonType);
            }

            IList<ICdsDeclaration> cdsDeclarations =
                GetCdsDeclarations(new List<IEntityIdentifier>() { cdsDeclarationIdentifier });

            // When the declaration is missing or filtered out, a single default house with one
            // item is returned instead of an empty house list.
            if (cdsDeclarations == null || !cdsDeclarations.Any())
            {
                return CreateSingleHouseConsignment(icsDeclaration);
            }
            // Assigns a new list, dropping any houses the instantiated hierarchy held. Routing
            // countries are then computed from these new houses.
            icsDeclaration.Consignment.HouseConsignments = CreateHousesFromCdsDeclarations(cdsDeclarations);
            AddRoutingCountriesToHeader(icsDeclaration);
            return icsDeclaration;
        }

        private IIcsDeclaration BuildIcsDeclarationFromJob(IEntityIdentifier jobIdentifier,
                                                           IIcsDeclaration icsDeclaration)
        {
            IJobHeader job = JobServiceClient.GetJob(jobIdentifier.Id, m_DomainEntitiesProvider);

            // A missing job returns the declaration as instantiated, without Parent, header data
            // or a default house.
            if (job == null)
            {
                return icsDeclaration;
            }

            icsDeclaration.Parent = jobIdentifier;
            m_HeaderPopulator.PopulateFromJob(icsDeclaration, job, m_LegalPersonType);

            IList<IEntityIdentifier> cdsDeclarationIdentifiers =
                EntityLinkingServiceClient.GetCdsDeclarationsLinkedToJob(jobIdentifier);

            // A job with no linked CDS declarations still gets one default house with one item.
            if (cdsDeclarationIdentifiers == null || !cdsDeclarationIdentifiers.Any())
            {
                return CreateSingleHouseConsignment(icsDeclaration);
            }

            IList<ICdsDeclaration> cdsDeclarations = GetCdsDeclarations(cdsDeclarationIdentifiers);

            // The same default house is used when every linked declaration is removed by the
            // filters in GetCdsDeclarations.
            if (cdsDeclarations == null || !cdsDeclarations.Any())
            {
                return CreateSingleHouseConsignment(icsDeclaration);
            }

            icsDeclaration.Consignment.HouseConsignments = CreateHousesFromCdsDeclarations(cdsDeclarations);
            AddRoutingCountriesToHeader(icsDeclaration);
            return icsDeclaration;
        }

        private IIcsDeclaration CreateSingleHouseConsignment(IIcsDeclaration icsDeclaration)
        {
            // House and item are both numbered 1, matching the first house that
            // CreateHousesFromCdsDeclarations would make.
            var icsHouseConsignment = IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationHouseHierarchy(m_DomainEntitiesProvider, 1);
            icsHouseConsignment.Items.Add(IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationHouseItemHierarchy(m_DomainEntitiesProvider, 1));
            icsDeclaration.Consignment.HouseConsignments = new List<IIcsHouseConsignment>() { icsHouseConsignment };
            return icsDeclaration;
        }

        private IIcsDeclaration BuildIcsDeclarationFromShipment(IEntityIdentifier shipmentIdentifier,
                                                                IIcsDeclaration icsDeclaration,
                                                                IcsHouseConsignmentCreationEnum icsHouseConsignmentCreationEnum)
        {
            // Fetch failures propagate after logging. A null shipment is passed to the header
            // populator as it is.
            IShipment shipment = GetShipmentByShipmentId(shipmentIdentifier);
            m_HeaderPopulator.PopulateFromShipment(icsDeclaration, shipment, m_LegalPersonType);
            icsDeclaration.Parent = shipmentIdentifier;

            IList<IEntityIdentifier> shipmentIdentifiers =
                GetShipmentIdentifiersToPopulateDeclarationHouseConsignments(shipmentIdentifier);

            // No empty check here, because CreateHouses decides the outcome. The CDS route adds a
            // default house when nothing is found, but the shipment route can return an empty list
            // when no shipment is found.
            icsDeclaration.Consignment.HouseConsignments = CreateHouses(shipmentIdentifiers, icsHouseConsignmentCreationEnum);
            return icsDeclaration;
        }

        private IIcsDeclaration BuildIcsDeclarationFromConsolidation(IEntityIdentifier consolidationIdentifier, IIcsDeclaration icsDeclaration,
                                                                     IcsHouseConsignmentCreationEnum icsHouseConsignmentCreationEnum)
        {
            IConsolidation consolidation = GetConsolidation(consolidationIdentifier);

            m_HeaderPopulator.PopulateFromConsolidation(icsDeclaration, consolidation, m_LegalPersonType);
            icsDeclaration.Parent = consolidationIdentifier;

            IList<IEntityIdentifier> shipmentIdentifiers = GetShipmentsLinkedToConsolidation(consolidationIdentifier);

            // A consolidation without shipments gets the default single house and item rather than
            // an empty house list.
            if (shipmentIdentifiers == null || !shipmentIdentifiers.Any())
            {
                InitialiseSingleHouseWithSingleItem(icsDeclaration);
                return icsDeclaration;
            }

            // Replaces the instantiated house list. No routing countries are added on the
            // consolidation or shipment paths.
            icsDeclaration.Consignment.HouseConsignments = CreateHouses(shipmentIdentifiers, icsHouseConsignmentCreationEnum);
            
            return icsDeclaration;
        }

        private IJobHeader GetJobLinkedToCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier)
        {
            IEntityIdentifier jobIdentifier =
                EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(cdsDeclarationIdentifier);

            // Returns null when no job is linked. A linked identifier whose job the service cannot
            // find can also yield null, depending on the job service.
            return jobIdentifier == null
                       ? null
                       : JobServiceClient.GetJob(jobIdentifier.Id, m_DomainEntitiesProvider);
        }

        private void AddRoutingCountriesToHeader(IIcsDeclaration icsDeclaration)
        {
            // Routing countries come from the house populator's view of the houses and are then
            // written to the header by the header populator. This only runs after the houses are
            // in place.
            IList<IIcsRoutingCountry> routingCountries = m_HousePopulator.GetCommonRoutingCountries(icsDeclaration);
            m_HeaderPopulator.PopulateRoutingCountries(icsDeclaration, routingCountries);
        }

        private void CreateHousesFromCdsDeclarationsForTemplate(IIcsDeclaration icsDeclaration,
                                                                IList<ICdsDeclaration> cdsDeclarations)
        {
            // Uses the same numbering and positional reuse as
            // CreateHousesFromShipmentsForTemplateDeclaration, but fed by CDS declarations instead
            // of shipment identifiers.
            int houseNumber = 1;

            if (icsDeclaration.Consignment.HouseConsignments.Any())
            {
                houseNumber = icsDeclaration.Consignment.HouseConsignments.Max(h => h.HouseNumber) + 1 ??
                                          icsDeclaration.Consignment.HouseConsignments.Count;
            }

            int i = 0;

            foreach (var cdsDeclaration in cdsDeclarations)
            {
                IIcsHouseConsignment icsHouseConsignment;

                // The first CDS declarations refill the template's existing houses in order. Later
                // ones get new houses numbered from houseNumber upward.
                if (i < icsDeclaration.Consignment.HouseConsignments.Count)
                {
                    icsHouseConsignment = icsDeclaration.Consignment.HouseConsignments[i];
                    m_HousePopulator.PopulateFromCdsDeclarationAndTemplate(icsHouseConsignment, cdsDeclaration, m_LegalPersonType);
                }
                else
                {
                    icsHouseConsignment = IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationHouseHierarchy(m_DomainEntitiesProvider, houseNumber++);
                    icsDeclaration.Consignment.HouseConsignments.Add(icsHouseConsignment);
                    m_HousePopulator.PopulateFromCdsDeclaration(icsHouseConsignment, cdsDeclaration, m_LegalPersonType);
                }
                ++i;
            }           
        }

        /// <summary>
        /// Builds a fresh house per CDS declaration, numbered 1 to n in input order. For example,
        /// three declarations give houses 1, 2 and 3.
        /// </summary>
        private List<IIcsHouseConsignment> CreateHousesFromCdsDeclarations(IList<ICdsDeclaration> cdsDeclarations)
        {
            var icsHouseConsignments = new List<IIcsHouseConsignment>();
            int houseNumber = 0;

            foreach (ICdsDeclaration cdsDeclaration in cdsDeclarations)
            {
                IIcsHouseConsignment icsHouseConsignment =
                    IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationHouseHierarchy(m_DomainEntitiesProvider,
                                                                                                ++houseNumber);
                m_HousePopulator.PopulateFromCdsDeclaration(icsHouseConsignment, cdsDeclaration, m_LegalPersonType);
                icsHouseConsignments.Add(icsHouseConsignment);
            }

            // Only reachable with an empty input list, because every input declaration creates a
            // house above. The fallback house also gets item 1, which the populated houses do not
            // receive here.
            if (!icsHouseConsignments.Any())
            {
                IIcsHouseConsignment icsHouseConsignment =
                    IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationHouseHierarchy(m_DomainEntitiesProvider,
                                                                                                1);
                icsHouseConsignments.Add(icsHouseConsignment);
                icsHouseConsignment.Items.Add(IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationHouseItemHierarchy(m_DomainEntitiesProvider, 1));
            }

            return icsHouseConsignments;
        }

        private IList<ICdsDeclaration> GetCdsDeclarations(IList<IEntityIdentifier> cdsDeclarationIdentifiers)
        {
            IList<ICdsDeclaration> cdsDeclarations = new List<ICdsDeclaration>();
            // Cleared on every call, so the list never mixes identifiers from different build
            // passes.
            AssociatedCdsDeclarationIdentifiers.Clear();

            foreach (IEntityIdentifier cdsDeclarationIdentifier in cdsDeclarationIdentifiers)
            {
                ICdsDeclaration cdsDeclaration = GetCdsDeclaration(cdsDeclarationIdentifier);

                // Null results are skipped, and so are declarations whose status id equals this
                // one fixed value.
                if (cdsDeclaration != null && cdsDeclaration.DeclarationStatus.Id !=
                    Guid.Parse("5ED83065-CAF0-40ED-8ED9-A8F00101A8A5"))
                {
                    //Only include CDS Declarations which have a defined Border Transport Mode:
                    if (cdsDeclaration.BorderTransportMode == 2 ||
                        cdsDeclaration.BorderTransportMode == 3 ||
                        cdsDeclaration.BorderTransportMode == 6)
                    {
                        // Both lists grow together, so the declaration at index i matches the
                        // identifier at index i of AssociatedCdsDeclarationIdentifiers.
                        cdsDeclarations.Add(cdsDeclaration);
                        AssociatedCdsDeclarationIdentifiers.Add(cdsDeclarationIdentifier);
                    }
                }
            }
            return cdsDeclarations;
        }

        private IList<IEntityIdentifier> GetShipmentIdentifiersToPopulateDeclarationHouseConsignments(
            IEntityIdentifier shipmentIdentifier)
        {
            IEntityIdentifier consolidationIdentifier = GetConsolidationAssociatedWithShipment(shipmentIdentifier);

            // A shipment without a consolidation stands alone. Otherwise all shipments of its
            // consolidation are returned, which may be an empty list.
            return consolidationIdentifier == null
                       ? new List<IEntityIdentifier>() { shipmentIdentifier }
                       : GetShipmentsLinkedToConsolidation(consolidationIdentifier);
        }

        private IIcsParty GetPrimaryDeclarantIcsParty()
        {
            // Uses the CRM service's primary CDS declarant account. With no such account, an empty
            // party is returned instead of null, so the declaration always gets a declarant
            // object.
            IAccount primaryCdsDeclarant = CrmServiceClient.GetPrimaryCdsDeclarant();

            return primaryCdsDeclarant == null
                       ? IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationParty(m_DomainEntitiesProvider)
                       : ConvertAccountToIcsParty(primaryCdsDeclarant, null);
        }

        private IIcsParty ConvertAccountToIcsParty(IAccount account, int? typeOfPerson)
        {
            // A null account also yields an empty party, keeping callers free of null checks on
            // the result.
            if (account == null)
            {
                return IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationParty(m_DomainEntitiesProvider);
            }

            // The conversion produces the party. Contact details are then added separately from
            // the account's contact lookups.
            var icsParty = account.ConvertToIcsParty(typeOfPerson, m_DomainEntitiesProvider);
            PopulateIcsPartyContacts(account, icsParty);
            
            return icsParty;
        }

        private void PopulateIcsPartyContacts(IAccount account, IIcsParty icsParty)
        {
            // The lookup filter is built by formatting the account id into the query text. The
            // results are cast to IAccountContactLookup and materialised into a list.
            IList<IAccountContactLookup> contactLookups =
                 m_LookupService.Lookup(typeof(IAccountContactLookup),
                                        new SequoiaQuery(string.Format("AccountID = '{0}'", account.Id))).
                     Cast<IAccountContactLookup>().ToList();

            if (contactLookups.Any())
            {
                // Only the first contact flagged as primary is mapped. With no primary contact,
                // Communication keeps whatever the conversion set.
                if (contactLookups.Any(x => x.IsPrimaryContact))
                {
                    icsParty.Communication =
                        contactLookups.First(x => x.IsPrimaryContact).MapIcsContactDetails(m_DomainEntitiesProvider);
                }
            }
        }

        private IEntityIdentifier GetConsolidationAssociatedWithShipment(IEntityIdentifier shipmentIdentifier)
        {

            Logger.Debug(
                x => x.Message("Invoking Entity linking service to get consolidation associated to shipment ID: [{0}]",
                               shipmentIdentifier.Id));

            // The try block only adds an error log entry. The bare throw rethrows the original
            // exception with its stack trace, so callers see the service failure unchanged.
            try
            {
                IEntityIdentifier consolidationIdentifier =
                    EntityLinkingServiceClient.GetConsolidationAssociatedToShipment(shipmentIdentifier);
                return consolidationIdentifier;
            }
            catch (Exception e)
            {
                Logger.Error(
                    x => x.Message(
                        "An unexcepted error occurred when attempting to get consolidation associated to shipment ID: [{0}]",
                        shipmentIdentifier.Id).Exception(e));
                throw;
            }
        }

        private IConsolidation GetConsolidation(IEntityIdentifier consolidationIdentifier)
        {
            Logger.Debug(x => x.Message("Invoking Consolidation service to get consolidation with ID: [{0}]",
                                        consolidationIdentifier.Id));

            try
            {
                // Any exception from the consolidation service is logged and rethrown. A null
                // result is passed back to the caller as it is.
                IConsolidation consolidation = ConsolidationServiceClient.GetConsolidation(consolidationIdentifier);
                return consolidation;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexcepted error occurred when attempting to retrieve consolidation with ID: [{0}] to populate ICS declaration",
                                       consolidationIdentifier.Id).Exception(e));
                throw;
            }
        }

        private IList<ICdsDeclaration> GetCdsDeclarationsLinkedToShipments(IList<IEntityIdentifier> shipmentIdentifiers)
        {
            List<ICdsDeclaration> cdsDeclarations = new List<ICdsDeclaration>();

            // For each shipment, every linked job's CDS declarations are appended, in shipment
            // order and then job order as the linking service returns them.
            foreach (var shipmentIdentifier in shipmentIdentifiers)
            {
                foreach (var jobIdentifier in this.EntityLinkingServiceClient.GetJobsLinkedToShipment(shipmentIdentifier))
                {
                    var result = GetCdsDeclarationsLinkedToJob(jobIdentifier);
                    cdsDeclarations.AddRange(result);
                }
            }

            return cdsDeclarations;
        }

        private IList<ICdsDeclaration> GetCdsDeclarationsLinkedToJob(IEntityIdentifier jobIdentifier)
        {
            IJobHeader job =
                JobServiceClient.GetJob(jobIdentifier.Id, m_DomainEntitiesProvider);

            // The job is fetched only to confirm it exists. A missing job contributes no
            // declarations even if links exist.
            if (job == null)
            {
                return new List<ICdsDeclaration>();
            }

            IList<IEntityIdentifier> cdsDeclarationIdentifiers =
                EntityLinkingServiceClient.GetCdsDeclarationsLinkedToJob(jobIdentifier);

            if (cdsDeclarationIdentifiers == null || !cdsDeclarationIdentifiers.Any())
            {
                return new List<ICdsDeclaration>();
            }
           
            // Despite its name, the callee just loads the given declaration identifiers and
            // applies the status filter.
            return GetCdsDeclarationsForShipments(cdsDeclarationIdentifiers);
        }

        /// <summary>
        /// Applies only the status filter. Unlike GetCdsDeclarations, it neither checks the border
        /// transport mode nor records anything in AssociatedCdsDeclarationIdentifiers.
        /// </summary>
        private IList<ICdsDeclaration> GetCdsDeclarationsForShipments(IList<IEntityIdentifier> cdsDeclarationIdentifiers)
        {
            IList<ICdsDeclaration> cdsDeclarations = new List<ICdsDeclaration>();

            foreach (IEntityIdentifier cdsDeclarationIdentifier in cdsDeclarationIdentifiers)
            {
                ICdsDeclaration cdsDeclaration = GetCdsDeclaration(cdsDeclarationIdentifier);

                if (cdsDeclaration != null && cdsDeclaration.DeclarationStatus.Id !=
                    Guid.Parse("5ED83065-CAF0-40ED-8ED9-A8F00101A8A5"))
                {
                    cdsDeclarations.Add(cdsDeclaration);
                }
            }

            return cdsDeclarations;
        }

        private List<IIcsHouseConsignment> CreateHouses(IList<IEntityIdentifier> shipmentIdentifiers,
                                                        IcsHouseConsignmentCreationEnum icsHouseConsignmentCreationEnum)
        {
            // Any value other than Shipment builds houses from the CDS declarations reached
            // through the shipments' jobs.
            if (icsHouseConsignmentCreationEnum == IcsHouseConsignmentCreationEnum.Shipment)
            {
                return CreateHousesFromShipments(shipmentIdentifiers);
            }

            var cdsDeclarations = GetCdsDeclarationsLinkedToShipments(shipmentIdentifiers);

            return CreateHousesFromCdsDeclarations(cdsDeclarations);
        }

        /// <summary>
        /// Missing shipments are logged and skipped without using up a house number. For shipments
        /// A, B and C where A is not found, B and C become houses 1 and 2. With every shipment
        /// missing, the result is an empty list.
        /// </summary>
        private List<IIcsHouseConsignment> CreateHousesFromShipments(IList<IEntityIdentifier> shipmentIdentifiers)
        {
            var icsHouseConsignments = new List<IIcsHouseConsignment>();
            int houseNumber = 0;

            foreach (IEntityIdentifier shipmentIdentifier in shipmentIdentifiers)
            {
                // The shipment is fetched only to check that it exists. The populator receives the
                // identifier, not the fetched entity.
                IShipment shipment = GetShipmentByShipmentId(shipmentIdentifier);

                if (shipment == null)
                {
                    Logger.Warn(x => x.Message("Shipment not found for ID [{0}]", shipmentIdentifier.Id));
                }
                else
                {
                    IIcsHouseConsignment icsHouseConsignment =
                        IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationHouseHierarchy(m_DomainEntitiesProvider,
                                                                                                    ++houseNumber);
                    m_HousePopulator.PopulateFromShipment(icsHouseConsignment, shipmentIdentifier, m_LegalPersonType);
                    icsHouseConsignments.Add(icsHouseConsignment);
                }
            }
            return icsHouseConsignments;
        }

        /// <summary>
        /// Returns true as soon as any identifying value is present: a non-empty id, an associated
        /// account, a person type, or any non-whitespace text field. A party with only whitespace
        /// text counts as unset.
        /// </summary>
        private static bool IsPartySet(IIcsParty party)
        {
            if (party == null)
            {
                return false;
            }

            return party.Id != Guid.Empty ||
                   party.AssociatedAccountId.HasValue ||
                   !String.IsNullOrWhiteSpace(party.IdentificationNumber) ||
                   !String.IsNullOrWhiteSpace(party.Name) ||
                   !String.IsNullOrWhiteSpace(party.Number) ||
                   !String.IsNullOrWhiteSpace(party.ShortCode) ||
                   !String.IsNullOrWhiteSpace(party.Street) ||
                   !String.IsNullOrWhiteSpace(party.StreetAdditionalLine) ||
                   !String.IsNullOrWhiteSpace(party.SubDivision) ||
                   !String.IsNullOrWhiteSpace(party.City) ||
                   !String.IsNullOrWhiteSpace(party.Country) ||
                   !String.IsNullOrWhiteSpace(party.PoBox) ||
                   !String.IsNullOrWhiteSpace(party.PostCode) ||
                   party.TypeOfPerson != null;
        }

        private ICdsDeclaration GetCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier)
        {
            try
            {
                // Service errors are logged with the requested id and rethrown. A null declaration
                // is returned to callers, which skip it.
                return CdsDeclarationServiceClient.GetDeclaration(cdsDeclarationIdentifier);
            }
            catch (Exception e)
            {
                Logger.Error(
                    x => x.Message("An exception occurred when attempting to invoke CDS declaration service to declaration with ID: [{0}]", cdsDeclarationIdentifier.Id).Exception(e));
                throw;
            }
        }   

        private IIcsDeclarationTemplate GetIcsDeclarationTemplate(string templateName)
        {
            try
            {
                // Errors are logged with the template name and rethrown. A null template would
                // fail when the caller reads its Declaration.
                return IcsDeclarationServiceClient.GetIcsDeclarationTemplate(templateName);
            }
            catch (Exception e)
            {
                Logger.Error(
                    x =>
                    x.Message(
                        "An exception occurred when attempting to invoke Ics declaration service to get declaration template with Name: [{0}]",
                        templateName).Exception(e));
                throw;
            }
        }

        private IShipment GetShipmentByShipmentId(IEntityIdentifier shipmentIdentifier)
        {
            Logger.Debug(x => x.Message("Invoking Shipment service to Get Shipment with ID: [{0}]", shipmentIdentifier.Id));
            try
            {
                // Only the identifier's Id is sent to the shipment service. Any failure is logged
                // and rethrown.
                return ShipmentServiceClient.GetShipment(shipmentIdentifier.Id);
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message(
                        "An exception occurred when attempting to invoke Shipment service to GetShipment for ID: [{0}]",
                        shipmentIdentifier.Id).Exception(ex));
                throw;
            }
        }

        private IList<IEntityIdentifier> GetShipmentsLinkedToConsolidation(IEntityIdentifier consolidationIdentifier)
        {
            Logger.Debug(x => x.Message("Invoking Entity Linking Service Client to Get Shipments Linked To consolidation: [{0}]",
                           consolidationIdentifier.Id));

            try
            {
                IList<IEntityIdentifier> shipmentIdentifiers =
                    EntityLinkingServiceClient.GetShipmentsAssociatedToConsolidation(consolidationIdentifier);

                // Turns a null result into an empty list, so callers can enumerate the result
                // without a null check.
                return shipmentIdentifiers == null || !shipmentIdentifiers.Any() ?
                    new List<IEntityIdentifier>() : shipmentIdentifiers;
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message(
                        "An exception occurred when attempting to invoke Entity linking service service to GetShipmentsAssociatedToConsolidation for consolidation: [{0}]",
                        consolidationIdentifier.Id).Exception(ex));
                throw;
            }
        }
    }
}
