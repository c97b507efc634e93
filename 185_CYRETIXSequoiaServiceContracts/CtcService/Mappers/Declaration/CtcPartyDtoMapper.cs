using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration {
    /// <summary>
    /// Mappers between declaration CTC party domain entity and CTC party DTOs
    /// </summary>
    public static class CtcPartyDtoMapper {
        /// <summary>
        /// Converts contract domain object to contract DTO
        /// </summary>
        /// <param name="domainObject">The domain object to be converted.</param>
        /// <returns>Converted DTO object</returns>
        public static CtcPartyDto ToDto(this ICtcParty domainObject) {
            if(domainObject == null) {
                return null;
            }

            return new CtcPartyDto {
                AssociatedAccountId = domainObject.AssociatedAccountId,
                TradersIdentityNumber = domainObject.TradersIdentityNumber,

                Name = domainObject.Name,
                Street = domainObject.Street,
                PostCode = domainObject.PostCode,
                City = domainObject.City,
                Country = domainObject.Country,
                ShortCode = domainObject.ShortCode,

                ContactDetails = domainObject.ContactDetails.ToDto()
            };
        }

        /// <summary>
        /// Converts contract DTO to contract domain object
        /// </summary>
        /// <param name="publicDto">DTO object to be converted</param>
        /// <param name="domainEntitiesProvider">Contract entities provider to be used during conversion</param>
        /// <returns>Converted domain object</returns>
        public static ICtcParty ToDomain(this CtcPartyDto publicDto, IDomainEntitiesProvider domainEntitiesProvider) {
            if(publicDto == null) {
                return null;
            }
            
            ICtcParty ctcParty = domainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();

            ctcParty.AssociatedAccountId = publicDto.AssociatedAccountId;
            ctcParty.TradersIdentityNumber = publicDto.TradersIdentityNumber;

            ctcParty.Name = publicDto.Name;
            ctcParty.Street = publicDto.Street;
            ctcParty.PostCode = publicDto.PostCode;
            ctcParty.City = publicDto.City;
            ctcParty.Country = publicDto.Country;
            ctcParty.ShortCode = publicDto.ShortCode;

            ctcParty.ContactDetails = publicDto.ContactDetails.ToDomain(domainEntitiesProvider);

            return ctcParty;
        }
    }
}
