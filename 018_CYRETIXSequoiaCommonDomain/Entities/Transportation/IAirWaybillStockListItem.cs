/*
 * One air waybill stock entry for an airline, with route, flight and reference, a required
 * creation time, and optional used and reserved times.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface IAirWaybillStockListItem : ISequoiaEntity, IUniqueIdentifier
    {
        string AirlineCode { get; set;  }

        long StockRecordKey { get; set; }

        string AirWaybill { get; set; }

        string Origin { get; set; }

        string Destination { get; set; }

        string Flight { get; set; }

        string Reference { get; set; }

        DateTime CreatedOn { get; set; }

        DateTime? UsedOn { get; set; }

        DateTime? ReservedOn { get; set; }
    }
}
