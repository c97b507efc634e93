/*
 * Declares a read-write contract for one FWB address: a Guid key, then name, street, place, state,
 * post code, country, contact details and trader identifier, all as strings.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    public interface IAirWaybillFwbAddressData
    {
        Guid AirWaybillFwbAddressId { get; set; }
        string Name { get; set; }
        string Street { get; set; }
        string Place { get; set; }
        string State { get; set; }
        string PostCode { get; set; }
        string Country { get; set; }
        string ContactIdentifer { get; set; }
        string ContactNumber { get; set; }
        string TraderIdentifier { get; set; }
    }
}
