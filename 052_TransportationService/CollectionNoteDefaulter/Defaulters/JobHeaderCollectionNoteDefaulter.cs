/*
 * Builds a collection note from a job header identified by id. The transport fields come from one
 * of two sources. For jobs of the destination type, the air waybill and flight data come from the
 * agent inventory linked to the job. For all other jobs, the data comes from the job's shipment,
 * with air and ocean shipments handled differently. The note is then completed with the job's
 * references, locations, consignor, consignee and collect-from address. The linked agent inventory
 * is kept in a field between these two stages, so the shipment or agent inventory mapping must run
 * before the job mapping.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.TransportationService.CollectionNoteDefaulter.Interfaces;

namespace CYRETIX.Sequoia.TransportationService.CollectionNoteDefaulter.Defaulters
{
    public class JobHeaderCollectionNoteDefaulter : ICollectionNoteDefaulter
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// The four service clients below start unset and are created by the factory on first use
        /// through their properties. Each is then cached for the life of this instance.
        /// </summary>
        private IShipmentServiceClient m_ShipmentServiceClient;
        private IJobServiceClient m_JobServiceClient;
        private ICrmServiceClient m_CrmServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;

        /// <summary>
        /// This is set only by the agent inventory mapping in Create and read later by the
        /// collect-from mapping. It keeps its value from one call of Create to the next on the same
        /// instance.
        /// </summary>
        private IAgentInventory m_LinkedAgentInventory;

        private static readonly Guid JOB_TYPE_DOMESTIC_ORIGIN_ID = Guid.Parse("EA5E49E6-3270-42AD-8C69-9E0700BD40FD");
        // Job created with this JOB_TYPE links to Agent Inventory Freight
        private static readonly Guid JOB_TYPE_DESTINATION_ORIGIN_ID = Guid.Parse("A851D7FB-E561-49A0-BAF8-9E0700BC5C19");

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private IShipmentServiceClient ShipmentServiceClient
        {
            get { return m_ShipmentServiceClient ?? (m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>()); }
        }

        private IJobServiceClient JobServiceClient
        {
            get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>()); }
        }

        private ICrmServiceClient CrmServiceClient
        {
            get { return m_CrmServiceClient ?? (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>()); }
        }

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
        }

        public JobHeaderCollectionNoteDefaulter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;

            m_LinkedAgentInventory = null;
        }

        /// <summary>
        /// The caller always gets a note back, even when the job is not found. In that case the
        /// note is freshly created and has none of its fields filled.
        /// </summary>
        public ICollectionNote Create(IEntityIdentifier entityIdentifier)
        {
            var job = JobServiceClient.GetJob(entityIdentifier.Id, m_DomainEntitiesProvider);
            var collectionNote = m_DomainEntitiesProvider.CreateSequoiaEntity<ICollectionNote>();

            if (job == null)
            {
                Logger.Debug(x => x.Message("Did not find a matching job with JobHeaderId: [{0}]", entityIdentifier.Id));

                return collectionNote;
            }

            // Retrieve shipment data from agent inventory if it's a freight track collection
            if (new[] { JOB_TYPE_DESTINATION_ORIGIN_ID }.Contains(job.JobTypeId))
            {
                MapCollectionNoteDataFromAgentInventory(job, collectionNote);
            }
            else
            {
                // Get the data from the shipment for other job types
                MapCollectionNoteDataFromShipment(job.ShipmentId, collectionNote);
            }

            // This must run after the mapping above, because the collect-from step reads the agent
            // inventory that the mapping stored.
            CreateCollectionNoteFromJob(job, collectionNote);

            return collectionNote;
        }

        /// <summary>
        /// Maps collection note data from the agent inventory linked to the job
        /// </summary>
        /// <param name="jobHeader">IJobHeader</param>
        /// <param name="collectionNote">Collection Note</param>
        private void MapCollectionNoteDataFromAgentInventory(IJobHeader jobHeader, ICollectionNote collectionNote)
        {
            // The lookup uses the job reference rather than the job id. The result overwrites the
            // field even when it is null, so a missing link also clears the shed data later used
            // for collect-from.
            m_LinkedAgentInventory = EntityLinkingServiceClient.GetAgentInventoryLinkedToJob(jobHeader.JobReference);

            if (m_LinkedAgentInventory == null)
            {
                return;
            }

            // The prefix and master number are joined with a hyphen, for example prefix 123 and
            // master 45678901 become 123-45678901.
            collectionNote.Master = $"{m_LinkedAgentInventory.AirWaybillPrefix}-{m_LinkedAgentInventory.AirWaybillMaster}";
            collectionNote.House = m_LinkedAgentInventory.AirWaybillHouse;
            collectionNote.Split = m_LinkedAgentInventory.AirWaybillSplitReference;

            // Without a carrier, the waybill fields stay set but the transport details are left
            // untouched.
            if (m_LinkedAgentInventory.Carrier == null)
            {
                return;
            }

            // "d" is the short date pattern of the current culture. A missing flight date leaves a
            // trailing space after the carrier code and flight number.
            var flightDateString = m_LinkedAgentInventory.FlightDate?.ToString("d") ?? string.Empty;
            var transportDetails = $"{m_LinkedAgentInventory.Carrier.Code}{m_LinkedAgentInventory.FlightNumber} {flightDateString}";

            // Truncate the transport details if they exceed 50 characters
            collectionNote.TransportDetails = transportDetails.Length > 50 ? transportDetails.Substring(0, 50) : transportDetails;
        }

        /// <summary>
        /// Maps collection note data from the shipment
        /// </summary>
        /// <param name="shipmentId">Shipment Id Guid</param>
        /// <param name="collectionNote">Collection Note</param>
        private void MapCollectionNoteDataFromShipment(Guid? shipmentId, ICollectionNote collectionNote)
        {
            // A job with no shipment id leaves the Master, House and transport details unset.
            if (!shipmentId.HasValue)
            {
                return;
            }

            var shipment = ShipmentServiceClient.GetShipment(shipmentId.Value);

            if (shipment == null)
            {
                Logger.Debug(x => x.Message("Did not find a matching shipment with ShipmentId: [{0}]", shipmentId));

                return;
            }

            collectionNote.Master = shipment.Master;
            collectionNote.House = shipment.House;

            // When the transport mode is null, Master and House are already copied but the
            // transport details stay unset.
            if (shipment.ShipmentCategory.TransportMode == null)
            {
                Logger.Debug(x => x.Message("Unable to determine if shipment category is air or ocean for shipment ID: [{0}]", shipmentId));

                return;
            }

            // This is an exact, case-sensitive comparison. Any other non-null mode, not only
            // ocean, takes the ocean branch.
            if (shipment.ShipmentCategory.TransportMode == "category://air")
            {
                GetAirTranportDetails(shipment, collectionNote);
            }
            else
            {
                GetOceanTransportDetails(shipment, collectionNote);
            }
        }

        private void GetAirTranportDetails(IShipment shipment, ICollectionNote collectionNote)
        {
            if (shipment.AirCarrier == null)
            {
                return;
            }

            var shipmentDate = shipment.ShipmentDate?.ToString("d") ?? string.Empty; 
            
            // A carrier with an empty code produces an empty string rather than a flight number
            // and date. The truncation below then skips it.
            collectionNote.TransportDetails = string.IsNullOrEmpty(shipment.AirCarrier.Code) 
                ? string.Empty 
                : $"{shipment.AirCarrier.Code}{shipment.FlightNumber} {shipmentDate}";

            // Truncate the transport details if they exceed 50 characters
            if (!string.IsNullOrEmpty(collectionNote.TransportDetails)
                && collectionNote.TransportDetails.Length > 50)
            {
                collectionNote.TransportDetails = collectionNote.TransportDetails.Substring(0, 50);
            }
        }

        private void GetOceanTransportDetails(IShipment shipment, ICollectionNote collectionNote)
        {
            var shipmentDate = shipment.ShipmentDate?.ToString("d") ?? string.Empty;
            // The voyage, vessel and date are always joined with single spaces, so missing parts
            // leave extra or trailing spaces in the result.
            var transportDetails = $"{shipment.Voyage} {shipment.Vessel} {shipmentDate}";

            // Truncate the transport details if they exceed 50 characters
            collectionNote.TransportDetails = transportDetails.Length > 50 ? transportDetails.Substring(0, 50) : transportDetails;
        }

        /// <summary>
        /// Maps collection note data from the job
        /// </summary>
        /// <param name="jobHeader">IJobHeader</param>
        /// <param name="collectionNote">Collection Note</param>
        private void CreateCollectionNoteFromJob(IJobHeader jobHeader, ICollectionNote collectionNote)
        {
            collectionNote.OurReference = jobHeader.JobReference;
            collectionNote.GoodsDescription = jobHeader.GoodsDescription;
            // The reference, description and package count are copied directly, null or not. The
            // fields after this are copied only when the job supplies them, so they otherwise keep
            // any earlier value.
            collectionNote.NumberOfPackages = jobHeader.Packages;

            if (jobHeader.GrossWeight.HasValue)
            {
                // The nullable weight is converted to a double only when it has a value, so a
                // missing weight leaves the note's weight at its default.
                collectionNote.GrossWeight = Convert.ToDouble(jobHeader.GrossWeight);
            }

            if (jobHeader.OriginLocationId.HasValue)
            {
                // The location id is put into the lookup filter text, and the single matching UN
                // location becomes the origin. The destination below is found the same way.
                collectionNote.Origin = m_LookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", jobHeader.OriginLocationId.Value);
            }

            if (jobHeader.DestinationLocationId.HasValue)
            {
                collectionNote.Destination = m_LookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", jobHeader.DestinationLocationId.Value);
            }

            // The consignor mapping also fills the collect-from fields, so it needs the agent
            // inventory that Create stored earlier.
            MapConsignorData(collectionNote, jobHeader);

            // Only get consignee address data
            if (jobHeader.ConsigneeAccountId.HasValue)
            {
                var consigneeAccount = GetCrmAccount(jobHeader.ConsigneeAccountId.Value);

                if (consigneeAccount != null)
                {
                    // Only populate consignee postal by default
                    consigneeAccount.Addresses = consigneeAccount.Addresses.Where(x => x.IsPrimaryAddress).ToList();

                    collectionNote.Consignee = consigneeAccount;
                }
            }
        }

        /// <summary>
        /// If there is no consignor id, or the CRM service returns no account, both the consignor
        /// and the collect-from fields stay empty.
        /// </summary>
        private void MapConsignorData(ICollectionNote collectionNote, IJobHeader jobHeader)
        {
            if (!jobHeader.ConsignorAccountId.HasValue)
            {
                return;
            }

            var consignorAccount = GetCrmAccount(jobHeader.ConsignorAccountId.Value);

            if (consignorAccount == null)
            {
                return;
            }

            collectionNote.Consignor = consignorAccount;
            MapCollectFromData(collectionNote, jobHeader, consignorAccount);
        }

        /// <summary>
        /// The job type chooses the pickup source. The domestic type sets no collect-from data. The
        /// destination type uses the linked agent inventory's shed. Any other type uses the
        /// consignor account.
        /// </summary>
        private void MapCollectFromData(ICollectionNote collectionNote, IJobHeader jobHeader, IAccount consignorAccount)
        {
            if (jobHeader.JobTypeId.Equals(JOB_TYPE_DOMESTIC_ORIGIN_ID))
            {
                return;
            }

            // If it is a freight collection we collect from the shed
            if (jobHeader.JobTypeId.Equals(JOB_TYPE_DESTINATION_ORIGIN_ID))
            {
                // The shed fields are copied without a country lookup, so this path never sets the
                // collect-from country code or name.
                if (m_LinkedAgentInventory?.Shed == null)
                {
                    return;
                }

                collectionNote.CollectFromName = m_LinkedAgentInventory.Shed.Name;
                collectionNote.CollectFromStreet1 = m_LinkedAgentInventory.Shed.Street1;
                collectionNote.CollectFromStreet2 = m_LinkedAgentInventory.Shed.Street2;
                collectionNote.CollectFromStreet3 = m_LinkedAgentInventory.Shed.Street3;
                collectionNote.CollectFromCity = m_LinkedAgentInventory.Shed.City;
                collectionNote.CollectFromState = m_LinkedAgentInventory.Shed.State;
                collectionNote.CollectFromPostCode = m_LinkedAgentInventory.Shed.PostCode;

                return;
            }

            // Otherwise we collect from the consignor
            collectionNote.CollectFromName = consignorAccount.Name;

            MapCollectFromAddress(collectionNote, FindAddressToUse(consignorAccount));
        }

        private void MapCollectFromAddress(ICollectionNote collectionNote, IAccountAddress collectionNoteAddress)
        {
            if (collectionNoteAddress == null)
            {
                return;
            }

            collectionNote.CollectFromStreet1 = collectionNoteAddress.Street1;
            collectionNote.CollectFromStreet2 = collectionNoteAddress.Street2;
            collectionNote.CollectFromStreet3 = collectionNoteAddress.Street3;
            collectionNote.CollectFromCity = collectionNoteAddress.City;
            collectionNote.CollectFromState = collectionNoteAddress.State;
            collectionNote.CollectFromPostCode = collectionNoteAddress.PostCode;

            // The address's country code is looked up in the country table. An unknown code leaves
            // the country fields empty, while the street fields above stay filled.
            var countryDetails = m_LookupService.GetSingleLookup<ICountryLookup>("IsoCode = '{0}'", collectionNoteAddress.CountryCode);

            if (countryDetails == null)
            {
                return;
            }

            collectionNote.CollectFromCountryCode = countryDetails.IsoCode;
            collectionNote.CollectFromCountryName = countryDetails.CountryName;
        }

        private IAccount GetCrmAccount(Guid accountId)
        {
            // The CRM service takes an entity identifier rather than a bare Guid, so one is
            // created through the domain provider to carry the account id.
            var accountIdEntityIdentifier = m_DomainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>();
            accountIdEntityIdentifier.Id = accountId;

            return CrmServiceClient.GetAccount(accountIdEntityIdentifier);
        }

        /// <summary>
        /// The address is chosen in this order: the only address of a one-address account
        /// regardless of its flags, then the single address marked for collection, then the first
        /// primary address. For example, with three addresses of which two are marked for
        /// collection, null is returned and logged. With none marked, the first primary address is
        /// returned, or null if there is none.
        /// </summary>
        private IAccountAddress FindAddressToUse(IAccount account)
        {
            if (account == null)
            {
                return null;
            }

            // If there is only one address, use that by default
            if (account.Addresses.Count == 1)
            {
                return account.Addresses[0];
            }

            // Find the address that is only marked as a collection note address
            var collectionNoteAddressSpecificAddresses = account.Addresses.Where(x => x.IsCollection).ToList();

            if (collectionNoteAddressSpecificAddresses.Count == 1)
            {
                return collectionNoteAddressSpecificAddresses[0];
            }

            // The list was already filtered for collection addresses, so this is true whenever the
            // count is two or more.
            if (collectionNoteAddressSpecificAddresses.Where(x => x.IsCollection).ToList().Count > 1)
            {
                Logger.Debug(x => x.Message("More than one collection note address specified, unable to determine default collection note address for account: [{0}]", account.Id));
                return null;
            }

            // There are no collection note specific addresses, find the primary one
            // If there isn't one, it is not correctly maintained as the primary is used in the system for postal, however it is a single point of failre
            return account.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);
        }
    }
}
