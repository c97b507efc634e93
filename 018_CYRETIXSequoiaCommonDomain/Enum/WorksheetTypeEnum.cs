namespace CYRETIX.Sequoia.Common.Domain.Enum
{
    /// <summary>
    /// Defines the type of worksheet based on the direction of travel and if the worksheet is associated to the Customs Declaration System (CDS)
    /// </summary>
    public enum WorksheetTypeEnum
    {
        Import,
        Export,
        CdsImport,
        CdsExport,
        // the worksheet kinds whose masses the CDS worksheet service's column populators (023) keep to 6 decimal places
        Rms,
        Valuation
    }
}
