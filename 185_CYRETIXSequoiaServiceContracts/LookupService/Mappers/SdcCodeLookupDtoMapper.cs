using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class SdcCodeLookupDtoMapper
    {
        public static ISdcCodeLookup ToDomain(this SdcCodeLookupDto sdcCodeLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<ISdcCodeLookup>(sdcCodeLookupDto.Id);

            sequoiaEntity.InjectFrom(sdcCodeLookupDto);

            return sequoiaEntity;
        }

        public static SdcCodeLookupDto ToDto(this ISdcCodeLookup sdcLookup)
        {
            var sdcLookupDto = new SdcCodeLookupDto();

            sdcLookupDto.InjectFrom(sdcLookup);
            // After the copy, so the DTO's Id always ends up equal to the domain Id.
            sdcLookupDto.Id = sdcLookup.Id;

            return sdcLookupDto;
        }
    }
}
