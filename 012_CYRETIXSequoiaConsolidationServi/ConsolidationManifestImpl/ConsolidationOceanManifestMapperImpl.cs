/*
 * Builds a printable ocean consolidation manifest from a consolidation. Header data comes from the
 * consolidation's ocean document, and one line is added for each linked shipment.
 * CreateOceanConsolidationManifest fills the header fields, then asks the entity linking service
 * for the shipments tied to the consolidation and maps each one. A shipment with a linked ocean
 * document is mapped from its house ocean document plus a few shipment fields; otherwise it is
 * mapped from the shipment record and its consignor and consignee account addresses. The three
 * service clients are created lazily on first use and share the credential given to the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.ConsolidationService.ConsolidationManifestImpl
{

    /// <summary>
    /// Holds no per-manifest state; only the cached service clients persist between calls, so one
    /// instance can map several consolidations in turn.
    /// </summary>
    internal class ConsolidationOceanManifestMapperImpl
    {
        /// <summary>
        /// Creates the empty manifest and line entities, and turns a consolidation entity into the
        /// identifier that the services take.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ICredential m_Credential;

        /// <summary>
        /// These three stay null until the matching property below first runs; that property is the
        /// only place that assigns them.
        /// </summary>
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient; 
        private ITransportationServiceClient m_TransportationServiceClient;
        private IShipmentServiceClient m_ShipmentServiceClient;

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                // The first read asks the factory for the client and sets the shared credential on
                // it, so every later call through this client runs under the same credential. The
                // two properties below follow the same pattern.
                if (m_EntityLinkingServiceClient == null)
                {
                    m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                    m_EntityLinkingServiceClient.Credential = m_Credential;
                }
                return m_EntityLinkingServiceClient;
            }
        }

        private ITransportationServiceClient TransportationServiceClient
        {
            get
            {
                if (m_TransportationServiceClient == null)
                {
                    m_TransportationServiceClient = m_ServiceClientFactory.GetServiceClient<ITransportationServiceClient>();
                    m_TransportationServiceClient.Credential = m_Credential;
                }
                return m_TransportationServiceClient;
            }
        }

        private IShipmentServiceClient ShipmentServiceClient
        {
            get
            {
                if (m_ShipmentServiceClient == null)
                {
                    m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();
                    m_ShipmentServiceClient.Credential = m_Credential;
                }
                return m_ShipmentServiceClient;
            }
        }

        /// <summary>
        /// Only stores its arguments; no service is contacted until a mapping method runs.
        /// </summary>
        public ConsolidationOceanManifestMapperImpl(
            IDomainEntitiesProvider domainEntitiesProvider,
            IServiceClientFactory serviceClientFactory,
            ICredential credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_Credential = credential;
        }

        /// <summary>
        /// Makes one call for the consolidation-level ocean document, then one linking call plus
        /// per-shipment calls while building the lines; userName is copied to PrintedBy as given.
        /// </summary>
        public IOceanConsolidationManifest CreateOceanConsolidationManifest(IConsolidation consolidation, string userName)
        {
            IOceanConsolidationManifest oceanConsolidationManifest =
                m_DomainEntitiesProvider.CreateSequoiaEntity<IOceanConsolidationManifest>();

            // The header takes booking number, ports, vessel, weight and both party address blocks
            // from this document.
            IOceanDocument consolidationOceanDocument = TransportationServiceClient.GetConsolidationOceanDocument(
                m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(consolidation));

            // With no category, BillOfLadingNumber is left as created. A category whose Id equals
            // this fixed Guid takes the HouseDocument; every other category takes the
            // MasterDocument.
            if (consolidation.ConsolidationCategory != null)
            {
                oceanConsolidationManifest.BillOfLadingNumber = consolidation.ConsolidationCategory.Id ==
                                                                new Guid("2032544B-057A-44C2-ABC9-9E4B00E172F1")
                    ? consolidation.HouseDocument
                    : consolidation.MasterDocument;
            }

            oceanConsolidationManifest.BookingReferenceNumber = consolidationOceanDocument.BookingNumber;
            oceanConsolidationManifest.PortOfDestination = consolidationOceanDocument.PortOfDischarge;
            oceanConsolidationManifest.PortOfOrigin = consolidationOceanDocument.PortOfLoading;
            // SailingDate comes from the consolidation itself, not from the ocean document.
            oceanConsolidationManifest.SailingDate = consolidation.DepartureDate;
            oceanConsolidationManifest.VesselName = consolidationOceanDocument.OceanVessel;

            oceanConsolidationManifest.PrintedBy = userName;
            // Formatted in the current culture with one decimal place, so 1234.56 becomes
            // "1234.6"; a missing weight gives an empty string rather than "0.0". The package
            // count below uses "0", so 12 becomes "12".
            oceanConsolidationManifest.TotalGrossWeight = consolidationOceanDocument.TotalGrossWeightOfGoods.HasValue
                                                              ? consolidationOceanDocument.
                                                                    TotalGrossWeightOfGoods.Value.ToString("0.0")
                                                              : string.Empty;
            oceanConsolidationManifest.TotalNumberOfPieces = consolidation.TotalShipmentPackages.HasValue
                                                                 ? consolidation.TotalShipmentPackages.Value.
                                                                       ToString("0")
                                                                 : string.Empty;
            oceanConsolidationManifest.ShipperAddress = consolidationOceanDocument.ShipperNameAndAddress;
            oceanConsolidationManifest.ConsigneeAddress = consolidationOceanDocument.ConsigneeNameAndAddress;

            // Builds the per-shipment lines, which costs one linking call and then service calls
            // for each linked shipment.
            oceanConsolidationManifest.Shipments = GetOceanConsolidationManifestShipments(consolidation);
            // Local time taken after all service calls have returned.
            oceanConsolidationManifest.DatePrinted = DateTime.Now;

            return oceanConsolidationManifest;
        }

        /// <summary>
        /// Gets the ocean manifest shipments.
        /// Using entity link service we find all shipments linked to the consolidation.
        /// We get the ocean document and use it as source of hbl data, otherwise we use the shipment as source of the hbl data.
        /// </summary>
        /// <param name="consolidation">The consolidation.</param>
        private List<IOceanConsolidationManifestShipment> GetOceanConsolidationManifestShipments(
            IConsolidation consolidation)
        {
            // Lines keep the order in which the linking service returns the identifiers; shipments
            // whose mapping yields null are dropped, so the result is an empty list when nothing
            // maps.
            List<IOceanConsolidationManifestShipment> oceanConsolidationManifestShipments =
                new List<IOceanConsolidationManifestShipment>();

            // This is the first use of EntityLinkingServiceClient in a mapping run, which creates
            // m_EntityLinkingServiceClient, the field that the per-shipment method then reads
            // directly.
            foreach (IEntityIdentifier shipmentIdentifier in EntityLinkingServiceClient.GetShipmentsAssociatedToConsolidation(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(consolidation)))
            {
                IOceanConsolidationManifestShipment oceanConsolidationManifestShipment = GetOceanConsolidationManifestShipment(shipmentIdentifier);
                if (oceanConsolidationManifestShipment != null)
                {
                    oceanConsolidationManifestShipments.Add(oceanConsolidationManifestShipment);
                }
            }
            return oceanConsolidationManifestShipments;
        }

        /// <summary>
        /// Reads m_EntityLinkingServiceClient through the field, not the property, so it depends on
        /// the client already existing, as the loop in GetOceanConsolidationManifestShipments
        /// ensures before each call. The linked document identifier only decides which path to
        /// take; the document itself is fetched again by shipment identifier. If a link exists but
        /// that fetch returns null, the shipment yields null and is dropped, with no fall back to
        /// the shipment data.
        /// </summary>
        private IOceanConsolidationManifestShipment GetOceanConsolidationManifestShipment(IEntityIdentifier shipmentIdentifier)
        {
            //get ocean document linked to shipment
            IEntityIdentifier oceanDocumentIdentifier = m_EntityLinkingServiceClient.GetOceanDocumentLinkedToShipment(shipmentIdentifier);
            // Fetched on both paths, because the ocean-document path still takes pieces and goods
            // description from the shipment.
            IShipment shipment = GetShipment(shipmentIdentifier);
            if (oceanDocumentIdentifier != null)
            {
                return GetOceanConsolidationManifestShipmentFromOceanDocument(TransportationServiceClient.GetShipmentHouseOceanDocument(shipmentIdentifier), shipment);
            }

            return GetOceanConsolidationManifestShipmentFromShipment(shipment);
        }

        /// <summary>
        /// Looks the shipment up by the raw Id of its identifier.
        /// </summary>
        private IShipment GetShipment(IEntityIdentifier shipmentIdentifier)
        {
            return ShipmentServiceClient.GetShipment(shipmentIdentifier.Id);
        }

        /// <summary>
        /// House bill, destination port and both party address blocks come from the house document,
        /// while pieces and description come from the shipment; the separate name, street and city
        /// fields are not filled on this path.
        /// </summary>
        private IOceanConsolidationManifestShipment GetOceanConsolidationManifestShipmentFromOceanDocument(IOceanDocument shipmentHouseOceanDocument, IShipment shipment)
        {
            if (shipmentHouseOceanDocument == null)
            {
                return null;
            }
            IOceanConsolidationManifestShipment oceanConsolidationManifestShipment =
                m_DomainEntitiesProvider.CreateSequoiaEntity<IOceanConsolidationManifestShipment>();

            oceanConsolidationManifestShipment.HouseBillOfLadingNumber = shipmentHouseOceanDocument.HouseBillOfLadingNumber;
            oceanConsolidationManifestShipment.Destination = shipmentHouseOceanDocument.PortOfDischarge;
            oceanConsolidationManifestShipment.ShipperAddress = shipmentHouseOceanDocument.ShipperNameAndAddress;
            oceanConsolidationManifestShipment.ConsigneeAddress = shipmentHouseOceanDocument.ConsigneeNameAndAddress;
            // Both counts use invariant culture, so a weight of 1234.5 prints as "1234.5" whatever
            // the server culture, with no fixed number of decimals, unlike the header's "0.0"
            // format.
            oceanConsolidationManifestShipment.Pieces =
                shipment.Packages.HasValue
                    ? shipment.Packages.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    : string.Empty;
            oceanConsolidationManifestShipment.Weight =
                shipmentHouseOceanDocument.TotalGrossWeightOfGoods.HasValue
                    ? shipmentHouseOceanDocument.TotalGrossWeightOfGoods.Value.ToString(
                        System.Globalization.CultureInfo.InvariantCulture)
                    : string.Empty;
            oceanConsolidationManifestShipment.Description = shipment.GoodsDescription;

            return oceanConsolidationManifestShipment;
        }

        /// <summary>
        /// Used when no ocean document is linked; a null shipment yields null, which the caller
        /// drops.
        /// </summary>
        private IOceanConsolidationManifestShipment GetOceanConsolidationManifestShipmentFromShipment(IShipment shipment)
        {
            if (shipment == null)
            {
                return null;
            }

            IOceanConsolidationManifestShipment oceanConsolidationManifestShipment =
                GetPartiesMappedOceanConsolidationManifestShipment(shipment);

            oceanConsolidationManifestShipment.HouseBillOfLadingNumber = shipment.House;
            // Destination here is the IATA port code of the shipment's destination, or empty when
            // there is none, whereas the ocean-document path uses the port of discharge text.
            oceanConsolidationManifestShipment.Destination = shipment.Destination != null
                                                                 ? shipment.Destination.IataPortCode
                                                                 : string.Empty;
            oceanConsolidationManifestShipment.Pieces =
                shipment.Packages.HasValue
                    ? shipment.Packages.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    : string.Empty;
            // GrossWeight is read without a HasValue check, so this path always prints a weight.
            oceanConsolidationManifestShipment.Weight =
                shipment.GrossWeight.ToString(System.Globalization.CultureInfo.InvariantCulture);
            oceanConsolidationManifestShipment.Description = shipment.GoodsDescription;

            return oceanConsolidationManifestShipment;
        }

        /// <summary>
        /// Creates the line entity and fills name and address fields for each party that is
        /// present; a missing consignor or consignee leaves that party's fields at their defaults.
        /// </summary>
        private IOceanConsolidationManifestShipment GetPartiesMappedOceanConsolidationManifestShipment(IShipment shipment)
        {
            IOceanConsolidationManifestShipment oceanConsolidationManifestShipment =
                m_DomainEntitiesProvider.CreateSequoiaEntity<IOceanConsolidationManifestShipment>();

            if (shipment.Consignor != null)
            {
                // Prefers the first address flagged for ocean documentation, else the first
                // primary address. First throws InvalidOperationException when neither kind
                // exists, and nothing here catches it, so the whole manifest call fails.
                IAccountAddress shipperAccountAddress = shipment.Consignor.Addresses.FirstOrDefault(x => x.IsOceanDocumentation) ??
                           shipment.Consignor.Addresses.First(x => x.IsPrimaryAddress);

                oceanConsolidationManifestShipment.ShipperName = shipment.Consignor.Name;
                oceanConsolidationManifestShipment.ShipperStreet1 = shipperAccountAddress.Street1;
                oceanConsolidationManifestShipment.ShipperStreet2 = shipperAccountAddress.Street2;
                oceanConsolidationManifestShipment.ShipperStreet3 = shipperAccountAddress.Street3;
                oceanConsolidationManifestShipment.ShipperCity = shipperAccountAddress.City;
                oceanConsolidationManifestShipment.ShipperState = shipperAccountAddress.State;
                oceanConsolidationManifestShipment.ShipperPostCode = shipperAccountAddress.PostCode;
                oceanConsolidationManifestShipment.ShipperCountryCode = shipperAccountAddress.CountryCode;
            }

            if (shipment.Consignee != null)
            {
                // Same selection rule as for the shipper: the ocean-documentation address first,
                // then the primary one, and an exception if the consignee has neither.
                IAccountAddress consigneeAccountAddress = shipment.Consignee.Addresses.FirstOrDefault(x => x.IsOceanDocumentation) ??
                          shipment.Consignee.Addresses.First(x => x.IsPrimaryAddress);

                oceanConsolidationManifestShipment.ConsigneeName = shipment.Consignee.Name;
                oceanConsolidationManifestShipment.ConsigneeStreet1 = consigneeAccountAddress.Street1;
                oceanConsolidationManifestShipment.ConsigneeStreet2 = consigneeAccountAddress.Street2;
                oceanConsolidationManifestShipment.ConsigneeStreet3 = consigneeAccountAddress.Street3;
                oceanConsolidationManifestShipment.ConsigneeCity = consigneeAccountAddress.City;
                oceanConsolidationManifestShipment.ConsigneeState = consigneeAccountAddress.State;
                oceanConsolidationManifestShipment.ConsigneePostCode = consigneeAccountAddress.PostCode;
                oceanConsolidationManifestShipment.ConsigneeCountryCode = consigneeAccountAddress.CountryCode;
            }
            return oceanConsolidationManifestShipment;
        }
    }
}
