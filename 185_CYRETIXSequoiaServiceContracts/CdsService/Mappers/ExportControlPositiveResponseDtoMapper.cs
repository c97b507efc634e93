/*
 * Converts an export control positive response between the DTO and the domain entity across four
 * fields: message code, action code, movement reference and operation type. Both directions return
 * null for null input, so callers may pass absent responses straight through.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class ExportControlPositiveResponseDtoMapper
    {
        public static ExportControlPositiveResponseDto ToDto(this IExportControlPositiveResponse domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new ExportControlPositiveResponseDto()
                {
                    MessageCode = domainObject.MessageCode,
                    ActionCode = domainObject.ActionCode,
                    MovementReference = domainObject.MovementReference,
                    OperationType = domainObject.OperationType
                };
        }

        public static IExportControlPositiveResponse ToDomain(this ExportControlPositiveResponseDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The entity is created without an id, so identity is not read from the DTO and ToDto
            // writes none back; the mapping covers content only.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IExportControlPositiveResponse>();

            result.MessageCode = publicDto.MessageCode;
            result.ActionCode = publicDto.ActionCode;
            result.MovementReference = publicDto.MovementReference;
            result.OperationType = publicDto.OperationType;

            return result;
        }
    }
}
