using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

    using Declaration;

    public static class CtcTransportMeansDtoMapper
    {
        public static CtcTransportMeansDto ToDto(this ICtcTransportMeans domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            CtcTransportMeansDto dto = new CtcTransportMeansDto
                {
                    SequenceNumber = domainObject.SequenceNumber,
                    IdentificationType = domainObject.IdentificationType,
                    IdentificationNumber = domainObject.IdentificationNumber,
                    Nationality = domainObject.Nationality,
                };

            return dto;
        }


        public static ICtcTransportMeans ToDomain(this CtcTransportMeansDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // Only these four properties are set. Anything else on the created entity keeps the
            // initial value the provider gave it.
            ICtcTransportMeans domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcTransportMeans>();
            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.IdentificationType = publicDto.IdentificationType;
            domainObject.IdentificationNumber = publicDto.IdentificationNumber;
            domainObject.Nationality = publicDto.Nationality;
            return domainObject;
        }



    }
}
