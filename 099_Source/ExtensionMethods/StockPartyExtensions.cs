/*
 * Maps a stored stock party to a domain stock party: a new entity gets the matching properties
 * copied by ValueInjecter, and its country is resolved from CountryId through the lookup service.
 * The event, item and removal mappers use it for owners, depositors and customers.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
	internal static class StockPartyExtensions
	{
		/// <summary>
		/// Converts a IStockPartyData object to a IStockParty domain object
		/// </summary>
		/// <param name="data"></param>
		/// <param name="domainEntitiesProvider"></param>
		/// <param name="lookupService"></param>
		/// <returns></returns>
		internal static IStockParty ToDomain(this IStockPartyData data, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IStockParty>();
			domain.InjectFrom(data);
			// The lookup runs with no check on CountryId.
			domain.Country = lookupService.GetSingleLookup<ICountryLookup>(string.Format(@"Id = '{0}'", data.CountryId));
			return domain;
		}
	}
}
