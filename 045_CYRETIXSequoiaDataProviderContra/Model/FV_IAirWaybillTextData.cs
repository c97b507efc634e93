using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    // data contract file for AirWaybill Text data

    public interface IAirWaybillTextData
    {
        Guid AirWaybillTextId { get; set; }
        string Name { get; set; }
        string Text { get; set; }
    }
}
