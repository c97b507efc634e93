using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration {
    /// <summary>
    /// Mappers between declaration CTC supply chain actor domain entity and CTC supply chain actor DTOs
    /// </summary>
    public static class CtcSupplyChainActorDtoMapper {
        /// <summary>
        /// Converts contract domain object to contract DTO
        /// </summary>
        /// <param name="domainObject">The domain object to be converted.</param>
        /// <returns>Converted DTO object</returns>
        public static CtcSupplyChainActorDto ToDto(this ICtcSupplyChainActor domainObject) {
            if(domainObject == null) {
                return null;
            }

            return new CtcSupplyChainActorDto {
                SequenceNumber = domainObject.SequenceNumber,
                Role = domainObject.Role,
                IdentificationNumber = domainObject.IdentificationNumber
            };
        }

        /// <summary>
        /// Converts contract DTO to contract domain object
        /// </summary>
        /// <param name="publicDto">DTO object to be converted</param>
        /// <param name="domainEntitiesProvider">Contract entities provider to be used during conversion</param>
        /// <returns>Converted domain object</returns>
        public static ICtcSupplyChainActor ToDomain(this CtcSupplyChainActorDto publicDto, IDomainEntitiesProvider domainEntitiesProvider) {
            if(publicDto == null) {
                return null;
            }
            
            ICtcSupplyChainActor ctcSupplyChainActor = domainEntitiesProvider.CreateSequoiaEntity<ICtcSupplyChainActor>();

            ctcSupplyChainActor.SequenceNumber = publicDto.SequenceNumber;
            ctcSupplyChainActor.Role = publicDto.Role;
            ctcSupplyChainActor.IdentificationNumber = publicDto.IdentificationNumber;

            return ctcSupplyChainActor;
        }
    }
}
