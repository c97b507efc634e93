/*
 * Builds a declaration party domain entity from its data record. The domain entities provider
 * creates the entity under the party's id and matching properties are copied. The trader identity
 * number is copied across the differing property names, and a country id, when present, is
 * resolved to a country lookup entity.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model
{
    public static class DeclarationPartyDataExtensions
    {
        public static IGbDeclarationParty ToDomain(this IDeclarationPartyData partyData, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            IGbDeclarationParty domainEntity = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationParty>(partyData.PartyId);
            domainEntity.InjectFrom(partyData);
            domainEntity.TraderIdentityNumber = partyData.TradersIdentityNumber;
            if (partyData.CountryId != null)
                domainEntity.CountryCode = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.ICountryLookup>(string.Format("Id = '{0}'", partyData.CountryId.Value));
            return domainEntity;
        }
    }
}
