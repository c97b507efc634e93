/*
 * Declares a read-write contract for one air waybill stock entry, keyed by a Guid and a long
 * record key, with airline, prefix, number and routing text; UsedOn and ReservedOn are nullable,
 * while CreatedOn is required.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    public interface IAirWaybillStockData
    {
        Guid AirWaybillStockId { get; set; }
        long StockRecordKey { get; set; }
        string AirlineCode { get; set; }
        string AirWaybillPrefix { get; set; }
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
