using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
    /// <summary>
    /// Custom Origin Details
    /// </summary>
    public class FwbCorPopulator
    {
        /// <summary>
        /// Populates all the data for the message.
        /// </summary>
        /// <param name="segment">The Edifact COR segment.</param>
        /// <param name="customsOriginFwbData">The custom origin FWB data.</param>
        internal void PopulateMessage(CustomsOriginSegment segment, IFwbCustomsOriginData customsOriginFwbData)
        {
            segment.CustomsOriginCode = customsOriginFwbData.CustomsOriginCode;
        }
    }
}
