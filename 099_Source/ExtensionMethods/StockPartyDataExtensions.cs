/*
 * Converts stock party data between the persistence model, its DTO and a CRM account. ToDto and
 * ToData copy properties with matching names and types using ValueInjecter, then handle the
 * country separately, because the data side holds a country id while the DTO holds a country
 * object resolved through the lookup service. MapFromAccount fills an existing stock party in
 * place from an account and its primary address, trimming each text to a fixed width and finding
 * the country by ISO code through a quoted filter string.
 */
using System;
using System.Linq;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
    internal static class StockPartyDataExtensions
    {
        /// <summary>
        /// Convert an IStockPartyData into a StockPartyDto
        /// </summary>
        /// <param name="lookupService">an ISequoiaEntityLookupServerService - used to look up Country</param>
        [System.Obsolete("Use StockPartyExtensions ToDomain method instead")]
        internal  static StockPartyDto ToDto (this IStockPartyData stockPartyData, ISequoiaEntityLookupServerService lookupService)
        {
            var dto = new StockPartyDto ();
            // InjectFrom copies only like-named, like-typed properties, so Country has to be
            // filled separately from CountryId on the next line.
            dto.InjectFrom (stockPartyData);

            // The country is fetched by the data's CountryId and converted to its lookup DTO
            // before it is attached.
            dto.Country = CountryLookupDtoMapper.ToDto (lookupService.GetCountryById (stockPartyData.CountryId));

            return dto;

        }

        /// <summary>
        /// Convert a StockPartyDto into an IStockPartyData
        /// </summary>
        internal static IStockPartyData ToData (this StockPartyDto dto)
        {
            IStockPartyData stockPartyData = new CustomsWarehousingServiceImpl.Model.StockPartyData();

            stockPartyData.InjectFrom(dto);

            //Country object in the dto should be used rather than injecting country id , this was to populate it when returned to the client
            if (dto.Country != null)
            {
                //Country can be null when injected
                stockPartyData.CountryId = dto.Country.Id;
            }

            return stockPartyData;

        }

        /// <summary>
        /// Updates the given stock party in place. The account id, EORI, short code and name are
        /// always written. The address fields and CountryId are written only when an address is
        /// flagged primary. If several addresses carry the flag, the first one wins.
        /// </summary>
        internal static void MapFromAccount(this IStockPartyData stockParty, IAccount account, ISequoiaEntityLookupService lookupService)
        {
            stockParty.AccountId = account.Id;
            stockParty.Eori = account.Eori;
            stockParty.ShortCode = SanitizeStringLength(account.ShortCode, 35);
            stockParty.Name = SanitizeStringLength(account.Name, 35); 

            IAccountAddress primaryAddress = account.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);

            if (primaryAddress == null)
            {
                // With no primary address, the street, city, state, post code and country keep
                // whatever values the party already had.
                return;
            }

            stockParty.Street = SanitizeStringLength(primaryAddress.Street1, 35);
            stockParty.City = SanitizeStringLength(primaryAddress.City, 35);
            stockParty.State = SanitizeStringLength(primaryAddress.State, 35);
            stockParty.PostCode = SanitizeStringLength(primaryAddress.PostCode, 9);
            // Single quotes in the ISO code are doubled so the filter stays one literal, e.g. A'B
            // becomes IsoCode = 'A''B'. If no country matches, CountryId is left unchanged.
            ICountryLookup country = lookupService.GetSingleLookup<ICountryLookup>(String.Format("IsoCode = '{0}'", EscapeFilterLiteral(primaryAddress.CountryCode)));
            if (country != null)
            {
                stockParty.CountryId = country.Id; 
            }
        }

        private static string EscapeFilterLiteral(string value)
        {
            // A null code passes through as null, and String.Format renders a null argument as
            // empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Never returns null. Null or empty input gives string.Empty, and longer text is cut from
        /// the start, e.g. "ABCDEFGHIJK" with length 9 becomes "ABCDEFGHI".
        /// </summary>
        private static string SanitizeStringLength(string stringToSanitize, int length)
        {
            if (String.IsNullOrEmpty(stringToSanitize))
            {
                return string.Empty;
            }
            if (stringToSanitize.Length > length)
            {
                return stringToSanitize.Substring(0, length); 
            }

            return stringToSanitize; 
        }
    }
}
