/*
 * Copies a functional error's five text fields (technical message, description, validation code,
 * pointer and friendly formatted error) between the domain interface and its DTO in both
 * directions, with null mapping to null.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsFunctionalErrorDtoMapper
    {
        /// <summary>
        /// No field is derived or reformatted here; FriendlyFormattedError is carried as stored,
        /// not built from the other fields.
        /// </summary>
        public static IcsFunctionalErrorDto ToDto(this IIcsFunctionalError domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }
            var dto = new IcsFunctionalErrorDto()
            {
                TechnicalErrorMessage = domainObject.TechnicalErrorMessage,
                Description = domainObject.Description,
                ValidationCode = domainObject.ValidationCode,
                Pointer = domainObject.Pointer,
                FriendlyFormattedError = domainObject.FriendlyFormattedError
            };
            return dto;
        }

        public static IIcsFunctionalError ToDomain(this IcsFunctionalErrorDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            // The entity comes from the provider, so a non-null provider is required whenever the
            // DTO itself is non-null.
            var icsFunctionalError = domainEntitiesProvider.CreateSequoiaEntity<IIcsFunctionalError>();
            icsFunctionalError.TechnicalErrorMessage = publicDto.TechnicalErrorMessage;
            icsFunctionalError.Description = publicDto.Description;
            icsFunctionalError.ValidationCode = publicDto.ValidationCode;
            icsFunctionalError.Pointer = publicDto.Pointer;
            icsFunctionalError.FriendlyFormattedError = publicDto.FriendlyFormattedError;
            return icsFunctionalError;
        }
    }
}
