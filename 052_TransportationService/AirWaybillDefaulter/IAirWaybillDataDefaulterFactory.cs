/*
 * Contract for a source that returns a list of air waybill data defaulters.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.TransportationService.AirWaybillDefaulter
{
    public interface IAirWaybillDataDefaulterFactory
    {
        IList<IAirWaybillDataDefaulter> GetAirWaybillDataDefaulters();
    }
}
