/*
 * Declares rate detail data: a list of rate lines plus one extra description detail outside any
 * line.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbRateDetailData : ISequoiaEntity, IUniqueIdentifier
    {
        IList<IFwbRateDetailLineData> RateDetailLines { get; set; }
        IFwbRateDetailLineDescriptionDetail AdditionalRateDetailLineDescriptionDetail { get; set; }
    }
}
