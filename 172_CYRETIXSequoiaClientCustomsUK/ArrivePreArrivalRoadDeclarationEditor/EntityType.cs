namespace CYRETIX.Sequoia.Client.Customs.UK.ArrivePreArrivalRoadDeclarationEditor
{
    /// <summary>
    /// Type of entity that an arrival is made for.
    /// </summary>
    public enum EntityType
    {
        Job = 0,
        Shipment = 1,
        Consolidation = 2,
    }
}
