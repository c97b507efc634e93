using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration {
    /// <summary>
    /// Mappers between declaration CTC TIR holder domain entity and CTC TIR holder DTOs
    /// </summary>
    public static class CtcTirHolderDtoMapper {
        /// <summary>
        /// Converts contract domain object to contract DTO
        /// </summary>
        /// <param name="domainObject">The domain object to be converted.</param>
        /// <returns>Converted DTO object</returns>
        public static CtcTirHolderDto ToDto(this ICtcTirHolder domainObject) {
            if(domainObject == null) {
                return null;
            }

            return new CtcTirHolderDto {
                AssociatedAccountId = domainObject.AssociatedAccountId,
                TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
                PartyInformation = domainObject.PartyInformation.ToDto()
            };
        }

        /// <summary>
        /// Converts contract DTO to contract domain object
        /// </summary>
        /// <param name="publicDto">DTO object to be converted</param>
        /// <param name="domainEntitiesProvider">Contract entities provider to be used during conversion</param>
        /// <returns>Converted domain object</returns>
        public static ICtcTirHolder ToDomain(this CtcTirHolderDto publicDto, IDomainEntitiesProvider domainEntitiesProvider) {
            if(publicDto == null) {
                return null;
            }
            
            ICtcTirHolder ctcTirHolder = domainEntitiesProvider.CreateSequoiaEntity<ICtcTirHolder>();

            ctcTirHolder.AssociatedAccountId = publicDto.AssociatedAccountId;
            ctcTirHolder.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
            ctcTirHolder.PartyInformation = publicDto.PartyInformation.ToDomain(domainEntitiesProvider);

            return ctcTirHolder;
        }
    }
}
