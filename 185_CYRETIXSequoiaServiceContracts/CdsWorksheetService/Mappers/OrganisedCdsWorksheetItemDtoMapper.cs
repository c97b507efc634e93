using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto;
    using Omu.ValueInjecter;

    /// <summary>
    /// Provides Organised Cds Worksheet Item mapper
    /// </summary>
    public static class OrganisedCdsWorksheetItemDtoMapper
    {
    /// <summary>
    /// Map OrganisedCdsWorksheetItemDto to IOrganisedCdsWorksheetItem
    /// </summary>
    /// <param name="dto">dto object</param>
    /// <param name="domainEntitiesProvider">domainEntitiesProvider object</param>
    /// <returns>Returns IOrganisedCdsWorksheetItem object</returns>
    public static IOrganisedCdsWorksheetItem ToDomain(this OrganisedCdsWorksheetItemDto dto, IDomainEntitiesProvider domainEntitiesProvider)
    {
      // Created without an id, so the item is not keyed from the DTO here.
      var item = domainEntitiesProvider.CreateSequoiaEntity<IOrganisedCdsWorksheetItem>();
      item.InjectFrom(dto);

      // A null Rows list adds nothing; otherwise entries are appended in order, so three row DTOs
      // give three mapped rows added to the item's Rows collection.
      if (dto.Rows != null)
      {
        foreach (var row in dto.Rows)
        {
          item.Rows.Add(row.ToDomain(domainEntitiesProvider));
        }
      }

      return item;
    }

    /// <summary>
    /// Map IOrganisedCdsWorksheetItem to OrganisedCdsWorksheetItemDto
    /// </summary>
    /// <param name="domain">key object</param>
    /// <returns>Returns OrganisedCdsWorksheetItemDto object</returns>
    public static OrganisedCdsWorksheetItemDto ToDto(this IOrganisedCdsWorksheetItem domain)
    {
      var item = new OrganisedCdsWorksheetItemDto();
      item.InjectFrom(domain);
      // The DTO's Rows collection is written with Add, so it needs to be non-null once the DTO is
      // constructed; entries keep the entity's order.
      if (domain.Rows != null)
      {
        foreach (var row in domain.Rows)
        {
          item.Rows.Add(row.ToDto());
        }
      }

      return item;
    }
  }
}
