/*
 * Looks up a configuration value by key, such as Scopes, Authority or HeliosApiUri.
 */
namespace CYRETIX.Sequoia.Common.Http.Configuration
{
    public interface IHeliosConfigurationReader
    {
        string GetConfigurationValue(string key);
    }
}
