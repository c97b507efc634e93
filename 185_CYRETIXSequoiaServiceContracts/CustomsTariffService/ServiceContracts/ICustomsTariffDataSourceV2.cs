/*
 * Adds DTO-returning commodity detail and footnote lookups that replace the obsolete ones, while
 * still requiring every member of the base data source.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.ServiceContracts
{
    #region

    using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;

    #endregion

    public interface ICustomsTariffDataSourceV2 : ICustomsTariffDataSource
    {
        CommodityDetailV2Dto GetCommodityDetailV2(string commodityCode);

        CommodityDetailV2Dto GetFootNotesV2(int chapterNumber, int displayOrder);
    }
}
