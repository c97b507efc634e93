/*
 * Maps transitional data by property copy alone, creating the domain entity with
 * WorksheetRowItemID as its identity.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.Mappers
{
    #region using
    using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;
    using Omu.ValueInjecter;
    #endregion

    public static class TransitionalDataDtoMapper
    {
        public static ITransitionalData ToDomain(this TransitionalDataDto transitionalDataDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The identifier is handed to the provider before injection, so the entity is keyed
            // correctly even if InjectFrom does not set it.
            ITransitionalData domain = domainEntitiesProvider.CreateSequoiaEntity<ITransitionalData>(transitionalDataDto.WorksheetRowItemID);
            domain.InjectFrom(transitionalDataDto);
            return domain;
        }

        public static TransitionalDataDto ToDto(this ITransitionalData transitionalData)
        {
            var dto = new TransitionalDataDto();
            // Any DTO property with no same-named, same-typed domain property stays at its
            // default.
            dto.InjectFrom(transitionalData);
            return dto;
        }
    }
}
