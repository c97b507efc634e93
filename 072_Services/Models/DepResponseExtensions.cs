/*
 * Converts Dep responses between the domain, data and DTO shapes, in the same way as the header
 * conversions. ToData copies matching properties and reduces the entry route, IcsCode and
 * export-entry status to their Ids. ToDto copies the data back and resolves each of those three
 * Ids through the lookup service.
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
    public static class DepResponseExtensions
    {
        public static IDepResponseData ToData(this IDepResponse depResponse)
        {
            IDepResponseData data = new DepResponseData();
            data.InjectFrom(depResponse);
            // Set by hand because the domain Id does not match DepResponseId by name.
            data.DepResponseId = depResponse.Id;

            // A null related entity leaves the matching key as InjectFrom left it instead of
            // clearing it.
            if (depResponse.EntryRoute != null)
            {
                data.EntryRouteId = depResponse.EntryRoute.Id;
            }
            if (depResponse.IcsCode != null)
            {
                data.IcsCodeId = depResponse.IcsCode.Id;
            }
            if (depResponse.StatusOfExportEntry != null)
            {
                data.StatusOfExportEntryId = depResponse.StatusOfExportEntry.Id;
            }

            return data;
        }

        public static DepResponseDto ToDto(this IDepResponseData depResponseData, IDepDataProvider dataProvider, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            var dtoData = new DepResponseDto();
            dtoData.InjectFrom(depResponseData);

            // Unlike the header conversion, all three keys are non-nullable, so every lookup is
            // issued unconditionally; a missing match yields a null member on the DTO.
            var entryRouteLookup = lookupService.GetSingleLookup<IEntryRouteLookup>("Id = '{0}'", depResponseData.EntryRouteId);
            dtoData.EntryRoute = entryRouteLookup != null ? entryRouteLookup.ToDto() : null;

            var icsCodeLookup = lookupService.GetSingleLookup<IIcsCodeLookup>("Id = '{0}'", depResponseData.IcsCodeId);
            dtoData.IcsCode = icsCodeLookup != null ? icsCodeLookup.ToDto() : null;

            var statusOfEntryLookup = lookupService.GetSingleLookup<IStatusOfExportEntryLookup>("Id = '{0}'", depResponseData.StatusOfExportEntryId);
            dtoData.StatusOfExportEntry = statusOfEntryLookup != null ? statusOfEntryLookup.ToDto() : null;           

            return dtoData;
        }
    }
}
