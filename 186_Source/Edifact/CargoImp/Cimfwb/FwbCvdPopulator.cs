using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
	/// <summary>
	/// Charge Declaration
	/// </summary>
	public class FwbCvdPopulator
	{
        /// <summary>
        /// Populates all the data for the message.
        /// </summary>
        /// <param name="segment">The Edifact CVD segment.</param>
        /// <param name="routing">The Routing Details from FWB.</param>
        internal void PopulateMessage(ChargeDeclarationsSegment segment, IRouting routing)
		{
			segment.IsoCurrencyCode = routing.Currency;
			segment.WeightCharges = routing.WeightValuationIndicator ? ChargeIndicator.NotPaidInDestination : ChargeIndicator.PaidInDestination;
			segment.OtherCharges = routing.OtherChargesIndicator ? ChargeIndicator.NotPaidInDestination : ChargeIndicator.PaidInDestination;
			segment.ValueForCarriage = routing.ValueForCarriage;
			segment.ValueForCustoms = routing.ValueForCustoms;
			segment.ValueForInsurance = routing.AmountOfInsurance;
			segment.ChargeCode = routing.ChargeCode;
		}
	}
}
