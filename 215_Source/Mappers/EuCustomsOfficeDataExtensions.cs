/*
 * Builds a customs office domain entity from its data record. The provider creates the entity for
 * the record's id, matching properties are injected, and the country lookup is fetched by id only
 * when the record carries one.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.NctsService.Mappers
{
    internal static class EuCustomsOfficeDataExtensions
    {
        internal static IEuCustomsOffice ToDomain(
            this IEuCustomsOfficeData data, 
            IDomainEntitiesProvider domainEntitiesProvider, 
            ISequoiaEntityLookupService lookupService)
        {
            var euCustomsOffice = domainEntitiesProvider.CreateSequoiaEntity<IEuCustomsOffice>(data.EuCustomsOfficeId);
            euCustomsOffice.InjectFrom(data);
            // Injection pairs properties by name, so the key held in EuCustomsOfficeId has to be
            // copied into Id by hand.
            euCustomsOffice.Id = data.EuCustomsOfficeId;

            if (data.CountryId.HasValue)
                euCustomsOffice.CountryLookup = lookupService.GetSingleLookup<ICountryLookup>(string.Format("Id = '{0}'", data.CountryId));

            return euCustomsOffice;
        }
    }
}
