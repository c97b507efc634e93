namespace CYRETIX.Sequoia.DataProvider.Contracts.Enums
{
    /// <summary>
    /// Type of Entity linked to a Movement
    /// </summary>
    public enum NctsEntityType
    {
        NctsDeclaration,
        Arrival,
        NctsUnloadingRemarks
    }
}
