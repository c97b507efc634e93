namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
    public static class Ncts5PartyHeliosDtoMapper
    {
        public static CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5PartyHeliosDto ToHeliosContract(this CYRETIX.Sequoia.Common.Domain.Entities.Ctc.ICtcParty domainObject)
        {
            // A null entity gives a null DTO, so a missing consignor or consignee stays null in
            // the outgoing contract.
            if (domainObject == null)
            {
                return null;
            }

            var publicDto = new CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5PartyHeliosDto();
            publicDto.TradersIdentityNumber = domainObject.TradersIdentityNumber;
            publicDto.Name = domainObject.Name;
            publicDto.Street = domainObject.Street;
            publicDto.PostCode = domainObject.PostCode;
            publicDto.City = domainObject.City;
            publicDto.Country = domainObject.Country;
            publicDto.ShortCode = domainObject.ShortCode;
            publicDto.ContactDetails = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5ContactPersonHeliosDtoMapper.ToHeliosContract(domainObject.ContactDetails);
        
            return publicDto;
        }

        public static CYRETIX.Sequoia.Common.Domain.Entities.Ctc.ICtcParty ToDomain(this CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5PartyHeliosDto publicDto, CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created before the null check, so the provider must be non-null even
            // for a null DTO.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.ICtcParty>();

            if (publicDto == null)
            {
                domainObject.ContactDetails = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.ICtcContactPerson>();
                return domainObject;
            }
            
            domainObject.TradersIdentityNumber = publicDto.TradersIdentityNumber;
            domainObject.Name = publicDto.Name;
            domainObject.Street = publicDto.Street;
            domainObject.PostCode = publicDto.PostCode;
            domainObject.City = publicDto.City;
            domainObject.Country = publicDto.Country;
            domainObject.ShortCode = publicDto.ShortCode;
            domainObject.ContactDetails = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5ContactPersonHeliosDtoMapper.ToDomain(publicDto.ContactDetails, domainEntitiesProvider);
        
            return domainObject;
        }
    }
}
