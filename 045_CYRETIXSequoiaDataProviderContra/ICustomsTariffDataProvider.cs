using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    public interface ICustomsTariffDataProvider
    {
        /// <summary>
        /// Retrieves the current tariff information
        /// </summary>
        /// <returns>Data in presentation format</returns>
        ITariffInformation GetTariffInformation();

        /// <summary>
        /// Retrieves a list of available chapter headings
        /// </summary>
        /// <returns>Data in presentation format</returns>
        IList<IChapterHeading> GetChapterHeadings();

        /// <summary>
        /// Gets the details of a commodity by commodity code
        /// </summary>
        /// <param name="commodityCode">commodity code</param>
        /// <returns>commodity detail</returns>
        ICommodityDetail GetCommodityDetailsByCommodityCode(string commodityCode);

        /// <summary>
        /// Gets the rows which make up the browser matrix
        /// </summary>
        /// <param name="chapterNumber">Chapter number</param>
        /// <returns>Tariff browser rows</returns>
        IList<ITariffBrowserRow> GetTariffBrowserRowByChapterNumber(int chapterNumber);

        /// <summary>
        /// Gets headings and subheadings that match a keyword search
        /// </summary>
        /// <param name="searchTerm">The search term</param>
        /// <returns>A list of matches, whether headings or subheadings, with associated commodity codes</returns>
        IList<IKeywordSearchResult> GetHeadingsByKeyword(string searchTerm);

        /// <summary>
        /// Gets quantity units for commodity
        /// </summary>
        /// <param name="commodityCode">The commodity code</param>
        /// <returns>Supplementary units</returns>
        ICommoditySupplementaryUnits GetCommoditySupplementaryUnits(string commodityCode);

        /// <summary>
        /// Gets the volume filenames to DC Map
        /// </summary>
        IList<IVolumeListEntry> GetVolumeFilenames();

    	/// <summary>
        /// Gets the information for footnotes
        /// </summary>
        ICommodityDetail GetFootNotes(int chapterNumber, int displayOrder);

        /// <summary>
        /// Check if commodity code is valid
        /// </summary>
        /// <param name="commodityCode">The commodity code</param>
        bool IsCommodityCodeValid(string commodityCode);
    }
}
