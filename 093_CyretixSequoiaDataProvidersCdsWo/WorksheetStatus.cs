namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco
{
    /// <summary>
    /// The values of [CdsWorksheet].[CdsWorksheetHeader].[WorksheetStatus]: 0 created (open), 1 finalised
    /// (as the CDS worksheet service reads them in CdsWorksheetHeaderDataExtensions.MapWorksheetStatus).
    /// </summary>
    public enum WorksheetStatus
    {
        Created = 0,
        Open = Created,
        Finalised = 1
    }
}
