/*
 * Converts Dep headers between the domain, data and DTO shapes. ToData copies matching properties
 * with ValueInjecter and reduces related entities to their Ids. ToDto copies the data's properties
 * and then rebuilds those related entities by querying the lookup service for each Id.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Dep;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.DepService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DepService.Models
{
    public static class DepHeaderExtensions
    {
        public static IDepHeaderData ToData(this IDepHeader depHeader)
        {
            IDepHeaderData data = new DepHeaderData();
            data.InjectFrom(depHeader);
            // The domain Id has a different name from DepHeaderId, so the name-matching copy above
            // does not fill it.
            data.DepHeaderId = depHeader.Id;
            // A null related entity leaves its key as InjectFrom left it.
            if (depHeader.Badge != null)
            {
                data.BadgeId = depHeader.Badge.Id;
            }
            if (depHeader.CustomsStatus != null)
            {
                data.CustomsStatusCodeId = depHeader.CustomsStatus.Id;
            }
            if (depHeader.DepState != null)
            {
                data.DepStateId = depHeader.DepState.Id;
            }

            return data;
        }

        public static DepHeaderDto ToDto(this IDepHeaderData depHeaderData, IDepDataProvider dataProvider, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            var dtoData = new DepHeaderDto();
            dtoData.InjectFrom(depHeaderData);

            // The lookup is filtered by an Id expression built from the format string and the key;
            // a null result gives a null DTO member.
            var badgeLookup = lookupService.GetSingleLookup<IBadgeLookup>("Id = '{0}'", depHeaderData.BadgeId);
            dtoData.Badge = badgeLookup != null ? badgeLookup.ToDto() : null;

            // Customs status is the only optional key, so it is looked up only when present; badge
            // and state are always queried.
            if (depHeaderData.CustomsStatusCodeId.HasValue)
            {
                var customsStatusCodeLookup = lookupService.GetSingleLookup<ICustomsStatusLookup>("Id = '{0}'", depHeaderData.CustomsStatusCodeId.Value);                
                dtoData.CustomsStatus = customsStatusCodeLookup != null ? customsStatusCodeLookup.ToDto() : null;
            }

            var depStateIdLookup = lookupService.GetSingleLookup<IDepStateLookup>("Id = '{0}'", depHeaderData.DepStateId);
            dtoData.DepState = depStateIdLookup != null ? depStateIdLookup.ToDto() : null;

            return dtoData;
        }
    }
}
