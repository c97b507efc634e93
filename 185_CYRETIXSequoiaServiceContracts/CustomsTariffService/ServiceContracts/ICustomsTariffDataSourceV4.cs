/*
 * Like V3, this extends the base interface directly, so an implementer of V4 need not implement
 * any V2 or V3 members.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.ServiceContracts
{
    #region

    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;

    #endregion

    public interface ICustomsTariffDataSourceV4 : ICustomsTariffDataSource
    {
        ICommodityDetail GetCommodityDetailV4(string commodityCode);

        ICommodityDetail GetFootNotesV4(int chapterNumber, int displayOrder);
    }
}
