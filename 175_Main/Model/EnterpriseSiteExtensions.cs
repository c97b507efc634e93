/*
 * Builds an enterprise site domain entity from its data record. ValueInjecter copies the
 * properties whose names match, and then the nested address goes through the address extension,
 * which gives it its own domain entity and country lookup.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

namespace CYRETIX.Sequoia.UserService.Model
{
    internal static class EnterpriseSiteExtensions
    {
        internal static IEnterpriseSite ToDomain(this IEnterpriseSiteData siteData, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            var siteEntity = domainEntitiesProvider.CreateSequoiaEntity<IEnterpriseSite>(siteData.EnterpriseSiteId);
            siteEntity.InjectFrom(siteData);

            // A site record without an address leaves Address as the created entity has it.
            if (siteData.Address != null)
            {
                siteEntity.Address = siteData.Address.ToDomain(domainEntitiesProvider, lookupService);
            }
            return siteEntity;
        }
    }
}
