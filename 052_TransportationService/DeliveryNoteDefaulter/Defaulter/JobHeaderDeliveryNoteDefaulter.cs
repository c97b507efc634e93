/*
 * Builds a delivery note for a job header by fetching the job and copying its reference, packages,
 * goods, weight, locations and parties onto a new note. It then adds air-waybill and transport
 * details from one of two sources chosen by job type. Jobs of one fixed job type read these from
 * the agent inventory linked to the job's reference, and every other job reads them from the job's
 * shipment, if it has one. Locations and countries come from the lookup service and accounts from
 * the CRM client. Related records that are not found leave their fields unset rather than failing.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.TransportationService.DeliveryNoteDefaulter.Interfaces;

namespace CYRETIX.Sequoia.TransportationService.DeliveryNoteDefaulter.Defaulter
{
  public class JobHeaderDeliveryNoteDefaulter : IDeliveryNoteDefaulter
  {
    private readonly IJobServiceClient m_JobServiceClient;
    private readonly ICrmServiceClient m_CrmServiceClient;
    private readonly IServiceClientFactory m_ServiceClientFactory;
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    private readonly ISequoiaEntityLookupService m_LookupService;

    /// <summary>
    /// The job and CRM clients are taken from the factory once here and reused for every Create,
    /// while the factory is kept to fetch the linking and shipment clients on each call.
    /// </summary>
    public JobHeaderDeliveryNoteDefaulter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
    {
      m_ServiceClientFactory = serviceClientFactory;
      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_LookupService = lookupService;
      m_JobServiceClient = serviceClientFactory.GetServiceClient<IJobServiceClient>();
      m_CrmServiceClient = serviceClientFactory.GetServiceClient<ICrmServiceClient>();
    }

    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// Never returns null: an unknown job id still yields a freshly created, empty note.
    /// </summary>
    public IDeliveryNote Create(IEntityIdentifier entityIdentifier)
    {
      var jobHeader = m_JobServiceClient.GetJob(entityIdentifier.Id, m_DomainEntitiesProvider);       
      var deliveryNote = m_DomainEntitiesProvider.CreateSequoiaEntity<IDeliveryNote>();
      if (jobHeader == null)
      {
        Logger.Debug(x => x.Message("Did not find a matching import job with JobHeaderId: [{0}]. Returning empty delivery note", entityIdentifier.Id));
        return deliveryNote;
      }

      // This runs before the transport step because the agent-inventory branch overwrites
      // NumberOfPackages with PiecesExpected, so reversing the order would lose that override.
      PopulateDeliveryNoteFromJob(jobHeader, deliveryNote);

      // Only jobs whose JobTypeId equals this one fixed id take the agent-inventory branch, and
      // any other job type falls back to the shipment.
      if (new[] { Guid.Parse("A851D7FB-E561-49A0-BAF8-9E0700BC5C19") }.Contains(jobHeader.JobTypeId))
      {
        PopulateDeliveryNoteFromAgentInventory(jobHeader, deliveryNote);
      }
      else
      {
        PopulateDeliveryNoteFromShipment(jobHeader, deliveryNote);
      }
      return deliveryNote;
    }

    private void PopulateDeliveryNoteFromJob(IJobHeader jobHeader, IDeliveryNote deliveryNote)
    {
      deliveryNote.OurReference = jobHeader.JobReference;
      deliveryNote.NumberOfPackages = jobHeader.Packages;
      deliveryNote.GoodsDescription = jobHeader.GoodsDescription;
      // Weight is copied only when present, so a missing weight leaves whatever the newly created
      // note holds.
      if (jobHeader.GrossWeight.HasValue)
      { deliveryNote.GrossWeight = Convert.ToDouble(jobHeader.GrossWeight); }

      if (jobHeader.OriginLocationId.HasValue)
      {
        deliveryNote.Origin = m_LookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", jobHeader.OriginLocationId.Value);
      }
      if (jobHeader.DestinationLocationId.HasValue)
      {
        deliveryNote.Destination = m_LookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", jobHeader.DestinationLocationId.Value);
      }

      // Deliver-to name and address come from the consignee only on jobs whose Type is "Import" in
      // any letter case. Other jobs get the consignee but no deliver-to fields.
      if (jobHeader.ConsigneeAccountId.HasValue)
      {
        var consignee = GetCrmAccount(jobHeader.ConsigneeAccountId.Value);
        if (consignee != null)
        {
          deliveryNote.Consignee = consignee;
          if (jobHeader.Type.Equals("Import", StringComparison.InvariantCultureIgnoreCase))
          {
            SetDeliverToDetails(deliveryNote, consignee);
          }
        }
      }
      if (jobHeader.ConsignorAccountId.HasValue)
      {
        // Unlike the consignee, the result is assigned even when the CRM lookup returns null.
        var crmAccount = GetCrmAccount(jobHeader.ConsignorAccountId.Value);
        deliveryNote.Consignor = crmAccount;
      }
    }
    
    private void SetDeliverToDetails(IDeliveryNote deliveryNote, IAccount consigneeAccount)
    {
      if (consigneeAccount == null)
      { return; }
      deliveryNote.DeliverToName = consigneeAccount.Name;
      MapDeliverToAddress(deliveryNote, FindAddressToUse(consigneeAccount));
    }

    /// <summary>
    /// Street, city, state and postcode are copied as stored, while country code and name come from
    /// a country lookup by the address's ISO code. If no country matches, those two fields stay
    /// unset even though the street fields are already written.
    /// </summary>
    private void MapDeliverToAddress(IDeliveryNote deliveryNoteNote, IAccountAddress deliveryNoteAddress)
    {
      if (deliveryNoteAddress == null)
      { return; }
      deliveryNoteNote.DeliverToStreet1 = deliveryNoteAddress.Street1;
      deliveryNoteNote.DeliverToStreet2 = deliveryNoteAddress.Street2;
      deliveryNoteNote.DeliverToStreet3 = deliveryNoteAddress.Street3;
      deliveryNoteNote.DeliverToCity = deliveryNoteAddress.City;
      deliveryNoteNote.DeliverToState = deliveryNoteAddress.State;
      deliveryNoteNote.DeliverToPostCode = deliveryNoteAddress.PostCode;
      var country = m_LookupService.GetSingleLookup<ICountryLookup>("IsoCode = '{0}'", deliveryNoteAddress.CountryCode);
      if (country == null)
      { return; }

      deliveryNoteNote.DeliverToCountryCode = country.IsoCode;
      deliveryNoteNote.DeliverToCountryName = country.CountryName;
    }

    private void PopulateDeliveryNoteFromAgentInventory(IJobHeader jobHeader, IDeliveryNote deliveryNote)
    {
      var entityLinkingService = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
      var agentInventory = entityLinkingService.GetAgentInventoryLinkedToJob(jobHeader.JobReference);
      if (agentInventory == null)
      {
        Logger.Debug(x => x.Message("Did not find an agent inventory linked to job to populate Master AWB details."));
        return;
      }

      // Joins prefix and master with a hyphen, e.g. prefix 125 and master 12345678 give
      // 125-12345678.
      deliveryNote.Master = string.Format("{0}-{1}", agentInventory.AirWaybillPrefix, agentInventory.AirWaybillMaster);
      deliveryNote.House = agentInventory.AirWaybillHouse;
      deliveryNote.Split = agentInventory.AirWaybillSplitReference;
      deliveryNote.NumberOfPackages = agentInventory.PiecesExpected;

      var flightDate = agentInventory.FlightDate.HasValue ? agentInventory.FlightDate.Value.ToString("d") : string.Empty;
      // Gives carrier code and flight number with no space between them, then the flight date in
      // the current culture's short date format, e.g. carrier BA and flight 117 give "BA117 "
      // followed by the date. With no carrier the details are empty even when a flight number
      // exists.
      deliveryNote.TransportDetails = agentInventory.Carrier != null ? string.Format("{0}{1} {2}", agentInventory.Carrier.Code, agentInventory.FlightNumber, flightDate) : string.Empty;
      // Details longer than 50 characters keep only their first 50, e.g. a 63-character string
      // keeps characters 0 to 49.
      if (!string.IsNullOrEmpty(deliveryNote.TransportDetails) && deliveryNote.TransportDetails.Length > 50)
      {
        deliveryNote.TransportDetails = deliveryNote.TransportDetails.Substring(0, 50);
      }
    }

    private void PopulateDeliveryNoteFromShipment(IJobHeader jobHeader, IDeliveryNote deliveryNote)
    {
      // Jobs without a shipment id, or whose shipment is not found, get no master, house or
      // transport details.
      if (!jobHeader.ShipmentId.HasValue)
      { return; }

      var shipmentClient = m_ServiceClientFactory.GetServiceClient<Server.Client.Shipment.IShipmentServiceClient>();
      var shipment = shipmentClient.GetShipment(jobHeader.ShipmentId.Value);
      if (shipment == null)
      { return; }

      deliveryNote.Master = shipment.Master;
      deliveryNote.House = shipment.House;

      var eta = shipment.ShipmentDate.HasValue ? shipment.ShipmentDate.Value.ToString("d") : string.Empty;
      // Flight number, vessel and date are joined by single spaces, so empty parts still leave
      // their separators, e.g. flight X1 with no vessel or date gives "X1  ".
      deliveryNote.TransportDetails = string.Format("{0} {1} {2}", shipment.FlightNumber, shipment.Vessel, eta);
      if (!string.IsNullOrEmpty(deliveryNote.TransportDetails) && deliveryNote.TransportDetails.Length > 50)
      {
        deliveryNote.TransportDetails = deliveryNote.TransportDetails.Substring(0, 50);
      }
    }
    
    private IAccount GetCrmAccount(Guid accountId)
    {
      return m_CrmServiceClient.GetAccount(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(accountId));
    }

    /// <summary>
    /// A sole address wins outright; otherwise exactly one delivery-flagged address wins. Two or
    /// more delivery addresses are ambiguous and give null. With none flagged, the first primary
    /// address is used, or null if there is none, which is also the result for an account with no
    /// addresses.
    /// </summary>
    private IAccountAddress FindAddressToUse(IAccount account)
    {
      if (account == null)
      { return null;}
      if (account.Addresses.Count == 1)
      { return account.Addresses[0];}

      var deliveryAddresses = account.Addresses.Where(x => x.IsDelivery).ToList();
      if (deliveryAddresses.Count == 1)
      { return deliveryAddresses[0]; }
      if (deliveryAddresses.Count > 1)
      {
        Logger.Debug(x => x.Message("More than one delivery note address specified, unable to determine default delivery note address for account: [{0}]", account.Id));
        return null;
      }
      return account.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);
    }
  }

}
