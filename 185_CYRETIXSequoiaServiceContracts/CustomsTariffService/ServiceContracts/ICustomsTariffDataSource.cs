/*
 * Defines the plain, non-WCF interface that tariff data providers implement. The V2, V3 and V4
 * interfaces extend it with replacement commodity-detail and footnote lookups.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.ServiceContracts
{
    #region

    using System.Collections.Generic;

    using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;

    #endregion

    public interface ICustomsTariffDataSource
    {
        TariffInformationDto GetTariffInformation();

        IEnumerable<ChapterHeadingDto> GetChapterHeadings();

        IEnumerable<TariffBrowserRowDto> GetTariffRowsByChapter(int chapterNumber);

        /// <summary>
        /// Marked Obsolete, so calls to it compile with a warning. The detail and footnote lookups
        /// here both return CommodityDetailDto, and the versioned interfaces add their
        /// replacements.
        /// </summary>
        [System.Obsolete("Now use GetCommodityDetailV2")]
        CommodityDetailDto GetCommodityDetail(string commodityCode);

        IEnumerable<KeywordSearchResultDto> GetHeadingsByKeyword(string keyword);

        CommoditySupplementaryUnitsDto GetCommoditySupplementaryUnits(string commodityCode);

        IEnumerable<VolumeListResultDto> GetVolumeFilenames();

        [System.Obsolete("Now use GetCommodityDetailV2")]
        CommodityDetailDto GetFootNotes(int chapterNumber, int displayOrder);

        bool IsCommodityCodeValid(string commodityCode);
    }
}
