/*
 * Enterprise-wide ocean documentation settings: how many original and copy house bills of lading
 * to produce, flags for printing trading conditions and a watermark, the trading conditions text,
 * label image bytes and thermal printing.
 */
using System;

namespace CYRETIX.Sequoia.Configuration.DataProviders.Domain
{
    public interface IEnterpriseOceanDocumentationConfigurationData
    {
        Guid EnterpriseOceanDocumentationConfigurationId { get; set; }
        int NumberOfOriginalBillsOfLading { get; set; }
        int NumberOfCopyHouseBillsOfLading { get; set; }
        bool PrintTradingConditions { get; set; }
        bool PrintHouseBillOfLadingWatermark { get; set; }
        string TradingConditions { get; set; }
        byte[] LabelImageData { get; set; }
        bool PrintToThermalPrinter { get; set; }
    }
}
