/*
 * Extends the base interface directly rather than V2, and its lookups return the domain
 * ICommodityDetail instead of a DTO.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.ServiceContracts
{
    #region

    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;

    #endregion

    public interface ICustomsTariffDataSourceV3 : ICustomsTariffDataSource
    {
        ICommodityDetail GetCommodityDetailV3(string commodityCode);

        ICommodityDetail GetFootNotesV3(int chapterNumber, int displayOrder);
    }
}
