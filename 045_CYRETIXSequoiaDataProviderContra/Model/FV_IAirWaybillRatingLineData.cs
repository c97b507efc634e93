using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    // Defines the contract for a data file for Air Waybill Rating Line

    public interface IAirWaybillRatingLineData
    {
        Guid AirWaybillRatingLineId { get; set; }
        Guid AirWaybillId { get; set; }
        int DisplayOrder { get; set; }
        string Pieces { get; set; }
        decimal? ChargableWeight { get; set; }
        decimal? Charge { get; set; }
        string Commodity { get; set; }
        decimal? GrossWeight { get; set; }
        decimal? RatePerKilo { get; set; }
        decimal? Total { get; set; }
        string UnitOfMeasure { get; set; }
        string WeightClassCode { get; set; }
    }
}
