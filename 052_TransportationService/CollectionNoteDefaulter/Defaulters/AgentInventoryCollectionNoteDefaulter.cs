/*
 * Builds a collection note pre-filled from an agent inventory record, which it fetches through the
 * agent inventory service client. Create fetches the record by id and hands it to
 * PopulateCollectionNote. That method copies air waybill, package, goods, route, weight and
 * handling-code values and composes a flight text. When a shed is present, it also fills the
 * collect-from address and resolves the country through two lookups. The job reference comes from
 * a separate path: the method follows the entity link from the inventory to its job header and
 * then reads that job. Service clients come from the factory passed in and are held in fields for
 * reuse across calls.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.TransportationService.CollectionNoteDefaulter.Interfaces;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Server.Client.AgentInventoryService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;


namespace CYRETIX.Sequoia.TransportationService.CollectionNoteDefaulter.Defaulters
{
    public class AgentInventoryCollectionNoteDefaulter : ICollectionNoteDefaulter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// These fields are not readonly so that the lazy properties below can fill them in if the
        /// constructor's factory call left one null.
        /// </summary>
        private IAgentInventoryServiceClient m_AgentInventoryServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private IJobServiceClient m_JobServiceClient;

        private IAgentInventoryServiceClient AgentInventoryServiceClient
        {
            // Returns the cached client and asks the factory only while the field is still null.
            // The two properties that follow use the same pattern.
            get
            {
                // ReSharper disable once ConvertIfStatementToNullCoalescingExpression
                if (m_AgentInventoryServiceClient == null)
                {
                    m_AgentInventoryServiceClient = m_ServiceClientFactory.GetServiceClient<IAgentInventoryServiceClient>();
                }

                return m_AgentInventoryServiceClient;
            }
        }
        
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                // ReSharper disable once ConvertIfStatementToNullCoalescingExpression
                if (m_EntityLinkingServiceClient == null)
                {
                    m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                }

                return m_EntityLinkingServiceClient;
            }
        }

        private IJobServiceClient JobServiceClient
        {
            get
            {
                // ReSharper disable once ConvertIfStatementToNullCoalescingExpression
                if (m_JobServiceClient == null)
                {
                    m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                }

                return m_JobServiceClient;
            }
        }

        public AgentInventoryCollectionNoteDefaulter(IDomainEntitiesProvider domainEntitiesProvider,
                                                     IServiceClientFactory serviceClientFactory,
                                                     ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;

            // Clients are also fetched eagerly here, so the lazy getters normally just return
            // these instances.
            m_AgentInventoryServiceClient = serviceClientFactory.GetServiceClient<IAgentInventoryServiceClient>();
            m_EntityLinkingServiceClient = serviceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
            m_JobServiceClient = serviceClientFactory.GetServiceClient<IJobServiceClient>();
        }

        /// <summary>
        /// A missing record yields a freshly created, unpopulated note rather than null, so callers
        /// cannot use a null check to tell "not found" apart from a sparse record.
        /// </summary>
        public ICollectionNote Create(IEntityIdentifier entityIdentifier)
        {
            Logger.Debug(x => x.Message("Invoking IAgentInventoryServiceClient to get Agent Inventory record matching ID [{0}]",
                                        entityIdentifier.Id));

            var agentInventory = AgentInventoryServiceClient.GetAgentInventory(entityIdentifier.Id);

            if (agentInventory == null)
            {
                Logger.Debug(x => x.Message("No matching agent Inventory record found with ID: [{0}] - returning empty CollectionNote",
                                            entityIdentifier.Id));
                return m_DomainEntitiesProvider.CreateSequoiaEntity<ICollectionNote>();
            }

            return PopulateCollectionNote(entityIdentifier, agentInventory);
        }

        /// <summary>
        /// Fields are filled in a fixed order. The method can return early at three points: when
        /// the shed is missing, when the location lookup finds nothing and when the country lookup
        /// finds nothing. Any fields after the point of return keep their defaults.
        /// </summary>
        private ICollectionNote PopulateCollectionNote(IEntityIdentifier agentInventoryIdentifier, IAgentInventory agentInventory)
        {
            var collectionNote = m_DomainEntitiesProvider.CreateSequoiaEntity<ICollectionNote>();
            // This makes two service calls (entity link, then job) before any inventory field is
            // copied. The result is an empty string when no job header is linked.
            collectionNote.OurReference = GetJobReferenceFromAssociatedJobHeader(agentInventoryIdentifier);
            // Joins prefix and master with a hyphen, e.g. prefix "125" and master "12345678" give
            // "125-12345678". A null part simply leaves that side of the hyphen empty.
            collectionNote.Master = string.Format("{0}-{1}", agentInventory.AirWaybillPrefix, agentInventory.AirWaybillMaster);
            collectionNote.House = agentInventory.AirWaybillHouse;
            collectionNote.Split = agentInventory.AirWaybillSplitReference;
            collectionNote.NumberOfPackages = agentInventory.PiecesExpected;
            collectionNote.GoodsDescription = agentInventory.GoodsDescription;
            collectionNote.Origin = agentInventory.Origin;
            collectionNote.Destination = agentInventory.Destination;
            collectionNote.GrossWeight = Convert.ToDouble(agentInventory.GrossWeight);
            // Handling codes are separated by single spaces, e.g. ["PER", "COL"] becomes "PER
            // COL". A null code list gives an empty string rather than null.
            collectionNote.OtherInformation = agentInventory.CommunityHandlingCodes != null
                                                  ? string.Join(" ", agentInventory.CommunityHandlingCodes)
                                                  : string.Empty;

            // The "d" format is the short date pattern of the current culture, so this text
            // depends on the server's culture settings. No flight date gives an empty string.
            var dateValue = agentInventory.FlightDate.HasValue ? agentInventory.FlightDate.Value.ToString("d") : string.Empty;

            // Carrier code and flight number are written back to back, followed by a space and the
            // date. For example, code "XY" and flight "117" give "XY117 " followed by the date
            // text, and the trailing space stays when there is no date.
            collectionNote.TransportDetails = agentInventory.Carrier != null
                                                  ? string.Format("{0}{1} {2}", agentInventory.Carrier.Code, agentInventory.FlightNumber,
                                                                  dateValue)
                                                  : string.Empty;

            // Longer text is cut to its first 50 characters, so the date at the end is what gets
            // trimmed first.
            if (!string.IsNullOrEmpty(collectionNote.TransportDetails) && collectionNote.TransportDetails.Length > 50)
            {
                collectionNote.TransportDetails = collectionNote.TransportDetails.Substring(0, 50);
            }

            // Without a shed, the note is returned with waybill, route and flight data but no
            // collect-from address or country.
            if (agentInventory.Shed == null)
            {
                Logger.Debug(x => x.Message("Quanebex Inventory did not contain previous shed details. Unable to populate Collect From on Collection note"));
                return collectionNote;
            }

            collectionNote.CollectFromName = agentInventory.Shed.Name;
            collectionNote.CollectFromStreet1 = agentInventory.Shed.Street1;
            collectionNote.CollectFromStreet2 = agentInventory.Shed.Street2;
            collectionNote.CollectFromStreet3 = agentInventory.Shed.Street3;
            collectionNote.CollectFromCity = agentInventory.Shed.City;
            collectionNote.CollectFromState = agentInventory.Shed.State;
            collectionNote.CollectFromPostCode = agentInventory.Shed.PostCode;

            // The country is reached in two steps: first the shed's UN location, then that
            // location's country. If either lookup returns null, the address fields stay filled
            // but the country code and name are left unset.
            var unLocation = m_LookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", agentInventory.Shed.UnLocationId);

            if (unLocation == null)
            {
                return collectionNote;
            }

            var country = m_LookupService.GetSingleLookup<ICountryLookup>("Id = '{0}'", unLocation.CountryId);

            if (country == null)
            {
                return collectionNote;
            }

            collectionNote.CollectFromCountryCode = country.IsoCode;
            collectionNote.CollectFromCountryName = country.CountryName;

            return collectionNote;
        }

        /// <summary>
        /// Returns an empty string when no job header is linked, but null when a linked job cannot
        /// be read. Callers may therefore see either value for a missing reference.
        /// </summary>
        private string GetJobReferenceFromAssociatedJobHeader(IEntityIdentifier entityIdentifier)
        {
            var jobHeaderIdentifier = EntityLinkingServiceClient.GetJobHeaderLinkedToAgentInventory(entityIdentifier);

            if (jobHeaderIdentifier == null)
            {
                return string.Empty;
            }

            var jobHeaderEntity = JobServiceClient.GetJob(jobHeaderIdentifier.Id, m_DomainEntitiesProvider);

            return jobHeaderEntity?.JobReference;
        }
    }
}
