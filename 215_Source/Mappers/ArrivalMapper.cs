/*
 * Builds a domain arrival entity graph from arrival data records. MapArrival creates the root
 * entity through the domain entities provider and resolves each referenced id through the lookup
 * service. It hands the movement to NctsMovementMapper and builds the destination trader, en-route
 * events, incidents, transhipments, containers and seals with the private helpers here. Every
 * entity is created from the provider keyed by its record's id, and the provider and lookup
 * service are passed down unchanged to each helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

namespace CYRETIX.Sequoia.NctsService.Mappers
{
    internal class ArrivalMapper
    {
        /// <summary>
        /// Entry point for one arrival; the nested collections are filled only after the scalar
        /// fields, so a failing lookup for a nested event stops the mapping and nothing partly
        /// built is returned.
        /// </summary>
        internal INctsArrival MapArrival(INctsArrivalData from, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            // The arrival's own id becomes the entity id, so the domain object keeps the identity
            // of the stored record.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsArrival>(from.ArrivalId);
            // ArrivalStatus is always looked up, even without a value check, so a status id that
            // matches no lookup row is passed straight to the lookup service.
            domain.ArrivalStatus = lookupService.GetSingleLookup<INctsArrivalStatusLookup>("Id = '{0}'", from.ArrivalStatus);
            domain.NctsMovement = NctsMovementMapper.ToDomain(from.NctsMovementData, domainEntitiesProvider, lookupService);
            // Nullable ids and values below are only copied when present; otherwise the property
            // keeps whatever the provider gave the newly created entity.
            if (from.PresentationCustomsOfficeId.HasValue)
                domain.PresentationCustomsOffice = lookupService.GetSingleLookup<IEuCustomsOfficeLookup>("Id = '{0}'", from.PresentationCustomsOfficeId.Value);
            domain.DeclarantTradersIdentity = from.DeclarantTradersIdentity;
            domain.CustomsSubPlace = from.CustomsSubPlace;
            domain.ArrivalNotificationPlace = from.ArrivalNotificationPlace;
            domain.AgreedLocationCode = from.AgreedLocationCode;
            domain.AgreedLocationOfGoods = from.AgreedLocationOfGoods;
            domain.AuthorisedLocationOfGoods = from.AuthorisedLocationOfGoods;
            if (from.NotificationDate.HasValue) domain.NotificationDate = from.NotificationDate.Value;
            if (from.IsSimplifiedProcedure.HasValue) domain.IsSimplifiedProcedure = from.IsSimplifiedProcedure.Value;

            // A missing destination trader leaves the property untouched rather than mapping a
            // null party.
            if (from.DestinationTrader != null)
                domain.DestinationTrader = this.MapParty(from.DestinationTrader, domainEntitiesProvider, lookupService);

            if (from.EnRouteEvents != null)
            {
                // The provider may hand back an entity whose collection is already created, so a
                // list is made only when none exists and events are appended to it.
                if (domain.EnRouteEvents == null)
                    domain.EnRouteEvents = new List<INctsArrivalEnRouteEvent>();

                foreach (var data in from.EnRouteEvents)
                    domain.EnRouteEvents.Add(this.MapEnRouteEvent(data, domainEntitiesProvider, lookupService));
            }

            return domain;
        }

        /// <summary>
        /// Maps one en-route event; incident and transhipment are both optional and come back null
        /// when the source has none.
        /// </summary>
        private INctsArrivalEnRouteEvent MapEnRouteEvent(INctsArrivalEnRouteEventData from, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsArrivalEnRouteEvent>(from.EventId);
            domain.ItemNumber = from.ItemNumber;
            if (from.IsAlreadyInNcts.HasValue) domain.IsAlreadyInNcts = from.IsAlreadyInNcts.Value;
            domain.Place = from.Place;
            // CountryId is passed to the lookup without a HasValue check, unlike the optional
            // country ids in the other helpers.
            domain.Country = lookupService.GetSingleLookup<ICountryLookup>("Id = '{0}'", from.CountryId);
            domain.Incident = this.MapIncident(from.Incident, domainEntitiesProvider, lookupService);
            
            domain.Transhipment = this.MapTranshipment(from.Transhipment, domainEntitiesProvider, lookupService);

            // Seals are built inline rather than in a helper: each seal entity takes its
            // IncidentSealId as id and only its SealNumber is copied.
            if (from.Seals != null)
            {
                if (domain.Seals == null)
                    domain.Seals = new List<INctsSeal>();

                foreach (var seal in from.Seals)
                {
                    var ents = domainEntitiesProvider.CreateSequoiaEntity<INctsSeal>(seal.IncidentSealId);
                    ents.SealNumber = seal.SealNumber;
                    domain.Seals.Add(ents);
                }
            }

            return domain;
        }

        private INctsEnRouteEventTranshipment MapTranshipment(INctsEnRouteEventTranshipmentData from, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            // Events without a transhipment get null here, which MapEnRouteEvent assigns directly.
            if (from == null) return null;

            var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsEnRouteEventTranshipment>(from.NctsTranshipmentId);
            if (from.TransportCountryId.HasValue) domain.TransportCountry = lookupService.GetSingleLookup<ICountryLookup>("Id = '{0}'", from.TransportCountryId.Value);
            if (from.EndorsementCountryId.HasValue) domain.EndorsementCountry = lookupService.GetSingleLookup<ICountryLookup>("Id = '{0}'", from.EndorsementCountryId.Value);
            domain.TransportIdentity = from.TransportIdentity;
            if (from.EndorsementDate.HasValue) domain.EndorsementDate = from.EndorsementDate.Value;
            domain.EndorsementAuthority = from.EndorsementAuthority;
            domain.EndorsementPlace = from.EndorsementPlace;
            // Containers follow the same reuse-or-create rule as the event list in MapArrival.
            if (from.Containers != null)
            {
                if (domain.Containers == null)
                    domain.Containers = new List<INctsContainer>();

                foreach (var container in from.Containers)
                    domain.Containers.Add(this.MapContainer(container, domainEntitiesProvider));
            }

            return domain;
        }

        /// <summary>
        /// Containers need no lookups, so only the provider is passed in.
        /// </summary>
        private INctsContainer MapContainer(INctsContainerData from, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsContainer>(from.NctsTranshipmentContainerId);
            domain.ContainerNumber = from.ContainerNumber;
            return domain;
        }

        private INctsEnRouteEventIncident MapIncident(INctsEnRouteEventIncidentData from, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            // Returns null for events that have no incident record.
            if (from == null) return null;
            var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsEnRouteEventIncident>(from.IncidentId);
            if (from.EndorsementCountryId.HasValue) domain.EndorsementCountry = lookupService.GetSingleLookup<ICountryLookup>("Id = '{0}'", from.EndorsementCountryId.Value);
            domain.Information = from.Information;
            if (from.EndorsementDate.HasValue) domain.EndorsementDate = from.EndorsementDate.Value;
            domain.EndorsementAuthority = from.EndorsementAuthority;
            domain.EndorsementPlace = from.EndorsementPlace;

            return domain;
        }

        /// <summary>
        /// Internal rather than private, so other code in the assembly can map a party with the
        /// same rules.
        /// </summary>
        internal INctsParty MapParty(INctsPartyData from, IDomainEntitiesProvider domainEntitiesProvider,
                                             ISequoiaEntityLookupService lookupService)
        {
            var party = domainEntitiesProvider.CreateSequoiaEntity<INctsParty>(from.NctsPartyId);

            if (from.AccountId.HasValue)
                party.Account = lookupService.GetSingleLookup<IAccountLookup>("Id = '{0}'", from.AccountId.Value);

            // The party role comes from a fixed id-to-role table in GetAccountType, not from the
            // lookup service.
            party.AccountType = GetAccountType(from.NctsPartyTypeId);
            party.TraderIdentityNumber = from.TraderIdentityNumber;
            party.Name = from.Name;
            party.ShortCode = from.ShortCode;
            party.Street = from.Street;
            party.City = from.City;
            party.PostCode = from.PostCode;
            if (from.CountryId.HasValue)
                party.Country = lookupService.GetSingleLookup<ICountryLookup>("Id = '{0}'", from.CountryId.Value);

            return party;
        }

        /// <summary>
        /// Checks the id against each known constant in turn, and the first match decides the role;
        /// each literal is parsed again on every call.
        /// </summary>
        private NctsPartyType GetAccountType(Guid partyTypeId)
        {
            if (partyTypeId == Guid.Parse("8CD548F2-CC25-439D-9540-9F8E00AAAC17"))
                return NctsPartyType.Consignor;

            if (partyTypeId == Guid.Parse("00D245F2-6ED9-4317-9FC0-9F8E00AAC371"))
                return NctsPartyType.Consignee;

            if (partyTypeId == Guid.Parse("1DDF5623-E08C-46F3-99BD-9F8E00AACA4B"))
                return NctsPartyType.Declarant;

            if (partyTypeId == Guid.Parse("3590DAB9-114B-4C8E-9382-9F8E00AAFA5A"))
                return NctsPartyType.Destination;

            // This second id also yields Consignee, so two different party type ids map to the
            // same role.
            if (partyTypeId == Guid.Parse("AAEFC35E-E2CA-4A15-AB8A-9FE200A20FF1"))
                return NctsPartyType.Consignee;

            if (partyTypeId == Guid.Parse("902C5270-8955-46BF-BB4E-9FE200FA6BD3"))
                return NctsPartyType.Seller;

            if (partyTypeId == Guid.Parse("33407F09-E760-4A5A-8A08-9FE200FA7A47"))
                return NctsPartyType.Buyer;

            if (partyTypeId == Guid.Parse("ABEB5274-494A-4E2B-8900-9FE300839D8D"))
                return NctsPartyType.EnquirerOrOther;

            // Any id not listed, Guid.Empty included, falls through to Unknown rather than
            // throwing.
            return NctsPartyType.Unknown;
        }
    }
}
