using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Mappers
{
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
    using Omu.ValueInjecter;

    /// <summary>
    /// Provides Cds Worksheet Header mapper
    /// </summary>
    public static class CdsWorksheetHeaderDtoMapper
    {
    /// <summary>
    /// Map CdsWorksheetHeaderDto to ICdsWorksheetHeader
    /// </summary>
    /// <param name="cdsWorksheetHeaderDto">dto object</param>
    /// <param name="domainEntitiesProvider">domainEntitiesProvider object</param>
    /// <returns>Returns ICdsWorksheetHeader object</returns>
    public static ICdsWorksheetHeader ToDomain(this CdsWorksheetHeaderDto cdsWorksheetHeaderDto, IDomainEntitiesProvider domainEntitiesProvider)
    {
      // The provider builds the entity with the DTO's WorksheetHeaderId as its identity, so the
      // header keeps the same id in the domain.
      var cdsWorksheetHeader = domainEntitiesProvider.CreateSequoiaEntity<ICdsWorksheetHeader>(cdsWorksheetHeaderDto.WorksheetHeaderId);
      // InjectFrom copies only properties whose name and type match, so the DTO-typed Customer,
      // Supplier and rows are left for the explicit steps below.
      cdsWorksheetHeader.InjectFrom(cdsWorksheetHeaderDto);
      if (cdsWorksheetHeaderDto.Customer != null)
      {
        cdsWorksheetHeader.Customer = cdsWorksheetHeaderDto.Customer.ToDomain(domainEntitiesProvider);
      }

      if (cdsWorksheetHeaderDto.Supplier != null)
      {
        cdsWorksheetHeader.Supplier = cdsWorksheetHeaderDto.Supplier.ToDomain(domainEntitiesProvider);
      }

      // A null row list is skipped by the null-conditional; otherwise two row DTOs, for example,
      // give two new row entities appended in order to the header's WorksheetRows.
      cdsWorksheetHeaderDto.WorksheetRows?.ToList().ForEach(row => cdsWorksheetHeader.WorksheetRows.Add(row.ToDomain(domainEntitiesProvider)));
      return cdsWorksheetHeader;
    }

    /// <summary>
    /// Map ICdsWorksheetHeader to CdsWorksheetHeaderDto
    /// </summary>
    /// <param name="cdsWorksheetHeader">key object</param>
    /// <returns>Returns CdsWorksheetHeaderDto object</returns>
    public static CdsWorksheetHeaderDto ToDto(this ICdsWorksheetHeader cdsWorksheetHeader)
    {
      var cdsWorksheetHeaderDto = new CdsWorksheetHeaderDto();
      cdsWorksheetHeaderDto.InjectFrom(cdsWorksheetHeader);
      // Assigned by hand after InjectFrom, because the entity's Id and the DTO's WorksheetHeaderId
      // differ in name and the convention copy only pairs equal names.
      cdsWorksheetHeaderDto.WorksheetHeaderId = cdsWorksheetHeader.Id;
      if (cdsWorksheetHeader.Customer != null)
      {
        cdsWorksheetHeaderDto.Customer = cdsWorksheetHeader.Customer.ToDto();
      }

      if (cdsWorksheetHeader.Supplier != null)
      {
        cdsWorksheetHeaderDto.Supplier = cdsWorksheetHeader.Supplier.ToDto();
      }

      // Each row is converted through the row mapper and added to the DTO's WorksheetRows in the
      // entity's order.
      cdsWorksheetHeader.WorksheetRows.ToList().ForEach(row => cdsWorksheetHeaderDto.WorksheetRows.Add(row.ToDto()));

      return cdsWorksheetHeaderDto;
    }
  }
}
