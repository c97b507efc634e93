/*
 * Maps a declaration link by hand in both directions, without InjectFrom, so only
 * BuiltUpDeclaration and TransitionalData cross over. Each row item is converted one by one
 * through WorksheetRowItemDtoMapper, and the declaration goes through the declaration mapper.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.Mappers
{
    #region using

    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using DeclarationService.Mappers;
    using Dto;

    #endregion

    public static class TransitionalDataDeclarationLinkDtoMapper
    {
        public static ITransitionalDataDeclarationLink ToDomain( this TransitionalDataDeclarationLinkDto dto, IDomainEntitiesProvider domainEntitiesProvider )
        {
            // No identifier is passed, so the link has whatever identity the provider assigns.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ITransitionalDataDeclarationLink>();

            if ( dto.BuiltUpDeclaration != null )
            {
                domainObject.BuiltUpDeclaration = dto.BuiltUpDeclaration.ToDomain( domainEntitiesProvider );
            }
            // Whether the provider creates the collection is not assumed; the guard makes the Add
            // calls below work either way.
            if ( domainObject.TransitionalData == null )
            {
                domainObject.TransitionalData = new List<IWorksheetRowItem>();
            }
            if( dto.TransitionalData != null )
            {
                // Items are appended in DTO order: a DTO with two items adds two domain items,
                // each created with its own WorksheetRowItemID.
                foreach( var worksheetRowItemDto in dto.TransitionalData )
                {
                    domainObject.TransitionalData.Add( worksheetRowItemDto.ToDomain( domainEntitiesProvider ) );
                }
            }

            return domainObject;
        }

        public static TransitionalDataDeclarationLinkDto ToDto( this ITransitionalDataDeclarationLink domain )
        {
            var dto = new TransitionalDataDeclarationLinkDto();

            if( domain.BuiltUpDeclaration != null )
            {
                dto.BuiltUpDeclaration = domain.BuiltUpDeclaration.ToDto();
            }
            if( dto.TransitionalData == null )
            {
                dto.TransitionalData = new List<WorksheetRowItemDto>();
            }
            // A null domain collection yields an empty DTO list, not null, so receivers always get
            // a list.
            if( domain.TransitionalData != null )
            {
                foreach( var worksheetRowItem in domain.TransitionalData )
                {
                    dto.TransitionalData.Add( worksheetRowItem.ToDto() );
                }
            }
            return dto;
        }
    }
}
