/*
 * Fills the routing segment with the first carrier, an optional first airport and up to two onward
 * legs.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;

    public class FwbRtgPopulator
    {
        internal void PopulateMessage(RoutingSegment segment, IRouting routing)
        {
            Guard.Check.PropertyNotNull(routing.FirstCarrier, Utilities.GetMemberName<IRouting>(x => x.FirstCarrier));
            segment.FirstCarrierCode = routing.FirstCarrier;

            // Empty ports are skipped rather than written, so the segment keeps whatever value it
            // already had. Each onward leg is keyed on its port alone, and its carrier is passed
            // as is, even when empty. The second leg does not depend on the first.
            if (!string.IsNullOrEmpty(routing.FirstDestinationPort))
            {
                segment.FirstAirportCode = routing.FirstDestinationPort;
            }

            if (!string.IsNullOrEmpty(routing.FirstOnwardDestinationPort))
            {
                segment.AddOnwardDestinationCarrier(routing.FirstOnwardDestinationPort, routing.FirstOnwardDestinationCarrier);
            }

            if (!string.IsNullOrEmpty(routing.SecondOnwardDestinationPort))
            {
                segment.AddOnwardDestinationCarrier(routing.SecondOnwardDestinationPort, routing.SecondOnwardDestinationCarrier);
            }
        }
    }
}
