using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival
{
    /// <summary>
    /// Maps an arrival CTC seal between Dto and Domain.
    /// </summary>
    public static class CtcSealDtoMapper
    {
        /// <summary>
        /// Maps Domain <ICtcSeal> to a Public Dto.
        /// </summary>
        /// <param name="domainObject">The Ctc Seal Domain object.</param>
        /// <returns>The CtcSeal Dto</returns>
        public static CtcSealDto ToDto(this ICtcSeal domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new CtcSealDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                IdentificationNumber = domainObject.IdentificationNumber
            };
        }

        /// <summary>
        /// Maps a Public Dto to a <see cref="ICtcSeal"/> Domain entity.
        /// </summary>
        /// <param name="publicDto">The Public Dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The Domain object</returns>
        public static ICtcSeal ToDomain(this CtcSealDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcSeal>();

            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.IdentificationNumber = publicDto.IdentificationNumber;

            return domainObject;
        }
    }
}
