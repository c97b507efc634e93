/*
 * Produces the guarantee items for an NCTS movement guarantee. Items already stored for the
 * guarantee are returned as they are. Otherwise new items are built from two sources. The first is
 * every shipment linked to the movement, followed through its jobs to their GB and CDS
 * declarations. The second is every agent inventory linked to the movement. Service clients are
 * created lazily from the injected factory and cached on the instance. Potential duty and VAT for
 * each declaration item are derived from rates looked up by commodity code. Newly built items are
 * only returned here and not stored, so a later call rebuilds them unless something else persists
 * them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.NctsService.Impl.CalculatPotentialDutyVatImpl;
using CYRETIX.Sequoia.NctsService.Mappers;
using CYRETIX.Sequoia.Server.Client;

namespace CYRETIX.Sequoia.NctsService.Impl
{
    public class GetMovementGuaranteeItemsImpl
    {
        /// <summary>
        /// One static logger shared by all instances, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly INctsDataProvider m_DataProvider;
        /// <summary>
        /// Built in the constructor from the same factory and entity provider, so rate lookups use
        /// the same service clients and entity creation as the rest of this class.
        /// </summary>
        private readonly GetPotentialDutyAndVatRatesForCommodityImpl m_GetPotentialDutyVatRatesImpl;

        /// <summary>
        /// Backing fields for the lazy client properties below; each stays null until its property
        /// is first read.
        /// </summary>
        private Server.Client.EntityLinkingService.IEntityLinkingServiceClient m_EntityLinkingServiceClient;

        private Server.Client.JobService.IJobServiceClient m_JobServiceClient;

        private Server.Client.DeclarationService.IDeclarationServiceClient m_DeclarationServiceClient;

        private Server.Client.AgentInventoryService.IAgentInventoryServiceClient m_AgentInventoryServiceClient;

        private Server.Client.CdsService.ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        private Server.Client.EntityLinkingService.IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            // The first read asks the factory for a client and stores it. Once the factory has
            // returned a non-null client, later reads on this instance reuse it instead of
            // requesting another. The same pattern applies to the other four client properties.
            get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<Server.Client.EntityLinkingService.IEntityLinkingServiceClient>()); }
        }

        private Server.Client.JobService.IJobServiceClient JobServiceClient
        {
            get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<Server.Client.JobService.IJobServiceClient>()); }
        }

        private Server.Client.DeclarationService.IDeclarationServiceClient DeclarationServiceClient
        {
            get { return m_DeclarationServiceClient ?? (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<Server.Client.DeclarationService.IDeclarationServiceClient>()); }
        }

        private Server.Client.AgentInventoryService.IAgentInventoryServiceClient AgentInventoryServiceClient
        {
            get { return m_AgentInventoryServiceClient ?? (m_AgentInventoryServiceClient = m_ServiceClientFactory.GetServiceClient<Server.Client.AgentInventoryService.IAgentInventoryServiceClient>()); }
        }

        private Server.Client.CdsService.ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<Server.Client.CdsService.ICdsDeclarationServiceClient>()); }
        }

        /// <summary>
        /// The lookup service is not kept on this class; it is only handed to the duty/VAT rate
        /// helper.
        /// </summary>
        public GetMovementGuaranteeItemsImpl(
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider,
            INctsDataProvider dataProvider,
            ISequoiaEntityLookupService lookupService)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DataProvider = dataProvider;
            m_GetPotentialDutyVatRatesImpl = new GetPotentialDutyAndVatRatesForCommodityImpl(
                serviceClientFactory,
                lookupService,
                domainEntitiesProvider);
        }

        /// <summary>
        /// Entry point for the class. The guarantee's NctsMovement must be set, because gathering
        /// reads its Id. Stored items take precedence, and in that case no service is called at
        /// all.
        /// </summary>
        internal IList<IMovementGuaranteeItem> GetMovementGuaranteeItems(IMovementGuarantee movementGuarantee)
        {
            // Load Movement Guarantee Items - if they already exist no need to load/create them from declaration.
            var movementGuaranteeItems = m_DataProvider.GetMovementGuaranteeItemsAssociatedToMovementGuarantee(movementGuarantee.Id);
            // An empty stored result is not an error; it is the signal to build the items from
            // linked shipments and agent inventories.
            if (movementGuaranteeItems.Any())
            {
                Logger.Debug(x => x.Message("Movement Guarantee Items already exist for Movement Guarantee associated to Movement with MRN: " +
                                            $"[{movementGuarantee.NctsMovement.MovementReference}]. No need to gather data from associated declarations."));
                // Each stored record is mapped back to a domain entity, using the entity provider
                // to create the instances.
                return movementGuaranteeItems.Select(x => MovementGuaranteeItemMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList(); // load from db if they already exist
            }

            Logger.Debug(x => x.Message("No Movement Guarantee Items Associated to Movement with MRN: " +
                                        $"[{movementGuarantee.NctsMovement.MovementReference}]. Gather data from associated declarations."));
            return GatherMovementGuaranteeItemData(movementGuarantee);
        }

        /// <summary>
        /// The result lists shipment-derived items first and agent-inventory items after them. With
        /// no linked shipments and no inventories, the result is an empty list rather than null.
        /// </summary>
        private IList<IMovementGuaranteeItem> GatherMovementGuaranteeItemData(IMovementGuarantee movementGuarantee)
        {
            var movementGuaranteeItems = BuildMovementGuaraneeItemsFromAssociatedShipments(movementGuarantee);

            movementGuaranteeItems.AddRange(BuildMovementGuaranteeItemsFromAssociatedAgentInventories(movementGuarantee));

            return movementGuaranteeItems;
        }

        /// <summary>
        /// Creates exactly one item per agent inventory that could be fetched. No commodity code,
        /// value, duty or VAT is set on these items.
        /// </summary>
        private IEnumerable<IMovementGuaranteeItem> BuildMovementGuaranteeItemsFromAssociatedAgentInventories(IMovementGuarantee movementGuarantee)
        {
            var agentInventoryIds = GetAgentInventoriesAssociatedToMovement(movementGuarantee);

            IList<IMovementGuaranteeItem> mgItems = new List<IMovementGuaranteeItem>();

            foreach (var agentInventory in agentInventoryIds)
            {
                Logger.Debug(x => x.Message(string.Format("Creating Movement Guarantee Item from Agent Inventory with ID [{0}]", agentInventory.Id)));
                var description = new StringBuilder();

                //create reference based off WD pattern
                description.Append(string.Format("{0}-{1}", agentInventory.AirWaybillPrefix, agentInventory.AirWaybillMaster));
                // The house and split parts are added only when present, so a missing part leaves
                // no empty segment. For example, prefix "125", master "12345678", house "H1" and
                // an empty split give "125-12345678-H1".
                if (!string.IsNullOrEmpty(agentInventory.AirWaybillHouse))
                {
                    description.Append(string.Format("-{0}", agentInventory.AirWaybillHouse));
                }

                if (!string.IsNullOrEmpty(agentInventory.AirWaybillSplitReference))
                {
                    description.Append(string.Format("-{0}", agentInventory.AirWaybillSplitReference));
                }

                var mgItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IMovementGuaranteeItem>();

                mgItem.Reference = description.ToString(); //pattern taken for reference from previous system.
                // The inventory's gross weight is written into the item's NetWeight field.
                mgItem.NetWeight = agentInventory.GrossWeight;
                mgItem.Description = agentInventory.GoodsDescription;
                
                mgItems.Add(mgItem);
            }

            return mgItems;
        }

        /// <summary>
        /// Ids come from the data provider, and each inventory is then fetched from the agent
        /// inventory service. Ids for which the service returns null are dropped silently, so the
        /// list can be shorter than the id list.
        /// </summary>
        private IList<IAgentInventory> GetAgentInventoriesAssociatedToMovement(IMovementGuarantee movementGuarantee)
        {
            Logger.Debug(x => x.Message("Retrieving Agent Inventory Ids linked to Movement"));

            var agentInventorys = new List<IAgentInventory>();
            var inventories = m_DataProvider.GetAgentInventoryIdsAssociatedToNctsMovement(movementGuarantee.NctsMovement.Id);

            foreach (var inventory in inventories)
            {
                // Makes one service call per linked id, in id order.
                var agentInventory = AgentInventoryServiceClient.GetAgentInventory(inventory);

                if (agentInventory != null)
                {
                    agentInventorys.Add(agentInventory);
                }
            }

            return agentInventorys;
        }

        /// <summary>
        /// Flattens the items of every linked shipment into one list, keeping shipment order.
        /// </summary>
        private List<IMovementGuaranteeItem> BuildMovementGuaraneeItemsFromAssociatedShipments(IMovementGuarantee movementGuarantee)
        {
            var shipmentIdentifiers = GetShipmentsAssociatedToMovement(movementGuarantee);

            Logger.Debug(x => x.Message($"Found {shipmentIdentifiers.Count} Shipments associated to movement"));

            var guaranteeItems = new List<IMovementGuaranteeItem>();
            foreach (var shipmentIdentifier in shipmentIdentifiers)
            {
                guaranteeItems.AddRange(CreateMovementGuaranteeItemsFromDeclarationItemsAssociatedToShipment(shipmentIdentifier));
            }

            return guaranteeItems;
        }

        private IList<IEntityIdentifier> GetShipmentsAssociatedToMovement(IMovementGuarantee movementGuarantee)
        {
            Logger.Debug(x => x.Message("Retrieving Shipment Ids linked to movement"));

            var shipmentIds = m_DataProvider.GetShipmentIdsAssociatedToNctsMovement(movementGuarantee.NctsMovement.Id);
            // Returns an empty list instead of an error, because a movement may have no shipments
            // linked.
            if (!shipmentIds.Any())
            {
                return new List<IEntityIdentifier>();  //Movements dont have to have shipments attached
            }

            // Wraps each raw id as an entity identifier typed as a shipment, which is the form the
            // entity linking service expects.
            return shipmentIds.Select(x => m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Shipment.IShipment>(x)).ToList();
        }

        /// <summary>
        /// Walks from the shipment to its jobs, and from each job to its GB declarations and then
        /// its CDS declarations. For each job, the GB-derived items come before the CDS-derived
        /// ones.
        /// </summary>
        private IList<IMovementGuaranteeItem> CreateMovementGuaranteeItemsFromDeclarationItemsAssociatedToShipment(IEntityIdentifier shipmentIdentifier)
        {
            Logger.Debug(x => x.Message($"Fetching jobs associated to shipment with ID: [{shipmentIdentifier.Id}]"));
            var jobIdentifiers = EntityLinkingServiceClient.GetJobsLinkedToShipment(shipmentIdentifier);

            Logger.Debug(x => x.Message($"Found {jobIdentifiers.Count} Jobs linked to shipment"));
            var guaranteeItems = new List<IMovementGuaranteeItem>();
            foreach (var jobIdentifier in jobIdentifiers)
            {
                Logger.Debug(x => x.Message($"Fetching Job with JobHeaderID: [{jobIdentifier.Id}]"));
                // The job header is fetched only for its JobReference. That reference becomes the
                // Reference of every item built from this job's declarations.
                var jobHeader = JobServiceClient.GetJob(jobIdentifier.Id, m_DomainEntitiesProvider);

                Logger.Debug(x => x.Message($"Fetching Declarations associated to Job with JobReference: [{jobHeader.JobReference}]"));
                var declarationIdentifiers = EntityLinkingServiceClient.GetDeclarationsLinkedToJob(jobIdentifier);
                Logger.Debug(x => x.Message($"Found {declarationIdentifiers.Count} Declarations associated to Job with JobReference: [{jobHeader.JobReference}]"));

                // GB declarations are processed before the CDS lookup is made for the same job.
                guaranteeItems.AddRange(CreateGuaranteeItemsFromDeclarationsAssociatedToJob(declarationIdentifiers, jobHeader.JobReference));

                var cdsDeclarationIdentifiers = EntityLinkingServiceClient.GetCdsDeclarationsLinkedToJob(jobIdentifier);
                Logger.Debug(x => x.Message($"Found {cdsDeclarationIdentifiers.Count} CDS Declarations associated to Job with JobReference: [{jobHeader.JobReference}]"));

                guaranteeItems.AddRange(CreateGuaranteeItemsFromCdsDeclarationsAssociatedToJob(cdsDeclarationIdentifiers, jobHeader.JobReference));
            }

            return guaranteeItems;
        }

        private IList<IMovementGuaranteeItem> CreateGuaranteeItemsFromDeclarationsAssociatedToJob(IList<IEntityIdentifier> declarationIdentifiers, string jobReference)
        {
            var guaranteeItems = new List<IMovementGuaranteeItem>();
            foreach (var declarationIdentifier in declarationIdentifiers)
            {
                Logger.Debug(x => x.Message($"Invoking Declaration service to Fetch Declaration with ID: [{declarationIdentifier.Id}]"));
                // GB declarations are fetched one at a time, one service call per identifier.
                var declaration = DeclarationServiceClient.GetGbDeclarationById(declarationIdentifier);
                
                if (declaration == null)
                {
                    //we cannot find the declaration so skip it and continue with the remaining declarations.
                    Logger.Debug(x => x.Message("No declaration found, skipping."));
                    // A declaration that cannot be found is skipped, and the rest of the job's
                    // declarations still produce items.
                    continue;
                }

                //check its an OLE decl prior to building items
                if (!string.IsNullOrEmpty(declaration.DeclarationType?.Code) && new List<string> { "OLE" }.Contains(declaration.DeclarationType.Code.ToUpper()))
                {
                    // OLE declarations yield a single summary item instead of one item per
                    // declaration line.
                    guaranteeItems.AddRange(CreateGuaranteeItemsFromOleDeclaration(declaration, jobReference));
                }
                else
                {
                    //Build movement Guarantee items and add them to overall item list
                    guaranteeItems.AddRange(CreateGuaranteeItemsFromDeclarationItems(declaration, jobReference));
                }
            }
            return guaranteeItems;
        }

        /// <summary>
        /// Works like the GB variant but has no OLE branch. Every CDS declaration that is found
        /// goes through the per-item path.
        /// </summary>
        private IList<IMovementGuaranteeItem> CreateGuaranteeItemsFromCdsDeclarationsAssociatedToJob(IList<IEntityIdentifier> declarationIdentifiers, string jobReference)
        {
            var guaranteeItems = new List<IMovementGuaranteeItem>();
            foreach (var declarationIdentifier in declarationIdentifiers)
            {
                Logger.Debug(x => x.Message($"Invoking CDS Declaration service to Fetch CDS Declaration with ID: [{declarationIdentifier.Id}]"));
                var declaration = CdsDeclarationServiceClient.GetDeclaration(declarationIdentifier);

                if (declaration == null)
                {
                    //we cannot find the declaration so skip it and continue with the remaining declarations.
                    Logger.Debug(x => x.Message("No CDS declaration found, skipping."));
                    // A missing CDS declaration is skipped in the same way as a missing GB
                    // declaration.
                    continue;
                }

                //Build movement Guarantee items and add them to overall item list
                guaranteeItems.AddRange(CreateGuaranteeItemsFromCdsDeclarationItems(declaration, jobReference));
            }
            return guaranteeItems;
        }

        /// <summary>
        /// Always returns exactly one item, whatever the declaration's items are. The item carries
        /// the job reference and the UCR with its part number. Value, additional duty and other are
        /// set to zero, and commodity code, duty and VAT are left unset.
        /// </summary>
        private IList<IMovementGuaranteeItem> CreateGuaranteeItemsFromOleDeclaration(IGbDeclaration declaration, string jobReference)
        {
            Logger.Debug(x => x.Message("Creating Movement items for Ole Declaration."));

            var returnList = new List<IMovementGuaranteeItem>();
            var guaranteeItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IMovementGuaranteeItem>();

            //Defaulting certain properties for later processing
            guaranteeItem.Reference = jobReference;
            guaranteeItem.DeclarationUcr = declaration.DeclarationUcr;
            guaranteeItem.DeclarationUcrPartNumber = declaration.DeclarationUcrPartNumber;
            guaranteeItem.AdditionalDutyPercentage = 0.00m;
            guaranteeItem.PotentialOther = 0.00m;
            guaranteeItem.Value = 0.00m;

            returnList.Add(guaranteeItem);
            
            return returnList;
        }

        /// <summary>
        /// Builds one item per declaration line, except lines whose commodity code is "DEL". Each
        /// item gets potential duty and VAT from the rates for its commodity code.
        /// </summary>
        private IList<IMovementGuaranteeItem> CreateGuaranteeItemsFromDeclarationItems(IGbDeclaration declaration, string jobReference)
        {
            // The combined DUCR is used only in the log message. Items keep the UCR and the part
            // number in separate fields.
            var declarationUcr = FormatDucr(declaration.DeclarationUcr, declaration.DeclarationUcrPartNumber);

            Logger.Debug(x => x.Message($"Declaration with DUCR: [{declarationUcr}] contains {declaration.Items.Count} Items."));

            var movementGuaranteeItems = new List<IMovementGuaranteeItem>();
            //Remove items whose commodity code = DEL
            foreach (var declarationItem in declaration.Items.Where(x => x.CommodityCode != "DEL"))
            {
                Logger.Debug(x => x.Message($"Creating Movement Guarantee Item for declaration item number: [{declarationItem.ItemNumber}]"));

                //Build Item
                var movementGuaranteeItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IMovementGuaranteeItem>();
                movementGuaranteeItem.Reference = jobReference;
                movementGuaranteeItem.AdditionalDutyPercentage = 0.00m;
                movementGuaranteeItem.CommodityCode = declarationItem.CommodityCode;
                movementGuaranteeItem.DeclarationUcr = declaration.DeclarationUcr;
                movementGuaranteeItem.DeclarationUcrPartNumber = declaration.DeclarationUcrPartNumber;
                movementGuaranteeItem.Description = declarationItem.GoodsDescription;
                movementGuaranteeItem.NetWeight = declarationItem.NetMass;
                // A missing statistical value becomes 0. Duty and VAT then come out as 0.00 rather
                // than null whenever the rates are known.
                movementGuaranteeItem.Value = declarationItem.StatisticalValue ?? 0.00m;

                Logger.Debug(x => x.Message("Invoking Potential Duty/Vat calculator to calculate potential duty and vat for commodity: " +
                                            $"[{declarationItem.CommodityCode}] with Stat Value: [{declarationItem.StatisticalValue}]"));

                //Calculate Potential Duty/Vat
                var dutyVatRates = m_GetPotentialDutyVatRatesImpl.GetPotentialoDutyAndVatRatesForCommodityCode(declarationItem.CommodityCode);

                if (dutyVatRates.DutyRatePercentage != null)
                {
                    // Duty is a plain percentage of the value. For example, a value of 1000.00 at
                    // 12% gives 120.00.
                    movementGuaranteeItem.PotentialDuty = GetPercentageOfValue(movementGuaranteeItem.Value, dutyVatRates.DutyRatePercentage.Value);
                }

                if (dutyVatRates.VatRatePercentage != null)
                {
                    // VAT is set only when duty was computed, because its base is the value plus
                    // the duty. With the duty above and a VAT rate of 20%, (1000.00 + 120.00) × 20
                    // / 100 = 224.00. If no duty rate exists, PotentialVat stays unset even when a
                    // VAT rate is known.
                    if (movementGuaranteeItem.PotentialDuty != null)
                    {
                        movementGuaranteeItem.PotentialVat = GetPercentageOfValue(movementGuaranteeItem.Value + movementGuaranteeItem.PotentialDuty, dutyVatRates.VatRatePercentage);
                    }
                }

                movementGuaranteeItem.PotentialOther = 0.00m; //defaulting PotentialOther value
                // Warnings from the rate lookup are carried on the item as they are.
                movementGuaranteeItem.Warnings = dutyVatRates.Warnings; //Set warnings to be persited at runtime

                movementGuaranteeItems.Add(movementGuaranteeItem);
            }

            return movementGuaranteeItems;
        }

        /// <summary>
        /// The CDS counterpart of the GB per-item builder. It sets no UCR part number, applies no
        /// "DEL" filter, and assigns NetWeight only when a net mass is present.
        /// </summary>
        private IList<IMovementGuaranteeItem> CreateGuaranteeItemsFromCdsDeclarationItems(ICdsDeclaration declaration, string jobReference)
        {
            var declarationUcr = declaration.DeclarationUcr;

            // The CDS UCR has no part number to combine, so it is logged as is.
            Logger.Debug(x => x.Message($"Declaration with DUCR: [{declarationUcr}] contains {declaration.DeclarationItems.Count} Items."));

            var movementGuaranteeItems = new List<IMovementGuaranteeItem>();
            foreach (var declarationItem in declaration.DeclarationItems)
            {
                Logger.Debug(x => x.Message($"Creating Movement Guarantee Item for CDS declaration item number: [{declarationItem.ItemNumber}]"));

                //Build Item
                var movementGuaranteeItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IMovementGuaranteeItem>();
                movementGuaranteeItem.Reference = jobReference;
                movementGuaranteeItem.AdditionalDutyPercentage = 0.00m;
                movementGuaranteeItem.CommodityCode = declarationItem.CommodityCode;
                movementGuaranteeItem.DeclarationUcr = declaration.DeclarationUcr;
                movementGuaranteeItem.Description = declarationItem.GoodsDescription;
                movementGuaranteeItem.Value = declarationItem.StatisticalValue ?? 0.00m;

                // When the net mass is null, NetWeight keeps whatever value the newly created
                // entity started with.
                if (declarationItem.NetMass != null)
                {
                    movementGuaranteeItem.NetWeight = declarationItem.NetMass;
                }

                Logger.Debug(x => x.Message("Invoking Potential Duty/Vat calculator to calculate potential duty and vat for commodity: " +
                                            $"[{declarationItem.CommodityCode}] with Stat Value: [{declarationItem.StatisticalValue}]"));

                //Calculate Potential Duty/Vat
                var dutyVatRates = m_GetPotentialDutyVatRatesImpl.GetPotentialoDutyAndVatRatesForCommodityCode(declarationItem.CommodityCode);

                if (dutyVatRates.DutyRatePercentage != null)
                {
                    // Same calculation as the GB path: the duty rate is applied to the value, with
                    // a missing statistical value treated as 0.
                    movementGuaranteeItem.PotentialDuty = GetPercentageOfValue(movementGuaranteeItem.Value, dutyVatRates.DutyRatePercentage.Value);
                }

                if (dutyVatRates.VatRatePercentage != null)
                {
                    if (movementGuaranteeItem.PotentialDuty != null)
                    {
                        // The VAT base is the value plus the duty, so VAT is computed only once
                        // duty exists.
                        movementGuaranteeItem.PotentialVat = GetPercentageOfValue(movementGuaranteeItem.Value + movementGuaranteeItem.PotentialDuty, dutyVatRates.VatRatePercentage);
                    }
                }

                movementGuaranteeItem.PotentialOther = 0.00m; //defaulting PotentialOther value
                movementGuaranteeItem.Warnings = dutyVatRates.Warnings; //Set warnings to be persited at runtime

                movementGuaranteeItems.Add(movementGuaranteeItem);
            }

            return movementGuaranteeItems;
        }

        /// <summary>
        /// Returns null if either input is null; this is how a missing rate or a missing duty
        /// propagates.
        /// </summary>
        private decimal? GetPercentageOfValue(decimal? value, decimal? percentage)
        {
            if (value == null || percentage == null)
            {
                return null;
            }

            // Rounds to two decimals with midpoints away from zero. For example, 0.50 at 5% is
            // 0.025, which becomes 0.03; banker's rounding would give 0.02.
            return Math.Round(value.Value * percentage.Value / 100, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Joins the UCR and its part number with a dash when a part number exists. For example,
        /// "ABC" and "1" give "ABC-1", while a null or empty part number returns "ABC" unchanged.
        /// </summary>
        private string FormatDucr(string declarationUcr, string declarationUcrPartNumber)
        {
            if (!string.IsNullOrEmpty(declarationUcrPartNumber))
            {
                return string.Format("{0}-{1}", declarationUcr, declarationUcrPartNumber);
            }
            return declarationUcr;
        }
    }
}
