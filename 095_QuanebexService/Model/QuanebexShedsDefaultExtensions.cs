/*
 * Builds a shed DTO from a data object. InjectFrom copies the matching properties, then the
 * location is fetched by id from the lookup service and mapped to its own DTO.
 */
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.QuanebexService.Model
{
    public static class QuanebexShedsDefaultExtensions
    {
        public static QuanebexShedDto ToDto(this CYRETIX.Sequoia.DataProvider.Contracts.Model.IQuanebexShedData dataObject, ISequoiaEntityLookupService lookupService)
        {
            var quanebexShedDto = new QuanebexShedDto();

            quanebexShedDto.InjectFrom(dataObject);

            var locationLookup = lookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", dataObject.LocationId);
            // If the lookup finds no record for the id, Location is left null and the rest of the
            // DTO is still returned.
            quanebexShedDto.Location = (locationLookup != null) ? locationLookup.ToDto() : null;

            return quanebexShedDto;
        }
    }
}
