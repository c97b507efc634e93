using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

    using Declaration;

    public static class CtcPackagingDtoMapper
    {
        public static CtcPackagingDto ToDto(this ICtcPackaging domainObject)
        {
            // Returning null keeps a missing packaging entry missing instead of producing an empty
            // DTO.
            if (domainObject == null)
            {
                return null;
            }

            CtcPackagingDto dto = new CtcPackagingDto
                {
                    SequenceNumber = domainObject.SequenceNumber,
                    Type = domainObject.Type,
                    NumberOfPackages = domainObject.NumberOfPackages,
                    ShippingMarks = domainObject.ShippingMarks,
                };

            return dto;
        }


        public static ICtcPackaging ToDomain(this CtcPackagingDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // Any property of the created entity other than these four keeps the value the
            // provider gave it.
            ICtcPackaging domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcPackaging>();
            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.Type = publicDto.Type;
            domainObject.NumberOfPackages = publicDto.NumberOfPackages;
            domainObject.ShippingMarks = publicDto.ShippingMarks;
            return domainObject;
        }



    }
}
