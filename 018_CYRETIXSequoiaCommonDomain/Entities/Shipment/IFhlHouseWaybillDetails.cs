/*
 * One house waybill inside an IFhlManifest: its summary, a free-text goods description, a list of
 * commodity codes and other control information.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Shipment
{
    public interface IFhlHouseWaybillDetails : ISequoiaEntity, IUniqueIdentifier
    {
        IFhlHouseWaybillSummary HouseWaybillSummaryData { get; set; }

        string GoodsDescriptionData { get; set; }

        IList<string> HarmonisedCommodityCodeData { get; set; }

        IFhlOtherControlInformation OtherControlInformationData { get; set; }
    }
}
