/*
 * Builds a collection note pre-filled from an inventory record read through the Quanebex service
 * client using the full entity identifier. A single Create method fetches the record and copies
 * air waybill, package and goods values. It resolves the carrier, origin, destination and the
 * previous shed's country through the lookup service. When a previous shed exists, it also fills
 * the collect-from address. No job reference is set here, and the only state kept between calls is
 * the lookup service, entities provider and service client taken in the constructor.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.TransportationService.CollectionNoteDefaulter.Interfaces;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Server.Client.QuanebexService;

namespace CYRETIX.Sequoia.TransportationService.CollectionNoteDefaulter.Defaulters
{
    public class QuanebexInventoryCollectionNoteDefaulter : ICollectionNoteDefaulter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IQuanebexServiceClient m_QuanebexServiceClient;

        public QuanebexInventoryCollectionNoteDefaulter(IDomainEntitiesProvider domainEntitiesProvider,
                                                    IServiceClientFactory serviceClientFactory,
                                                    ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            // The client is fetched once, when the defaulter is built, and every Create call
            // reuses it.
            m_QuanebexServiceClient = serviceClientFactory.GetServiceClient<IQuanebexServiceClient>();
        }

        public ICollectionNote Create(IEntityIdentifier entityIdentifier)
        {
            // The note is created before the fetch, so this same empty instance is returned when
            // no record matches.
            var collectionNote = m_DomainEntitiesProvider.CreateSequoiaEntity<ICollectionNote>();

            Logger.Debug(x => x.Message("Invoking IQuanebexServiceClient to get QUANEBEX Inventory record matching ID [{0}]",
                                        entityIdentifier.Id));

            var quanebexInventory = m_QuanebexServiceClient.GetQuanebexInventory(entityIdentifier);

            if (quanebexInventory == null)
            {
                Logger.Debug(x => x.Message("No matching QUANEBEX Inventory record found with ID: [{0}] - returning empty CollectionNote",
                                            entityIdentifier.Id));
                return collectionNote;
            }

            // Joins prefix and master with a hyphen, e.g. prefix "125" and master "12345678" give
            // "125-12345678".
            collectionNote.Master = string.Format("{0}-{1}", quanebexInventory.AirWaybillPrefix, quanebexInventory.AirWaybillMaster);
            collectionNote.House = quanebexInventory.AirWaybillHouse;
            collectionNote.Split = quanebexInventory.AirWaybillSplitReference;
            collectionNote.NumberOfPackages = quanebexInventory.PiecesExpected;
            collectionNote.GoodsDescription = quanebexInventory.GoodsDescription;
            // Handling codes are joined with single spaces, and a null list yields an empty
            // string.
            collectionNote.OtherInformation = quanebexInventory.CommunityHandlingCodes != null
                                                  ? string.Join(" ", quanebexInventory.CommunityHandlingCodes)
                                                  : string.Empty;


            // Short date in the current culture, or empty when there is no flight date.
            var dateValue = quanebexInventory.FlightDate.HasValue ? quanebexInventory.FlightDate.Value.ToString("d") : string.Empty;

            // The carrier is looked up by id, and its Code goes ahead of the flight number. For
            // example, code "XY" and flight "117" give "XY117 " plus the date text.
            var carrier = m_LookupService.GetSingleLookup<IAirCarrierLookup>("Id = '{0}'", quanebexInventory.CarrierId);

            // When the inventory has no carrier id, TransportDetails keeps whatever value the
            // newly created note started with.
            if (quanebexInventory.CarrierId != null)
            {
                collectionNote.TransportDetails = quanebexInventory.CarrierId != null
                                                      ? string.Format("{0}{1} {2}", carrier.Code, quanebexInventory.FlightNumber,
                                                                      dateValue)
                                                      : string.Empty;
            }

            // Longer text is cut to its first 50 characters, so the date at the end is trimmed
            // first.
            if (!string.IsNullOrEmpty(collectionNote.TransportDetails) && collectionNote.TransportDetails.Length > 50)
            {
                collectionNote.TransportDetails = collectionNote.TransportDetails.Substring(0, 50);
            }

            // Origin and destination are set to the looked-up UN location entries, and only when
            // an id is present. Otherwise they keep the values the new note started with.
            if (quanebexInventory.OriginLocationId != null)
            {
                collectionNote.Origin = m_LookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", quanebexInventory.OriginLocationId.Value);
            }

            if (quanebexInventory.DestinationLocationId != null)
            {
                collectionNote.Destination = m_LookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'",
                                                                                                 quanebexInventory.DestinationLocationId.Value);
            }

            // Weight is written only when present, so a missing weight leaves the property at the
            // value the new note was created with.
            if (quanebexInventory.GrossWeight != null)
            {
                collectionNote.GrossWeight = Convert.ToDouble(quanebexInventory.GrossWeight.Value);
            }

            // Without a previous shed, the note is returned with waybill, route and flight data
            // but no collect-from address.
            if (quanebexInventory.PreviousShed == null)
            {
                Logger.Debug(x => x.Message("Quanebex Inventory did not contain previous shed details. Unable to populate Collect From on Collection note"));
                return collectionNote;
            }

            collectionNote.CollectFromName = quanebexInventory.PreviousShed.Name;
            collectionNote.CollectFromStreet1 = quanebexInventory.PreviousShed.Street1;
            collectionNote.CollectFromStreet2 = quanebexInventory.PreviousShed.Street2;
            collectionNote.CollectFromStreet3 = quanebexInventory.PreviousShed.Street3;
            collectionNote.CollectFromCity = quanebexInventory.PreviousShed.City;
            collectionNote.CollectFromState = quanebexInventory.PreviousShed.State;
            collectionNote.CollectFromPostCode = quanebexInventory.PreviousShed.PostCode;

            // The country is resolved in two steps: first the shed's location, then that
            // location's country. A null at either step returns the note with the address filled
            // but no country code or name.
            var unLocation = m_LookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'",
                                                                                 quanebexInventory.PreviousShed.UnLocationId);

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
    }
}
