/*
 * Declares what the tariff browser asks the customs tariff service for: tariff information,
 * chapter headings and rows, commodity details and footnotes, keyword matches, and chapter, volume
 * and other files returned as streams.
 */
using System.Collections.Generic;
using System.IO;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;

namespace CYRETIX.Sequoia.Tariff.Client
{
    /// <summary>
    /// Written for the build: the tariff browser's access to the customs tariff service (see ClientCustomsTariffService).
    /// </summary>
    public interface IClientCustomsTariffService
    {
        ITariffInformation GetTariffInformation();

        IEnumerable<IChapterHeading> GetChapterHeadings();

        IEnumerable<ITariffBrowserRow> GetTariffRowsForChapter(int chapterNumber);

        ICommodityDetail GetCommodityDetails(string commodityCode);

        IEnumerable<IKeywordSearchResult> GetHeadingsByKeyword(string searchTerm);

        Stream GetChapterDocument(int chapterNumber);

        IEnumerable<string> GetFiles();

        Stream GetFile(string fileName);

        IEnumerable<IVolumeListEntry> GetVolumeFileNames();

        /// <summary>
        /// Footnotes come back as a commodity detail, addressed by chapter number and display order
        /// rather than by commodity code.
        /// </summary>
        ICommodityDetail GetFootNotes(int chapterNumber, int displayOrder);
    }
}
