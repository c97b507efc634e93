// Stand-in for ServiceStack (ServiceStack.Interfaces / ServiceStack.Common): the IoC adapter interface and config look-ups.
using System.Configuration;

namespace ServiceStack.Configuration
{
    public interface IContainerAdapter
    {
        T TryResolve<T>();
        T Resolve<T>();
    }

    public static class ConfigUtils
    {
        public static string GetConnectionString(string key)
        {
            var entry = ConfigurationManager.ConnectionStrings[key];
            if (entry == null)
            {
                throw new ConfigurationErrorsException(string.Format("Unable to find connection string for key '{0}'", key));
            }

            return entry.ConnectionString;
        }
    }
}
