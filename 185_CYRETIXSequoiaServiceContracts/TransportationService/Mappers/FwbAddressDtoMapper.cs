using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

// ReSharper disable once CheckNamespace
namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Static extension methods used to map FWB Address Data DTOs.
    /// </summary>
    public static class FwbAddressDtoMapper
    {
        /// <summary>
        /// Maps the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public static IFwbAddress ToDomain(this FwbAddressDto dto,
                                        IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IFwbAddress>(dto.FwbAddressId);

            entity.Contacts = new System.Collections.Generic.List<string>();

            entity.InjectFrom(dto);

            if (dto.Contacts != null)
            {
                foreach (var value in dto.Contacts)
                {
                    entity.Contacts.Add(value);
                }
            }

            if (dto.FwbAddressContacts != null)
            {
                foreach (var address in dto.FwbAddressContacts)
                {
                    entity.FwbAddressContacts.Add(FwbAddressContactDtoMapper.ToDomain(address, domainEntitiesProvider));
                }
            }

            return entity;
        }
        
        /// <summary>
        /// To the DTO.
        /// </summary>
        /// <param name="domain">The domain.</param>
        public static FwbAddressDto ToDto(this IFwbAddress domain)
        {
            var dto = new FwbAddressDto();
            dto.InjectFrom(domain);

            // Set primary key since value injector cannot find alternative '.Id' properties 
            dto.FwbAddressId = domain.Id;

            if (domain.Contacts != null)
            { 
                dto.Contacts.AddRange(domain.Contacts);
            }

            if (domain.FwbAddressContacts != null)
            {
                foreach (var address in domain.FwbAddressContacts)
                {
                    dto.FwbAddressContacts.Add(FwbAddressContactDtoMapper.ToDto(address));
                }
            }

            return dto;
        }
    }
}
