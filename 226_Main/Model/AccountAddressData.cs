/*
 * Converts an account address record into its DTO. Matching properties are copied by
 * ValueInjecter, and the stored country id is resolved to an ISO code through the entity lookup
 * service.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CrmService.Model
{
	#region Extension Methods
	public static class AccountAddressDataExtensions
	{
		#region Public Method
		public static AccountAddressDto ToDto(this IAccountAddressData accountAddressData, ISequoiaEntityLookupService lookupService)
		{
			var accountAddressDto = new AccountAddressDto();

			accountAddressDto.InjectFrom(accountAddressData);

			// Queries the lookup with a filter expression built from the address's CountryId.
			var countryLookup = lookupService.GetSingleLookup<ICountryLookup>("Id = '{0}'", accountAddressData.CountryId);

			// If no country matches, CountryCode is left as the injection set it.
			if (countryLookup != null)
			{
				accountAddressDto.CountryCode = countryLookup.IsoCode;
			}

			return accountAddressDto;
		}
		#endregion
	}

    #endregion
}
