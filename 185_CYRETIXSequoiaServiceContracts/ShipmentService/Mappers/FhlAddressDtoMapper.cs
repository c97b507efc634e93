/*
 * Converts an FHL address and its contact list between the DTO and the domain entity. Flat values
 * cross via InjectFrom. Contacts are converted one by one with FhlAddressContactDtoMapper and
 * appended. A null source list is skipped, leaving the target list as the new object built it.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers
{
    public static class FhlAddressDtoMapper
    {
        public static IFhlAddress ToDomain(this FhlAddressDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IFhlAddress>();

            domain.InjectFrom(dto);
            if (dto.FhlAddressContacts != null)
            {
                foreach (var fhlAddressContactDto in dto.FhlAddressContacts)
                {
                    // Add is called directly on the new entity's list, so the provider must return
                    // an entity whose FhlAddressContacts already exists.
                    domain.FhlAddressContacts.Add(fhlAddressContactDto.ToDomain(domainEntitiesProvider));
                }
            }
            return domain;

        }
        public static FhlAddressDto ToDto(this IFhlAddress domain)
        {
            var dto = new FhlAddressDto();

            dto.InjectFrom(domain);
            if (domain.FhlAddressContacts != null)
            {
                foreach (var fhlAddressContact in domain.FhlAddressContacts)
                {
                    dto.FhlAddressContacts.Add(fhlAddressContact.ToDto());
                }
            }
            return dto;
        }
    }
}
