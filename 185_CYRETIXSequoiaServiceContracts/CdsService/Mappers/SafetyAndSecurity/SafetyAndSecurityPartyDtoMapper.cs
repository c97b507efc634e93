/*
 * Converts a party between DTO and domain form, copying fields by hand and cutting Name, Street
 * and City to 35 characters in both directions through SafeTrimString. A null input gives null.
 * Because both directions truncate, a value that arrives too long from either side is shortened
 * before it reaches the other.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    public static class SafetyAndSecurityPartyDtoMapper
    {
        public static SafetyAndSecurityPartyDto ToDto(this ISafetyAndSecurityParty domainObject)
        {
            if (domainObject == null) return null;

            // Name is 35 Alpha, so truncate
            return new SafetyAndSecurityPartyDto
            {
                IdentificationNumber = domainObject.IdentificationNumber,
                Name = SafeTrimString(domainObject.Name,35),
                Street = SafeTrimString(domainObject.Street, 35), 
                City = SafeTrimString(domainObject.City, 35),
                PostCode = domainObject.PostCode,
                Country = domainObject.Country,
                ShortCode = domainObject.ShortCode,
                AssociatedAccountId = domainObject.AssociatedAccountId 
            };
        }

        public static ISafetyAndSecurityParty ToDomain(this SafetyAndSecurityPartyDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (dto == null) return null;

            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityParty>();
            domain.IdentificationNumber = dto.IdentificationNumber;
            domain.Name = SafeTrimString(dto.Name, 35);
            domain.Street = SafeTrimString(dto.Street, 35);
            domain.City = SafeTrimString(dto.City, 35);
            domain.PostCode = dto.PostCode;
            domain.Country = dto.Country;
            domain.ShortCode = dto.ShortCode;
            domain.AssociatedAccountId = dto.AssociatedAccountId;

            return domain;
        }

        /// <summary>
        /// Returns null or empty input unchanged, otherwise at most the first lengthToTrim
        /// characters. With 35, a 40-character street becomes its first 35 characters, a
        /// 35-character one comes back with the same content, and a 20-character one is returned as
        /// is.
        /// </summary>
        private static string SafeTrimString(string stringToTrim, int lengthToTrim)
        {
            if(string.IsNullOrEmpty(stringToTrim)) return stringToTrim;

            // lengthToTrim must not be negative, or Substring throws.
            if (stringToTrim.Length >= lengthToTrim) return stringToTrim.Substring(0, lengthToTrim);

            return stringToTrim;
        }
    }
}
