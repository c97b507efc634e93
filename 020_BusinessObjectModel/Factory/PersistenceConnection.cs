namespace CYRETIX.Sequoia.BusinessObjectModel.Factory
{
    /// <summary>
    /// This enumeration can be used to specify the type
    /// of connection required when creating a persistence
    /// manager
    /// </summary>
    public enum PersistenceConnection
    {
        Default = 0,
        DocumentStore = 1,
    }
}
