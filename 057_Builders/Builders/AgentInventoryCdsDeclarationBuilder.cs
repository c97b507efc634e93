/*
 * Fills in a CDS declaration from an agent inventory found among the related identifiers.
 * BuildUpCdsDeclaration uses the entity-linking client to check whether the inventory already
 * belongs to another CDS or Chief declaration. It puts the linked job header into the shared
 * context dictionary, then goes on only when exactly one declaration is being built. For import
 * types it loads the full inventory and writes previous documents, arrival transport, badge code,
 * goods location and, unless the type is excluded, destination and dispatch countries.
 * InventoryLinkedToAnotherDeclaration is instance state: it is set at the start of each build and
 * read later when previous documents are added, so that order of steps must hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.AgentInventoryService;
using CYRETIX.Sequoia.Server.Client.QuanebexService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using ChiefAirportCodeHelper = CYRETIX.Sequoia.BusinessObjectModel.ChiefAirportCodeHelper;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Builders
{
    /// <summary>
    /// Acts both as a declaration builder and as a build-up step that enriches declarations already
    /// produced, taking all remote data through clients obtained from the injected factory.
    /// </summary>
    public class AgentInventoryCdsDeclarationBuilder : ICdsDeclarationBuilder, ICdsDeclarationBuildup
    {
        readonly IServiceClientFactory m_ServiceClientFactory;
        readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Backing field for the lazily created linking client; stays null until
        /// EntityLinkingServiceClient is first read.
        /// </summary>
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private IAgentInventoryServiceClient m_AgentInventoryServiceClient;
        /// <summary>
        /// One logger shared by all instances, named after the declaring type found by reflection.
        /// </summary>
        readonly private static ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Declaration types for which destination and dispatch countries are left untouched;
        /// compared by exact string match against DeclarationType.
        /// </summary>
        private static readonly string[] m_FrontierDeclarationTypesWhereDestinationShouldNotBeMapped = { "IMJ", "IMK", "COJ", "COK" };
        private IQuanebexServiceClient m_QuanebexServiceClient;
        /// <summary>
        /// Reset to false on each BuildUpCdsDeclaration call before any link checks, then read by
        /// PopulatePreviousDocuments to decide whether the MUCR entry is added.
        /// </summary>
        private bool InventoryLinkedToAnotherDeclaration { get; set; }

        /// <summary>
        /// Unlike the other client properties, this one is not cached and asks the factory again on
        /// every access.
        /// </summary>
        private IJobServiceClient JobServiceClient
        { get { return m_ServiceClientFactory.GetServiceClient<IJobServiceClient>(); } }
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            // Creates the client on first use and reuses it afterwards via the null-coalescing
            // assignment.
            get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }

        }

        private IAgentInventoryServiceClient AgentInventoryServiceClient
        {
            get { return m_AgentInventoryServiceClient ?? (m_AgentInventoryServiceClient = m_ServiceClientFactory.GetServiceClient<IAgentInventoryServiceClient>()); }
        }

        private IQuanebexServiceClient QuanebexServiceClient
        {
            get { return m_QuanebexServiceClient ?? (m_QuanebexServiceClient = m_ServiceClientFactory.GetServiceClient<IQuanebexServiceClient>()); }
        }

        /// <summary>
        /// Returns a constant 5.
        /// </summary>
        public int Priority { get { return 5; } }

        public AgentInventoryCdsDeclarationBuilder(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
        }

        public IList<IBuildCdsDeclarationResponse> BuildUpCdsDeclaration(IList<IBuildCdsDeclarationResponse> declarationDetails, IList<IEntityIdentifier> relatedIdentifiers, ICdsInternalDeclarationTypeLookup internalDeclarationType, IDictionary<string, object> context)
        {
            // The agent inventory is found by comparing EntityType with the interface's type name;
            // only the first match is used.
            var agentInventoryIdentifier = relatedIdentifiers.FirstOrDefault(x => x.EntityType == typeof(IAgentInventory).Name);
            if (agentInventoryIdentifier == null)
            {
                Logger.Debug(x => x.Message("No agent inventory to populate CDS Declaration from"));
                return declarationDetails;
            }
            // Cleared here so a value left by an earlier call on this instance does not leak into
            // this build.
            InventoryLinkedToAnotherDeclaration = false;
            var linkedCdsDeclarationIdentifier = EntityLinkingServiceClient.GetCdsDeclarationAssociatedToAgentInventory(agentInventoryIdentifier);
            if (linkedCdsDeclarationIdentifier != null)
            {
                Logger.Debug(x => x.Message(string.Format("Agent inventory is already linked to another CDS Declaration ID [{0}]", linkedCdsDeclarationIdentifier.Id.ToString())));
                InventoryLinkedToAnotherDeclaration = true;
            }
            // The Chief declaration link is only queried when no CDS link was found, saving a
            // remote call when the flag is already true.
            if (!InventoryLinkedToAnotherDeclaration)
            {
                var linkedChiefDeclarationIdentifier = EntityLinkingServiceClient.GetDeclarationLinkedToAgentInventory(agentInventoryIdentifier);
                if (linkedChiefDeclarationIdentifier != null)
                {
                    Logger.Debug(x => x.Message(string.Format("Agent inventory is already linked to another Chief Declaration ID [{0}]", linkedChiefDeclarationIdentifier.Id.ToString())));
                    InventoryLinkedToAnotherDeclaration = true;
                }
            }
            object obj;
            // Reuses a job header already in the context; otherwise fetches it and stores it under
            // the same key so later steps can share it. Nothing is added when no job is linked, so
            // the fetch may repeat on the next call.
            if (!context.TryGetValue(typeof(IJobHeader).Name, out obj))
            {
                obj = GetRelatedJobHeader(agentInventoryIdentifier);
                if (obj != null)
                {
                    context.Add(typeof(IJobHeader).Name, obj);
                }
            }

            // The job header is cached even when this check fails. With zero declarations the log
            // shows a null LRN; with two or more, the first one's LRN is logged and nothing is
            // changed.
            if (declarationDetails.Count != 1)
            {
                Logger.Warn(x => x.Message(string.Format("Unable to set associated agent inventory ID: [{0}] on Declaration Lrn: [{1}]", agentInventoryIdentifier.Id.ToString(), declarationDetails.Count == 0 ? null : declarationDetails[0].CdsDeclaration.LocalReferenceNumber)));
                return declarationDetails;
            }
            // An inventory already tied to another declaration is not associated here, though its
            // other data is still copied below.
            if (!InventoryLinkedToAnotherDeclaration)
            {
                Logger.Debug(x => x.Message(string.Format("Setting Associated Agent inventory ID: [{0}] on Declaration Lrn: [{1}]", agentInventoryIdentifier.Id.ToString(), declarationDetails[0].CdsDeclaration.LocalReferenceNumber)));
                declarationDetails[0].CdsDeclaration.AssociatedAgentInventory = agentInventoryIdentifier;
            }
            var cdsDeclaration = declarationDetails[0].CdsDeclaration;
            // Only import declaration types get inventory-derived fields; for other types the
            // declaration is returned with at most the association set.
            if (CdsDeclarationTypeFunctions.IsDeclarationImportType(internalDeclarationType.Id))
            {
                PopulateDeclarationWithAgentInventoryRelatedData(agentInventoryIdentifier, cdsDeclaration);
            }

            return declarationDetails;
        }

        private void PopulateDeclarationWithAgentInventoryRelatedData(IEntityIdentifier agentInventoryIdentifier, ICdsDeclaration cdsDeclaration)
        {
            // Loads the full inventory by ID, since the identifier alone carries none of the data
            // the populate steps need.
            var agentInventory = AgentInventoryServiceClient.GetAgentInventory(agentInventoryIdentifier.Id);
            PopulatePreviousDocuments(cdsDeclaration, agentInventory);
            PopulateTransportIdentityOnArrivalFromAgentInventory(cdsDeclaration, agentInventory);
            PopulateBageCode(cdsDeclaration, agentInventory.NominatedAgent);
            PopulateGoodsLocation(cdsDeclaration, agentInventory);
            // The early return skips only the country fields; previous documents, transport, badge
            // and goods location are already written by this point.
            if (m_FrontierDeclarationTypesWhereDestinationShouldNotBeMapped.Contains(cdsDeclaration.DeclarationType) ||
                cdsDeclaration.InternalDeclarationType.Id == Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20"))
            {
                return;
            }
            // Destination is always set to "GB" for the remaining types, overwriting any earlier
            // value.
            cdsDeclaration.DestinationCountry = "GB";
            // Takes the first two characters of the origin code; if Origin or its Code is null,
            // DispatchCountry becomes null.
            cdsDeclaration.DispatchCountry = agentInventory.Origin?.Code?.Substring(0, 2);
        }

        private void PopulateGoodsLocation(ICdsDeclaration declarationToPopulate, IAgentInventory agentInventory)
        {
            // Finds the goods location whose default shed matches the inventory's shed ID,
            // formatted into the filter string.
            var goodsLocationLookup = m_LookupService.GetSingleLookup<ICdsGoodsLocationLookup>("[DefaultShedID] ='{0}'", agentInventory.Shed.Id);
            if (goodsLocationLookup == null)
            {
                return;
            }
            declarationToPopulate.GoodsLocationCountry = goodsLocationLookup.GoodsLocationCountry;
            declarationToPopulate.GoodsLocationQualifier = goodsLocationLookup.GoodsLocationQualifier;
            declarationToPopulate.GoodsLocationDetail = goodsLocationLookup.GoodsLocation;
            declarationToPopulate.GoodsLocationType = goodsLocationLookup.GoodsLocationType;
        }

        private void PopulateBageCode(ICdsDeclaration declarationToPopulate, IAgentLookup nominatedAgent)
        {
            // Resolves the nominated agent's UN location by its ID to reach the IATA port code.
            var unLocationLookup = m_LookupService.GetSingleLookup<IUnLocationLookup>("[Id] ='{0}'", nominatedAgent.UnLocationId);
            if (unLocationLookup == null)
            {
                return;
            }
            // Badge code is the agent code followed directly by the port code, with no separator.
            declarationToPopulate.BadgeCode = nominatedAgent.Code + unLocationLookup.IataPortCode;
        }

        private void PopulateTransportIdentityOnArrivalFromAgentInventory(ICdsDeclaration declarationToPopulate, IAgentInventory agentInventory)
        {
            declarationToPopulate.TransportIdentityOnArrival = SetTransportIdentityOnArrival(agentInventory);
            // Arrival transport type is fixed to aircraft, as the inventory describes an air
            // movement.
            declarationToPopulate.TransportTypeOnArrival = (int)TransportType.Aircraft;
        }

        /// <summary>
        /// Builds carrier code + flight number + space + upper-cased date. A missing carrier or
        /// flight number is skipped, and a null date appends nothing, so with a flight but no date
        /// the result ends in a space.
        /// </summary>
        private string SetTransportIdentityOnArrival(IAgentInventory agentInventory)
        {
            var transportIdentity = new StringBuilder();
            if (agentInventory.Carrier != null)
            {
                transportIdentity.Append(agentInventory.Carrier.Code);
            }
            if (!string.IsNullOrEmpty(agentInventory.FlightNumber))
            {
                transportIdentity.Append(agentInventory.FlightNumber);
                transportIdentity.Append(" ");
            }
            transportIdentity.Append(FormatFlightDate(agentInventory.FlightDate));
            return transportIdentity.ToString();
        }

        private string FormatFlightDate(DateTime? agentInventoryFlightDate)
        {
            // Formats as two-digit day, abbreviated month and four-digit year, upper-cased. The
            // month name follows the current culture because no culture is given; a null date
            // yields null.
            return agentInventoryFlightDate?.ToString("dd MMM yyyy").ToUpper();
        }

        private void PopulatePreviousDocuments(ICdsDeclaration declarationToPopulate, IAgentInventory agentInventory)
        {
            // Makes sure a list exists so the Set methods below can add to it and read existing
            // Order values.
            if (declarationToPopulate.PreviousDocuments == null)
            {
                declarationToPopulate.PreviousDocuments = new List<ICdsPreviousDocument>();
            }
            // Entries are added in a fixed order, MUCR (only when not linked elsewhere), master,
            // house (when present), then MRN, so their Order numbers rise in that sequence after
            // any existing entries.
            if (!InventoryLinkedToAnotherDeclaration)
            {
                SetMucrPreviousDocument(agentInventory, declarationToPopulate.PreviousDocuments);
            }
            SetMasterPreviousDocument(agentInventory, declarationToPopulate.PreviousDocuments);
            if (!string.IsNullOrEmpty(agentInventory.AirWaybillHouse))
            {
                SetHousePreviousDocument(agentInventory, declarationToPopulate.PreviousDocuments);
            }
            SetMrnPreviousDocument(declarationToPopulate, agentInventory);
        }

        private void SetMrnPreviousDocument(ICdsDeclaration declarationToPopulate, IAgentInventory agentInventory)
        {
            var mrn = GetTransitMrnToBeAddedToPreviousDocument(declarationToPopulate, agentInventory);
            // A null or empty MRN means no entry is added.
            if (string.IsNullOrEmpty(mrn))
            {
                return;
            }
            var prevDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
            prevDocument.Category = "Z";
            prevDocument.Type = "821";
            prevDocument.Reference = mrn;
            // Order is one above the current maximum; DefaultIfEmpty makes an empty list give 0,
            // so the first entry gets 1, and orders 1 and 2 lead to 3.
            prevDocument.Order = declarationToPopulate.PreviousDocuments.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
            declarationToPopulate.PreviousDocuments.Add(prevDocument);
        }


        private string GetTransitMrnToBeAddedToPreviousDocument(ICdsDeclaration declarationToPopulate, IAgentInventory agentInventory)
        {
            // Only four internal declaration types, matched by fixed IDs, can carry a transit MRN;
            // every other type returns null without any remote call.
            if (declarationToPopulate.InternalDeclarationType.Id != Guid.Parse("55810589-0E65-4DCD-912C-A89A00882BC0") &&
                declarationToPopulate.InternalDeclarationType.Id != Guid.Parse("53E23F3C-B7C8-494D-93EF-A89A0088406D") &&
                declarationToPopulate.InternalDeclarationType.Id != Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20") &&
                declarationToPopulate.InternalDeclarationType.Id != Guid.Parse("1B004F1B-ACC9-400D-9A40-A89A00884F2F"))
            {
                return null;
            }
            Logger.Debug(x => x.Message($"Invoking Entity linking Service Client to Quanebex inventory Linked To AgentInventory: [{agentInventory.Id}]"));
            // Builds an identifier from the inventory ID, since this method gets the loaded
            // inventory rather than the original identifier.
            var quanebexInventoryIdentifier = EntityLinkingServiceClient.GetQuanebexInventoryAssociatedToAgentInventory(m_DomainEntitiesProvider.MakeEntityIdentifier<IAgentInventory>(agentInventory.Id));
            if (quanebexInventoryIdentifier == null)
            {
                return null;
            }
            Logger.Debug(x => x.Message($"Invoking Quanebex Service Client to get Quanebex inventory: [{quanebexInventoryIdentifier.Id}]"));
            var quanebexInventory = QuanebexServiceClient.GetQuanebexInventory(quanebexInventoryIdentifier);
            // Returns null if the linked inventory cannot be loaded, which SetMrnPreviousDocument
            // treats as nothing to add.
            return quanebexInventory?.MovementReferenceNumber;
        }

        private void SetHousePreviousDocument(IAgentInventory agentInventory, IList<ICdsPreviousDocument> previousDocuments)
        {
            var prevDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
            prevDocument.Category = "Z";
            prevDocument.Type = "703";
            prevDocument.Reference = agentInventory.AirWaybillHouse;
            prevDocument.Order = previousDocuments.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
            previousDocuments.Add(prevDocument);
        }

        private void SetMasterPreviousDocument(IAgentInventory agentInventory, IList<ICdsPreviousDocument> previousDocuments)
        {
            var prevDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
            prevDocument.Category = "Z";
            prevDocument.Type = "740";
            // Reference is the prefix and master number joined by a hyphen, e.g. prefix 125 and
            // master 12345678 give "125-12345678".
            prevDocument.Reference = agentInventory.AirWaybillPrefix + "-" + agentInventory.AirWaybillMaster;
            prevDocument.Order = previousDocuments.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
            previousDocuments.Add(prevDocument);
        }


        private void SetMucrPreviousDocument(IAgentInventory agentInventory, IList<ICdsPreviousDocument> previousDocuments)
        {
            var prevDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
            var sb = new StringBuilder();
            // The reference starts with the airport code converted from the inventory airport's
            // IATA code, then the shed code, then the air waybill parts.
            var chiefCode = ChiefAirportCodeHelper.GetChiefAirportCode(agentInventory.Airport.IataPortCode);
            sb.Append(chiefCode);
            sb.Append(agentInventory.Shed.Code);
            FormatAirWaybill(agentInventory, sb);
            prevDocument.Category = "Z";
            prevDocument.Type = "MCR";
            prevDocument.Reference = sb.ToString();
            prevDocument.Order = previousDocuments.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
            previousDocuments.Add(prevDocument);
        }

        /// <summary>
        /// Appends prefix and master, then a house or split part. Prefix 125, master 12345678, no
        /// house and split "A" gives "12512345678" then "A" left-padded with spaces to 10
        /// characters. A house of "H1" with split "S" gives "12512345678H1S". With neither, only
        /// prefix and master are added.
        /// </summary>
        private static void FormatAirWaybill(IAgentInventory agentInventory, StringBuilder sb)
        {
            sb.Append(agentInventory.AirWaybillPrefix);
            sb.Append(agentInventory.AirWaybillMaster);
            if (!string.IsNullOrEmpty(agentInventory.AirWaybillHouse))
            {
                sb.Append(agentInventory.AirWaybillHouse);
            }
            else if (!string.IsNullOrEmpty(agentInventory.AirWaybillSplitReference))
            {
                // Returns early so the unpadded split append below does not add the split a second
                // time.
                sb.Append(agentInventory.AirWaybillSplitReference.PadLeft(10, ' '));
                return;
            }
            if (!string.IsNullOrEmpty(agentInventory.AirWaybillSplitReference))
            {
                sb.Append(agentInventory.AirWaybillSplitReference);
            }
        }


        private IJobHeader GetRelatedJobHeader(IEntityIdentifier agentInventory)
        {
            Logger.Debug(x => x.Message($"Invoking Job Service Client to Get JobHeader Linked To AgentInventory: [{agentInventory.Id}]"));
            // No linked job header means null is returned, and the caller then leaves the context
            // without that key.
            var jobHeaderIdentifier = EntityLinkingServiceClient.GetJobHeaderLinkedToAgentInventory(agentInventory);
            if (jobHeaderIdentifier == null)
            {
                return null;
            }
            Logger.Debug(x => x.Message($"Invoking Job Service Client to GetJob with JobHeaderID: [{jobHeaderIdentifier.Id}]"));
            // Loads the whole job by the linked header's ID, passing the entities provider for
            // building the result.
            return JobServiceClient.GetJob(jobHeaderIdentifier.Id, m_DomainEntitiesProvider);
        }
    }
}
