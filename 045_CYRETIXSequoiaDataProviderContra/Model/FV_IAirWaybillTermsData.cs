using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    // data contract file for AirWaybill Terms data

    public interface IAirWaybillTermsData
    {
        Guid AirwaybillTermsId { get; set; }
        string MasterTradingConditions { get; set; }
    }
}
