/*
 * Fills a DeclarationSearch row from a CDS declaration so it can be searched, writing into the
 * object the caller passes in and returning that same object. MapData first sets identity and PVA
 * fields, then transport references, header fields, item-level lists and values shared by header
 * and items, in that order. Linked jobs, shipments, consolidations, agent inventories and CRM
 * accounts are fetched through lazily created service clients. Every remote lookup catches its own
 * exceptions, logs them and returns null or an empty list, so a failed lookup leaves some search
 * fields unset and never aborts the mapping. Multi-valued fields are flattened into one
 * '¶'-delimited string by ConstructDelimitedDataFromDeclaration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.AgentInventoryService;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.FaultHandling;

namespace CYRETIX.Sequoia.DataWarehouseService.DataImporters.Mappers
{
    /// <summary>
    /// With PerCall instance mode, WCF builds a new instance for each call, so the client fields
    /// below are cached for one call only.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public class MapCdsDeclarationDataToDeclarationSearch
    {
        /// <summary>
        /// A single logger is shared by all instances and is keyed to this class's type, found by
        /// reflection when the class is first used.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// These client fields start null and are filled on first use by the matching properties
        /// below, so a mapping that never reaches a given lookup never creates that client.
        /// </summary>
        private ICrmServiceClient m_CrmService;
        private IAgentInventoryServiceClient m_AgentInventoryServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private IShipmentServiceClient m_ShipmentServiceClient;
        private IConsolidationServiceClient m_ConsolidationServiceClient;

        /// <summary>
        /// Asks the factory for the client on first access and stores it, so later reads in the
        /// same instance reuse it.
        /// </summary>
        private ICrmServiceClient CrmService
        {
            get { return m_CrmService ?? (m_CrmService = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>()); }
        }

        private IAgentInventoryServiceClient AgentInventoryServiceClient
        {
            get { return m_AgentInventoryServiceClient ?? (m_AgentInventoryServiceClient = m_ServiceClientFactory.GetServiceClient<IAgentInventoryServiceClient>()); }
        }

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
        }

        private IShipmentServiceClient ShipmentServiceClient
        {
            get { return m_ShipmentServiceClient ?? (m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>()); }
        }

        private IConsolidationServiceClient ConsolidationServiceClient
        {
            get { return m_ConsolidationServiceClient ?? (m_ConsolidationServiceClient = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>()); }
        }

        /// <summary>
        /// Both dependencies are stored as given; the factory is used only when a client property
        /// is first read.
        /// </summary>
        public MapCdsDeclarationDataToDeclarationSearch(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Mutates and returns the same instance passed in, so fields this method never reaches
        /// keep whatever the caller's object already held. The PVA flag is set before
        /// MapHeaderProperties on purpose, because MapTaxes, called from there, reads PvaUsed to
        /// choose which VAT total to copy.
        /// </summary>
        public DeclarationSearch MapData(ICdsDeclaration cdsDeclaration, DeclarationSearch declarationSearch)
        {
            // A second name for the same reference, not a copy; writes through it change the
            // caller's object.
            var updatedDeclarationSearch = declarationSearch;

            updatedDeclarationSearch.DeclarationID = cdsDeclaration.Id;
            // Reset to 0 first; it is raised to the item count at the end only when
            // DeclarationItems is non-null.
            updatedDeclarationSearch.NumberOfItems = 0;
            updatedDeclarationSearch.IsTraderDressRehearsal = cdsDeclaration.IsTraderDressRehearsal;

            // For declarations that do not qualify, PvaUsed is not touched here and keeps its
            // incoming value, which MapTaxes will still read.
            if (CanSetPvaIndicatorFromFiscalReferences(cdsDeclaration))
            {
                SetPvaIndicatorFromFiscalReferences(updatedDeclarationSearch, cdsDeclaration.AdditionalFiscalReferences);
            }

            // Writes Master, House and Split either from a linked agent inventory or from a linked
            // shipment chain.
            MapTransportationDetails(updatedDeclarationSearch, cdsDeclaration);

            // populate main object from haeder values
            MapHeaderProperties(updatedDeclarationSearch, cdsDeclaration);

            // items_x values need to be added to a list then delimited and appended to head document values before updating the search object
            MapItemProperties(updatedDeclarationSearch, cdsDeclaration.DeclarationItems);

            // map data which is not header or item specific - the block below maps data which occurs at both levels
            MapCommonProperties(updatedDeclarationSearch, cdsDeclaration);

            // A null item list keeps NumberOfItems at the 0 set above.
            if (cdsDeclaration.DeclarationItems != null)
            {
                updatedDeclarationSearch.NumberOfItems = cdsDeclaration.DeclarationItems.Count;
            }

            return updatedDeclarationSearch;
        }

        /// <summary>
        /// Returns true only for import-type declarations, and even then false for two specific
        /// internal type ids checked below.
        /// </summary>
        private static bool CanSetPvaIndicatorFromFiscalReferences(ICdsDeclaration cdsDeclaration)
        {
            if (!CdsDeclarationTypeFunctions.IsDeclarationImportType(cdsDeclaration.InternalDeclarationType.Id))
            {
                return false;
            }

            // This id and the one in the next check are import types that are still excluded from
            // PVA detection.
            if (cdsDeclaration.InternalDeclarationType.Id.Equals(Guid.Parse("1B004F1B-ACC9-400D-9A40-A89A00884F2F")))
            {
                return false;
            }

            if (cdsDeclaration.InternalDeclarationType.Id.Equals(Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20")))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Null or empty fiscal references give PvaUsed = false; otherwise it is true when at least
        /// one reference has the role "FR1".
        /// </summary>
        private void SetPvaIndicatorFromFiscalReferences(DeclarationSearch updatedDeclarationSearch, IList<ICdsFiscalReference> cdsDeclarationAdditionalFiscalReferences)
        {
            if (cdsDeclarationAdditionalFiscalReferences == null || !cdsDeclarationAdditionalFiscalReferences.Any())
            {
                updatedDeclarationSearch.PvaUsed = false;
                return;
            }

            // The match ignores case under the current culture, so "fr1" also counts; roles are
            // not otherwise trimmed or parsed.
            updatedDeclarationSearch.PvaUsed = cdsDeclarationAdditionalFiscalReferences.Any(x => "FR1".Equals(x.Role, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// The agent inventory path wins: when an inventory is linked, the shipment chain is never
        /// queried.
        /// </summary>
        private void MapTransportationDetails(DeclarationSearch updatedDeclarationSearch, ICdsDeclaration cdsDeclaration)
        {
            if (cdsDeclaration.AssociatedAgentInventory != null)
            {
                MapDetailsFromInventory(updatedDeclarationSearch, cdsDeclaration.AssociatedAgentInventory);
                return;
            }

            MapDetailsFromShipment(updatedDeclarationSearch, cdsDeclaration.Id);
        }

        /// <summary>
        /// Follows the chain declaration → linked job → shipment identifier → shipment → parent
        /// consolidation, one remote call per step. Any step that yields null logs at debug and
        /// stops, keeping the fields already written by earlier steps.
        /// </summary>
        private void MapDetailsFromShipment(DeclarationSearch updatedDeclarationSearch, Guid declarationId)
        {
            var jobLinkedToCdsDeclaration = GetJobLinkedToCdsDeclaration(declarationId);

            if (jobLinkedToCdsDeclaration == null)
            {
                Logger.Debug(x => x.Message("Unable to retrieve Associated Job for CDS declaration with the Id:[{0}]", declarationId));
                return;
            }

            var shipmentIdentifier = GetShipmentIdentifierAssociatedToJob(jobLinkedToCdsDeclaration);
            if (shipmentIdentifier == null)
            {
                Logger.Debug(x => x.Message("Unable to retrieve Shipment identifier associated with the Job Identifier Id:[{0}]", jobLinkedToCdsDeclaration.Id));
                return;
            }

            var shipmentHouse = GetShipment(shipmentIdentifier);

            if (shipmentHouse == null)
            {
                Logger.Debug(x => x.Message("Unable to retrieve Associated Shipment for Shipment Identifier Id:[{0}]", shipmentIdentifier.Id));
                return;
            }

            // Sets Master and House from the house shipment before the consolidation is looked up,
            // so a failed consolidation lookup still leaves the house values in place.
            MapDetailsFromHouse(updatedDeclarationSearch, shipmentHouse);

            // A shipment with no parent is not consolidated; its own Master stays as the final
            // value.
            if (shipmentHouse.Parent == null)
            {
                return;
            }
            // If Parent is not an IEntityIdentifier, the as-cast gives null and that null is
            // passed on to the lookup.
            var consolidationEntityIdentifier = shipmentHouse.Parent as IEntityIdentifier;

            var consolidation = GetConsolidation(consolidationEntityIdentifier);

            if (consolidation == null)
            {
                Logger.Debug(x => x.Message("Unable to retrieve Associated Consolidation for Consolidation Identifier Id:[{0}]", consolidationEntityIdentifier.Id));
                return;
            }

            // Overwrites the Master taken from the house with the consolidation's master document.
            updatedDeclarationSearch.Master = consolidation.MasterDocument;
        }

        /// <summary>
        /// Any exception from the consolidation service is logged as a warning and turned into a
        /// null result.
        /// </summary>
        private IConsolidation GetConsolidation(IEntityIdentifier consolidationEntityIdentifier)
        {
            IConsolidation consolidation = null;

            try
            {
                consolidation = ConsolidationServiceClient.GetConsolidation(consolidationEntityIdentifier);
            }
            catch (Exception ex)
            {
                Logger.Warn(x => x.Message("Unable to retrieve Associated Consolidation for Consolidation Identifier Id:[{0}]", consolidationEntityIdentifier.Id).Exception(ex));
            }

            return consolidation;
        }

        /// <summary>
        /// Looks the shipment up by the identifier's Id; any exception becomes a warning and a null
        /// result.
        /// </summary>
        private IShipment GetShipment(IEntityIdentifier shipmentIdentifier)
        {
            IShipment shipmentHouse = null;

            try
            {
                shipmentHouse = ShipmentServiceClient.GetShipment(shipmentIdentifier.Id);
            }
            catch (Exception ex)
            {
                Logger.Warn(x => x.Message("Unable to retrieve Associated Shipment for Shipment Identifier Id:[{0}]", shipmentIdentifier.Id).Exception(ex));
            }

            return shipmentHouse;
        }

        /// <summary>
        /// Asks the entity linking service for the shipment tied to the job; exceptions are logged
        /// and give null.
        /// </summary>
        private IEntityIdentifier GetShipmentIdentifierAssociatedToJob(IEntityIdentifier jobLinkedToCdsDeclaration)
        {
            IEntityIdentifier shipmentEntityIdentifier = null;

            try
            {
                shipmentEntityIdentifier = EntityLinkingServiceClient.GetShipmentAssociatedToJob(jobLinkedToCdsDeclaration);
            }
            catch (Exception ex)
            {
                Logger.Warn(x => x.Message("Unable to retrieve Shipment identifier associated with the Job Identifier Id:[{0}]", jobLinkedToCdsDeclaration.Id).Exception(ex));
            }

            return shipmentEntityIdentifier;
        }

        /// <summary>
        /// Builds an entity identifier for the declaration id through the domain entities provider,
        /// then asks the linking service for its job; exceptions are logged and give null.
        /// </summary>
        private IEntityIdentifier GetJobLinkedToCdsDeclaration(Guid declarationId)
        {
            IEntityIdentifier entityIdentifier = null;

            try
            {
                entityIdentifier = EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(declarationId));
            }
            catch (Exception ex)
            {
                Logger.Warn(x => x.Message("Unable to retrieve Associated Job for CDS declaration with the Id:[{0}]", declarationId).Exception(ex));
            }

            return entityIdentifier;
        }

        /// <summary>
        /// The null guard means this is a no-op for a missing shipment, although its one caller has
        /// already checked for null.
        /// </summary>
        private void MapDetailsFromHouse(DeclarationSearch updatedDeclarationSearch, IShipment shipmentHouse)
        {
            if (shipmentHouse == null)
            {
                return;
            }

            updatedDeclarationSearch.Master = shipmentHouse.Master;
            updatedDeclarationSearch.House = shipmentHouse.House;
        }

        /// <summary>
        /// Copies air waybill references from the inventory; when the inventory cannot be fetched,
        /// nothing is written and only a debug message is logged.
        /// </summary>
        private void MapDetailsFromInventory(DeclarationSearch updatedDeclarationSearch, IEntityIdentifier cdsDeclarationAssociatedAgentInventory)
        {
            var agentInventory = GetAgentInventory(cdsDeclarationAssociatedAgentInventory);

            if (agentInventory == null)
            {
                Logger.Debug(x => x.Message("Unable to retrieve Associated Agent Inventory for Agent Inventory Id:[{0}]", cdsDeclarationAssociatedAgentInventory.Id));
                return;
            }

            // Master is built as prefix-master only when a prefix exists, for example prefix "125"
            // and master "12345678" give "125-12345678"; an empty prefix gives null even if the
            // master number is set.
            updatedDeclarationSearch.Master = !String.IsNullOrEmpty(agentInventory.AirWaybillPrefix) ? $"{agentInventory.AirWaybillPrefix}-{agentInventory.AirWaybillMaster}" : null;
            updatedDeclarationSearch.House = agentInventory.AirWaybillHouse;
            updatedDeclarationSearch.Split = agentInventory.AirWaybillSplitReference;
        }

        /// <summary>
        /// Fetches the inventory by the identifier's Id; any exception is logged as a warning and
        /// yields null.
        /// </summary>
        private IAgentInventory GetAgentInventory(IEntityIdentifier cdsDeclarationAssociatedAgentInventory)
        {
            IAgentInventory agentInventory = null;

            try
            {
                agentInventory = AgentInventoryServiceClient.GetAgentInventory(cdsDeclarationAssociatedAgentInventory.Id);
            }
            catch (Exception ex)
            {
                Logger.Warn(x => x.Message("Unable to retrieve Associated Agent Inventory for Agent Inventory Id:[{0}]", cdsDeclarationAssociatedAgentInventory.Id).Exception(ex));
            }

            return agentInventory;
        }

        /// <summary>
        /// Copies header-only values and the header party columns; for parties, each non-null party
        /// with an associated account costs one CRM call to resolve its short code.
        /// </summary>
        private void MapHeaderProperties(DeclarationSearch updatedDeclarationSearch, ICdsDeclaration cdsDeclaration)
        {
            MapDeclarationType(updatedDeclarationSearch, cdsDeclaration);
            // Null-conditional reads like this one write null when the source object is missing,
            // rather than leaving the old value.
            updatedDeclarationSearch.DeclarationStatus = cdsDeclaration.DeclarationStatus?.Description;
            // Both badge fields are cut from the same BadgeCode: the first three characters for
            // the badge and characters four to six for the airport code.
            updatedDeclarationSearch.Badge = SetBadge(cdsDeclaration.BadgeCode);
            updatedDeclarationSearch.BadgeAirportCode = SetBadgeAirportCode(cdsDeclaration.BadgeCode);
            updatedDeclarationSearch.AcceptanceDate = cdsDeclaration.CdsAcceptanceDate;

            updatedDeclarationSearch.TraderReference = cdsDeclaration.TraderReference;
            updatedDeclarationSearch.FirstDefermentNumber = cdsDeclaration.FirstDeferment;
            updatedDeclarationSearch.SecondDefermentNumber = cdsDeclaration.SecondDeferment;
            updatedDeclarationSearch.WarehouseID = cdsDeclaration.WarehouseIdentity;
            // A Representation of 0 is stored as null, so only non-zero values are searchable.
            updatedDeclarationSearch.Representation = cdsDeclaration.Representation != 0 ? cdsDeclaration.Representation : (int?)null;
            updatedDeclarationSearch.AirportOfLoadingCode = cdsDeclaration.ValueBuildUp?.AirportOfLoading;
            updatedDeclarationSearch.BorderTransportMode = cdsDeclaration.BorderTransportMode?.ToString();
            updatedDeclarationSearch.LocalReferenceNumber = cdsDeclaration.LocalReferenceNumber;
            updatedDeclarationSearch.MovementreferenceNumber = cdsDeclaration.MovementReferenceNumber;
            updatedDeclarationSearch.DateOfEntry = cdsDeclaration.EntryDate;
            // Enumerates PreviousDocuments directly, so the header list must be non-null here.
            MapUcrDataFromPreviousDocuments(updatedDeclarationSearch, cdsDeclaration.PreviousDocuments);

            // MapTaxes depends on PvaUsed having been settled earlier in MapData.
            MapTaxes(updatedDeclarationSearch, cdsDeclaration);
            MapLocationOfGoods(updatedDeclarationSearch, cdsDeclaration);

            MapExporterHeaderPartyData(updatedDeclarationSearch, cdsDeclaration.Exporter);
            MapImporterHeaderPartyData(updatedDeclarationSearch, cdsDeclaration.Importer);
            MapRepresentitveHeaderPartyData(updatedDeclarationSearch, cdsDeclaration.Representative);
            MapBuyerHeaderPartyData(updatedDeclarationSearch, cdsDeclaration.Buyer);
            MapSellerHeaderPartyData(updatedDeclarationSearch, cdsDeclaration.Seller);
            MapDeclarantHeaderPartyData(updatedDeclarationSearch, cdsDeclaration.Declarant);

            // Export declarations use the declared Consignee for the header consignee columns; any
            // other type fills those columns from the Importer party.
            if (IsExport(cdsDeclaration.InternalDeclarationType.Id))
            {
                MapConsigneeHeaderPartyData(updatedDeclarationSearch, cdsDeclaration.Consignee);
            }
            else
            {
                MapConsigneeHeaderPartyData(updatedDeclarationSearch, cdsDeclaration.Importer);
            }

            // The consignor columns are always filled from the Exporter party, whatever the
            // declaration type.
            MapConsignorHeaderPartyData(updatedDeclarationSearch, cdsDeclaration.Exporter);
        }

        /// <summary>
        /// Writes the internal type code, except for one internal type id whose declaration types
        /// COK, COJ, IMJ or IMK are reported as "ICR" instead.
        /// </summary>
        private static void MapDeclarationType(DeclarationSearch updatedDeclarationSearch, ICdsDeclaration cdsDeclaration)
        {
            string[] cdsDeclarationTypesToTransformToImport =
            {
                "COK",
                "COJ",
                "IMJ",
                "IMK"
            };

            // Both parts must match: that internal type id with, say, "IMK" gives "ICR", but the
            // same id with any type not in the list falls through to the internal code.
            if (cdsDeclaration.InternalDeclarationType?.Id == new Guid("55810589-0E65-4DCD-912C-A89A00882BC0") && cdsDeclarationTypesToTransformToImport.Contains(cdsDeclaration.DeclarationType))
            {
                updatedDeclarationSearch.DeclarationType = "ICR";
                return;
            }
            // A null InternalDeclarationType writes null here; elsewhere in the class its Id is
            // read without a null check.
            updatedDeclarationSearch.DeclarationType = cdsDeclaration.InternalDeclarationType?.Code;
        }

        /// <summary>
        /// Leaves every tax field untouched unless the declaration has an acceptance date or at
        /// least one revenue value. When it runs, missing amounts are written as 0.00 rather than
        /// null.
        /// </summary>
        private void MapTaxes(DeclarationSearch updatedDeclarationSearch, ICdsDeclaration cdsDeclaration)
        {
            // Checks AcceptanceDate, which is a different property from the CdsAcceptanceDate
            // copied into the search row's AcceptanceDate.
            if (!cdsDeclaration.AcceptanceDate.HasValue && !CdsDeclarationContainsRevenueDetails(cdsDeclaration))
            {
                return;
            }

            updatedDeclarationSearch.DutyPaid = cdsDeclaration.DutyPaid ?? 0.00m;
            updatedDeclarationSearch.VatPaid = cdsDeclaration.VatPaid ?? 0.00m;
            updatedDeclarationSearch.TotalOther = cdsDeclaration.TotalOther ?? 0.00m;
            updatedDeclarationSearch.TotalDuty = cdsDeclaration.TotalDuty ?? 0.00m;
            updatedDeclarationSearch.OtherRevenuePaid = cdsDeclaration.OtherPaid ?? 0.00m;
            updatedDeclarationSearch.TotalRevenue = cdsDeclaration.TotalRevenue ?? 0.00m;
            // RevenuePaid is the sum of the three paid amounts with nulls taken as zero, for
            // example DutyPaid 10.00, VatPaid 20.00 and OtherPaid null give 30.00.
            updatedDeclarationSearch.RevenuePaid = (cdsDeclaration.DutyPaid ?? 0.00m) + (cdsDeclaration.VatPaid ?? 0.00m) + (cdsDeclaration.OtherPaid ?? 0.00m);

            // With PVA used, TotalVat is taken from the assessed VAT; otherwise it comes from the
            // declaration's TotalVat.
            if (updatedDeclarationSearch.PvaUsed)
            {
                updatedDeclarationSearch.TotalVat = cdsDeclaration.TotalAssessedVat ?? 0.00m;
                return;
            }
            updatedDeclarationSearch.TotalVat = cdsDeclaration.TotalVat ?? 0.00m;
        }

        /// <summary>
        /// True as soon as any of the seven nullable revenue totals or paid amounts has a value,
        /// even a value of zero.
        /// </summary>
        private bool CdsDeclarationContainsRevenueDetails(ICdsDeclaration cdsDeclaration)
        {
            if (cdsDeclaration.TotalDuty.HasValue || cdsDeclaration.DutyPaid.HasValue)
            {
                return true;
            }

            if (cdsDeclaration.TotalVat.HasValue || cdsDeclaration.VatPaid.HasValue)
            {
                return true;
            }
            if (cdsDeclaration.TotalOther.HasValue || cdsDeclaration.OtherPaid.HasValue)
            {
                return true;
            }
            if (cdsDeclaration.TotalRevenue.HasValue)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Joins the four goods location parts with no separator in the order country, type,
        /// qualifier, detail, skipping empty parts; for example "GB", "A", "U" and "XYZ" give
        /// "GBAUXYZ".
        /// </summary>
        private void MapLocationOfGoods(DeclarationSearch updateTo, ICdsDeclaration updateFrom)
        {
            // When all four parts are empty, GoodsLocation keeps its previous value instead of
            // being cleared.
            if (String.IsNullOrEmpty(updateFrom.GoodsLocationCountry) &&
                String.IsNullOrEmpty(updateFrom.GoodsLocationDetail) &&
                String.IsNullOrEmpty(updateFrom.GoodsLocationQualifier) &&
                String.IsNullOrEmpty(updateFrom.GoodsLocationType))
            {
                return;
            }
            var stringBuilder = new StringBuilder();
            if (!String.IsNullOrEmpty(updateFrom.GoodsLocationCountry))
            {
                stringBuilder.Append(updateFrom.GoodsLocationCountry);
            }

            if (!String.IsNullOrEmpty(updateFrom.GoodsLocationType))
            {
                stringBuilder.Append(updateFrom.GoodsLocationType);
            }

            if (!String.IsNullOrEmpty(updateFrom.GoodsLocationQualifier))
            {
                stringBuilder.Append(updateFrom.GoodsLocationQualifier);
            }

            if (!String.IsNullOrEmpty(updateFrom.GoodsLocationDetail))
            {
                stringBuilder.Append(updateFrom.GoodsLocationDetail);
            }

            updateTo.GoodsLocation = stringBuilder.ToString();
        }

        /// <summary>
        /// Each line flattens one value or child list across all items before delimiting it; the
        /// header level adds nothing to these fields. DeclarationItems and each item's child lists
        /// are enumerated directly, so they must be non-null here.
        /// </summary>
        private void MapItemProperties(DeclarationSearch updatedDeclarationSearch, IList<ICdsDeclarationItem> cdsDeclarationDeclarationItems)
        {
            // SelectMany-style query: one entry per reference on every item, in item order, so two
            // items with two references each give four entries.
            MapDocumentCertificatesAuthorisationsAdditionalReferences(updatedDeclarationSearch, (from x in cdsDeclarationDeclarationItems from y in x.DocumentCertificateAuthorisationReferences select y).ToList());
            MapAdditionalInformationCodes(updatedDeclarationSearch, (from x in cdsDeclarationDeclarationItems from y in x.AdditionalInformation select y).ToList());
            MapCommodityCodes(updatedDeclarationSearch, (from x in cdsDeclarationDeclarationItems select x.CommodityCode).ToList());
            MapProcedureCodes(updatedDeclarationSearch, cdsDeclarationDeclarationItems);
            MapPreference(updatedDeclarationSearch, (from x in cdsDeclarationDeclarationItems select x.Preference).ToList());
            MapGoodsDescription(updatedDeclarationSearch, (from x in cdsDeclarationDeclarationItems select x.GoodsDescription).ToList());
            // Only this projection guards against a null item; the null result is then dropped by
            // the delimiter helper.
            MapCountryOfOrigin(updatedDeclarationSearch, (from x in cdsDeclarationDeclarationItems select x?.CountryOfOrigin).ToList());
        }

        /// <summary>
        /// Each field here merges item-level values with the matching header value into one
        /// delimited string.
        /// </summary>
        private void MapCommonProperties(DeclarationSearch updatedDeclarationSearch, ICdsDeclaration cdsDeclaration)
        {
            MapPreviousDocumentReferences(updatedDeclarationSearch, cdsDeclaration);
            MapContainers(updatedDeclarationSearch, cdsDeclaration);
            MapDispatchCountry(updatedDeclarationSearch, cdsDeclaration);
            MapDestinationCountryCode(updatedDeclarationSearch, cdsDeclaration);

            MapHeaderItemPartyData(updatedDeclarationSearch, cdsDeclaration, "Exporter");
            MapHeaderItemPartyData(updatedDeclarationSearch, cdsDeclaration, "Consignee");
            MapHeaderItemPartyData(updatedDeclarationSearch, cdsDeclaration, "Seller");
            MapHeaderItemPartyData(updatedDeclarationSearch, cdsDeclaration, "Buyer");
        }

        /// <summary>
        /// Item values come first and the header value is appended last, for example items "DE" and
        /// null with header "FR" give "¶DE¶FR¶".
        /// </summary>
        private void MapDestinationCountryCode(DeclarationSearch updatedDeclarationSearch, ICdsDeclaration cdsDeclaration)
        {
            var destinationCountryCodes = cdsDeclaration.DeclarationItems.Select(x => x.DestinationCountry).ToList();
            // Appending the header value after the item values fixes its position as the final
            // entry when it is non-empty.
            destinationCountryCodes.Add(cdsDeclaration.DestinationCountry);

            updatedDeclarationSearch.DestinationCountryCode = ConstructDelimitedDataFromDeclaration(destinationCountryCodes);
        }

        private void MapDispatchCountry(DeclarationSearch updatedDeclarationSearch, ICdsDeclaration cdsDeclaration)
        {
            var dispatchCountryCodes = cdsDeclaration.DeclarationItems.Select(x => x.DispatchCountry).ToList();
            dispatchCountryCodes.Add(cdsDeclaration.DispatchCountry);

            updatedDeclarationSearch.DispatchCountryCode = ConstructDelimitedDataFromDeclaration(dispatchCountryCodes);
        }

        /// <summary>
        /// Container numbers from every item come first, followed by the header's own containers;
        /// duplicates are kept.
        /// </summary>
        private void MapContainers(DeclarationSearch updatedDeclarationSearch, ICdsDeclaration cdsDeclaration)
        {
            var containerNumbers = cdsDeclaration.DeclarationItems.SelectMany(x => x.Containers.Select(y => y.Number)).ToList();
            containerNumbers.AddRange(cdsDeclaration.Containers.Select(x => x.Number));

            updatedDeclarationSearch.ContainerNo = ConstructDelimitedDataFromDeclaration(containerNumbers);
        }

        /// <summary>
        /// Collects previous document references from all items, then the header's, into one
        /// delimited value; the same reference seen twice appears twice.
        /// </summary>
        private void MapPreviousDocumentReferences(DeclarationSearch updatedDeclarationSearch, ICdsDeclaration cdsDeclaration)
        {
            var previousDocumentReferences = cdsDeclaration.DeclarationItems.SelectMany(x => x.PreviousDocuments.Select(y => y.Reference)).ToList();
            previousDocumentReferences.AddRange(cdsDeclaration.PreviousDocuments.Select(x => x.Reference));

            updatedDeclarationSearch.PreviousDocumentReference = ConstructDelimitedDataFromDeclaration(previousDocumentReferences);
        }

        /// <summary>
        /// Dispatches on an exact, case-sensitive party type string; any other value sets nothing
        /// and only logs at debug.
        /// </summary>
        private void MapHeaderItemPartyData(DeclarationSearch updatedDeclarationSearch, ICdsDeclaration cdsDeclaration, string partyType)
        {
            if (partyType == "Exporter")
            {
                MapSearchableDelimedtedExporterPartyData(updatedDeclarationSearch, cdsDeclaration);
                return;
            }

            if (partyType == "Seller")
            {
                MapSearchableDelimedtedSellerPartyData(updatedDeclarationSearch, cdsDeclaration);
                return;
            }

            if (partyType == "Consignee")
            {
                MapSearchableDelimedtedConsigneePartyData(updatedDeclarationSearch, cdsDeclaration);
                return;
            }

            if (partyType == "Buyer")
            {
                MapSearchableDelimedtedBuyerPartyData(updatedDeclarationSearch, cdsDeclaration);
                return;
            }

            Logger.Debug(x => x.Message("Unable to determine party type {0}", $"{partyType}"));
        }

        /// <summary>
        /// Fills three exporter columns from the header exporter followed by every item exporter. A
        /// party counts only when its Name is non-empty, both for the name list and for the short
        /// code lookup.
        /// </summary>
        private void MapSearchableDelimedtedExporterPartyData(DeclarationSearch updatedDeclarationSearch, ICdsDeclaration cdsDeclaration)
        {
            // Lists are filled header first, then items in order, with duplicates kept, so the
            // same name on header and item appears twice.
            IList<string> exporterNames = new List<string>();
            if (!string.IsNullOrEmpty(cdsDeclaration.Exporter?.Name))
            {
                exporterNames.Add(cdsDeclaration.Exporter.Name);
            }
            foreach (var exporterName in cdsDeclaration.DeclarationItems.Select(exporterName => exporterName.Exporter?.Name).Where(exporterName => !string.IsNullOrEmpty(exporterName)))
            {
                exporterNames.Add(exporterName);
            }
            updatedDeclarationSearch.ExporterName = ConstructDelimitedDataFromDeclaration(exporterNames);

            IList<string> exporterIdentificationNumbers = new List<string>();
            if (!string.IsNullOrEmpty(cdsDeclaration.Exporter?.IdentificationNumber))
            {
                exporterIdentificationNumbers.Add(cdsDeclaration.Exporter.IdentificationNumber);
            }
            foreach (var identificationNumber in cdsDeclaration.DeclarationItems.Select(x => x.Exporter?.IdentificationNumber).Where(identificationNumber => !string.IsNullOrEmpty(identificationNumber)))
            {
                exporterIdentificationNumbers.Add(identificationNumber);
            }

            updatedDeclarationSearch.ExporterEori = ConstructDelimitedDataFromDeclaration(exporterIdentificationNumbers);

            // Parties with an empty name are left out even if they carry an identification number
            // or account id.
            IList<ICdsDeclarationParty> cdsExporters = new List<ICdsDeclarationParty>();
            if (!string.IsNullOrEmpty(cdsDeclaration.Exporter?.Name))
            {
                cdsExporters.Add(cdsDeclaration.Exporter);
            }

            foreach (var cdsExporter in cdsDeclaration.DeclarationItems.Select(x => x?.Exporter).Where(x => !string.IsNullOrEmpty(x?.Name)))
            {
                cdsExporters.Add(cdsExporter);
            }

            // All exporters' account ids go into one CRM query, so the short codes come back in
            // the order the CRM returns them, not in party order.
            updatedDeclarationSearch.ExporterShortCode = MapItemPatyShortCodes(cdsExporters.Select(x => x?.AssociatedAccountId).ToList());
        }

        /// <summary>
        /// Same shape as the exporter mapping, except that the header seller is added to the short
        /// code list whenever it is non-null, even with an empty name.
        /// </summary>
        private void MapSearchableDelimedtedSellerPartyData(DeclarationSearch updatedDeclarationSearch, ICdsDeclaration cdsDeclaration)
        {
            IList<string> sellerNames = new List<string>();
            if (!string.IsNullOrEmpty(cdsDeclaration.Seller?.Name))
            {
                sellerNames.Add(cdsDeclaration.Seller.Name);
            }

            foreach (var name in cdsDeclaration.DeclarationItems.Select(x => x.Seller?.Name).Where(name => !string.IsNullOrEmpty(name)))
            {
                sellerNames.Add(name);
            }

            updatedDeclarationSearch.SellerName = ConstructDelimitedDataFromDeclaration(sellerNames);

            IList<string> sellerIdentificationNumbers = new List<string>();
            if (!string.IsNullOrEmpty(cdsDeclaration.Seller?.IdentificationNumber))
            {
                sellerIdentificationNumbers.Add(cdsDeclaration.Seller?.IdentificationNumber);
            }

            foreach (var identificationNumber in cdsDeclaration.DeclarationItems.Select(x => x.Seller?.IdentificationNumber).Where(identificationNumber => !string.IsNullOrEmpty(identificationNumber)))
            {
                sellerIdentificationNumbers.Add(identificationNumber);
            }

            updatedDeclarationSearch.SellerEori = ConstructDelimitedDataFromDeclaration(sellerIdentificationNumbers);

            // Unlike the name and identification number lists, this check tests the header party
            // for null only.
            IList<ICdsDeclarationParty> cdsSellers = new List<ICdsDeclarationParty>();
            if (cdsDeclaration.Seller != null)
            {
                cdsSellers.Add(cdsDeclaration.Seller);
            }

            foreach (var cdsSeller in cdsDeclaration.DeclarationItems.Select(x => x?.Seller).Where(x => !string.IsNullOrEmpty(x?.Name)))
            {
                cdsSellers.Add(cdsSeller);
            }

            updatedDeclarationSearch.SellerShortCode = MapItemPatyShortCodes(cdsSellers.Select(x => x?.AssociatedAccountId).ToList());
        }

        /// <summary>
        /// Builds consignee name, identification number and short code columns from the header
        /// consignee then each item's consignee, skipping empty values.
        /// </summary>
        private void MapSearchableDelimedtedConsigneePartyData(DeclarationSearch updatedDeclarationSearch, ICdsDeclaration cdsDeclaration)
        {
            IList<string> consigneeNames = new List<string>();

            if (!string.IsNullOrEmpty(cdsDeclaration.Consignee?.Name))
            {
                consigneeNames.Add(cdsDeclaration.Consignee.Name);
            }

            foreach (var name in cdsDeclaration.DeclarationItems.Select(x => x.Consignee?.Name).Where(name => !string.IsNullOrEmpty(name)))
            {
                consigneeNames.Add(name);
            }

            updatedDeclarationSearch.ConsigneeName = ConstructDelimitedDataFromDeclaration(consigneeNames);

            IList<string> consigneeIdentificationNumbers = new List<string>();

            if (!string.IsNullOrEmpty(cdsDeclaration.Consignee?.IdentificationNumber))
            {
                consigneeIdentificationNumbers.Add(cdsDeclaration.Consignee?.IdentificationNumber);
            }

            foreach (var identificationNumber in cdsDeclaration.DeclarationItems.Select(x => x.Consignee?.IdentificationNumber).Where(identificationNumber => !string.IsNullOrEmpty(identificationNumber)))
            {
                consigneeIdentificationNumbers.Add(identificationNumber);
            }

            updatedDeclarationSearch.ConsigneeEori = ConstructDelimitedDataFromDeclaration(consigneeIdentificationNumbers);

            // As with sellers, the header consignee joins the short code lookup when non-null,
            // while item consignees need a non-empty name.
            IList<ICdsDeclarationParty> cdsConsignees = new List<ICdsDeclarationParty>();
            if (cdsDeclaration.Consignee != null)
            {
                cdsConsignees.Add(cdsDeclaration.Consignee);
            }

            foreach (var cdsConsignee in cdsDeclaration.DeclarationItems.Select(x => x?.Consignee).Where(x => !string.IsNullOrEmpty(x?.Name)))
            {
                cdsConsignees.Add(cdsConsignee);
            }

            updatedDeclarationSearch.ConsigneeShortCode = MapItemPatyShortCodes(cdsConsignees.Select(x => x?.AssociatedAccountId).ToList());
        }

        /// <summary>
        /// Same steps as the exporter mapping applied to buyers; the header buyer needs a non-empty
        /// name to join the short code lookup.
        /// </summary>
        private void MapSearchableDelimedtedBuyerPartyData(DeclarationSearch updatedDeclarationSearch, ICdsDeclaration cdsDeclaration)
        {
            IList<string> buyerNames = new List<string>();
            if (!string.IsNullOrEmpty(cdsDeclaration.Buyer?.Name))
            {
                buyerNames.Add(cdsDeclaration.Buyer?.Name);
            }

            foreach (var exporterName in cdsDeclaration.DeclarationItems.Select(x => x.Buyer?.Name).Where(exporterName => !string.IsNullOrEmpty(exporterName)))
            {
                buyerNames.Add(exporterName);
            }

            updatedDeclarationSearch.BuyerName = ConstructDelimitedDataFromDeclaration(buyerNames);

            IList<string> buyerIdentificationNumbers = new List<string>();
            if (!string.IsNullOrEmpty(cdsDeclaration.Buyer?.IdentificationNumber))
            {
                buyerIdentificationNumbers.Add(cdsDeclaration.Buyer?.IdentificationNumber);
            }

            foreach (var identificationNumber in cdsDeclaration.DeclarationItems.Select(x => x.Buyer?.IdentificationNumber).Where(identificationNumber => !string.IsNullOrEmpty(identificationNumber)))
            {
                buyerIdentificationNumbers.Add(identificationNumber);
            }

            updatedDeclarationSearch.BuyerEori = ConstructDelimitedDataFromDeclaration(buyerIdentificationNumbers);

            // Header buyer is added only when it has a name, matching the exporter rule rather
            // than the seller and consignee rule.
            IList<ICdsDeclarationParty> cdsBuyers = new List<ICdsDeclarationParty>();
            if (!string.IsNullOrEmpty(cdsDeclaration.Buyer?.Name))
            {
                cdsBuyers.Add(cdsDeclaration.Buyer);
            }

            foreach (var cdsBuyer in cdsDeclaration.DeclarationItems.Select(x => x?.Buyer).Where(x => !string.IsNullOrEmpty(x?.Name)))
            {
                cdsBuyers.Add(cdsBuyer);
            }

            updatedDeclarationSearch.BuyerShortCode = MapItemPatyShortCodes(cdsBuyers.Select(x => x?.AssociatedAccountId).ToList());
        }

        /// <summary>
        /// Resolves one party's CRM short code with a single account lookup; a party with no
        /// associated account id, a failed lookup or an account not found gives null.
        /// </summary>
        private string MapHeaderPatyShortCode(ICdsDeclarationParty partyShortCodeToMap)
        {
            if (!partyShortCodeToMap.AssociatedAccountId.HasValue)
            {
                Logger.Debug(x => x.Message("Unable to set short code as no associated account ID found"));
                return null;
            }

            // Turns the raw account Guid into an entity identifier typed as an account so the CRM
            // client can fetch it.
            var associatedAccount = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(partyShortCodeToMap.AssociatedAccountId.Value);

            var crmAccount = GetCrmAccount(partyShortCodeToMap, associatedAccount);

            if (crmAccount == null)
            {
                Logger.Debug(x => x.Message("No CRM account found with Account ID [{0}] with Account Name: [{1}]", associatedAccount.Id, partyShortCodeToMap.Name));
                return null;
            }
            return crmAccount.ShortCode;
        }

        /// <summary>
        /// Any exception from the CRM service is logged with the account id and party name, then
        /// reported as a null account.
        /// </summary>
        private IAccount GetCrmAccount(ICdsDeclarationParty partyShortCodeToMap, IEntityIdentifier associatedAccount)
        {
            IAccount crmAccount = null;
            try
            {
                crmAccount = CrmService.GetAccount(associatedAccount);
            }
            catch (Exception ex)
            {
                Logger.Warn(x => x.Message("No CRM account found with Account ID [{0}] with Account Name: [{1}]", associatedAccount.Id, partyShortCodeToMap.Name).Exception(ex));
            }

            return crmAccount;
        }

        /// <summary>
        /// Turns a list of optional account ids into one delimited string of CRM short codes using
        /// a single query instead of one call per party.
        /// </summary>
        private string MapItemPatyShortCodes(IList<Guid?> associatedPartyIds)
        {
            // Parties without an account id are dropped; when none remain, no query is sent and
            // the result is null.
            var associatedAccounts = associatedPartyIds.Where(x => x.HasValue).ToList();

            if (!associatedAccounts.Any())
            {
                return null;
            }

            // Nullable Guids print in the standard hyphenated form, so ids g1 and g2 give
            // AccountID in ('g1','g2'); a repeated id appears twice in the list.
            var queryValue = string.Format("AccountID in ('{0}')", string.Join("','", associatedAccounts));
            var accounts = GetCrmAssociatedAccounts(queryValue);

            // A null or empty answer gives null, the same result as having no ids at all.
            if (accounts == null || !accounts.Any())
            {
                Logger.Debug(x => x.Message("No matching records found for any associated accounts for query [{0}] ", queryValue));
                return null;
            }

            // Accounts with a null or empty short code are dropped by the delimiter helper.
            return ConstructDelimitedDataFromDeclaration(accounts.Select(x => x.ShortCode).ToList());
        }

        /// <summary>
        /// Wraps the CRM account query; on any exception it logs a warning and returns an empty
        /// list, so callers see the same result as a query with no matches.
        /// </summary>
        private IList<IAccount> GetCrmAssociatedAccounts(string queryValue)
        {
            IList<IAccount> accounts;
            try
            {
                accounts = CrmService.GetAccounts(new SequoiaQuery(queryValue));
            }
            catch (Exception ex)
            {
                Logger.Warn(x => x.Message("No CRM accounts found for query [{0}] ", queryValue).Exception(ex));
                return new List<IAccount>();
            }
            return accounts;
        }

        /// <summary>
        /// Item values arrive already projected by MapItemProperties; empty entries are dropped by
        /// the delimiter helper.
        /// </summary>
        private void MapCountryOfOrigin(DeclarationSearch updatedDeclarationSearch, List<string> countriesOfOrigin)
        {
            updatedDeclarationSearch.CountryOfOriginCode = ConstructDelimitedDataFromDeclaration(countriesOfOrigin);
        }

        private void MapGoodsDescription(DeclarationSearch updatedDeclarationSearch, List<string> goodsDescriptions)
        {
            updatedDeclarationSearch.ItemDescription = ConstructDelimitedDataFromDeclaration(goodsDescriptions);
        }

        private void MapPreference(DeclarationSearch updatedDeclarationSearch, List<string> preferences)
        {
            updatedDeclarationSearch.PreferenceCode = ConstructDelimitedDataFromDeclaration(preferences);
        }

        /// <summary>
        /// One code per item: the item's ProcedureCode alone, or ProcedureCode followed directly by
        /// the order-1 additional code when one exists and is non-empty.
        /// </summary>
        private void MapProcedureCodes(DeclarationSearch updatedDeclarationSearch, IList<ICdsDeclarationItem> declarationItems)
        {
            IList<string> procedureCodes = new List<string>();

            foreach (var cdsDeclarationItem in declarationItems)
            {
                // AdditionalProcedureCodes is enumerated directly, so each item must supply a
                // non-null list.
                if (!cdsDeclarationItem.AdditionalProcedureCodes.Any())
                {
                    Logger.Debug(x => x.Message("No additional procedure code set for item no: [{0}]. Setting searchable value to [{1}]", cdsDeclarationItem.ItemNumber, cdsDeclarationItem.ProcedureCode));
                    procedureCodes.Add(cdsDeclarationItem.ProcedureCode);
                    continue;
                }

                // Only the additional code with Order 1 is used; codes with any other order are
                // ignored.
                var order1ProcedureCode = cdsDeclarationItem.AdditionalProcedureCodes.FirstOrDefault(x => x.Order == 1);

                if (order1ProcedureCode == null || string.IsNullOrEmpty(order1ProcedureCode.Code))
                {
                    Logger.Debug(x => x.Message("No additional procedure code found for item no: [{0}]. Setting searchable value to:[{1}]", cdsDeclarationItem.ItemNumber, cdsDeclarationItem.ProcedureCode));
                    procedureCodes.Add(cdsDeclarationItem.ProcedureCode);
                    continue;
                }

                // Plain concatenation with no separator, for example "4000" and "C07" give
                // "4000C07".
                var conactinatedCode = cdsDeclarationItem.ProcedureCode + order1ProcedureCode.Code;
                Logger.Debug(x => x.Message("Additional procedure code set for item no: [{0}]. Setting searchable value to: [{1}]", cdsDeclarationItem.ItemNumber, conactinatedCode));
                procedureCodes.Add(conactinatedCode);
            }

            updatedDeclarationSearch.CustomsProcedureCode = ConstructDelimitedDataFromDeclaration(procedureCodes);
        }

        /// <summary>
        /// Null or empty commodity codes from items are dropped; repeated codes are kept.
        /// </summary>
        private void MapCommodityCodes(DeclarationSearch updatedDeclarationSearch, IList<string> commodityCodes)
        {
            updatedDeclarationSearch.CommodityCode = ConstructDelimitedDataFromDeclaration(commodityCodes);
        }

        /// <summary>
        /// Only the Code of each additional information entry is indexed.
        /// </summary>
        private void MapAdditionalInformationCodes(DeclarationSearch updatedDeclarationSearch, IList<ICdsAdditionalInformation> additionalInformation)
        {
            updatedDeclarationSearch.AiStatementCode = ConstructDelimitedDataFromDeclaration(additionalInformation.Select(x => x.Code).ToList());
        }

        /// <summary>
        /// Identifiers and types are delimited separately, so two lists from the same references
        /// need not line up when some entries are empty.
        /// </summary>
        private void MapDocumentCertificatesAuthorisationsAdditionalReferences(DeclarationSearch updatedDeclarationSearch, IList<ICdsDocumentCertificateAuthorisationReference> documentCertificateAuthorisationReferences)
        {
            updatedDeclarationSearch.DocumentReference = ConstructDelimitedDataFromDeclaration(documentCertificateAuthorisationReferences.Select(x => x.Identifier).ToList());
            updatedDeclarationSearch.DocumentCode = ConstructDelimitedDataFromDeclaration(documentCertificateAuthorisationReferences.Select(x => x.Type).ToList());
        }

        /// <summary>
        /// Drops null and empty strings, then wraps each remaining value in the '¶' delimiter, so
        /// ["A", null, "", "B"] gives "¶A¶B¶". The leading and trailing delimiter lets a search for
        /// ¶value¶ match a whole entry; an input with no usable values gives null, not an empty
        /// string.
        /// </summary>
        private string ConstructDelimitedDataFromDeclaration(IList<string> propertiesToDelimit)
        {
            // Duplicates and original order are preserved; only null and empty entries are
            // removed.
            var validProperties = propertiesToDelimit.Where(x => !String.IsNullOrEmpty(x)).ToList();

            if (!validProperties.Any())
            {
                return null;
            }

            var importerNames = new StringBuilder();

            foreach (var name in validProperties)
            {
                // A delimiter goes before every value, and one more is added after the loop, so n
                // values produce n + 1 delimiters.
                importerNames.Append('¶');
                importerNames.Append(name);
            }
            importerNames.Append('¶');

            return importerNames.ToString();
        }

        /// <summary>
        /// A null importer logs at debug and leaves all three header importer columns with their
        /// previous values.
        /// </summary>
        private void MapImporterHeaderPartyData(DeclarationSearch updatedDeclarationSearch, ICdsDeclarationParty importer)
        {
            if (importer == null)
            {
                Logger.Debug(x => x.Message("No CDS declaration party - importer data found."));
                return;
            }

            updatedDeclarationSearch.HeaderImporterEori = importer.IdentificationNumber;
            updatedDeclarationSearch.HeaderImporterName = importer.Name;
            updatedDeclarationSearch.HeaderImporterShortCode = MapHeaderPatyShortCode(importer);
        }

        /// <summary>
        /// Copies identification number and name directly and resolves the short code with one CRM
        /// lookup; a null representative leaves the columns unchanged.
        /// </summary>
        private void MapRepresentitveHeaderPartyData(DeclarationSearch updatedDeclarationSearch, ICdsDeclarationParty representative)
        {
            if (representative == null)
            {
                Logger.Debug(x => x.Message("No CDS representitive party - representitive data found."));
                return;
            }

            updatedDeclarationSearch.HeaderRepresentativeEori = representative.IdentificationNumber;
            updatedDeclarationSearch.HeaderRepresentativeName = representative.Name;
            updatedDeclarationSearch.HeaderRepresentativeShortCode = MapHeaderPatyShortCode(representative);
        }

        private void MapBuyerHeaderPartyData(DeclarationSearch updatedDeclarationSearch, ICdsDeclarationParty buyer)
        {
            if (buyer == null)
            {
                Logger.Debug(x => x.Message("No CDS representitive party - buyer data found."));
                return;
            }

            updatedDeclarationSearch.HeaderBuyerEori = buyer.IdentificationNumber;
            updatedDeclarationSearch.HeaderBuyerName = buyer.Name;
            updatedDeclarationSearch.HeaderBuyerShortCode = MapHeaderPatyShortCode(buyer);
        }

        private void MapSellerHeaderPartyData(DeclarationSearch updatedDeclarationSearch, ICdsDeclarationParty seller)
        {
            if (seller == null)
            {
                Logger.Debug(x => x.Message("No CDS representitive party - seller data found."));
                return;
            }

            updatedDeclarationSearch.HeaderSellerEori = seller.IdentificationNumber;
            updatedDeclarationSearch.HeaderSellerName = seller.Name;
            updatedDeclarationSearch.HeaderSellerShortCode = MapHeaderPatyShortCode(seller);
        }

        /// <summary>
        /// Copies the first reference of each of the types MCR, DCR and DCS into its own column; a
        /// missing type writes null. When none of the three types is present, all three columns
        /// keep their previous values.
        /// </summary>
        private void MapUcrDataFromPreviousDocuments(DeclarationSearch updatedDeclarationSearch, IList<ICdsPreviousDocument> cdsDeclarationPreviousDocuments)
        {
            // PreviousDocuments must be non-null here, since Any is called on it directly.
            if (!cdsDeclarationPreviousDocuments.Any(x => x.Type == "MCR" || x.Type == "DCR" || x.Type == "DCS"))
            {
                return;
            }

            // FirstOrDefault means only the first document of each type counts when several share
            // a type.
            updatedDeclarationSearch.MasterUcr = cdsDeclarationPreviousDocuments.FirstOrDefault(x => x.Type == "MCR")?.Reference;
            updatedDeclarationSearch.DeclarationUcr = cdsDeclarationPreviousDocuments.FirstOrDefault(x => x.Type == "DCR")?.Reference;
            updatedDeclarationSearch.DeclarationUcrPartNumber = cdsDeclarationPreviousDocuments.FirstOrDefault(x => x.Type == "DCS")?.Reference;
        }

        /// <summary>
        /// A null declarant leaves the declarant columns unchanged; otherwise the short code costs
        /// one CRM lookup when an account id is set.
        /// </summary>
        private void MapDeclarantHeaderPartyData(DeclarationSearch updatedDeclarationSearch, ICdsDeclarationParty declarant)
        {
            if (declarant == null)
            {
                Logger.Debug(x => x.Message("No declarant data found."));
                return;
            }

            updatedDeclarationSearch.DeclarantEori = declarant.IdentificationNumber;
            updatedDeclarationSearch.DeclarantName = declarant.Name;
            updatedDeclarationSearch.DeclarantShortCode = MapHeaderPatyShortCode(declarant);
        }

        /// <summary>
        /// Called with either the Consignee or the Importer, depending on whether the declaration
        /// is an export.
        /// </summary>
        private void MapConsigneeHeaderPartyData(DeclarationSearch updatedDeclarationSearch, ICdsDeclarationParty consignee)
        {
            if (consignee == null)
            {
                Logger.Debug(x => x.Message("No party data found."));
                return;
            }

            updatedDeclarationSearch.HeaderConsigneeEori = consignee.IdentificationNumber;
            updatedDeclarationSearch.HeaderConsigneeName = consignee.Name;
            updatedDeclarationSearch.HeaderConsigneeShortCode = MapHeaderPatyShortCode(consignee);
        }

        /// <summary>
        /// Always receives the Exporter party from MapHeaderProperties, so consignor columns mirror
        /// the exporter's values.
        /// </summary>
        private void MapConsignorHeaderPartyData(DeclarationSearch updatedDeclarationSearch, ICdsDeclarationParty party)
        {
            if (party == null)
            {
                Logger.Debug(x => x.Message("No party data found."));
                return;
            }

            updatedDeclarationSearch.HeaderConsignorEori = party.IdentificationNumber;
            updatedDeclarationSearch.HeaderConsignorName = party.Name;
            updatedDeclarationSearch.HeaderConsignorShortCode = MapHeaderPatyShortCode(party);
        }

        /// <summary>
        /// Sets the header exporter columns; the item-level exporter columns are set separately in
        /// MapCommonProperties.
        /// </summary>
        private void MapExporterHeaderPartyData(DeclarationSearch updatedDeclarationSearch, ICdsDeclarationParty exporter)
        {
            if (exporter == null)
            {
                Logger.Debug(x => x.Message("No exporter data found."));
                return;
            }

            updatedDeclarationSearch.HeaderExporterEori = exporter.IdentificationNumber;
            updatedDeclarationSearch.HeaderExporterName = exporter.Name;
            updatedDeclarationSearch.HeaderExporterShortCode = MapHeaderPatyShortCode(exporter);
        }

        /// <summary>
        /// Takes characters four to six of the code, for example "ABCDEFG" gives "DEF"; null, empty
        /// or codes shorter than six characters give an empty string, not null.
        /// </summary>
        private string SetBadgeAirportCode(string portCode)
        {
            return string.IsNullOrEmpty(portCode) || portCode.Length < 6 ? string.Empty : portCode.Substring(3, 3);
        }

        /// <summary>
        /// Takes up to the first three characters, so "AB" stays "AB" and "ABCDE" becomes "ABC";
        /// null or empty gives an empty string.
        /// </summary>
        private string SetBadge(string badgeToMap)
        {
            return string.IsNullOrEmpty(badgeToMap) ? string.Empty : badgeToMap.Substring(0, Math.Min(3, badgeToMap.Length));
        }

        /// <summary>
        /// Delegates to the shared declaration type functions; the result picks the Consignee or
        /// Importer source for the header consignee columns.
        /// </summary>
        private bool IsExport(Guid internalDeclarationTypeId)
        {
            return CdsDeclarationTypeFunctions.IsDeclarationExportType(internalDeclarationTypeId);
        }
    }
}
