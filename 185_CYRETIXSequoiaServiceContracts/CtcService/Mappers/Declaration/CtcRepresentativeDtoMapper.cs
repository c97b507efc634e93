using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration {
    /// <summary>
    /// Mappers between declaration CTC representative domain entity and CTC representative DTOs
    /// </summary>
    public static class CtcRepresentativeDtoMapper {
        /// <summary>
        /// Converts contract domain object to contract DTO
        /// </summary>
        /// <param name="domainObject">The domain object to be converted.</param>
        /// <returns>Converted DTO object</returns>
        public static CtcRepresentativeDto ToDto(this ICtcRepresentative domainObject) {
            if(domainObject == null) {
                return null;
            }

            return new CtcRepresentativeDto {
                AssociatedAccountId = domainObject.AssociatedAccountId,
                IdentificationNumber = domainObject.IdentificationNumber,
                Status = domainObject.Status,
                ContactDetails = domainObject.ContactDetails.ToDto(),
                Name = domainObject.Name,
                ShortCode = domainObject.ShortCode
            };
        }

        /// <summary>
        /// Converts contract DTO to contract domain object
        /// </summary>
        /// <param name="publicDto">DTO object to be converted</param>
        /// <param name="domainEntitiesProvider">Contract entities provider to be used during conversion</param>
        /// <returns>Converted domain object</returns>
        public static ICtcRepresentative ToDomain(this CtcRepresentativeDto publicDto, IDomainEntitiesProvider domainEntitiesProvider) {
            if(publicDto == null) {
                return null;
            }
            
            ICtcRepresentative ctcRepresentative = domainEntitiesProvider.CreateSequoiaEntity<ICtcRepresentative>();

            ctcRepresentative.AssociatedAccountId = publicDto.AssociatedAccountId;
            ctcRepresentative.IdentificationNumber = publicDto.IdentificationNumber;
            ctcRepresentative.Status = publicDto.Status;
            ctcRepresentative.ContactDetails = publicDto.ContactDetails.ToDomain(domainEntitiesProvider);
            ctcRepresentative.Name = publicDto.Name;
            ctcRepresentative.ShortCode = publicDto.ShortCode;

            return ctcRepresentative;
        }
    }
}
