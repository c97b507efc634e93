using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
    /// <summary>
    /// Sales Incentive Information
    /// </summary>
    public class FwbSiiPopulator
    {
        /// <summary>
        /// Populates all the data for the message.
        /// </summary>
        /// <param name="siiSegment">The Edifact SII segment.</param>
        /// <param name="siiDomainObjectFwbSalesIncentiveInformation">The SII information from FWB.</param>
        internal void PopulateMessage(SalesIncentiveInformationSegment siiSegment, IFwbSalesIncentiveInformation siiDomainObjectFwbSalesIncentiveInformation)
        {
            siiSegment.ChargeAmount = siiDomainObjectFwbSalesIncentiveInformation.SalesIncentiveDetail;
            siiSegment.CassIndicator = siiDomainObjectFwbSalesIncentiveInformation.SalesIncentiveIndication;
        }
    }
}
