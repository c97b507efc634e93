namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;
    using Omu.ValueInjecter;

    public static class QuanebexInterShedRemovalDtoMapper
    {
        public static IQuanebexInterShedRemoval ToDomain(this QuanebexInterShedRemovalDto quanebexInterShedRemovalDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IQuanebexInterShedRemoval>(quanebexInterShedRemovalDto.QuanebexInterShedRemovalId);

            entity.InjectFrom(quanebexInterShedRemovalDto);

            return entity;
        }

        public static QuanebexInterShedRemovalDto ToDto(this IQuanebexInterShedRemoval quanebexInterShedRemoval)
        {
            var dto = new QuanebexInterShedRemovalDto();
            dto.InjectFrom(quanebexInterShedRemoval);
            // Set after injection because the DTO's id property is named differently from Id, so
            // InjectFrom does not carry it across.
            dto.QuanebexInterShedRemovalId = quanebexInterShedRemoval.Id;

            return dto;
        }
    }
}
