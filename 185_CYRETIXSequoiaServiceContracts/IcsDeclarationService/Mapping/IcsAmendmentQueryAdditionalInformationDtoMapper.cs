/*
 * Maps RequestedInformation, QueryAdditionalInformation, ResponseCode and UserAdditionalText
 * between the domain interface and its DTO in both directions. Each direction is a flat
 * field-for-field copy with no child mappers, so the DTO and the entity carry exactly the same
 * four values. A null input yields null.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsAmendmentQueryAdditionalInformationDtoMapper
    {
        /// <summary>
        /// No defaults are filled in, so an unset value stays as it is on the other side; for
        /// example, a null UserAdditionalText remains null in the DTO.
        /// </summary>
        public static IcsAmendmentQueryAdditionalInformationDto ToDto(this IIcsAmendmentQueryAdditionalInformation domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }
            var dto = new IcsAmendmentQueryAdditionalInformationDto()
            {
                RequestedInformation = domainObject.RequestedInformation,
                QueryAdditionalInformation = domainObject.QueryAdditionalInformation,
                ResponseCode = domainObject.ResponseCode,
                UserAdditionalText = domainObject.UserAdditionalText
            };
            return dto;
        }

        public static IIcsAmendmentQueryAdditionalInformation ToDomain(this IcsAmendmentQueryAdditionalInformationDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            // The provider must be non-null at this point, because the null-DTO check above is the
            // only path that avoids using it.
            var icsAmendmentQueryAdditionalInformation = domainEntitiesProvider.CreateSequoiaEntity<IIcsAmendmentQueryAdditionalInformation>();
            icsAmendmentQueryAdditionalInformation.RequestedInformation = publicDto.RequestedInformation;
            icsAmendmentQueryAdditionalInformation.QueryAdditionalInformation = publicDto.QueryAdditionalInformation;
            icsAmendmentQueryAdditionalInformation.ResponseCode = publicDto.ResponseCode;
            icsAmendmentQueryAdditionalInformation.UserAdditionalText = publicDto.UserAdditionalText;
            return icsAmendmentQueryAdditionalInformation;
        }


    }
}
