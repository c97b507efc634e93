/*
 * Converts an account and its addresses between AccountDto and IAccount. It delegates each address
 * to AccountAddressDtoMapper. On the way in it also links every address back to its account
 * through Parent.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers
{
    using System.Collections.Generic;

    using Omu.ValueInjecter;

    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;

    public static class AccountDtoMapper
    {
        public static IAccount ToDomain(this AccountDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IAccount>(dto.AccountId);
            entity.InjectFrom(dto);
            // Sets an empty list first, so a DTO whose Addresses is null still produces an account
            // with no addresses rather than a null list.
            entity.Addresses = new List<IAccountAddress>();

            if (dto.Addresses != null)
            {
                entity.Addresses = new List<IAccountAddress>();
                // Addresses are mapped one at a time, in the order of the DTO list, each into a
                // new domain entity.
                foreach (var address in dto.Addresses)
                {
                    var addressDomainObject = AccountAddressDtoMapper.ToDomain(address, domainEntitiesProvider);
                    entity.Addresses.Add(addressDomainObject);
                    // Each address points back to the account it was added to, so the domain graph
                    // can be walked in both directions.
                    addressDomainObject.Parent = entity;
                }
            }

            // Assigned after the injection because AccountId and Id differ in name.
            entity.Id = dto.AccountId;

            return entity;
        }

        public static AccountDto ToDto(this IAccount domain)
        {
            var dto = new AccountDto();
            
            dto.InjectFrom(domain);

            // When the domain account has no address list, dto.Addresses is not assigned here.
            if (domain.Addresses != null)
            {
                dto.Addresses = new List<AccountAddressDto>();

                foreach (var address in domain.Addresses)
                {
                    dto.Addresses.Add(AccountAddressDtoMapper.ToDto(address));
                }
            }

            dto.AccountId = domain.Id;

            return dto;
        }
    }
}
