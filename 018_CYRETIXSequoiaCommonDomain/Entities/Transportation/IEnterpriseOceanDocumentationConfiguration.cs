namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    /// <summary>
    /// Enterprise level ocean documentation configuration (can be overriden at site level by ISiteOceanDocumentationConfiguration)
    /// </summary>
    public interface IEnterpriseOceanDocumentationConfiguration : ISequoiaEntity, IUniqueIdentifier
    {
        int NumberOfOriginalBillsOfLading { get; set; }
        int NumberOfCopyHouseBillsOfLading { get; set; }
        bool PrintTradingConditions { get; set; }
        bool PrintHouseBillOfLadingWatermark { get; set; }
        string TradingConditions { get; set; }
        byte[] LabelImage { get; set; }
        bool PrintToThermalPrinter { get; set; }

    }
}
