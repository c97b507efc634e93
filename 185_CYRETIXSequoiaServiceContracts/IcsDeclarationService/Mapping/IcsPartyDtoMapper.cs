using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsPartyDtoMapper
    {
        public static IcsPartyDto ToDto( this IIcsParty domainObject )
        {
            // Null gives null, so an absent party stays absent.
            if( domainObject == null )
            {
                return null;
            }

            // Communication.ToDto() is an extension call, so a null Communication does not throw
            // here; the nested mapper decides what null becomes.
            return new IcsPartyDto
            {
                AssociatedAccountId = domainObject.AssociatedAccountId,
                Name = domainObject.Name,
                IdentificationNumber = domainObject.IdentificationNumber,
                TypeOfPerson = domainObject.TypeOfPerson,
                City = domainObject.City,
                Country = domainObject.Country,
                SubDivision = domainObject.SubDivision,
                Street = domainObject.Street,
                PostCode = domainObject.PostCode,
                StreetAdditionalLine = domainObject.StreetAdditionalLine,
                Number = domainObject.Number,
                PoBox = domainObject.PoBox,
                ShortCode = domainObject.ShortCode,
                Communication = domainObject.Communication.ToDto()
            };
        }

        public static IIcsParty ToDomain( this IcsPartyDto publicDto, IDomainEntitiesProvider domainEntitiesProvider )
        {
            if( publicDto == null )
            {
                return null;
            }

            // Created via the provider, which is only reached for non-null input.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsParty>();

            domainObject.AssociatedAccountId = publicDto.AssociatedAccountId;
            domainObject.Name = publicDto.Name;
            domainObject.IdentificationNumber = publicDto.IdentificationNumber;
            domainObject.TypeOfPerson = publicDto.TypeOfPerson;
            domainObject.City = publicDto.City;
            domainObject.Country = publicDto.Country;
            domainObject.SubDivision = publicDto.SubDivision;
            domainObject.Street = publicDto.Street;
            domainObject.PostCode = publicDto.PostCode;
            domainObject.StreetAdditionalLine = publicDto.StreetAdditionalLine;
            domainObject.Number = publicDto.Number;
            domainObject.PoBox = publicDto.PoBox;
            domainObject.ShortCode = publicDto.ShortCode;
            // The provider is passed on so nested communication entities come from the same source
            // as the party. As in ToDto, a null Communication is handled by the nested mapper
            // rather than throwing here.
            domainObject.Communication = publicDto.Communication.ToDomain( domainEntitiesProvider );
            return domainObject;
        }
    }
}
