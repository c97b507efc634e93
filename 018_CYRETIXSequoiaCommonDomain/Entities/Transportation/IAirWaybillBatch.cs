/*
 * A range of air waybill numbers for one carrier: the first and last numbers as strings, plus an
 * optional count.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface IAirWaybillBatch : ISequoiaEntity, IUniqueIdentifier
    {
        IAirCarrierLookup Carrier { get; set; }

        string FirstAirWaybillNumber { get; set; }

        string LastAirWaybillNumber { get; set; }

        int? NumberOfAirWaybills { get; set; }
    }
}
