/*
 * Converts an ocean document between DTO and domain form. After ValueInjecter copies matching
 * properties, each direction maps the Parent reference. It also converts DocumentType and
 * CargoInsurance between the DTO's integers and the domain enums, since the injection skips
 * properties whose types differ.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class OceanDocumentDtoMapper
    {
        public static IOceanDocument ToDomain(this OceanDocumentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IOceanDocument>(dto.OceanDocumentId);
            domain.InjectFrom(dto);

            if (dto.Parent != null)
                domain.Parent = dto.Parent.ToDomain(domainEntitiesProvider);

            // The cast does not check that the value is defined in the enum. A DTO DocumentType of
            // 2 becomes the member with underlying value 2, and an unlisted number passes through
            // unchanged.
            domain.DocumentType = (Common.Domain.Enum.OceanDocumentType)dto.DocumentType;
            domain.CargoInsurance = (Common.Domain.Enum.CargoInsuranceType)dto.CargoInsurance;

            return domain;
        }

        public static OceanDocumentDto ToDto(this IOceanDocument domain)
        {
            var dto = new OceanDocumentDto();
            dto.InjectFrom(domain);

            dto.OceanDocumentId = domain.Id;
            // Only null is checked here; the Parent is then cast to IEntityIdentifier to reach its
            // ToDto.
            if (domain.Parent != null)
                dto.Parent = ((Common.Domain.Events.IEntityIdentifier)domain.Parent).ToDto();

            dto.DocumentType = (int)domain.DocumentType;
            dto.CargoInsurance = (int)domain.CargoInsurance;

            return dto;
        }
    }
}
