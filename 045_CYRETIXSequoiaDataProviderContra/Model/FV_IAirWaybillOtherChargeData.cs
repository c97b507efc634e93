using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    // Defines the contract for a data file for Air Waybill Other Charge

    public interface IAirWaybillOtherChargeData
    {
        Guid AirWaybillOtherChargeId { get; set; }
        Guid AirWaybillId { get; set; }
        int DisplayOrder { get; set; }
        string Description { get; set; }
        string Iata { get; set; }

        decimal? PerKilogram { get; set; }

        decimal? Amount { get; set; }
        string Due { get; set; }
    }
}
