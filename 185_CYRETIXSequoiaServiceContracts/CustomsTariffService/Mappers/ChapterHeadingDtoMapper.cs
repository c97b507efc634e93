/*
 * Converts between the chapter heading DTO and its domain entity in both directions by property
 * injection, with no nested objects, identifiers or extra handling.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;

    using Omu.ValueInjecter;

    public static class ChapterHeadingDtoMapper
    {
        public static IChapterHeading ToDomain(this ChapterHeadingDto chapterHeadingsDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var chapterHeadings = domainEntitiesProvider.CreateSequoiaEntity<IChapterHeading>();
            // InjectFrom copies each property whose name and type match on both sides; properties
            // without a match keep the values the new entity already had.
            chapterHeadings.InjectFrom(chapterHeadingsDto);

            return chapterHeadings;
        }

        public static ChapterHeadingDto ToDto(this IChapterHeading chapterHeadings)
        {
            var chapterHeadingsDto = new ChapterHeadingDto();
            chapterHeadingsDto.InjectFrom(chapterHeadings);

            return chapterHeadingsDto;
        }
    }
}
