using System;

namespace CYRETIX.Sequoia.Reporting.Reports.AirWaybill
{
    // The data source of the air waybill terms page (AirWaybillTermsReport.repx): AirWaybillReportPrinter sets the trading
    // conditions, or none for a blank terms page.
    [Serializable]
    public class AirWaybillTermsDataSource
    {
        public string AirWayBillTradingConditions { get; set; }
    }
}
