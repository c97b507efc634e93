/*
 * Converts an ocean document identifier between DTO and domain form. It copies matching properties
 * with ValueInjecter, maps the Parent reference and casts DocumentType between int and enum. No
 * identifier is passed to the provider or written back in either direction.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class OceanDocumentIdentifierDtoMapper
    {
        public static IOceanDocumentIdentifier ToDomain(this OceanDocumentIdentifierDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IOceanDocumentIdentifier>();
            domain.InjectFrom(dto);

            if (dto.Parent != null)
                domain.Parent = dto.Parent.ToDomain(domainEntitiesProvider);

            // DocumentType is set after the injection because the int and enum types differ. The
            // cast keeps the number unchanged, so 3 stays the member with value 3.
            domain.DocumentType = (Common.Domain.Enum.OceanDocumentType)dto.DocumentType;

            return domain;
        }

        public static OceanDocumentIdentifierDto ToDto(this IOceanDocumentIdentifier domain)
        {
            var dto = new OceanDocumentIdentifierDto();
            dto.InjectFrom(domain);

            // The type test also rules out null. Parent is converted only when it is an
            // IEntityIdentifier, and otherwise it stays unset on the DTO.
            if (domain.Parent is Common.Domain.Events.IEntityIdentifier)
                dto.Parent = ((Common.Domain.Events.IEntityIdentifier)domain.Parent).ToDto();

            dto.DocumentType = (int)domain.DocumentType;

            return dto;
        }
    }
}
