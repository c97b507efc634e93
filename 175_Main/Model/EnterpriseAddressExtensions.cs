/*
 * Builds an enterprise address domain entity from its data record. ValueInjecter copies the
 * properties whose names match, and then the country is resolved through the lookup service.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.UserService.Model
{
    internal static class EnterpriseAddressExtensions
    {
        internal static IEnterpriseAddress ToDomain(this IEnterpriseAddressData enterpriseAddressData,
            IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            IEnterpriseAddress enterpriseAddress =
                domainEntitiesProvider.CreateSequoiaEntity<IEnterpriseAddress>(
                    enterpriseAddressData.EnterpriseAddressId);

            enterpriseAddress.InjectFrom(enterpriseAddressData);

            // Country is looked up only when CountryId has a value. Otherwise Country keeps
            // whatever the created entity starts with.
            if (enterpriseAddressData.CountryId != null)
            {
                // The filter is a text expression built from the id, so a CountryId of 7 gives Id
                // = '7'.
                enterpriseAddress.Country = lookupService.GetSingleLookup<ICountryLookup>(
                    string.Format(@"Id = '{0}'", enterpriseAddressData.CountryId.Value));
            }

            return enterpriseAddress;
        }
    }
}
