/*
 * Converts an export control negative response, including its Errors, between the DTO and the
 * domain entity. Both directions return null for null input, which lets parent mappers pass nested
 * values through without checking them first.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class ExportControlNegativeResponseDtoMapper
    {
        public static ExportControlNegativeResponseDto ToDto(this IExportControlNegativeResponse domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new ExportControlNegativeResponseDto()
            {
                Errors = domainObject.Errors,
                MessageCode = domainObject.MessageCode,
                ActionCode = domainObject.ActionCode,
                MovementReference = domainObject.MovementReference,
                OperationType = domainObject.OperationType
            };
        }

        public static IExportControlNegativeResponse ToDomain(this ExportControlNegativeResponseDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // This provider overload takes no id, so the entity's identity is not read from the
            // DTO, and ToDto writes none back.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IExportControlNegativeResponse>();

            // Errors is assigned directly in both directions, with no mapping of each item.
            result.Errors = publicDto.Errors;
            result.MessageCode = publicDto.MessageCode;
            result.ActionCode = publicDto.ActionCode;
            result.MovementReference = publicDto.MovementReference;
            result.OperationType = publicDto.OperationType;

            return result;
        }
    }
}
