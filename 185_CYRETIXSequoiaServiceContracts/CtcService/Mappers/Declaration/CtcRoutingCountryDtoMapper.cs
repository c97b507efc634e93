using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration {
    /// <summary>
    /// Mappers between declaration CTC routing country domain entity and CTC routing country DTOs
    /// </summary>
    public static class CtcRoutingCountryDtoMapper {
        /// <summary>
        /// Converts contract domain object to contract DTO
        /// </summary>
        /// <param name="domainObject">The domain object to be converted.</param>
        /// <returns>Converted DTO object</returns>
        public static CtcRoutingCountryDto ToDto(this ICtcRoutingCountry domainObject) {
            if(domainObject == null) {
                return null;
            }

            return new CtcRoutingCountryDto {
                SequenceNumber = domainObject.SequenceNumber,
                Country = domainObject.Country
            };
        }

        /// <summary>
        /// Converts contract DTO to contract domain object
        /// </summary>
        /// <param name="publicDto">DTO object to be converted</param>
        /// <param name="domainEntitiesProvider">Contract entities provider to be used during conversion</param>
        /// <returns>Converted domain object</returns>
        public static ICtcRoutingCountry ToDomain(this CtcRoutingCountryDto publicDto, IDomainEntitiesProvider domainEntitiesProvider) {
            if(publicDto == null) {
                return null;
            }
            
            ICtcRoutingCountry ctcRoutingCountry = domainEntitiesProvider.CreateSequoiaEntity<ICtcRoutingCountry>();

            ctcRoutingCountry.SequenceNumber = publicDto.SequenceNumber;
            ctcRoutingCountry.Country = publicDto.Country;

            return ctcRoutingCountry;
        }
    }
}
