/*
 * Converts unloading-remarks data records into domain entities, each created through the domain
 * entities provider under the record's own id. MapUnloadingRemarks builds the header and hands the
 * destination trader to MapParty, the movement to NctsMovementMapper and each attached item to
 * MapItems. Countries, the customs office and accounts are fetched from the lookup service by id.
 * Nullable source values are copied only when they hold a value; otherwise the entity keeps the
 * value it was created with.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain;

namespace CYRETIX.Sequoia.NctsService.Mappers
{
	internal class UnloadingRemarksMapper
	{
		public INctsUnloadingRemarks MapUnloadingRemarks(INctsUnloadingRemarksData from, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
		{
			var to = domainEntitiesProvider.CreateSequoiaEntity<INctsUnloadingRemarks>(from.NctsUnloadingRemarksHeaderId);

			to.DestinationTrader = MapParty(from.DestinationTrader, domainEntitiesProvider, lookupService);
			to.Conform = from.Conform;

			// A missing or empty country id skips the lookup, so the nationality stays as the
			// provider created it.
			if (from.NationalityOfMeansOfTransportAtDepartureId.HasValue && from.NationalityOfMeansOfTransportAtDepartureId.Value != Guid.Empty)
			{
				to.NationalityOfMeansOfTransportAtDeparture = lookupService.GetSingleLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup>("Id = '{0}'", from.NationalityOfMeansOfTransportAtDepartureId.Value);
			}

			to.IdentityOfMeansOfTransportAtDeparture = from.IdentityOfMeansOfTransportAtDeparture;
			to.Movement = NctsMovementMapper.ToDomain(from.NctsMovement, domainEntitiesProvider, lookupService);
			to.NctsDeclarationId = from.NctsDeclarationHeaderId;

			// Only an actual value is copied, so a null state of seals leaves the entity's value
			// unchanged; the three totals below follow the same rule.
			if (from.StateOfSeals.HasValue)
			{
				to.StateOfSeals = from.StateOfSeals.Value;
			}

			// Unlike the nationality, this lookup runs even when the office id is empty.
			to.PresentationCustomsOffice = lookupService.GetSingleLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IEuCustomsOfficeLookup>("Id = '{0}'", from.PresentationCustomsOfficeId);
			to.UnloadingDate = from.UnloadingDate;
			to.UnloadingRemarks = from.UnloadingRemarks;

			if (from.TotalGrossMass.HasValue)
			{
				to.TotalGrossMass = from.TotalGrossMass.Value;
			}

			if (from.TotalNumberOfItems.HasValue)
			{
				to.TotalNumberOfItems = from.TotalNumberOfItems.Value;
			}

			if (from.TotalNumberOfPackages.HasValue)
			{
				to.TotalNumberOfPackages = from.TotalNumberOfPackages.Value;
			}

			to.UnloadingCompletion = from.UnloadingCompletion;

			// Map all attached items
			if (from.Items != null)
			{
				// The list is created only when the new entity has none, and items are then
				// appended to it. If the provider supplied a list that already held items, they
				// would stay alongside the mapped ones.
				if (to.Items == null)
				{
					to.Items = new List<INctsUnloadingRemarksItem>();
				}
				foreach (var item in from.Items)
				{
					to.Items.Add(MapItems(item, domainEntitiesProvider));
				}
			}

			return to;
		}

		/// <summary>
		/// Copies plain fields only and needs no lookups, so it takes no lookup service.
		/// </summary>
		internal INctsUnloadingRemarksItem MapItems(INctsUnloadingRemarksItemData from, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var to = domainEntitiesProvider.CreateSequoiaEntity<INctsUnloadingRemarksItem>(from.NctsUnloadingRemarksItemId);

			to.ItemNumber = from.ItemNumber;
			to.CommodityCode = from.CommodityCode;
			to.DeclarationItemId = from.NctsDeclarationItemId;
			to.GrossMass = from.GrossMass;
			to.NetMass = from.NetMass;


			return to;
		}

		internal INctsParty MapParty(INctsPartyData from, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
		{
			var to = domainEntitiesProvider.CreateSequoiaEntity<INctsParty>(from.NctsPartyId);

			// The account and the country below are looked up only when their ids are present, and
			// are otherwise left as created.
			if (from.AccountId.HasValue)
				to.Account = lookupService.GetSingleLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IAccountLookup>("Id = '{0}'", from.AccountId.Value);
			// The party type id is translated to the enum rather than looked up.
			to.AccountType = GetAccountType(from.NctsPartyTypeId);
			to.TraderIdentityNumber = from.TraderIdentityNumber;
			to.Name = from.Name;
			to.ShortCode = from.ShortCode;
			to.Street = from.Street;
			to.City = from.City;
			to.PostCode = from.PostCode;

			if (from.CountryId.HasValue)
				to.Country = lookupService.GetSingleLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup>("Id = '{0}'", from.CountryId.Value);


			return to;
		}



		/// <summary>
		/// Checks the id against a fixed set of identifiers in order and returns the first match.
		/// Any id that matches none of them, including Guid.Empty, yields Unknown.
		/// </summary>
		private NctsPartyType GetAccountType(Guid partyTypeId)
		{
			if (partyTypeId == Guid.Parse("8CD548F2-CC25-439D-9540-9F8E00AAAC17")) return NctsPartyType.Consignor;
			if (partyTypeId == Guid.Parse("00D245F2-6ED9-4317-9FC0-9F8E00AAC371")) return NctsPartyType.Consignee;
			if (partyTypeId == Guid.Parse("1DDF5623-E08C-46F3-99BD-9F8E00AACA4B")) return NctsPartyType.Representative;
			if (partyTypeId == Guid.Parse("3590DAB9-114B-4C8E-9382-9F8E00AAFA5A")) return NctsPartyType.Destination;
            if (partyTypeId == Guid.Parse("AAEFC35E-E2CA-4A15-AB8A-9FE200A20FF1")) return NctsPartyType.ControlCustomsOffice;
            if (partyTypeId == Guid.Parse("902C5270-8955-46BF-BB4E-9FE200FA6BD3")) return NctsPartyType.DestinationCustomsOffice;
            if (partyTypeId == Guid.Parse("33407F09-E760-4A5A-8A08-9FE200FA7A47")) return NctsPartyType.DestinationTrader;
            if (partyTypeId == Guid.Parse("ABEB5274-494A-4E2B-8900-9FE300839D8D")) return NctsPartyType.CrossBorderDriver;
            else return NctsPartyType.Unknown;
		}
	}
}
