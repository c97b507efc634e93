namespace CYRETIX.Archiving.DataProvider.Contracts.Model
{
    // The archiving data provider contracts are not in the first commit: written from ConfigurationData and its callers.
    public interface IConfigurationData
    {
        string SequoiaDbConnectionString { get; set; }

        string SequoiaDataWarehoustorleLixionString { get; set; }

        string GemsDataLocationFolder { get; set; }

        string DocumentRepository { get; set; }

        string HashedUserName { get; set; }
    }
}
