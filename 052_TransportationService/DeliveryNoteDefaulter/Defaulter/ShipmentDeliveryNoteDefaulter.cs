/*
 * Builds a delivery note for a shipment by fetching it by the identifier's id and copying its
 * references, packages, weight, goods, parties and locations onto a new note. TransportDetails is
 * then filled in an air or ocean format, chosen by the shipment category's transport mode. A
 * shipment that cannot be found gives an empty note rather than null, so callers always receive an
 * object.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.TransportationService.DeliveryNoteDefaulter.Interfaces;

namespace CYRETIX.Sequoia.TransportationService.DeliveryNoteDefaulter.Defaulter
{
  public class ShipmentDeliveryNoteDefaulter : IDeliveryNoteDefaulter
  {
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    private readonly Server.Client.Shipment.IShipmentServiceClient m_ShipmentServiceClient;

    /// <summary>
    /// The shipment client is obtained once here and reused for every Create.
    /// </summary>
    public ShipmentDeliveryNoteDefaulter(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory)
    {
      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_ShipmentServiceClient = serviceClientFactory.GetServiceClient<Server.Client.Shipment.IShipmentServiceClient>();
    }

    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    public IDeliveryNote Create(IEntityIdentifier entityIdentifier)
    {
      var deliveryNote = m_DomainEntitiesProvider.CreateSequoiaEntity<IDeliveryNote>();
      Logger.Debug(x => x.Message("Getting Shipment with ID [{0}] from Shipment service", entityIdentifier.Id));

      var shipment = m_ShipmentServiceClient.GetShipment(entityIdentifier.Id);
      if (shipment == null)
      {
        Logger.Debug(x => x.Message("No Shipment with ID [{0}] found; returning unpopulated Delivery Note", entityIdentifier.Id));
        return deliveryNote;
      }

      deliveryNote.Master = shipment.Master;
      deliveryNote.House = shipment.House;
      deliveryNote.NumberOfPackages = shipment.Packages;
      deliveryNote.GrossWeight = Convert.ToDouble(shipment.GrossWeight);
      deliveryNote.GoodsDescription = shipment.GoodsDescription;
      deliveryNote.Consignee = shipment.Consignee;
      deliveryNote.Consignor = shipment.Consignor;
      deliveryNote.Origin = shipment.Origin;
      deliveryNote.Destination = shipment.Destination;
      deliveryNote.OurReference = shipment.ShipmentReference;

      if (shipment.ShipmentCategory.TransportMode == "category://air")
      {
        GetAirTransportDetails(shipment, deliveryNote);
      }
      else
      {
        GetOceanTransportDetails(shipment, deliveryNote);
      }
      return deliveryNote;
    }

    /// <summary>
    /// With no air carrier TransportDetails is left unset, and with a carrier that has no code it
    /// is set to empty. Otherwise it holds the carrier code and flight number with no space between
    /// them, then the shipment date in the current culture's short date format.
    /// </summary>
    private void GetAirTransportDetails(IShipment shipmentRecord, IDeliveryNote deliveryNote)
    {
      if (shipmentRecord.AirCarrier == null)
      {
        return;
      }

      var arrivalDateString = shipmentRecord.ShipmentDate.HasValue
        ? shipmentRecord.ShipmentDate.Value.ToString("d")
        : string.Empty;

      deliveryNote.TransportDetails = string.IsNullOrEmpty(shipmentRecord.AirCarrier.Code)
        ? string.Empty
        : string.Format("{0}{1} {2}",
                        shipmentRecord.AirCarrier.Code,
                        shipmentRecord.FlightNumber,
                        arrivalDateString);


      // Caps the text at 50 characters, keeping the first 50 of anything longer.
      if (!string.IsNullOrEmpty(deliveryNote.TransportDetails) &&
          deliveryNote.TransportDetails.Length > 50)
      {
        deliveryNote.TransportDetails =
          deliveryNote.TransportDetails.Substring(0, 50);
      }
    }

    /// <summary>
    /// Always writes voyage, vessel and date joined by single spaces, so missing parts leave their
    /// separators, e.g. voyage 042 with no vessel or date gives "042  ". The result is then capped
    /// at 50 characters.
    /// </summary>
    private void GetOceanTransportDetails(IShipment shipmentRecord, IDeliveryNote deliveryNote)
    {
      var eta = shipmentRecord.ShipmentDate.HasValue ? shipmentRecord.ShipmentDate.Value.ToString("d") : string.Empty;
      deliveryNote.TransportDetails = string.Format("{0} {1} {2}", shipmentRecord.Voyage, shipmentRecord.Vessel, eta);

      if (!string.IsNullOrEmpty(deliveryNote.TransportDetails) && deliveryNote.TransportDetails.Length > 50)
      {
        deliveryNote.TransportDetails = deliveryNote.TransportDetails.Substring(0, 50);
      }
    }
  }
}
