/*
 * Declares a keyword search hit with the same chapter, sub-heading and description fields as
 * IChapterHeading, but without notes.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff
{
    public interface IKeywordSearchResult : ISequoiaEntity
    {
        int ChapterNumber { get; set; }

        int? ChapterSubHeadingNumber { get; set; }

        string Description { get; set; }
    }
}
