/*
 * Builds lists of CtcMovementGoodsViewObject rows that can be linked to a CTC movement, from five
 * sources: declarations without jobs, job headers, shipments, consolidations and agent inventory
 * records. Each public Get method resolves a provider from the Unity container and hands it the
 * identifiers of the matching kind from the ignore list stored by SetEntitiesToIgnore. It then
 * maps what the provider returns into view objects. Consolidations are expanded to shipments,
 * shipments to job headers, and job headers to CDS and offline export (OLE) declarations through
 * the entity-linking service. Each level passes its shipment and consolidation context down, so
 * every row records where it came from. The ignore list is shared by all Get methods and must be
 * set before a Get call for it to take effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.LinkEntitiesToMovement
{
    public class FetchDeclarationsToLinkToCtcMovementController : IFetchDeclarationsToLinkToCtcMovementController
    {
        /// <summary>
        /// The logger is created during static initialisation, where the current method belongs to
        /// this class, so log entries are attributed to this controller.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Used to resolve a provider on every public Get call, rather than holding one provider
        /// for the controller's lifetime.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Source of the four service clients, which are requested lazily through the private
        /// properties below.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// Null until the matching property is first read; from then on that property returns the
        /// cached client.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private IShipmentServiceClient m_ShipmentServiceClient;
        private IJobServiceClient m_JobServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;

        /// <summary>
        /// Null until SetEntitiesToIgnore is called. Each Get method picks out only the identifier
        /// kind its provider understands (declaration, job header, shipment, consolidation or agent
        /// inventory). Rows carrying other kinds are ignored by that provider.
        /// </summary>
        private IList<CtcMovementGoodsViewObject> m_RecordsToIgnore;


        /// <summary>
        /// The ?? assignment creates the client on first access and returns the stored instance
        /// afterwards. The factory is therefore only called for clients that a Get path actually
        /// uses.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                return m_EntityLinkingServiceClient ??
                       (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
            }
        }

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                return m_CdsDeclarationServiceClient ??
                       (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());
            }
        }

        private IJobServiceClient JobServiceClient
        {
            get
            {
                return m_JobServiceClient ??
                       (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>());
            }
        }

        private IShipmentServiceClient ShipmentServiceClient
        {
            get
            {
                return m_ShipmentServiceClient ??
                       (m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>());
            }
        }

        /// <summary>
        /// Only stores the dependencies; no provider or service client is created here.
        /// </summary>
        public FetchDeclarationsToLinkToCtcMovementController(
            IUnityContainer unityContainer,
            IDomainEntitiesProvider domainEntitiesProvider,
            IServiceClientFactory serviceClientFactory)
        {
            m_UnityContainer = unityContainer;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
        }

        /// <summary>
        /// Retrieves declarations which are not linked to Jobs, for use in the CTC Movement Editor
        /// by utilising the IAvailableCdsDeclaraionsProvider
        /// </summary>
        /// <returns>
        /// A collection of CtcMovementGoodsViewObject, representing declarations which can
        /// be associated with a CTC movement
        /// </returns>
        public IList<CtcMovementGoodsViewObject> GetDeclarationsNotLinkedToJobs()
        {
            // The list below is filled by HandleRecordsToIgnore only when there is something to
            // ignore. When the ignore list is null or empty, SetRecordsToIgnore is never called on
            // this provider. The other Get methods, by contrast, pass null in that case.
            var availableCdsDeclaraionsProvider = m_UnityContainer.Resolve<IAvailableCdsDeclaraionsProvider>();
            IList<IEntityIdentifier> declarationIdentifiersToIgnore = new List<IEntityIdentifier>();

            // Guards against a null or empty ignore list, so the provider's own default applies
            // when nothing was set.
            if (m_RecordsToIgnore != null && m_RecordsToIgnore.Any())
            {
                HandleRecordsToIgnore(declarationIdentifiersToIgnore, availableCdsDeclaraionsProvider);
            }

            Logger.Debug(x => x.Message("Invoking IAvailableCdsDeclaraionsProvider to retrieve CDS declarations which aren't linked to job headers"));
            var declarations = availableCdsDeclaraionsProvider.GetDeclarations();
            // The count is read inside the log lambda, so it is only evaluated if debug logging
            // runs the delegate.
            Logger.Debug(x => x.Message("Processing {0} declarations to link to CTC movement",
                                        declarations.Count));

            // These declarations have no job, shipment or consolidation, so those references are
            // set to null and the row type is fixed to "Declaration". Gross weight, packages, LRN
            // and UCR come straight from the provider's data.
            return declarations.Select(x => new CtcMovementGoodsViewObject(m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcMovementAssociatedEntity>())
            {
                Type = "Declaration",
                CdsDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(x.CdsDeclarationId),
                MovementReferenceNumber = x.MovementReferenceNumber,
                ConsolidationReference = null,
                ShipmentReference = null,
                JobReference = null,
                GrossWeight = x.GrossWeight,
                Packages = x.Packages,
                LocalReferenceNumber = x.LocalReferenceNumber,
                DeclarationUcr = x.DeclarationUcr,
            }).ToList();
        }

        /// <summary>
        /// Copies only the CDS declaration identifiers from the ignore list into the caller's list,
        /// then passes that list to the provider. Rows that carry only an OLE, job, shipment,
        /// consolidation or inventory identifier are skipped here.
        /// </summary>
        private void HandleRecordsToIgnore(
            IList<IEntityIdentifier> declarationIdentifiersToIgnore,
            IAvailableCdsDeclaraionsProvider availableCdsDeclaraionsProvider)
        {
            foreach (CtcMovementGoodsViewObject ignoreRecord in m_RecordsToIgnore)
            {
                if (ignoreRecord.CdsDeclarationIdentifier != null)
                {
                    declarationIdentifiersToIgnore.Add(ignoreRecord.CdsDeclarationIdentifier);
                }
            }

            availableCdsDeclaraionsProvider.SetRecordsToIgnore(declarationIdentifiersToIgnore);
        }

        /// <summary>
        /// Retrieves declarations from job headers for use in the CTC Movement Editor
        /// by utilising the IAvailableJobHeadersProvider
        /// </summary>
        /// <returns>
        /// A collection of CtcMovementGoodsViewObject, representing declarations which can
        /// be associated with a CTC movement
        /// </returns>
        public IList<CtcMovementGoodsViewObject> GetDeclarationsFromJobHeaders()
        {
            var availableJobHeadersProvider = m_UnityContainer.Resolve<IAvailableJobHeadersProvider>();

            // With a null ignore list, the ?. chain yields null and the provider receives null.
            // Otherwise it receives only the non-null job header identifiers.
            availableJobHeadersProvider
                .SetRecordsToIgnore(m_RecordsToIgnore?
                                        .Where(x => x.JobHeaderIdentifier != null)
                                        .Select(x => x.JobHeaderIdentifier).ToList());

            Logger.Debug(x => x.Message("Invoking IAvailableJobHeadersProvider to retrieve job headers to associate to CTC movement"));

            var jobHeaders = availableJobHeadersProvider.GetJobHeaders();

            Logger.Debug(x => x.Message("Processing {0} job headers to link the associated CDS declarations to CTC movement",
                                        jobHeaders.Count));

            // Select is deferred, so the LinkableJobHeader objects are created as
            // GetDeclarationsLinkedToJobHeaders iterates them. No shipment or consolidation
            // context is passed, so every resulting row gets type "Job".
            var linkableJobHeaders = jobHeaders.Select(
                x => new LinkableJobHeader(x.JobReference, x.JobHeaderId));

            return GetDeclarationsLinkedToJobHeaders(linkableJobHeaders);
        }

        /// <summary>
        /// Retrieves declarations which are linked to a collection of job headers
        /// </summary>
        /// <param name="jobHeadersToProcess">A collection of job headers which are linked to a shipment</param>
        /// <returns>
        /// A collection of CtcMovementGoodsViewObject, representing declarations which can
        /// be associated with a CTC movement
        /// </returns>
        private IList<CtcMovementGoodsViewObject> GetDeclarationsLinkedToJobHeaders(
            IEnumerable<LinkableJobHeader> jobHeadersToProcess,
            LinkableShipment linkableShipment = null,
            LinkableConsolidation linkableConsolidation = null)
        {
            // One list collects the rows for all job headers. For each header, CDS declaration
            // rows are appended before OLE declaration rows. The optional shipment and
            // consolidation arguments are copied onto every row, so callers from the shipment and
            // consolidation paths get correctly typed rows.
            List<CtcMovementGoodsViewObject> movementGoodsViewObjects = new List<CtcMovementGoodsViewObject>();

            foreach (var linkableJobHeader in jobHeadersToProcess)
            {
                Logger.Debug(x =>
                             x.Message("Processing job headers with job reference [{0}]",
                                       linkableJobHeader.JobReference));

                // The identifier is built once per job header. It is reused for both
                // entity-linking lookups and stored on every row produced for that header.
                var jobHeaderIdentifier =
                    m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(linkableJobHeader.JobHeaderId);
                
                AddAssociatedCdsDeclarations(
                    linkableShipment,
                    linkableConsolidation,
                    linkableJobHeader,
                    jobHeaderIdentifier,
                    movementGoodsViewObjects);

                AddAssociatedOleDeclarations(
                    linkableShipment,
                    linkableConsolidation,
                    linkableJobHeader,
                    jobHeaderIdentifier,
                    movementGoodsViewObjects);
            }

            return movementGoodsViewObjects;
        }

        /// <summary>
        /// Finds the OLE declarations linked to one job header, filters them through a query to the
        /// CDS declaration service, and appends one row per result to the shared list. It follows
        /// the same steps as AddAssociatedCdsDeclarations, but uses the offline export lookup and
        /// query field.
        /// </summary>
        private void AddAssociatedOleDeclarations(
            LinkableShipment linkableShipment,
            LinkableConsolidation linkableConsolidation,
            LinkableJobHeader linkableJobHeader,
            IEntityIdentifier jobHeaderIdentifier,
            List<CtcMovementGoodsViewObject> movementGoodsViewObjects)
        {
            Logger.Debug(
                x =>
                x.Message(
                    "Invoking Entity linking service to get CDS OLE declarations linked to job header with job reference: [{0}]",
                    linkableJobHeader.JobReference));

            var cdsDeclarationEntityIdentifiers =
                EntityLinkingServiceClient.GetOfflineCdsExportDeclarationsLinkedToJob(jobHeaderIdentifier);

            // Returning early when nothing is linked avoids building a query with an empty IN list
            // and skips a service call.
            if (!cdsDeclarationEntityIdentifiers.Any()) return;

            // The separator, together with the surrounding quotes in the query, forms a quoted IN
            // list. For example, IDs A and B give the text A', 'B, which becomes IN ('A', 'B').
            var declarationIdentifierString = string.Join("', '", cdsDeclarationEntityIdentifiers.Select(x => x.Id));
            // Besides matching the linked IDs, the query keeps only declarations with a non-empty
            // movement reference number, and excludes one fixed declaration status ID.
            var cdsDeclarationQuery = new SequoiaQuery(
                $"CdsOfflineExportDeclarationID IN ('{declarationIdentifierString}') AND " +
                @"([MovementReferenceNumber] IS NOT NULL AND [MovementReferenceNumber] <> '') AND " +
                $"[DeclarationStatusID] <> '{"5ED83065-CAF0-40ED-8ED9-A8F00101A8A5"}'");

            Logger.Debug(
                x =>
                x.Message(
                    "Invoking CDS declaration service to get CDS OLE declarations with the following query: [{0}]",
                    cdsDeclarationQuery.QueryValue));

            var oleDeclarationInformation =
                CdsDeclarationServiceClient.GetCdsOfflineExportDeclarationInformation(cdsDeclarationQuery);

            Logger.Debug(
                x =>
                x.Message("Processing [{0}] CDS OLE declarations linked to job with job reference: [{1}]",
                          oleDeclarationInformation.Count,
                          linkableJobHeader.JobReference));

            // OLE rows set the OLE identifier rather than CdsDeclarationIdentifier, and leave
            // GrossWeight and Packages unset. Shipment and consolidation identifiers and
            // references are filled only when that context was passed in; otherwise they stay
            // null.
            movementGoodsViewObjects.AddRange(oleDeclarationInformation.Select(
                oleDeclaration =>
                new CtcMovementGoodsViewObject(m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcMovementAssociatedEntity>())
                {
                    Type = GetAssociationType(linkableShipment, linkableConsolidation),
                    CdsOleDeclarationIdentifier =
                        m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineExportDeclaration>(
                            oleDeclaration.DeclarationId),
                    JobHeaderIdentifier = jobHeaderIdentifier,
                    ShipmentIdentifier = linkableShipment != null
                                             ? m_DomainEntitiesProvider
                                                   .MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipment>
                                                   (linkableShipment.ShipmentId)
                                             : null,
                    ConsolidationIdentifier = linkableConsolidation != null
                                                  ? m_DomainEntitiesProvider
                                                        .MakeEntityIdentifier<IConsolidation>
                                                        (linkableConsolidation.ConsolidationId)
                                                  : null,
                    LocalReferenceNumber = oleDeclaration.LocalReferenceNumber,
                    MovementReferenceNumber = oleDeclaration.MovementReferenceNumber,
                    ShipmentReference = linkableShipment?.ShipmentReference,
                    ConsolidationReference = linkableConsolidation?.ConsolidationReference,
                    JobReference = linkableJobHeader.JobReference,
                    DeclarationUcr = oleDeclaration.DeclarationUcr
                }));
        }

        /// <summary>
        /// Finds the CDS declarations linked to one job header, filters them through a query to the
        /// CDS declaration service, and appends one row per result to the shared list.
        /// </summary>
        private void AddAssociatedCdsDeclarations(
            LinkableShipment linkableShipment,
            LinkableConsolidation linkableConsolidation,
            LinkableJobHeader linkableJobHeader,
            IEntityIdentifier jobHeaderIdentifier,
            List<CtcMovementGoodsViewObject> movementGoodsViewObjects)
        {
            Logger.Debug(
                x =>
                x.Message(
                    "Invoking Entity linking service to get CDS declarations linked to job header with job reference: [{0}]",
                    linkableJobHeader.JobReference));

            var cdsDeclarationEntityIdentifiers =
                EntityLinkingServiceClient.GetCdsDeclarationsLinkedToJob(
                    jobHeaderIdentifier);

            // When there are no linked declarations, the method returns without adding rows, so
            // the OLE lookup that follows still runs for the same header.
            if (!cdsDeclarationEntityIdentifiers.Any()) return;

            var declarationIdentifierString = string.Join("', '", cdsDeclarationEntityIdentifiers.Select(x => x.Id));
            // Matches the same conditions as the OLE query, plus one more: it also excludes a
            // fixed internal declaration type ID.
            var cdsDeclarationQuery = new SequoiaQuery(
                $"DeclarationID IN ('{declarationIdentifierString}') AND " +
                @"([MovementReferenceNumber] IS NOT NULL AND [MovementReferenceNumber] <> '') AND " +
                $"[DeclarationStatusID] <> '{"5ED83065-CAF0-40ED-8ED9-A8F00101A8A5"}' AND " +
                $"[InternalDeclarationTypeID] <> '{"8D8FB9F9-A93C-409B-ACFB-B334860468AF"}'");

            Logger.Debug(
                x =>
                x.Message(
                    "Invoking CDS declaration service to get CDS declarations with the following query: [{0}]",
                    cdsDeclarationQuery.QueryValue));

            var cdsDeclarationInformation =
                CdsDeclarationServiceClient.GetCdsDeclarationInformation
                    (cdsDeclarationQuery);

            Logger.Debug(
                x =>
                x.Message("Processing [{0}] CDS declarations linked to job with job reference: [{1}]",
                          cdsDeclarationInformation.Count,
                          linkableJobHeader.JobReference));

            // Unlike OLE rows, CDS rows carry GrossWeight (taken from GrossMass) and Packages. The
            // CDS declaration identifier is set, and the OLE identifier is left unset.
            movementGoodsViewObjects.AddRange(cdsDeclarationInformation.Select(
                cdsDeclaration =>
                new CtcMovementGoodsViewObject(
                    m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcMovementAssociatedEntity>())
                {
                    Type = GetAssociationType(linkableShipment, linkableConsolidation),
                    CdsDeclarationIdentifier =
                        m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(
                            cdsDeclaration.CdsDeclarationId),
                    JobHeaderIdentifier = jobHeaderIdentifier,
                    ShipmentIdentifier = linkableShipment != null
                                             ? m_DomainEntitiesProvider
                                                   .MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipment>
                                                   (linkableShipment.ShipmentId)
                                             : null,
                    ConsolidationIdentifier = linkableConsolidation != null
                                                  ? m_DomainEntitiesProvider
                                                        .MakeEntityIdentifier<IConsolidation>
                                                        (linkableConsolidation.ConsolidationId)
                                                  : null,
                    LocalReferenceNumber = cdsDeclaration.LocalReferenceNumber,
                    MovementReferenceNumber = cdsDeclaration.MovementReferenceNumber,
                    ShipmentReference = linkableShipment?.ShipmentReference,
                    ConsolidationReference = linkableConsolidation?.ConsolidationReference,
                    JobReference = linkableJobHeader.JobReference,
                    GrossWeight = cdsDeclaration.GrossMass,
                    Packages = cdsDeclaration.Packages,
                    DeclarationUcr = cdsDeclaration.DeclarationUcr
                }));
        }

        /// <summary>
        /// Consolidation is checked first because the consolidation path passes both a shipment and
        /// a consolidation; that case yields "Consolidation". Shipment context alone gives
        /// "Shipment", and neither gives "Job".
        /// </summary>
        private string GetAssociationType(LinkableShipment linkableShipment, LinkableConsolidation linkableConsolidation)
        {
            if(linkableConsolidation != null ) return "Consolidation";
            if (linkableShipment != null) return "Shipment";
            return "Job";
        }

        /// <summary>
        /// Retrieves declarations from shipments for use in the CTC Movement Editor
        /// by utilising the IAvailableShipmentsProvider
        /// </summary>
        /// <returns>
        /// A collection of CtcMovementGoodsViewObject, representing declarations which can
        /// be associated with a CTC movement
        /// </returns>
        public IList<CtcMovementGoodsViewObject> GetDeclarationsFromShipments()
        {
            // Follows the same pattern as the job header path: resolve a provider, exclude already
            // linked shipment identifiers, then expand each shipment into its job headers and
            // declarations.
            var availableShipmentsProvider =
                m_UnityContainer.Resolve<IAvailableShipmentsProvider>();

            availableShipmentsProvider
                .SetRecordsToIgnore(m_RecordsToIgnore?
                                        .Where(x => x.ShipmentIdentifier != null)
                                        .Select(x => x.ShipmentIdentifier).ToList());

            Logger.Debug(x => x.Message("Invoking IAvailableShipmentsProvider to retrieve shipments to associate to CTC movement"));

            var shipments = availableShipmentsProvider.GetShipments();

            // Each shipment's reference is built from its Master and House values, for example
            // Master "M1" and House "H2" give "M1-H2". This text is used for logging and is copied
            // onto each row as ShipmentReference.
            var linkableShipments =
                shipments.Select(
                    x =>
                    new LinkableShipment(FormatShipmentReference(x.Master, x.House),
                                         x.ShipmentId));

            return GetDeclarationsLinkedToShipments(linkableShipments);
        }

        /// <summary>
        /// For each shipment, asks the entity-linking service for its job header IDs and loads
        /// those jobs from the job service. The jobs are then handed to
        /// GetDeclarationsLinkedToJobHeaders with the shipment and any consolidation context, so
        /// every row carries both.
        /// </summary>
        private IList<CtcMovementGoodsViewObject> GetDeclarationsLinkedToShipments(
            IEnumerable<LinkableShipment> shipment,
            LinkableConsolidation linkableConsolidation = null)
        {
            List<CtcMovementGoodsViewObject> movementGoodsViewObjects = new List<CtcMovementGoodsViewObject>();

            foreach (var linkableShipment in shipment)
            {
                Logger.Debug(
                    x =>
                    x.Message(
                        "Invoking EntityLinkingService to retrieve jobs linked to shipment with shipment reference: [{0}]",
                        linkableShipment.ShipmentReference));

                var jobHeaderIdentifiers =
                     EntityLinkingServiceClient.GetJobsLinkedToShipment(
                        m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipment>
                            (linkableShipment.ShipmentId));

                // A shipment with no linked jobs contributes no rows. It is logged as a warning,
                // and the loop moves on to the next shipment instead of querying with an empty IN
                // list.
                if (!jobHeaderIdentifiers.Any())
                {
                    Logger.Warn(
                        x =>
                        x.Message(
                            "EntityLinkingService returned no jobs linked to shipment with shipment reference: [{0}]",
                            linkableShipment.ShipmentReference));
                    continue;
                }

                // Builds a quoted IN list from the linked job header IDs, in the same way as the
                // declaration queries.
                var jobHeadersQuery = new SequoiaQuery($@"JobHeaderID IN ('{string.Join("', '", jobHeaderIdentifiers.Select(x => x.Id))}')");

                Logger.Debug(x => x.Message("Invoking JobServiceClient to find jobs with query: [{0}]", jobHeadersQuery.QueryValue));
                var jobHeaders = JobServiceClient.FindMatchingJobs(jobHeadersQuery, null);

                // Rows come from the jobs that the job service returns for the query, not directly
                // from the linked identifiers. Any linked ID the query does not match produces no
                // rows.
                movementGoodsViewObjects.AddRange(
                    GetDeclarationsLinkedToJobHeaders(
                        jobHeaders.Select(x => new LinkableJobHeader(x.JobReference,
                                                                     x.JobHeaderId)),
                        linkableShipment,
                        linkableConsolidation));
            }

            return movementGoodsViewObjects;
        }


        /// <summary>
        /// Stores the caller's list reference as is, with no copy. Later changes the caller makes
        /// to that list are seen by subsequent Get calls, and passing null clears the ignore list.
        /// </summary>
        public void SetEntitiesToIgnore(IList<CtcMovementGoodsViewObject> recordsToIgnore)
        {
            m_RecordsToIgnore = recordsToIgnore;
        }

        /// <summary>
        /// For each consolidation, gets the linked shipment identifiers and loads each shipment to
        /// build its formatted reference. It then runs the shipment path with the consolidation as
        /// context. A consolidation with no shipments, or whose shipments all fail to load, adds no
        /// rows.
        /// </summary>
        private IList<CtcMovementGoodsViewObject> GetDeclarationsLinkedToConsolidations(
            IEnumerable<LinkableConsolidation> linkableConsolidations)
        {
            List<CtcMovementGoodsViewObject> movementGoodsViewObjects = new List<CtcMovementGoodsViewObject>();

            foreach (var linkableConsolidation in linkableConsolidations)
            {
                Logger.Debug(
                    x =>
                    x.Message(
                        "Invoking EntityLinkingService to retrieve shipments linked to Consolidation with consolidation reference: [{0}]",
                        linkableConsolidation.ConsolidationReference));

                var shipmentIdentifiers =
                     EntityLinkingServiceClient.GetShipmentsAssociatedToConsolidation(
                        m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>
                            (linkableConsolidation.ConsolidationId));

                var linkableShipments = new List<LinkableShipment>();

                foreach (var associatedShipmentIdentifier in shipmentIdentifiers)
                {
                    Logger.Debug(
                        x =>
                        x.Message(
                            "Invoking Shipment service to get shipment for ShipmentID: [{0}]",
                            associatedShipmentIdentifier.Id));

                    // Each shipment is fetched one by one because the reference needs its Master
                    // and House values, which the linking service does not return.
                    var associatedShipment =
                        ShipmentServiceClient.GetShipment(associatedShipmentIdentifier.Id);

                    // A shipment the service does not return is left out with a warning, and the
                    // other shipments of the consolidation are still processed.
                    if (associatedShipment != null)
                    {
                        Logger.Debug(
                            x =>
                            x.Message(
                                "Shipment service returned shipment with shipment reference: [{0}]",
                                associatedShipment.ShipmentReference));

                        linkableShipments.Add(
                            new LinkableShipment(
                                FormatShipmentReference(associatedShipment.Master, associatedShipment.House), associatedShipment.Id));
                    }
                    else
                    {
                            Logger.Warn(
                            x =>
                            x.Message(
                                "Shipment service did not return a Shipment for ShipmentID: [{0}]. This shipment will not be linked to the CTC declaration",
                                associatedShipmentIdentifier.Id));
                    }
                }

                movementGoodsViewObjects.AddRange(
                    GetDeclarationsLinkedToShipments(linkableShipments, linkableConsolidation));
            }

            return movementGoodsViewObjects;
        }

        /// <summary>
        /// Retrieves declarations from consolidations for use in the CTC Movement Editor
        /// by utilising the IAvailableConsolidationProvider
        /// </summary>
        /// <returns>
        /// A collection of CtcMovementGoodsViewObject, representing declarations which can
        /// be associated with a CTC movement
        /// </returns>
        public IList<CtcMovementGoodsViewObject> GetDeclarationsFromConsolidations()
        {
            // Resolves the consolidation provider and excludes the consolidation identifiers
            // already present in the ignore list.
            var availableConsolidationProvider =
                m_UnityContainer.Resolve<IAvailableConsolidationProvider>();

            availableConsolidationProvider
                .SetRecordsToIgnore(m_RecordsToIgnore?
                                        .Where(x => x.ConsolidationIdentifier != null)
                                        .Select(x => x.ConsolidationIdentifier).ToList());

            Logger.Debug(x => x.Message("Invoking IAvailableConsolidationProvider to retrieve consolidations to link to CTC movement"));

            var consolidations = availableConsolidationProvider.GetConsolidations();

            // The trimmed InternalReference is used when it has content after trimming; otherwise
            // ConsolidationReference is used unchanged. For example, an InternalReference of "  C9
            // " gives "C9", while "   " or null falls back to ConsolidationReference.
            var linkableConsolidations =
                consolidations.Select(
                    x =>
                    new LinkableConsolidation((!string.IsNullOrEmpty(x.InternalReference?.Trim()))
                                                  ? x.InternalReference.Trim()
                                               : x.ConsolidationReference, x.ConsolidationId));

            return GetDeclarationsLinkedToConsolidations(linkableConsolidations);
        }



        /// <summary>
        /// Agent inventory records are not expanded through any linking service. Each record
        /// becomes exactly one row of type "Inventory". MovementReferenceNumber and
        /// ConsolidationReference are set to empty strings rather than null. ShipmentReference
        /// holds the formatted inventory reference, and Packages is taken from PiecesExpected.
        /// </summary>
        public IList<CtcMovementGoodsViewObject> GetDeclarationsFromAgentInventoryRecords()
        {
            var availableAgentInventoryProvider =
                m_UnityContainer.Resolve<IAvailableAgentInventoryProvider>();

            availableAgentInventoryProvider
                .SetRecordsToIgnore(m_RecordsToIgnore?
                                        .Where(x => x.AgentInventoryIdentifier != null)
                                        .Select(x => x.AgentInventoryIdentifier).ToList());

            Logger.Debug(x => x.Message("Invoking IAvailableAgentInventoryProvider to retrieve AgentInventory records to link to CTC movement"));

            var agentInventories = availableAgentInventoryProvider.GetAgentInventories();

            return
                agentInventories.Select(
                    agentInventory =>
                    new CtcMovementGoodsViewObject(
                        m_DomainEntitiesProvider
                            .CreateSequoiaEntity<ICtcMovementAssociatedEntity>())
                    {
                        Type = "Inventory",
                        JobReference = agentInventory.JobReference,
                        MovementReferenceNumber = string.Empty,
                        ConsolidationReference = string.Empty,
                        ShipmentReference =
                            FormatAgentInventoryReference(agentInventory.Shed, agentInventory.Airport,
                                                          agentInventory.AirWaybillPrefix,
                                                          agentInventory.AirWaybillMaster,
                                                          agentInventory.AirWaybillHouse,
                                                          agentInventory.AirWaybillSplitReference),
                        Packages = agentInventory.PiecesExpected,
                        GrossWeight = agentInventory.GrossWeight,
                        AgentInventoryIdentifier =
                            m_DomainEntitiesProvider.MakeEntityIdentifier<IAgentInventory>(
                                agentInventory.AgentInventoryId)
                    }).ToList();
        }

        /// <summary>
        /// Null or empty parts become empty strings and all parts are trimmed. The first segment
        /// "shed airport prefix-master" is always written, even when parts are blank, so all-empty
        /// input gives two spaces followed by a hyphen. House and split are each appended with a
        /// leading space only when non-empty.
        /// </summary>
        private static string FormatAgentInventoryReference(
            string shed,
            string airport,
            string prefix,
            string master,
            string house,
            string split)
        {
            var stringBuilder = new StringBuilder();

            var shedTrimd = string.IsNullOrEmpty(shed) ? string.Empty : shed.Trim();
            var airportTrimd = string.IsNullOrEmpty(airport) ? string.Empty : airport.Trim();
            var prefixTrimd = string.IsNullOrEmpty(prefix) ? string.Empty : prefix.Trim();
            var masterTrimd = string.IsNullOrEmpty(master) ? string.Empty : master.Trim();
            var houseTrimd = string.IsNullOrEmpty(house) ? string.Empty : house.Trim();
            var splitTrimd = string.IsNullOrEmpty(split) ? string.Empty : split.Trim();

            // Example: shed "S1", airport "ABC", prefix "125", master "100", house empty and split
            // "2" give "S1 ABC 125-100 2".
            stringBuilder.Append($"{shedTrimd} {airportTrimd} {prefixTrimd}-{masterTrimd}");

            if (!string.IsNullOrEmpty(houseTrimd))
                stringBuilder.Append($" {houseTrimd}");

            if (!string.IsNullOrEmpty(splitTrimd))
                stringBuilder.Append($" {splitTrimd}");

            return stringBuilder.ToString();
        }

        /// <summary>
        /// If the trimmed house is null or empty, the result is the trimmed master, which is null
        /// when master is null. Otherwise the result is "master-house" with both parts trimmed. For
        /// example, " M1 " and "H2 " give "M1-H2", and a null master with house "H" gives "-H".
        /// </summary>
        private static string FormatShipmentReference(
            string master,
            string house)
        {
            return string.IsNullOrEmpty(house?.Trim()) ? master?.Trim() : $"{master?.Trim()}-{house.Trim()}";
        }

        /// <summary>
        /// Immutable pair holding the job reference, used in log messages and rows, and the ID used
        /// to build the job header identifier.
        /// </summary>
        private class LinkableJobHeader
        {
            public string JobReference { get; }
            public Guid JobHeaderId { get; }

            public LinkableJobHeader(
                string jobReference,
                Guid jobHeaderId)
            {
                JobReference = jobReference;
                JobHeaderId = jobHeaderId;
            }
        }

        /// <summary>
        /// Immutable pair holding the formatted shipment reference and the ID used for linking
        /// lookups and shipment identifiers.
        /// </summary>
        private class LinkableShipment
        {
            public string ShipmentReference { get; }
            public Guid ShipmentId { get; }

            public LinkableShipment(
                string shipmentReference,
                Guid shipmentId)
            {
                ShipmentReference = shipmentReference;
                ShipmentId = shipmentId;
            }
        }

        /// <summary>
        /// Immutable pair holding the consolidation reference chosen in
        /// GetDeclarationsFromConsolidations and the ID used for linking lookups and consolidation
        /// identifiers.
        /// </summary>
        private class LinkableConsolidation
        {
            public string ConsolidationReference { get; }
            public Guid ConsolidationId { get; }

            public LinkableConsolidation(
                string consolidationReference,
                Guid consolidationId)
            {
                ConsolidationReference = consolidationReference;
                ConsolidationId = consolidationId;
            }
        }

        /// <summary>
        /// Immutable pair holding an agent inventory reference and its ID, following the same shape
        /// as the other Linkable types.
        /// </summary>
        private class LinkableAgentInventory
        {
            public string AgentInventoryReference { get; }
            public Guid AgentInventoryId { get; }

            public LinkableAgentInventory(
                string agentInventoryReference,
                Guid agentInventoryId)
            {
                AgentInventoryReference = agentInventoryReference;
                AgentInventoryId = agentInventoryId;
            }
        }
    }
}
