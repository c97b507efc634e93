/*
 * Fills a CTC declaration's house consignments from the agent inventory records linked to it. It
 * picks one of two layouts by comparing today with the transitional period end date fetched from
 * the CTC service. Before that date every inventory becomes a goods item in the first house
 * consignment; after it, each inventory becomes its own house consignment, with a blank
 * placeholder house or item filled first. Both paths fetch each inventory and attach air waybill
 * transport documents and an optional job reference document. Inventory in transhipment status
 * also gets a document naming the removal declaration found through the entity linking and
 * declaration services. Gross masses are then rolled up from items to houses to the consignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.AgentInventoryService;
using CYRETIX.Sequoia.Server.Client.CtcService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;

namespace CYRETIX.Sequoia.CtcBuilderService.Impl
{
    /// <summary>
    /// Contains build methods for
    /// populating a declaration with entity data linked to the declaration
    /// reference via the CtcMovementAssociatedEntity records.
    /// </summary>
    public class CtcDeclarationBuilderFromAgentInventory
    {
        /// <summary>
        /// Logger is named after the declaring type and shared by all instances.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly ICtcServiceClient m_CtcServiceClient;

        private readonly IAgentInventoryServiceClient m_AgentInventoryServiceClient;

        private readonly IEntityLinkingServiceClient m_EntityLinkingServiceClient;

        private readonly IDeclarationServiceClient m_DeclarationServiceClient;

        /// <summary>
        /// Customs status code marking inventory as transhipment; only inventory with this code
        /// gets an N820 removal declaration document. A missing status or code compares unequal, so
        /// that inventory is skipped.
        /// </summary>
        private const string TranshipmentCustomsStatusCode = "CT";

        /// <summary>
        /// Resolves the four service clients once from the factory; the domain entities provider
        /// creates every new entity and identifier used below.
        /// </summary>
        public CtcDeclarationBuilderFromAgentInventory(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_CtcServiceClient = serviceClientFactory.GetServiceClient<ICtcServiceClient>();
            m_AgentInventoryServiceClient = serviceClientFactory.GetServiceClient<IAgentInventoryServiceClient>();
            m_EntityLinkingServiceClient = serviceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
            m_DeclarationServiceClient = serviceClientFactory.GetServiceClient<IDeclarationServiceClient>();
        }

        /// <summary>
        /// Build declaration content from the associated inventory record. This will titrate
        /// between the transitionalperiod and post transitional periods.
        /// </summary>
        /// <param name="ctcDeclaration">A CTC declaration that will be populated with the supplied inventory.</param>
        /// <param name="associatedInventoryEntities">A list of associated inventory application entities.</param>
        public void BuildCtcDeclarationFromAgentInventory(ICtcDeclaration ctcDeclaration, IList<ICtcMovementAssociatedEntity> associatedInventoryEntities)
        {
            try
            {
                // Dates are compared without their time part, so the end date itself still counts
                // as transitional: with an end date of today the transitional build runs, and from
                // tomorrow the post-transitional one runs.
                if (m_CtcServiceClient.GetTransitionalPeriodEndDate().Date >= DateTime.Now.Date)
                {
                    // The transitional layout puts every inventory into the first house
                    // consignment; First throws if the declaration has no house consignments.
                    BuildFromInventoryForTransitionalPeriod(ctcDeclaration.HouseConsignments.First(), associatedInventoryEntities);
                }
                else
                {
                    BuildFromInventoryForPostTransitionalPeriod(ctcDeclaration, associatedInventoryEntities);
                }

                // Runs after either path so the totals include items that were added or
                // overwritten. It replaces the gross mass the post-transitional path set on each
                // house.
                UpdateGrossMass(ctcDeclaration);
            }
            catch (Exception ex)
            {
                // Any failure from either build path or the roll-up is logged here and rethrown
                // with throw;, which keeps the original stack trace.
                Logger.Error(x => x.Message("An unexpected error occurred when while invoking CtcServiceClient to GetTransitionalPeriodEndDate. See error logs").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Recomputes gross mass bottom-up: each house gets the sum of its item masses, and the
        /// consignment gets the sum of the house masses. For example, items of 10 and 5 give a
        /// house of 15, and houses of 15 and 20 give a consignment of 35. Every house needs a
        /// non-null Items list.
        /// </summary>
        private void UpdateGrossMass(ICtcDeclaration ctcDeclaration)
        {
            var items = ctcDeclaration.HouseConsignments;
            foreach (var h in items)
            {
                h.GrossMass = h.Items.Sum(x => x.GrossMass);
            }
            
            ctcDeclaration.Consignment.GrossMass = items.Sum(x => x.GrossMass);
        }

        private void BuildFromInventoryForPostTransitionalPeriod(ICtcDeclaration ctcDeclaration, IList<ICtcMovementAssociatedEntity> associatedInventoryEntities)
        {
            // One house consignment per associated inventory entity, processed in list order; an
            // empty list leaves the declaration unchanged.
            foreach (var ctcMovementAssociatedEntity in associatedInventoryEntities)
            {
                var agentInventory = m_AgentInventoryServiceClient.GetAgentInventory(ctcMovementAssociatedEntity.AgentInventoryIdentifier.Id);

                if (agentInventory == null)
                {
                    Logger.Error(x => x.Message("Calling AgentInventory Service to get inventory with Id: [{0}] returned null.", agentInventory.Id));
                    // A missing inventory stops the whole build; the caller's catch logs and
                    // rethrows this exception.
                    throw new InvalidOperationException();
                }

                // A single house with no transport documents is treated as an unfilled placeholder
                // and filled in place. Once filled it has transport documents, so each later
                // inventory adds a new house; three inventories on a fresh declaration yield
                // houses 1, 2 and 3.
                if (ctcDeclaration.HouseConsignments.Count == 1 && (ctcDeclaration.HouseConsignments[0].TransportDocuments == null || !ctcDeclaration.HouseConsignments[0].TransportDocuments.Any()))
                {
                    UpdateExistingHouseSupportingDocuments(ctcDeclaration.HouseConsignments[0], agentInventory, ctcMovementAssociatedEntity.JobReference);
                }
                else
                {
                    AddNewHouseConsignmentBuiltFromInventory(ctcDeclaration, agentInventory, ctcMovementAssociatedEntity.JobReference);
                }
            }
        }

        private void UpdateExistingHouseSupportingDocuments(ICtcHouseConsignment ctcDeclarationHouseConsignment, IAgentInventory agentInventory, string jobReference)
        {
            Logger.Debug(x => x.Message("Populating existing House Consignment from inventory with Id: [{0}].", agentInventory.Id));
            CreateHouseSupportingDocument(ctcDeclarationHouseConsignment, agentInventory, jobReference);
        }

        /// <summary>
        /// Sets the first item's gross and net mass and the house gross mass all to the inventory
        /// gross weight, then adds air waybill transport documents. Items must hold at least one
        /// item.
        /// </summary>
        private void CreateHouseSupportingDocument(ICtcHouseConsignment ctcDeclarationHouseConsignment, IAgentInventory agentInventory, string jobReference)
        {
            Logger.Debug(x => x.Message("Populating House Consignment Supporting Documents and weight from inventory with AWB Prefix: [{0}] and AWB Master:[{1}].", agentInventory.AirWaybillPrefix, agentInventory.AirWaybillMaster));
            ctcDeclarationHouseConsignment.Items[0].GrossMass = agentInventory.GrossWeight;
            ctcDeclarationHouseConsignment.Items[0].NetMass = agentInventory.GrossWeight;
            ctcDeclarationHouseConsignment.GrossMass = agentInventory.GrossWeight;

            if (ctcDeclarationHouseConsignment.TransportDocuments == null)
            {
                ctcDeclarationHouseConsignment.TransportDocuments = new List<ICtcDocument>();
            }

            // Without a house air waybill, only the master waybill, formatted as prefix-master, is
            // recorded as N740. With one, the master goes in N741 at sequence 1 and the house
            // waybill in N703 at sequence 2.
            if (string.IsNullOrEmpty(agentInventory.AirWaybillHouse))
            {
                var documentN740 = CreateDocument("N740", string.Format("{0}-{1}", agentInventory.AirWaybillPrefix, agentInventory.AirWaybillMaster));
                documentN740.SequenceNumber = 1;

                ctcDeclarationHouseConsignment.TransportDocuments.Add(documentN740);

                if (!string.IsNullOrEmpty(jobReference))
                {
                    if(ctcDeclarationHouseConsignment.SupportingDocuments == null)
                    {
                        ctcDeclarationHouseConsignment.SupportingDocuments = new List<ICtcSupportingDocument>();
                    }

                    // The job reference document takes sequence 1 here, so an N820 added by the
                    // transhipment step follows at 2.
                    ctcDeclarationHouseConsignment.SupportingDocuments.Add(CreateJobReferenceDocument(jobReference, 1));
                }
            }
            else
            {
                var documentN741 = CreateDocument("N741", string.Format("{0}-{1}", agentInventory.AirWaybillPrefix, agentInventory.AirWaybillMaster));
                documentN741.SequenceNumber = 1;

                ctcDeclarationHouseConsignment.TransportDocuments.Add(documentN741);

                Logger.Debug(x => x.Message("Populating House Consignment Supporting Documents House from inventory with House AWB: [{0}].", agentInventory.AirWaybillHouse));

                var documentN703 = CreateDocument("N703", agentInventory.AirWaybillHouse);
                documentN703.SequenceNumber = 2;

                ctcDeclarationHouseConsignment.TransportDocuments.Add(documentN703);

                if (!string.IsNullOrEmpty(jobReference))
                {
                    if(ctcDeclarationHouseConsignment.SupportingDocuments == null)
                    {
                        ctcDeclarationHouseConsignment.SupportingDocuments = new List<ICtcSupportingDocument>();
                    }

                    ctcDeclarationHouseConsignment.SupportingDocuments.Add(CreateJobReferenceDocument(jobReference, 1));
                }
            }
            
            // Runs after the job reference document is added, so its highest-plus-one numbering
            // counts that document.
            MakeSupportingDocumentForTranshipment(agentInventory, ctcDeclarationHouseConsignment);
        }

        private void MakeSupportingDocumentForTranshipment(IAgentInventory agentInventory, ICtcHouseConsignment houseConsignment)
        {
            // Returns before any service call when the inventory is not in transhipment status.
            if (!TranshipmentCustomsStatusCode.Equals(agentInventory.CustomsStatus?.Code)) return;

            try
            {
                var removalDeclaration = GetRemovalDeclarationFromAgentInventory(agentInventory);

                // A missing linked removal declaration is not an error; the house is simply left
                // without an N820.
                if (removalDeclaration == null)
                {
                    Logger.Debug(x => x.Message("No removal declaration found for agant inventory ID matching: {0}", agentInventory.Id));
                    return;
                }

                if (houseConsignment.SupportingDocuments == null)
                {
                    houseConsignment.SupportingDocuments = new List<ICtcSupportingDocument>();
                }

                var supportingDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcSupportingDocument>();

                // Next free sequence number: the highest existing one plus one, or 1 when the list
                // is empty. A job reference at 1 gives the N820 sequence 2.
                supportingDocument.SequenceNumber = houseConsignment.SupportingDocuments.Any() ? houseConsignment.SupportingDocuments.Max(x => x.SequenceNumber) + 1 : 1;
                supportingDocument.Type = "N820";
                // The removal declaration's entry number is copied as stored.
                supportingDocument.ReferenceNumber = removalDeclaration.EntryNumber;

                houseConsignment.SupportingDocuments.Add(supportingDocument);
            }
            catch (Exception)
            {
                // Logs the inventory id for context, then rethrows the original exception.
                Logger.Error(x => x.Message("Unexpected error occurred when determining the removal declaration for agant inventory ID matching:{0}", agentInventory.Id));
                throw;
            }
        }

        /// <summary>
        /// Adds one goods item per inventory to the given house consignment and attaches each
        /// item's own documents and job reference.
        /// </summary>
        private void BuildFromInventoryForTransitionalPeriod(ICtcHouseConsignment houseConsignment, IList<ICtcMovementAssociatedEntity> associatedInventoryEntities)
        {
            foreach (var ctcMovementAssociatedEntity in associatedInventoryEntities)
            {
                Logger.Debug(x => x.Message("Invoking agent inventory service to get inventory for Id: [{0}].", ctcMovementAssociatedEntity.AgentInventoryIdentifier.Id));

                var agentInventory = m_AgentInventoryServiceClient.GetAgentInventory(ctcMovementAssociatedEntity.AgentInventoryIdentifier.Id);

                if (agentInventory == null)
                {
                    Logger.Error(x => x.Message("Calling AgentInventory Service to get inventory with Id: [{0}] returned null.", ctcMovementAssociatedEntity.AgentInventoryIdentifier.Id));
                    throw new InvalidOperationException();
                }

                ICtcHouseConsignmentItem newItem;
                // A single item without transport documents is the blank placeholder and is filled
                // in place; otherwise a new item is appended. Three inventories on a fresh house
                // therefore give three items.
                if (houseConsignment.Items.Count == 1 && (houseConsignment.Items[0].TransportDocuments == null || !houseConsignment.Items[0].TransportDocuments.Any()))
                {
                    newItem = houseConsignment.Items[0];
                    PopulateHouseItemFromAgentInventory(newItem, agentInventory);
                }
                else
                {
                    newItem = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcHouseConsignmentItem>();

                    // Max over the nullable numbers ignores nulls, and one is added to the result.
                    // When no item has a number the ?? fallback applies, and since 0 + 1 binds
                    // before ??, the number becomes 1. Existing numbers 1 and 2 give 3.
                    newItem.DeclarationGoodsItemNumber = houseConsignment.Items.Max(x => x.DeclarationGoodsItemNumber) + 1 ?? 0 + 1;
                    newItem.GoodsItemNumber = houseConsignment.Items.Max(x => x.GoodsItemNumber) + 1 ?? 0 + 1;
                    // A new item starts with an empty consignee party.
                    newItem.Consignee = InitialiseParty();

                    PopulateHouseItemFromAgentInventory(newItem, agentInventory);

                    houseConsignment.Items.Add(newItem);
                }

                // This runs after the item was populated, so any N820 already on the item is
                // counted: an N820 at 1 puts the job reference at 2.
                if (!string.IsNullOrEmpty(ctcMovementAssociatedEntity.JobReference))
                {
                    if(newItem.SupportingDocuments == null)
                    {
                        newItem.SupportingDocuments = new List<ICtcSupportingDocument>();
                    }

                    newItem.SupportingDocuments.Add(CreateJobReferenceDocument(ctcMovementAssociatedEntity.JobReference, newItem.SupportingDocuments.Count + 1));
                }
            }
        }

        /// <summary>
        /// Builds an NZZZ supporting document carrying the job reference, with the sequence number
        /// chosen by the caller.
        /// </summary>
        private ICtcSupportingDocument CreateJobReferenceDocument(string jobReference, int documentNumber)
        {
            Logger.Debug(x => x.Message("Creating Supporting Document from inventory associated with the Job Reference: [{0}].", jobReference));

            var supportingDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcSupportingDocument>();

            supportingDocument.SequenceNumber = documentNumber;
            supportingDocument.Type = "NZZZ";
            supportingDocument.ReferenceNumber = jobReference;
            supportingDocument.ComplementOfInformation = "Job Reference";

            return supportingDocument;
        }

        /// <summary>
        /// Sets both item masses to the inventory gross weight, adds transport documents by the
        /// same scheme as the house path, then looks up the linked removal declaration. The lookup
        /// runs for every inventory; the transhipment status filter applies only later in
        /// CreateHouseItemSupportingDocumentForTranshipment.
        /// </summary>
        private void PopulateHouseItemFromAgentInventory(ICtcHouseConsignmentItem newItem, IAgentInventory agentInventory)
        {
            Logger.Debug(x => x.Message("Attempting to populate House Item from AgentInventory for item with GoodsItemNumber [{0}].", newItem.GoodsItemNumber));
            newItem.GrossMass = agentInventory.GrossWeight;
            newItem.NetMass = agentInventory.GrossWeight;

            // Existing transport documents are kept; the new ones are appended with sequence
            // numbers 1 and 2 whatever is already present.
            if (newItem.TransportDocuments == null)
            {
                newItem.TransportDocuments = new List<ICtcDocument>();
            }

            if (string.IsNullOrEmpty(agentInventory.AirWaybillHouse))
            {
                Logger.Debug(x => x.Message("Attempting to add N740 Document for AgentInventoryID: [{0}].", agentInventory.Id));
                var documentN740 = CreateDocument("N740", string.Format("{0}-{1}", agentInventory.AirWaybillPrefix, agentInventory.AirWaybillMaster));
                documentN740.SequenceNumber = 1;
                newItem.TransportDocuments.Add(documentN740);
            }
            else
            {
                Logger.Debug(x => x.Message("Attempting to add N741 Document for AgentInventoryID: [{0}].", agentInventory.Id));
                var documentN741 = CreateDocument("N741", string.Format("{0}-{1}", agentInventory.AirWaybillPrefix, agentInventory.AirWaybillMaster));
                documentN741.SequenceNumber = 1;
                newItem.TransportDocuments.Add(documentN741);

                Logger.Debug(x => x.Message("Attempting to add N703 Document for AgentInventoryID: [{0}].", agentInventory.Id));
                var documentN703 = CreateDocument("N703", agentInventory.AirWaybillHouse);
                documentN703.SequenceNumber = 2;
                newItem.TransportDocuments.Add(documentN703);
            }

            Logger.Debug(x => x.Message("Attempting to GetRemovalDeclarationFromAgentInventory for AgentInventoryID: [{0}].", agentInventory.Id));
            var removalDeclaration = GetRemovalDeclarationFromAgentInventory(agentInventory);

            // Without a linked removal declaration the item gets no N820.
            if (removalDeclaration != null)
            {
                Logger.Debug(x => x.Message("Attempting to populate supporting document for removal declaration with DeclarationId: [{0}].", removalDeclaration.DeclarationId));
                PopulateSupportingDocument(newItem, removalDeclaration, agentInventory);
            }
        }

        private void PopulateSupportingDocument(ICtcHouseConsignmentItem newItem, IRemovalDeclaration removalDeclaration, IAgentInventory agentInventory)
        {
            CreateHouseItemSupportingDocumentForTranshipment(newItem, removalDeclaration, agentInventory);
        }

        private void CreateHouseItemSupportingDocumentForTranshipment(ICtcHouseConsignmentItem newItem, IRemovalDeclaration removalDeclaration, IAgentInventory agentInventory)
        {
            // Non-transhipment inventory gets no N820 even when a removal declaration is linked.
            if (!TranshipmentCustomsStatusCode.Equals(agentInventory.CustomsStatus?.Code)) return;

            if (newItem.SupportingDocuments == null)
            {
                newItem.SupportingDocuments = new List<ICtcSupportingDocument>();
            }

            Logger.Debug(x => x.Message("Attempting to create supporting document N820 for removal declaration with EntryNumber: [{0}].", removalDeclaration.EntryNumber));

            // The entry number is trimmed before it is stored as the reference.
            var supportingDocument = CreateSupportingDocument("N820", removalDeclaration?.EntryNumber?.Trim());

            Logger.Debug(x => x.Message("Attempting to set sequence number for document N820 for removal declaration with id: [{0}].", removalDeclaration.DeclarationId));

            // Highest existing sequence number plus one, or 1 when the item has no supporting
            // documents yet.
            supportingDocument.SequenceNumber = newItem.SupportingDocuments.Any() ? newItem.SupportingDocuments.DefaultIfEmpty().Max(x => x.SequenceNumber) + 1 : 1;

            Logger.Debug(x => x.Message("Attempting to add newly created document to item with GoodsItemNumber: [{0}].", newItem.GoodsItemNumber));

            newItem.SupportingDocuments.Add(supportingDocument);
        }

        /// <summary>
        /// Two-step lookup: the entity linking service maps the inventory identifier to a removal
        /// declaration identifier, and the declaration service loads that declaration. Returns null
        /// when no link exists.
        /// </summary>
        private IRemovalDeclaration GetRemovalDeclarationFromAgentInventory(IAgentInventory agentInventory)
        {
            var agentInventoryIdentifer = m_DomainEntitiesProvider.MakeEntityIdentifier<IAgentInventory>(agentInventory.Id);

            Logger.Debug(x => x.Message("Attempting to invoke GetRemovalDeclarationAssociatedToAgentInventory on EntityLinkingServiceClient for agentInventoryIdentifer [{0}].", agentInventoryIdentifer));

            var removalDeclarationIdentifier = m_EntityLinkingServiceClient.GetRemovalDeclarationAssociatedToAgentInventory(agentInventoryIdentifer);

            if (removalDeclarationIdentifier == null)
            {
                return null;
            }

            return m_DeclarationServiceClient.GetRemovalDeclaration(removalDeclarationIdentifier);
        }

        /// <summary>
        /// Creates a supporting document with the given type and reference; the caller sets the
        /// sequence number.
        /// </summary>
        private ICtcSupportingDocument CreateSupportingDocument(string type, string reference)
        {
            var supportingDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcSupportingDocument>();
            supportingDocument.Type = type;
            supportingDocument.ReferenceNumber = reference;
            return supportingDocument;
        }

        /// <summary>
        /// Creates a transport document with the given type and reference; the caller sets the
        /// sequence number.
        /// </summary>
        private ICtcDocument CreateDocument(string type, string reference)
        {
            var document = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcDocument>();
            document.Type = type;
            document.ReferenceNumber = reference;
            return document;
        }

        /// <summary>
        /// Appends a new house numbered one past the current house count, gives it a single item,
        /// then fills it through CreateHouseSupportingDocument.
        /// </summary>
        private void AddNewHouseConsignmentBuiltFromInventory(ICtcDeclaration ctcDeclarationBuildResult, IAgentInventory agentInventory, string jobReference)
        {
            if (ctcDeclarationBuildResult.HouseConsignments == null)
            {
                ctcDeclarationBuildResult.HouseConsignments = new List<ICtcHouseConsignment>();
            }

            var newHouseConsignment = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcHouseConsignment>();

            newHouseConsignment.Consignee = InitialiseParty();
            newHouseConsignment.Consignor = InitialiseParty();
            newHouseConsignment.SequenceNumber = ctcDeclarationBuildResult.HouseConsignments.Count + 1;

            // Highest DeclarationGoodsItemNumber across all houses, or 0 when none has one, so
            // numbering continues across the declaration: if the existing house's item is 1, the
            // new item is 2. It is read before the empty new house is added.
            var existingItemCount = ctcDeclarationBuildResult.HouseConsignments?.Where(h => h.Items != null).SelectMany(x => x.Items).Where(item => item.DeclarationGoodsItemNumber.HasValue).Max(x => x.DeclarationGoodsItemNumber) ?? 0;

            ctcDeclarationBuildResult.HouseConsignments.Add(newHouseConsignment);

            var newItem = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcHouseConsignmentItem>();

            newItem.DeclarationGoodsItemNumber = existingItemCount + 1;
            // GoodsItemNumber restarts at 1 within each new house.
            newItem.GoodsItemNumber = 1;
            newItem.Consignee = InitialiseParty();

            // The item list must exist before CreateHouseSupportingDocument, which writes to
            // Items[0].
            newHouseConsignment.Items = new List<ICtcHouseConsignmentItem>
            {
                newItem
            };

            CreateHouseSupportingDocument(newHouseConsignment, agentInventory, jobReference);
        }

        /// <summary>
        /// Creates a party with an empty contact person entity attached, so the returned party's
        /// ContactDetails is never null.
        /// </summary>
        private ICtcParty InitialiseParty()
        {
            var party = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();
            party.ContactDetails = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
            return party;
        }
    }
}
