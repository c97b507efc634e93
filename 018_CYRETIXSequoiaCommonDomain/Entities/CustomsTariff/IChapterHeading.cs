/*
 * Declares a tariff chapter heading with a required chapter number, an optional sub-heading
 * number, a description, and chapter and section notes.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff
{
    public interface IChapterHeading : ISequoiaEntity
    {
        int ChapterNumber { get; set; }

        int? ChapterSubHeadingNumber { get; set; }

        string Description { get; set; }

        string ChapterNotes { get; set; }

        string SectionNotes { get; set; }
    }
}
