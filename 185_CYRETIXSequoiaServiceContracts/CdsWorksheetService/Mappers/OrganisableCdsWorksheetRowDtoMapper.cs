/*
 * Converts an organisable worksheet row wrapper between its DTO and domain entity; the wrapper's
 * flat properties are copied by convention, and its single Row is converted through the worksheet
 * row mapper.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Mappers
{
    /// <summary>
    /// Provides Organisable Cds Worksheet Row mapper
    /// </summary>
    public static class OrganisableCdsWorksheetRowDtoMapper
    {
    /// <summary>
    /// Map OrganisableCdsWorksheetRowDto to IOrganisableCdsWorksheetRow
    /// </summary>
    /// <param name="organisableCdsWorksheetRowDto">dto object</param>
    /// <param name="domainEntitiesProvider">domainEntitiesProvider object</param>
    /// <returns>Returns IOrganisableCdsWorksheetRow object</returns>
    public static IOrganisableCdsWorksheetRow ToDomain(this OrganisableCdsWorksheetRowDto organisableCdsWorksheetRowDto, IDomainEntitiesProvider domainEntitiesProvider)
    {
      // No id is passed to the provider here, unlike the header and row mappers, so the wrapper is
      // not keyed by a DTO id field.
      var organisableCdsWorksheetRow = domainEntitiesProvider.CreateSequoiaEntity<IOrganisableCdsWorksheetRow>();
      organisableCdsWorksheetRow.InjectFrom(organisableCdsWorksheetRowDto);
      // A null Row leaves the wrapper's Row as the provider created it; otherwise the row, its
      // header and its lists are mapped in full by CdsWorksheetRowDtoMapper.
      if (organisableCdsWorksheetRowDto.Row != null)
      {
        organisableCdsWorksheetRow.Row = organisableCdsWorksheetRowDto.Row.ToDomain(domainEntitiesProvider);
      }

      return organisableCdsWorksheetRow;
    }

    /// <summary>
    /// Map IOrganisableCdsWorksheetRow to OrganisableCdsWorksheetRowDto
    /// </summary>
    /// <param name="domain">key object</param>
    /// <returns>Returns OrganisableCdsWorksheetRowDto object</returns>
    public static OrganisableCdsWorksheetRowDto ToDto(this IOrganisableCdsWorksheetRow domain)
    {
      var organisableCdsWorksheetRowDto = new OrganisableCdsWorksheetRowDto();
      organisableCdsWorksheetRowDto.InjectFrom(domain);
      // No id is set by hand in this direction; only InjectFrom and the Row conversion fill the
      // DTO.
      if (domain.Row != null)
      {
        organisableCdsWorksheetRowDto.Row = domain.Row.ToDto();
      }

      return organisableCdsWorksheetRowDto;
    }
  }
}
