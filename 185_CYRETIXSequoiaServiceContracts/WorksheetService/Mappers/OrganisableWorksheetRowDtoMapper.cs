/*
 * Maps an organisable worksheet row in both directions: InjectFrom copies simple properties such
 * as KeepSeparate, and the nested WorksheetRow is converted explicitly through
 * WorksheetRowDtoMapper.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.Mappers
{
    #region using

    using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;
    using Omu.ValueInjecter;

    #endregion

    public static class OrganisableWorksheetRowDtoMapper
    {
        public static IOrganisableWorksheetRow ToDomain(this OrganisableWorksheetRowDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Created without an identifier, so identity comes only from what InjectFrom copies.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IOrganisableWorksheetRow>();
            domainObject.InjectFrom(dto);
            if (dto.WorksheetRow != null)
            {
                // The DTO and domain row types differ, so InjectFrom does not carry this property;
                // a null DTO row leaves the domain row as the provider created it.
                domainObject.WorksheetRow = dto.WorksheetRow.ToDomain(domainEntitiesProvider);
            }
            return domainObject;
        }

        public static OrganisableWorksheetRowDto ToDto(this IOrganisableWorksheetRow domain)
        {
            var dto = new OrganisableWorksheetRowDto();
            dto.InjectFrom(domain);
            if (domain.WorksheetRow != null)
            {
                // Same reason in reverse: the nested row is only set when the domain row is
                // non-null, otherwise it stays null on the DTO.
                dto.WorksheetRow = domain.WorksheetRow.ToDto();
            }
            return dto;
        }
    }
}
