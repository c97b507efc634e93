using CYRETIX.Archiving.DataProvider.Contracts.Model;

namespace CYRETIX.Archiving.DataProvider.Contracts
{
    // The archiving data provider contracts are not in the first commit: written from ConfigurationDataProvider and its callers.
    public interface IConfigurationDataProvider
    {
        IConfigurationData GetConfigurationData();

        void SetConfigurationData(IConfigurationData data);

        string GetAdministratorHash();
    }
}
