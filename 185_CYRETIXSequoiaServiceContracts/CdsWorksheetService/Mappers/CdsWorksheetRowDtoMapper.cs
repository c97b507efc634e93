using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
    using Omu.ValueInjecter;

    /// <summary>
    /// Provides Cds Worksheet Row mapper
    /// </summary>
    public static class CdsWorksheetRowDtoMapper
    {
    /// <summary>
    /// Map CdsWorksheetRowDto to ICdsWorksheetRow
    /// </summary>
    /// <param name="dto">dto object</param>
    /// <param name="domainEntitiesProvider">domainEntitiesProvider object</param>
    /// <returns>Returns ICdsWorksheetRow object</returns>
    public static ICdsWorksheetRow ToDomain(this CdsWorksheetRowDto dto, IDomainEntitiesProvider domainEntitiesProvider)
    {
      // The row takes the DTO's WorksheetRowId as its identity from the provider, the same way the
      // header mapper keys headers.
      var cdsWorksheetRow = domainEntitiesProvider.CreateSequoiaEntity<ICdsWorksheetRow>(dto.WorksheetRowId);
      // Only same-named, same-typed properties are copied here; every nested DTO below needs its
      // own mapping step.
      cdsWorksheetRow.InjectFrom(dto);
      if (dto.WorksheetHeader != null)
      {
        // The header is mapped as a new entity built from the DTO this row carries, not the header
        // object that may be mapping this row.
        cdsWorksheetRow.WorksheetHeader = dto.WorksheetHeader.ToDomain(domainEntitiesProvider);
      }

      // Each party is mapped only when present, so a missing party stays as the provider-created
      // entity holds it.
      if (dto.Exporter != null)
      {
        cdsWorksheetRow.Exporter = dto.Exporter.ToDomain(domainEntitiesProvider);
      }

      if (dto.Seller != null)
      {
        cdsWorksheetRow.Seller = dto.Seller.ToDomain(domainEntitiesProvider);
      }

      if (dto.Buyer != null)
      {
        cdsWorksheetRow.Buyer = dto.Buyer.ToDomain(domainEntitiesProvider);
      }

      if (dto.Consignor != null)
      {
        cdsWorksheetRow.Consignor = dto.Consignor.ToDomain(domainEntitiesProvider);
      }

      if (dto.Consignee != null)
      {
        cdsWorksheetRow.Consignee = dto.Consignee.ToDomain(domainEntitiesProvider);
      }

      // Lists are appended item by item into the collections the new entity exposes, in source
      // order; a null list or an empty one adds nothing.
      if (dto.CommodityAdditionalCodes != null)
      {
        foreach (var commodityAdditionalCode in dto.CommodityAdditionalCodes)
        {
          cdsWorksheetRow.CommodityAdditionalCodes.Add(commodityAdditionalCode.ToDomain(domainEntitiesProvider));
        }
      }

      if (dto.AdditionalProcedureCodes != null)
      {
        foreach (var additionalProcedureCode in dto.AdditionalProcedureCodes)
        {
          cdsWorksheetRow.AdditionalProcedureCodes.Add(additionalProcedureCode.ToDomain(domainEntitiesProvider));
        }
      }

      if (dto.PreviousDocuments != null)
      {
        foreach (var previousDocument in dto.PreviousDocuments)
        {
          cdsWorksheetRow.PreviousDocuments.Add(previousDocument.ToDomain(domainEntitiesProvider));
        }
      }

      if (dto.Packages != null)
      {
        foreach (var package in dto.Packages)
        {
          cdsWorksheetRow.Packages.Add(package.ToDomain(domainEntitiesProvider));
        }
      }

      if (dto.AdditionsAndDeductions != null)
      {
        foreach (var additionsAndDeduction in dto.AdditionsAndDeductions)
        {
          cdsWorksheetRow.AdditionsAndDeductions.Add(additionsAndDeduction.ToDomain(domainEntitiesProvider));
        }
      }

      if (dto.AdditionalInformation != null)
      {
        foreach (var additionalInformation in dto.AdditionalInformation)
        {
          cdsWorksheetRow.AdditionalInformation.Add(additionalInformation.ToDomain(domainEntitiesProvider));
        }
      }

      if (dto.DocumentCertificateAuthorisationReferences != null)
      {
        foreach (var documentCertificateAuthorisationReference in dto.DocumentCertificateAuthorisationReferences)
        {
          cdsWorksheetRow.DocumentCertificateAuthorisationReferences.Add(
            documentCertificateAuthorisationReference.ToDomain(domainEntitiesProvider));
        }
      }

      // For example, a DTO whose Taxlines holds two entries and whose Packages is null yields a
      // row with two mapped tax lines added and nothing added to Packages.
      if (dto.Taxlines != null)
      {
        foreach (var taxline in dto.Taxlines)
        {
          cdsWorksheetRow.Taxlines.Add(taxline.ToDomain(domainEntitiesProvider));
        }
      }

      if (dto.CustomerDefinedInformation != null)
      {
        foreach (var customerDefinedInformation in dto.CustomerDefinedInformation)
        {
          cdsWorksheetRow.CustomerDefinedInformation.Add(customerDefinedInformation.ToDomain(domainEntitiesProvider));
        }
      }

      if (dto.FiscalReferences != null)
      {
        foreach (var fiscalReference in dto.FiscalReferences)
        {
          cdsWorksheetRow.FiscalReferences.Add(fiscalReference.ToDomain(domainEntitiesProvider));
        }
      }

      if (dto.SupplyChainActors != null)
      {
        foreach (var supplyChainActor in dto.SupplyChainActors)
        {
          cdsWorksheetRow.SupplyChainActors.Add(supplyChainActor.ToDomain(domainEntitiesProvider));
        }
      }

      if (dto.Containers != null)
      {
        foreach (var container in dto.Containers)
        {
          cdsWorksheetRow.Containers.Add(container.ToDomain(domainEntitiesProvider));
        }
      }

      // Returned once every non-null reference and list on the DTO has been carried across.
      return cdsWorksheetRow;
    }

    /// <summary>
    /// Map ICdsWorksheetRow to CdsWorksheetRowDto
    /// </summary>
    /// <param name="domain">key object</param>
    /// <returns>Returns CdsWorksheetRowDto object</returns>
    public static CdsWorksheetRowDto ToDto(this ICdsWorksheetRow domain)
    {
      // Add is called on this DTO's lists below, so they need to be non-null once the DTO is
      // constructed.
      var dto = new CdsWorksheetRowDto();
      dto.InjectFrom(domain);
      // Set after InjectFrom because the entity's Id and the DTO's WorksheetRowId have different
      // names, which the convention copy does not pair.
      dto.WorksheetRowId = domain.Id;
      if (domain.WorksheetHeader != null)
      {
        // The header mapper's ToDto also converts all of that header's rows, so a header reached
        // from a row brings its full row list with it.
        dto.WorksheetHeader = domain.WorksheetHeader.ToDto();
      }

      // Child lists are null-checked on the entity, and each item is converted by its own ToDto
      // and appended in order.
      if (domain.CommodityAdditionalCodes != null)
      {
        foreach (var commodityAdditionalCode in domain.CommodityAdditionalCodes)
        {
          dto.CommodityAdditionalCodes.Add(commodityAdditionalCode.ToDto());
        }
      }

      // Parties left null on the entity stay unset on the DTO.
      if (domain.Exporter != null)
      {
        dto.Exporter = domain.Exporter.ToDto();
      }

      if (domain.Seller != null)
      {
        dto.Seller = domain.Seller.ToDto();
      }

      if (domain.Buyer != null)
      {
        dto.Buyer = domain.Buyer.ToDto();
      }

      if (domain.Consignee != null)
      {
        dto.Consignee = domain.Consignee.ToDto();
      }

      if (domain.Consignor != null)
      {
        dto.Consignor = domain.Consignor.ToDto();
      }

      if (domain.AdditionalProcedureCodes != null)
      {
        foreach (var additionalProcedureCode in domain.AdditionalProcedureCodes)
        {
          dto.AdditionalProcedureCodes.Add(additionalProcedureCode.ToDto());
        }
      }

      if (domain.PreviousDocuments != null)
      {
        foreach (var previousDocument in domain.PreviousDocuments)
        {
          dto.PreviousDocuments.Add(previousDocument.ToDto());
        }
      }

      if (domain.Packages != null)
      {
        foreach (var package in domain.Packages)
        {
          dto.Packages.Add(package.ToDto());
        }
      }

      if (domain.AdditionsAndDeductions != null)
      {
        foreach (var additionsAndDeduction in domain.AdditionsAndDeductions)
        {
          dto.AdditionsAndDeductions.Add(additionsAndDeduction.ToDto());
        }
      }

      if (domain.AdditionalInformation != null)
      {
        foreach (var additionalInformation in domain.AdditionalInformation)
        {
          dto.AdditionalInformation.Add(additionalInformation.ToDto());
        }
      }

      if (domain.DocumentCertificateAuthorisationReferences != null)
      {
        foreach (var documentCertificateAuthorisationReference in domain.DocumentCertificateAuthorisationReferences)
        {
          dto.DocumentCertificateAuthorisationReferences.Add(
            documentCertificateAuthorisationReference.ToDto());
        }
      }

      if (domain.Taxlines != null)
      {
        foreach (var taxline in domain.Taxlines)
        {
          dto.Taxlines.Add(taxline.ToDto());
        }
      }

      if (domain.CustomerDefinedInformation != null)
      {
        foreach (var customerDefinedInformation in domain.CustomerDefinedInformation)
        {
          dto.CustomerDefinedInformation.Add(customerDefinedInformation.ToDto());
        }
      }

      if (domain.FiscalReferences != null)
      {
        foreach (var fiscalReference in domain.FiscalReferences)
        {
          dto.FiscalReferences.Add(fiscalReference.ToDto());
        }
      }

      if (domain.SupplyChainActors != null)
      {
        foreach (var supplyChainActor in domain.SupplyChainActors)
        {
          dto.SupplyChainActors.Add(supplyChainActor.ToDto());
        }
      }

      if (domain.Containers != null)
      {
        foreach (var container in domain.Containers)
        {
          dto.Containers.Add(container.ToDto());
        }
      }

      return dto;
    }
  }
}
