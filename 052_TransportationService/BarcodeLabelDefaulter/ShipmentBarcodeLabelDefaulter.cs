/*
 * Fills a barcode label from the shipment that its parent identifies. DefaultData logs at debug
 * level and returns unless the parent is an entity identifier of the shipment type and the
 * shipment can be fetched. Fields shared by every label type are set first. Labels other than air
 * waybill labels also get house, origin, consignee and piece counts, which use the air waybill
 * provider and the entity linking and consolidation services. Those service clients are created on
 * first use and kept for the life of the instance.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.TransportationService.AirWaybillDefaulter;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using IEntityLinkingServiceClient = CYRETIX.Sequoia.Server.Client.EntityLinkingService.IEntityLinkingServiceClient; 

namespace CYRETIX.Sequoia.TransportationService.BarcodeLabelDefaulter
{
    public class ShipmentBarcodeLabelDefaulter : IBarcodeLabelDataDefaulter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IAirWaybillProvider m_AirWaybillProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private IEntityLinkingServiceClient m_EntityLinkingService;
        private IShipmentServiceClient m_ShipmentService;
        private IConsolidationServiceClient m_ConsolidationService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// A fixed priority value of 20, exposed through the IBarcodeLabelDataDefaulter contract.
        /// </summary>
        public int Priority
        {
            get { return 20; }
        }

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                // Creates the client on first access and reuses it after that; the two properties
                // below work the same way.
                return m_EntityLinkingService ?? (m_EntityLinkingService = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
            }
        }

        private IShipmentServiceClient ShipmentServiceClient
        {
            get
            {
                return m_ShipmentService ?? (m_ShipmentService = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>());
            }
        }

        private IConsolidationServiceClient ConsolidationServiceClient
        {
            get
            {
                return m_ConsolidationService ?? (m_ConsolidationService = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>());
            }
        }

        public ShipmentBarcodeLabelDefaulter(IServiceClientFactory serviceClientFactory, IAirWaybillProvider airWaybillProvider, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_AirWaybillProvider = airWaybillProvider;
        }

        public void DefaultData(IBarcodeLabel barcodeLabel)
        {
            if (barcodeLabel == null)
            {
                return;
            }

            var shipmentIdentifier = barcodeLabel.Parent as IEntityIdentifier;

            if (shipmentIdentifier == null)
            {
                Logger.Debug(x => x.Message("Parent of IBarcodeLabel is not an IEntityIdentifier"));
                return;
            }

            // Compares the identifier's entity type text with the interface name "IShipment".
            if (!shipmentIdentifier.EntityType.Equals(typeof(IShipment).Name))
            {
                Logger.Debug(x => x.Message("Parent of IBarcodeLabel does not identify an IShipment"));
                return;
            }

            var shipment = ShipmentServiceClient.GetShipment(shipmentIdentifier.Id);

            if (shipment == null)
            {
                Logger.Debug(x => x.Message("Parent of IBarcodeLabel not found"));
                return;
            }

            Logger.Debug(x => x.Message("Mapping property values from Shipment with ID [{0}] to Barcode Label", shipment.Id));
            PopulateBarcodeLabel(barcodeLabel, shipment);
        }

        private void PopulateBarcodeLabel(IBarcodeLabel barcodeLabel, IShipment shipment)
        {
            // These properties should always be set regardless of the LabelType.
            barcodeLabel.CarrierName = shipment.AirCarrier?.Name;
            barcodeLabel.Destination = shipment.Destination?.IataPortCode;
            // Set for every label type. For labels other than air waybill labels, this value is
            // replaced below by the result of GetNumberOfMasterPieces.
            barcodeLabel.NumberOfMasterPieces = shipment.Packages ?? 0;
            
            // Only some of the properties should be set if the LabelType == AirWaybill.
            if (barcodeLabel.LabelType != BarcodeLabelType.AirWaybill)
            {
                if (barcodeLabel.LabelType == BarcodeLabelType.NotSet)
                {
                    // An unset type is decided from a fixed shipment category id: that category
                    // gives ULD and any other category gives ShortLabel. GetNumberOfMasterPieces
                    // tests the same id.
                    barcodeLabel.LabelType = shipment.ShipmentCategory.Id == new Guid("7C6E2C11-3B8C-41AD-B6C9-9E3F00A6317E") ?
                        BarcodeLabelType.ULD : BarcodeLabelType.ShortLabel;
                }

                barcodeLabel.HouseWeight = shipment.GrossWeight;
                barcodeLabel.WayBillHouse = shipment.House;
                barcodeLabel.Origin = shipment.Origin?.IataPortCode;
                barcodeLabel.Consignee = GetConsigneeDetails(barcodeLabel, shipment);
                barcodeLabel.NumberOfMasterPieces = GetNumberOfMasterPieces(shipment);
                barcodeLabel.NumberOfHousePieces = shipment.Packages ?? 0;
            }

            // These properties should always be set regardless of the LabelType.
            if (string.IsNullOrEmpty(shipment.Master) || shipment.Master.Length < 11)
            {
                // A master number that is null or shorter than 11 characters clears both the
                // prefix and the master fields.
                barcodeLabel.WayBillMaster = null;
                barcodeLabel.WayBillPrefix = null;
            }
            else if (shipment.Master.Length == 11)
            {
                // Exactly 11 characters are split into a 3-character prefix and an 8-character
                // number; for example, "12312345675" gives "123" and "12345675".
                barcodeLabel.WayBillPrefix = shipment.Master.Substring(0, 3);
                barcodeLabel.WayBillMaster = shipment.Master.Substring(3, 8);
            }
            else if (shipment.Master.IndexOf('-') != 3)
            {
                // A longer number is accepted only when it has a hyphen at index 3.
                barcodeLabel.WayBillMaster = null;
                barcodeLabel.WayBillPrefix = null;
            }
            else
            {
                // Takes the 8 characters after the hyphen; for example, "123-12345675" gives "123"
                // and "12345675". This is in range because the length here is at least 12.
                barcodeLabel.WayBillPrefix = shipment.Master.Substring(0, 3);
                barcodeLabel.WayBillMaster = shipment.Master.Substring(4, 8);
            }
        }

        /// <summary>
        /// Loads the master air waybill for the label's parent, passing the shipment's ModifiedBy,
        /// and returns the free text of its consignee.
        /// </summary>
        private string GetConsigneeDetails(IBarcodeLabel barcodeLabel, IShipment shipment)
        {
            var awbAccount = m_AirWaybillProvider.GetAirWaybill(barcodeLabel.Parent as IEntityIdentifier, shipment.ModifiedBy,
               AirWaybillType.Master).Consignee;
            return awbAccount.FreeText;
        }

        /// <summary>
        /// Shipments in the fixed category that have a package count use that count. Other
        /// shipments use the total shipment packages of the consolidation linked to them. A missing
        /// link, a missing consolidation or a missing total gives 0.
        /// </summary>
        private int GetNumberOfMasterPieces(IShipment shipment)
        {
            if (shipment.ShipmentCategory.Id == new Guid("7C6E2C11-3B8C-41AD-B6C9-9E3F00A6317E") && shipment.Packages.HasValue)
            {
                return shipment.Packages.Value;
            }

            var selectedConsolidationId = EntityLinkingServiceClient.GetConsolidationAssociatedToShipment(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(shipment));

            if (selectedConsolidationId == null)
            {
                return 0;
            }

            var consolidation = ConsolidationServiceClient.GetConsolidation(selectedConsolidationId);
            if (consolidation != null && consolidation.TotalShipmentPackages.HasValue)
            {
                    return (int)consolidation.TotalShipmentPackages;
            }

            return 0;
        }
    }
}
