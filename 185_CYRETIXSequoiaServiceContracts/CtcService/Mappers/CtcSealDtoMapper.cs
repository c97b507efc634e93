using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

    using Declaration;

    public static class CtcSealDtoMapper
    {
        public static CtcSealDto ToDto(this ICtcSeal domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            CtcSealDto dto = new CtcSealDto
                {
                        SequenceNumber = domainObject.SequenceNumber,
                        IdentificationNumber = domainObject.IdentificationNumber
                };

            return dto;
        }


        public static ICtcSeal ToDomain(this CtcSealDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The provider is only reached for a non-null DTO, so a null provider goes unnoticed
            // when publicDto is null.
            ICtcSeal domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcSeal>();
            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.IdentificationNumber = publicDto.IdentificationNumber;
            return domainObject;
        }



    }
}
