/*
 * Maps a party's identification number, name, street, city, post code, country and short code
 * between the domain entity and the gateway DTO. The outbound direction creates the DTO with an
 * initializer. The inbound direction asks the provider for the entity and sets each of the seven
 * properties. A null input gives null either way.
 */
#region

using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityPartyHeliosDtoMapper
    {
        public static SafetyAndSecurityPartyHeliosDto ToHeliosContract(this ISafetyAndSecurityParty domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // Address parts stay as separate fields on both sides, so no combining or splitting
            // happens here; a value that is empty on one side arrives empty on the other.
            var dto = new SafetyAndSecurityPartyHeliosDto
                      {
                          IdentificationNumber = domainObject.IdentificationNumber,
                          Name = domainObject.Name,
                          Street = domainObject.Street,
                          City = domainObject.City,
                          PostCode = domainObject.PostCode,
                          Country = domainObject.Country,
                          ShortCode = domainObject.ShortCode
                      };

            return dto;
        }

        public static ISafetyAndSecurityParty ToDomain(this SafetyAndSecurityPartyHeliosDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (dto == null)
            {
                return null;
            }

            // The seven assignments must match the seven initializer entries above, or a round
            // trip would lose whichever field is missing.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityParty>();

            domain.IdentificationNumber = dto.IdentificationNumber;
            domain.Name = dto.Name;
            domain.Street = dto.Street;
            domain.City = dto.City;
            domain.PostCode = dto.PostCode;
            domain.Country = dto.Country;
            domain.ShortCode = dto.ShortCode;

            return domain;
        }
    }
}
