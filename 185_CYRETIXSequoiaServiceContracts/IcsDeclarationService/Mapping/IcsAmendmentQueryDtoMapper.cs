using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsAmendmentQueryDtoMapper
    {
        public static IcsAmendmentQueryDto ToDto( this IIcsAmendmentQuery domainObject )
        {
            // Null in gives null out. Because this is an extension method, the check is reached
            // even when it is called on a null reference.
            if( domainObject == null )
            {
                return null;
            }

            var publicDto = new IcsAmendmentQueryDto();

            publicDto.Reference = domainObject.Reference;

            // A null collection is left unassigned, so the new DTO keeps whatever its constructor
            // sets. Unlike the list mappers, null is not turned into an empty list here.
            if( domainObject.AdditionalInformation != null )
            {
                publicDto.AdditionalInformation = new List<IcsAmendmentQueryAdditionalInformationDto>();

                foreach( var domainObjectAdditionalInformation in domainObject.AdditionalInformation )
                {
                    publicDto.AdditionalInformation.Add( domainObjectAdditionalInformation.ToDto() );
                }
            }

            return publicDto;
        }

        public static IIcsAmendmentQuery ToDomain( this IcsAmendmentQueryDto publicDto, IDomainEntitiesProvider domainEntitiesProvider )
        {
            if( publicDto == null )
            {
                return null;
            }

            // The provider is only reached once the input is known to be non-null.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsAmendmentQuery>();

            domainObject.Reference = publicDto.Reference;

            if( publicDto.AdditionalInformation != null )
            {
                domainObject.AdditionalInformation = new List<IIcsAmendmentQueryAdditionalInformation>();

                foreach( var domainObjectAdditionalInformation in publicDto.AdditionalInformation )
                {
                    domainObject.AdditionalInformation.Add( domainObjectAdditionalInformation.ToDomain( domainEntitiesProvider ) );
                }
            }

            return domainObject;
        }
    }
}
