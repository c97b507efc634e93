namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain
{
    /// <summary>
    /// A client list row known by its primary key; the same key the list service's records carry.
    /// </summary>
    public interface IRecordIdentifier : CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts.IRecordIdentifier
    {
    }
}
