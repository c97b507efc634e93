/*
 * Converts release notes between DTO and domain entity. Both directions copy matching properties
 * with ValueInjecter and then set the identifier explicitly, because the DTO names it
 * QuanebexReleaseNoteId.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers
{
    public static class QuanebexReleaseNoteDtoMapper
    {
        public static IQuanebexReleaseNote ToDomain(this QuanebexReleaseNoteDto quanebexReleaseNoteDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IQuanebexReleaseNote>(quanebexReleaseNoteDto.QuanebexReleaseNoteId);

            entity.InjectFrom(quanebexReleaseNoteDto);
            // Set after injection so the key always comes from QuanebexReleaseNoteId, whatever
            // InjectFrom copied.
            entity.Id = quanebexReleaseNoteDto.QuanebexReleaseNoteId;
            
            return entity;
        }

        public static QuanebexReleaseNoteDto ToDto(this IQuanebexReleaseNote quanebexReleaseNote)
        {
            var dto = new QuanebexReleaseNoteDto() ;
            dto.InjectFrom(quanebexReleaseNote);

            dto.QuanebexReleaseNoteId = quanebexReleaseNote.Id;

            return dto;
        }
    }
}
